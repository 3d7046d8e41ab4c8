using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Reads the system error mask and the per-source error list reported by the unit.
    /// </summary>
    public class GetSystemErrors : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get
            { return EF6CommandNumber.GetSystemErrors; }
        }


        /// <summary>
        /// Errors that occured during the Protest run.
        /// </summary>
        public long SystemErrorMask;

        /// <summary>Array of source errors</summary>
        public PtSrcError[] SourceErrors;


        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The 64-bit system mask precedes the array, so the order of these two reads is fixed
            // by the wire layout.
            SystemErrorMask = oSerializer.ByteDeserializeLong("SystemErrorMask");
            SourceErrors = oSerializer.ByteDeserializeArray<PtSrcError>("SourceErrors");
        }
    }
}
