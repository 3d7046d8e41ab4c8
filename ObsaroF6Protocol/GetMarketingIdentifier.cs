using System;

namespace Obsaro.F6.Protocol
{
    public class GetMarketingIdentifier : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.GetMarketingIdentifier; }
        }

        /// <summary>
        /// The Marketing Identifier detected in the unit firmware.
        /// </summary>
        public string MarketingIdentifier;


        /// <summary>
        /// The response may be longer than the fields read here, so trailing bytes are tolerated.
        /// </summary>
        protected override bool HasExtraResponseBytes
        {
            get { return true; }
        } 

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(Obsaro.Core.ByteSerializer oSerializer)
        {
            // The identifier is read as a fixed 128-byte field.
            MarketingIdentifier = oSerializer.ByteDeserializeString("MarketingIdentifier",128);
        }

        /// <summary>
        /// Return a Version object constructed from the marketing identifier
        /// </summary>
        public Version FWVersion
        {
            get { return ParseMarketingIdentifier(MarketingIdentifier); }
        }

        /// <summary>
        /// Parse the version from the marketing id, taking the right-most x.x.x.x
        /// as the version and ignoring the rest. If there is none, return 0.0.0
        /// 
        /// </summary>
        /// <param name="sMktId"></param>
        /// <returns></returns>
        internal static Version ParseMarketingIdentifier(String sMktId)
        {
            // Trailing whitespace would otherwise stop the scan at once and leave no version text.
            sMktId = sMktId.Trim();
            // Find the rightmost string that is a valid version part.
            for (int i = sMktId.Length-1; i >=0 ; i--)
            {
                if(!Char.IsDigit(sMktId[i]) && sMktId[i] != '.')
                {
                    // If the whole string is digits and dots the loop never breaks and the full
                    // string is kept.
                    sMktId = sMktId.Substring(i+1);
                    break;
                }
            }
            
            Version oVersion;
            // An empty tail or text Version cannot parse, such as "1." or more than four parts,
            // gives 0.0.0 instead of an exception.
            if (String.IsNullOrEmpty(sMktId) || !Version.TryParse(sMktId, out oVersion))
                return new Version(0,0,0);
            return oVersion;
        }
        
    }
}
