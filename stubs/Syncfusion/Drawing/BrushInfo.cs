// Stand-in for the Syncfusion brush holder (Syncfusion.Drawing.BrushInfo), written for this program.
// It is not the Syncfusion product: a solid colour only.

using System.Drawing;

namespace Syncfusion.Drawing
{
    /// <summary>
    /// A solid cell background.
    /// </summary>
    public class BrushInfo
    {
        /// <summary>
        /// Creates a solid brush of the given colour.
        /// </summary>
        public BrushInfo(Color color)
        {
            BackColor = color;
        }

        /// <summary>
        /// The colour the grid paints the cell background with.
        /// </summary>
        internal Color BackColor { get; private set; }
    }
}
