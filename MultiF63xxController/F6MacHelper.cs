using System;
using System.IO;
using System.Windows.Forms;

namespace MultiF63xxController
{
    /// <summary>
    /// Helpers of the F6 multi-amplifier configurator.
    /// </summary>
    public static class F6MacHelper
    {
        /// <summary>
        /// The user's folder for this program: a folder named after the product in the user's
        /// documents. The folder is not created here; callers create it when it is missing.
        /// </summary>
        public static string GetApplicationFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Application.ProductName);
        }
    }
}
