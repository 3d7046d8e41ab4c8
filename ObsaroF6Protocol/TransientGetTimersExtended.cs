using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Implements DT_TR_GET_TIMERS_EX
    /// </summary>
    public class TransientGetTimersExtended : ProtestGetTimersExtended
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            // Command number for the extended transient timer query.
            get { return EF6CommandNumber.TransientGetTimersExtended; }
        }

        /// <summary>
        /// Extended timer results.
        /// </summary>
        public TrTimerResultExtended[] TimerResultsTrExtended
        {
            get
            {
                // The cast only succeeds because DeserializeResponse fills TimerResults with this
                // element type; before that it depends on the base value.
                return (TrTimerResultExtended[])TimerResults;
            }
        }



        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The stored array type is TrTimerResultExtended, which the property above depends on.
            TimerResults = oSerializer.ByteDeserializeArray<TrTimerResultExtended>("TimerResults");
        }
    }
}
