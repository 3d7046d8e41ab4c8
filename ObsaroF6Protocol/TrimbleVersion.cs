using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Reads the version and identification strings of the timing receiver.
    /// </summary>
    public class TrimbleVersion : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TrimbleVersion; }
        }

        /// <summary>
        /// Trimble navigation firmware.
        /// </summary>
        public string TrimbleNavVersion;

        /// <summary>
        /// Trimble firmware level.
        /// </summary>
        public string TrimbleSigVersion;

        /// <summary>
        /// Trimble Hardware S/N.
        /// </summary>
        public string TrimbleHwSn;

        /// <summary>
        /// Trimble hardware FW date.
        /// </summary>
        public string TrimbleHwDate;

        /// <summary>
        /// Trimble time offset.
        /// </summary>
        public string TrimbleUtcOffset;

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Each field is a fixed 50-byte string, so all five are read in order even if some are
            // blank.
            TrimbleNavVersion = oSerializer.ByteDeserializeString("TrimbleNavVersion", 50);
            TrimbleSigVersion = oSerializer.ByteDeserializeString("TrimbleSigVersion", 50);
            TrimbleHwSn = oSerializer.ByteDeserializeString("TrimbleHwSn", 50);
            TrimbleHwDate = oSerializer.ByteDeserializeString("TrimbleHwDate", 50);
            TrimbleUtcOffset = oSerializer.ByteDeserializeString("TrimbleUtcOffset", 50);
        }
    }
}
