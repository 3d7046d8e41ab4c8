// Stand-in for the Syncfusion current cell (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product. Grid coordinates are 1-based; row 0 and column 0 are headers.

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// The grid's current cell. While a change is being made (a drop-down closing, a check box
    /// ticked), the new value is held by Renderer and the cell's Text still holds the old one until
    /// the change is saved (by CommitChanges, or when the event handlers return).
    /// </summary>
    public class GridCurrentCell
    {
        private readonly GridDataBoundGrid _grid;
        private readonly GridCellRendererBase _renderer;

        internal GridCurrentCell(GridDataBoundGrid grid)
        {
            _grid = grid;
            _renderer = new GridCellRendererBase(this);
        }

        /// <summary>The current row, 0 when there is none.</summary>
        public int RowIndex { get; private set; }

        /// <summary>The current column, 0 when there is none.</summary>
        public int ColIndex { get; private set; }

        /// <summary>The cell's editor, which holds a value not saved yet.</summary>
        public GridCellRendererBase Renderer
        {
            get { return _renderer; }
        }

        /// <summary>
        /// Moves to a cell; for a row range, to the row's first visible column. Raises RowEnter and
        /// Model.SelectionChanged when the row changes, then CurrentCellActivated.
        /// </summary>
        public bool MoveTo(GridRangeInfo range)
        {
            int colIndex = range.IsRows ? _grid.GetFirstVisibleCol() : range.Left;
            _grid.SetCurrentCell(range.Top, colIndex, true);
            return true;
        }

        /// <summary>
        /// Moves to a cell, as MoveTo(GridRangeInfo.Cells(rowIndex, colIndex, rowIndex, colIndex)).
        /// </summary>
        public bool MoveTo(int rowIndex, int colIndex)
        {
            _grid.SetCurrentCell(rowIndex, colIndex, true);
            return true;
        }

        /// <summary>Scrolls the grid so the current cell can be seen.</summary>
        public void ScrollInView()
        {
            _grid.ScrollCurrentCellInView();
        }

        /// <summary>The value being entered and not saved yet, or null.</summary>
        internal string PendingValue { get; set; }

        internal void Set(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            PendingValue = null;
        }

        internal GridDataBoundGrid Grid
        {
            get { return _grid; }
        }
    }

    /// <summary>
    /// The editor of the current cell.
    /// </summary>
    public class GridCellRendererBase
    {
        private readonly GridCurrentCell _currentCell;

        internal GridCellRendererBase(GridCurrentCell currentCell)
        {
            _currentCell = currentCell;
        }

        /// <summary>
        /// The editor's text: the value being entered, or else the cell's text.
        /// </summary>
        public string ControlText
        {
            get
            {
                if (_currentCell.PendingValue != null)
                {
                    return _currentCell.PendingValue;
                }
                return _currentCell.Grid.GetCellText(_currentCell.RowIndex, _currentCell.ColIndex);
            }
        }

        /// <summary>
        /// The editor's value: the value being entered, or else the cell's value (never null).
        /// </summary>
        public object GetCellValue()
        {
            if (_currentCell.PendingValue != null)
            {
                return _currentCell.PendingValue;
            }
            return _currentCell.Grid.GetCellValue(_currentCell.RowIndex, _currentCell.ColIndex) ?? string.Empty;
        }
    }
}
