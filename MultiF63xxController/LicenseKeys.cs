/*
 * Holds the Syncfusion license key as a compile-time string constant.
 */
namespace MultiF63xxController
{
    public static class LicenseKeys
    {
        public const string SYNCFUSION_LICENSE_KEY =
            "YOUR_SYNCFUSION_LICENSE_KEY";
    }
}
