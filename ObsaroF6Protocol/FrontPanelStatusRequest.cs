using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Base of the front panel commands whose reply carries the front panel status: system output
    /// and battery state, battery amplitude and the number of sources.
    /// </summary>
    public abstract class FrontPanelStatusRequest : F6ProtocolBase
    {
        protected FrontPanelStatusRequest()
            : this(false)
        {
        }

        /// <summary>
        /// bSourceStatusFollows is true when the derived reply carries NumberOfSources source
        /// status records after the status fields.
        /// </summary>
        protected FrontPanelStatusRequest(bool bSourceStatusFollows)
        {
            SourceStatusFollows = bSourceStatusFollows;
        }

        /// <summary>
        /// True when the reply carries a source status record per source after the status fields.
        /// </summary>
        public readonly bool SourceStatusFollows;

        //response
        public bool SystemOutputOn;
        public bool BatteryOn;
        public ushort BatteryAmplitude;
        public ushort NumberOfSources;

        /// <summary>
        /// Reads the status fields.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            SystemOutputOn = oSerializer.ByteDeserializeBool("SystemOutputOn");
            BatteryOn = oSerializer.ByteDeserializeBool("BatteryOn");
            BatteryAmplitude = oSerializer.ByteDeserializeUshort("BatteryAmplitude");
            NumberOfSources = oSerializer.ByteDeserializeUshort("NumberOfSources");
        }
    }
}
