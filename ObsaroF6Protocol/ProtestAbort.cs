using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Aborts a running test; the request carries a single flag and no response fields are read.
    /// </summary>
    public class ProtestAbort : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.ProtestAbort; }
        }

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        /// <param name="oSerializer"></param>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // TurnOffBattery is the whole request body, so it must be set before sending.
            oSerializer.ByteSerializeAllNamed("TurnOffBattery", TurnOffBattery);
        }

        /// <summary>
        /// True if the battery is being explicitly disconnected for this run. 
        /// </summary>
        public bool TurnOffBattery;
    }
}
