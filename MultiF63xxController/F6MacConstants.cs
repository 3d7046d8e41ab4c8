/*
 * Groups fixed file and folder names, including two executable names, as compile-time constants
 * for shared use.
 */
namespace MultiF63xxController
{
    public static class F6MacConstants
    {
        public const string LicenseFile = "ProductInfo.xml";
        public const string LicenseFolder = "License";
        public const string FlashloaderExe = "Flashloader.exe";
        public const string LicenseValidatorExe = "F6MultiAmpLicenseValidator.exe";
    }
}
