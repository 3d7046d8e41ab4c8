/*
 * Requests the ClearSystemErrors command and adds no request or response fields of its own.
 */
namespace Obsaro.F6.Protocol
{
    public class ClearSystemErrors : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get 
            { return EF6CommandNumber.ClearSystemErrors; }
        }
    }
}
