// Stand-in for the Syncfusion grid enumerations (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product: only the members the program uses.

using System;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Line style of a cell border.</summary>
    public enum GridBorderStyle
    {
        /// <summary>No border.</summary>
        None,
        /// <summary>A solid line.</summary>
        Solid
    }

    /// <summary>How a cell is drawn.</summary>
    public enum GridCellAppearance
    {
        /// <summary>Flat.</summary>
        Flat
    }

    /// <summary>What a drop-down cell accepts.</summary>
    public enum GridDropDownStyle
    {
        /// <summary>Only the items of the list.</summary>
        Exclusive
    }

    /// <summary>Horizontal placement of a cell's text.</summary>
    public enum GridHorizontalAlignment
    {
        /// <summary>Left.</summary>
        Left,
        /// <summary>Centre.</summary>
        Center
    }

    /// <summary>Vertical placement of a cell's text.</summary>
    public enum GridVerticalAlignment
    {
        /// <summary>Middle.</summary>
        Middle
    }

    /// <summary>How the user may resize rows or columns.</summary>
    [Flags]
    public enum GridResizeCellsBehavior
    {
        /// <summary>One row or column at a time.</summary>
        ResizeSingle = 1,
        /// <summary>Not from the headers.</summary>
        IgnoreHeaders = 2
    }

    /// <summary>What the user may select.</summary>
    [Flags]
    public enum GridSelectionFlags
    {
        /// <summary>Rows.</summary>
        Row = 1,
        /// <summary>Columns.</summary>
        Column = 2,
        /// <summary>The whole table.</summary>
        Table = 4,
        /// <summary>Cells.</summary>
        Cell = 8,
        /// <summary>Extending with Shift.</summary>
        Shift = 16,
        /// <summary>With the keyboard.</summary>
        Keyboard = 32,
        /// <summary>Drawn blended.</summary>
        AlphaBlend = 64
    }

    /// <summary>When the current cell's frame is drawn.</summary>
    public enum GridShowCurrentCellBorder
    {
        /// <summary>Grey while the grid has no focus.</summary>
        GrayWhenLostFocus
    }

    /// <summary>How the user sorts a column.</summary>
    public enum GridSortBehavior
    {
        /// <summary>By a double click on the header.</summary>
        DoubleClick
    }

    /// <summary>Text placement within a cell.</summary>
    public enum GridTextAlign
    {
        /// <summary>The grid's default.</summary>
        Default
    }

    /// <summary>Where the current cell goes past the end of a row.</summary>
    public enum GridWrapCellBehavior
    {
        /// <summary>To the next row.</summary>
        WrapRow
    }
}
