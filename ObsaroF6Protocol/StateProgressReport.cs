using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Unimplemented command whose purpose was to display Transient and Static
    /// test step to the user interface.
    /// </summary>
    public class StateProgressReport : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get
            { return EF6CommandNumber.StateProgressReport; }
        }

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Sends no body fields.
            oSerializer.ByteSerializeAllNamed();
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
        }
    }
}
