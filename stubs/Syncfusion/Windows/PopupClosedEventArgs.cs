// Stand-in for the Syncfusion popup event types (Syncfusion.Windows.Forms), written for this program.
// It is not the Syncfusion product.

using System;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Data of the event raised when the drop-down list of a grid cell closes.
    /// </summary>
    public class PopupClosedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Handles the closing of a grid cell's drop-down list.
    /// </summary>
    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}
