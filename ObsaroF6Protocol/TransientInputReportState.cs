using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TransientInputReportState : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientInputReportState; }
        }

        /// <summary>
        /// Sample range and the state to go to next when this state ends.
        /// </summary>
        public int StartSample;
        public uint NumberOfSamples;
        public short NextState;

        /// <summary>
        /// Transition state to check the wet contact. -1 for none.
        /// </summary>
        public short TransitionState = -1;

        /// <summary>
        /// Change state to check the dry contact. -1 for none.
        /// </summary>
        public short ReverseTransitionState = -1;

        /// <summary>
        /// Sense check state before the transition to check not released . -1 for none.
        /// </summary>
        public short SenseCheckState = -1;

        /// <summary>
        /// Sense check state before the change to check not picked up -1 for none.
        /// </summary>
        public short NotSenseCheckState = -1;
        /// <summary>
        /// Repeat count for this state.
        /// </summary>
        public uint LoopCount;

        /// <summary>
        /// Logic input name. Use empty string for none.
        /// </summary>
        public string TransitionLabel = string.Empty;

        /// <summary>
        /// Analog input name.
        /// </summary>
        public EPtSenseContact TransitionContact;

        /// <summary>
        /// Change mode. Edge or level.
        /// </summary>
        public ETransientTransitionMode TransitionMode;

        public ETrError Error;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Field order and widths are fixed by the wire layout; the state fields stay signed so
            // -1 can mean none.
            oSerializer.ByteSerializeAllNamed("StartSample", StartSample,
                                              "NumberOfSamples", NumberOfSamples,
                                              "NextState", NextState,
                                              "TransitionState", TransitionState,
                                              "ReverseTransitionState", ReverseTransitionState,
                "SenseCheckState", SenseCheckState,
                "NotSenseCheckState", NotSenseCheckState,
                "LoopCount", LoopCount,
                "TransitionLabel", oSerializer.PadString(TransitionLabel, 4),
                "TransitionContact", TransitionContact,
                "TransitionMode", TransitionMode);

        }

        /// <summary>
        /// A nonzero result means this state was rejected.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
