using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Aborts a running transient, optionally disconnecting the battery.
    /// </summary>
    public class TransientAbort : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientAbortTransientRun; }
        }

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // TurnOffBattery is the whole request body.
            oSerializer.ByteSerializeAllNamed
                    ("TurnOffBattery", TurnOffBattery);
        }

        /// <summary>
        /// True if the battery is being explicitly disconnected for this run. 
        /// </summary>
        public bool TurnOffBattery;

        public ETrError Error;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Result code of the abort.
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
