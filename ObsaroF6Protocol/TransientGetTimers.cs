/*
 * Reuses the ProtestGetTimers request and response handling and changes only the command number
 * sent.
 */
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TransientGetTimers : ProtestGetTimers
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientGetTimers; }
        }
    }
}
