// Stand-in for Obsaro.Core.ProtocolException from the maker's general library: the exception for a
// reply that breaks the wire protocol (bad trailer, mismatched fields, short reply).

using System;

namespace Obsaro.Core
{
    /// <summary>
    /// A reply did not follow the protocol.
    /// </summary>
    public class ProtocolException : Exception
    {
        public ProtocolException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
