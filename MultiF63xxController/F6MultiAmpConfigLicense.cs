using Obsaro.Licensing;

namespace MultiF63xxController
{
    /// <summary>
    /// Licence check of the program: asks the licence manager whether the product version in
    /// oProductInfo is licensed. NewLicensing.ProductName must be set before the check.
    /// </summary>
    public class F6MultiAmpConfigLicense
    {
        /// <summary>
        /// The product whose licence is checked.
        /// </summary>
        public ProductInfo oProductInfo { get; set; }

        public F6MultiAmpConfigLicense(ProductInfo productInfo)
        {
            oProductInfo = productInfo;
        }

        /// <summary>
        /// Returns the licence manager's answer for the product's major and minor version.
        /// </summary>
        public bool IsApplicationLicensed()
        {
            return NewLicensing.CheckLicense(oProductInfo.MajorVersion, oProductInfo.MinorVersion);
        }
    }
}
