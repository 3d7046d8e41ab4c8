// Stand-in for the Syncfusion visual style names (Syncfusion.Windows.Forms), written for this program.
// It is not the Syncfusion product.

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The look of a grid. The stand-in draws every grid the same way.
    /// </summary>
    public enum GridVisualStyles
    {
        /// <summary>Office 2007 silver look.</summary>
        Office2007Silver
    }
}
