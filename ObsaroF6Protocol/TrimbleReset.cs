using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Deprecated.
    /// The F6 Trimble Reset protocol.
    /// </summary>
    public class TrimbleReset : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            // Only the command number is sent; no fields either way.
            get { return EF6CommandNumber.TrimbleReset; }
        }
    }
}
