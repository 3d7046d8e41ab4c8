// Stand-in for the Syncfusion licence registration (Syncfusion.Licensing), written for this program.
// It is not the Syncfusion product: it keeps the key it is given and checks nothing.

namespace Syncfusion.Licensing
{
    /// <summary>
    /// Takes the licence key that the program registers before it creates any grid.
    /// </summary>
    public static class SyncfusionLicenseProvider
    {
        #region ----- Class Fields -----
        private static string _licenseKey;
        #endregion

        /// <summary>
        /// Keeps the given key. No key is checked and none is made.
        /// </summary>
        public static void RegisterLicense(string licenseKey)
        {
            _licenseKey = licenseKey;
        }
    }
}
