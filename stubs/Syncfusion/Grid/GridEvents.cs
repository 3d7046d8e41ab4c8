// Stand-in for the Syncfusion grid event types (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product. Row and column indices are grid coordinates: 1-based, 0 is a header.

using System;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// Asks the handler for the style of one cell. What the handler sets on Style (CellType,
    /// DataSource, ReadOnly, Text...) is what the cell offers.
    /// </summary>
    public class GridQueryCellInfoEventArgs : EventArgs
    {
        internal GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        /// <summary>The cell's row.</summary>
        public int RowIndex { get; private set; }

        /// <summary>The cell's column.</summary>
        public int ColIndex { get; private set; }

        /// <summary>The cell's style, which the handler may change.</summary>
        public GridStyleInfo Style { get; private set; }
    }

    /// <summary>Handles GridModel.QueryCellInfo.</summary>
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    /// <summary>
    /// Lets the handler change how a cell is shown, after QueryCellInfo.
    /// </summary>
    public class GridPrepareViewStyleInfoEventArgs : EventArgs
    {
        internal GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        /// <summary>The cell's row.</summary>
        public int RowIndex { get; private set; }

        /// <summary>The cell's column.</summary>
        public int ColIndex { get; private set; }

        /// <summary>The cell's style, which the handler may change.</summary>
        public GridStyleInfo Style { get; private set; }
    }

    /// <summary>Handles GridDataBoundGrid.PrepareViewStyleInfo.</summary>
    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);

    /// <summary>
    /// A click on a cell.
    /// </summary>
    public class GridCellClickEventArgs : EventArgs
    {
        internal GridCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        /// <summary>The clicked row.</summary>
        public int RowIndex { get; private set; }

        /// <summary>The clicked column.</summary>
        public int ColIndex { get; private set; }
    }

    /// <summary>Handles GridDataBoundGrid.CellClick.</summary>
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    /// <summary>
    /// The current cell entered a row.
    /// </summary>
    public class GridRowEventArgs : EventArgs
    {
        internal GridRowEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        /// <summary>The row entered.</summary>
        public int RowIndex { get; private set; }
    }

    /// <summary>Handles GridDataBoundGrid.RowEnter.</summary>
    public delegate void GridRowEventHandler(object sender, GridRowEventArgs e);

    /// <summary>
    /// Rows from From to To are being deleted or were deleted.
    /// </summary>
    public class GridRowRangeEventArgs : EventArgs
    {
        internal GridRowRangeEventArgs(int from, int to)
        {
            From = from;
            To = to;
        }

        /// <summary>The first row.</summary>
        public int From { get; private set; }

        /// <summary>The last row.</summary>
        public int To { get; private set; }
    }

    /// <summary>Handles GridDataBoundGrid.RowsDeleting and RowsDeleted.</summary>
    public delegate void GridRowRangeEventHandler(object sender, GridRowRangeEventArgs e);

    /// <summary>
    /// The selection changed.
    /// </summary>
    public class GridSelectionChangedEventArgs : EventArgs
    {
        internal GridSelectionChangedEventArgs(GridRangeInfoList oldRanges)
        {
            OldRanges = oldRanges;
        }

        /// <summary>The ranges selected before the change.</summary>
        public GridRangeInfoList OldRanges { get; private set; }
    }

    /// <summary>Handles GridModel.SelectionChanged.</summary>
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
}
