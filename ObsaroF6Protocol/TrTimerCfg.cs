using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Timer configuration for the transient comm protocol.
    /// </summary>
    public class TrTimerCfg : ProtocolRequestFragment
    {
        /// <summary>
        /// Front panel label of the timer. At most 4 chars. Last byte must be a zero.
        /// </summary>
        public string TimerLabel;

        /// <summary>
        /// Contact type associated with timer.
        /// </summary>
        public EPtSenseContact SenseContact;

        /// <summary>
        /// Sample number for start of the timer.
        /// </summary>
        public uint StartSample;

        /// <summary>
        /// State at which the timer is enabled.
        /// </summary>
        public ushort TimerEnableState;

        /// <summary>
        /// Convert the fields of struct contained in this structure into
        /// a form to be transmitted over the network according to wire protocol.
        /// </summary>
        /// <param name="oSerializer"></param>
        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            // The label is padded to 4 bytes so each timer entry has the same size inside the
            // configuration list.
            oSerializer.ByteSerializeAllNamed
                ("TimerLabel", oSerializer.PadString(TimerLabel, 4),
                 "SenseContact", SenseContact,
                 "StartSample", StartSample,
                 "TimerEnableState", TimerEnableState);
        }
    }
}
