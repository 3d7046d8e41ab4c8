// Stand-in for the Syncfusion extended text box (Syncfusion.Windows.Forms.Tools.TextBoxExt), written for
// this program on top of a Windows Forms TextBox. It is not the Syncfusion product.

using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A text box with the look settings the designer sets.
    /// </summary>
    public class TextBoxExt : TextBox
    {
        /// <summary>
        /// The look of the text box.
        /// </summary>
        public enum theme
        {
            /// <summary>The default look.</summary>
            Default
        }

        /// <summary>The look of the text box.</summary>
        public theme Style { get; set; }

        /// <summary>The border colour of the Metro look.</summary>
        public Color Metrocolor { get; set; }
    }
}
