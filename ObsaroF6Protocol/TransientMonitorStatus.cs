using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Polls run status, logic states and per-source errors during a transient test.
    /// </summary>
    public class TransientMonitorStatus : F6ProtocolBase 
    {
        protected override EF6CommandNumber CommandNumber
        {
            get
            {
                return EF6CommandNumber.TransientMonitorStatus;
            }
        }

        #region Fields

        /// <summary>
        /// Run status of the test.
        /// </summary>
        public EPtRunStatus RunStatus;

        /// <summary>
        /// Deprecated. Always zero
        /// </summary>
        public int SampleCount;

        /// <summary>
        /// Duration of the test time (seconds*4.8)*10000. Best not to use it, so just use it for an estimate.
        /// </summary>
        public ulong RunTimer;

        /// <summary>
        /// 16 bit mask containing on/off information for current running logic outputs.
        /// </summary>
        public ushort LogicOutputs;

        /// <summary>
        /// 16 bit mask containing on/off information for current running logic inputs.
        /// </summary>
        public ushort LogicInputs;

        /// <summary>
        /// Array of source errors. Should have length = number of sources.
        /// </summary>
        public PtSrcError[] SourceErrors;

        #endregion

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Fields are read in wire order; changing any read width would misalign the source
            // error array.
            RunStatus = oSerializer.ByteDeserializeShortEnum<EPtRunStatus>("RunStatus");
            SampleCount = oSerializer.ByteDeserializeInt("SampleCount");
            RunTimer = oSerializer.ByteDeserializeUlong("RunTimer");
            LogicOutputs = oSerializer.ByteDeserializeUshort("LogicOutputs");
            LogicInputs = oSerializer.ByteDeserializeUshort("LogicInputs");

            SourceErrors = oSerializer.ByteDeserializeArray<PtSrcError>("SourceErrors");
        }

    }
}
