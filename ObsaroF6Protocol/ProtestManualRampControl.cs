using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The F6 manual ramp control protocol.
    /// </summary>
    public class ProtestManualRampControl : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.ProtestManualRampControl; }
        }

        /// <summary>
        /// Specify press or release of the record button on the F6's  front panel.
        /// It is typically true to tell the F6 the user has released the record button
        /// with the Internal ramp still incrementing.
        /// </summary>
        public bool RecordPress;

        /// <summary>
        /// Specify Up/Down ramping run mode.  Up is true, Down is false;
        /// </summary>
        public bool UpButton;

        /// <summary>
        /// Specify Manual Ramp Type.
        /// This field specifies whether the F6 Front Panel is checking for
        /// Operate Limit, Drop-Off, or Pickup.
        /// </summary>
        public EManualRampType ManualRampType;

        /// <summary>
        /// Specify value to adjust the relay pickup/drop-off by.
        /// In Milliunits with 0.5 mA or 0.5 mV resolution.
        /// </summary>
        public int Value;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        /// <param name="oSerializer">The ByteSerializer object that handles the wire format.</param>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Only the two button flags are sent; ManualRampType and Value are filled from the
            // response, so setting them before the call has no effect on the request.
            oSerializer.ByteSerializeAllNamed
              ("RecordPress", RecordPress,
               "UpButton", UpButton);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The ramp type arrives as a 16-bit value and must be read before the 32-bit Value,
            // matching the wire order.
            ManualRampType = oSerializer.ByteDeserializeShortEnum<EManualRampType>("ManualRampType");
            Value = oSerializer.ByteDeserializeInt("Value");
        }
    }
}
