using System.Drawing;

namespace MultiF63xxController.Properties
{
    /// <summary>
    /// Images of the menu items. The pictures are not part of the program, so each one is a blank
    /// 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap folder_open
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap SaveAs
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap help
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
