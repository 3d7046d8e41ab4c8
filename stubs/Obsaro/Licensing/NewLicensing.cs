// Stand-in for Obsaro.Licensing.NewLicensing, the licence manager of the maker's licensing library,
// which asks a licence server whether a product version is activated and keeps the answer (the
// activation key and whether the licence is valid). There is no licence server here, so this
// stand-in always refuses: it has no activation key and no licence is valid.

namespace Obsaro.Licensing
{
    /// <summary>
    /// Licence manager of a product. The product name is set first, then CheckLicense asks for the
    /// licence of a version, and ActivationKey and LicenseIsValid hold the answer.
    /// </summary>
    public static class NewLicensing
    {
        /// <summary>
        /// Name of the product whose licence is checked.
        /// </summary>
        public static string ProductName { get; set; }

        /// <summary>
        /// Activation key of the product, or null when the product is not activated.
        /// </summary>
        public static string ActivationKey { get; private set; }

        /// <summary>
        /// True when the last check found a valid licence.
        /// </summary>
        public static bool LicenseIsValid { get; private set; }

        /// <summary>
        /// Asks for the licence of ProductName at the given version. No licence server can be
        /// reached, so no product and no version is licensed: the answer is always no.
        /// </summary>
        public static bool CheckLicense(int majorVersion, int minorVersion)
        {
            ActivationKey = null;
            LicenseIsValid = false;
            return LicenseIsValid;
        }

        /// <summary>
        /// Gives the activation of ProductName back: afterwards there is no activation key and the
        /// licence is not valid.
        /// </summary>
        public static void Deactivate()
        {
            ActivationKey = null;
            LicenseIsValid = false;
        }
    }
}
