using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Starts a run that reports its inputs; the reply carries a 16-bit error code.
    /// </summary>
    public class ProtestRunInputReport : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.ProtestRunInputReport; }
        }

        /// <summary>
        /// True when the unit reported an error for the run.
        /// </summary>
        public bool Error;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeUshort("Error") != 0;
        }
    }
}
