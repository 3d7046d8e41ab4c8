// Stand-in for the Syncfusion grid model (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product. Grid coordinates are 1-based; row 0 and column 0 are headers.

using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// The rows, columns, sizes and per-cell style event of a GridDataBoundGrid.
    /// </summary>
    public class GridModel
    {
        #region ----- Class Fields -----
        private readonly GridDataBoundGrid _grid;
        private readonly GridModelRowColSizes _colWidths;
        private readonly GridModelRowColSizes _rowHeights;
        private readonly GridModelHideCols _hideCols;
        private readonly GridModelCoveredRanges _coveredRanges = new GridModelCoveredRanges();
        private readonly GridModelOptions _options = new GridModelOptions();
        private readonly GridModelRowOperations _rows;
        private readonly GridModelSelections _selections;
        #endregion

        internal GridModel(GridDataBoundGrid grid)
        {
            _grid = grid;
            _colWidths = new GridModelRowColSizes(grid.GetColWidth, grid.SetColWidth);
            _rowHeights = new GridModelRowColSizes(grid.GetRowHeight, grid.SetRowHeight);
            _hideCols = new GridModelHideCols(grid);
            _rows = new GridModelRowOperations(this);
            _selections = new GridModelSelections(grid);
        }

        /// <summary>
        /// Raised for each cell when the grid refreshes (after binding, EndUpdate, Refresh, an edit or a
        /// move of the current cell). What the handler sets on e.Style is what the cell then offers.
        /// </summary>
        public event GridQueryCellInfoEventHandler QueryCellInfo;

        /// <summary>
        /// Raised when the current row, and with it the selected row, changes.
        /// </summary>
        public event GridSelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// The number of data rows (the add-new row is not counted). Setting it only matters while
        /// the grid has no data source.
        /// </summary>
        public int RowCount
        {
            get { return _grid.GetRowCount(); }
            set { _grid.SetUnboundRowCount(value); }
        }

        /// <summary>The number of grid columns, the bound columns.</summary>
        public int ColCount
        {
            get { return _grid.GetColCount(); }
        }

        /// <summary>Column widths; a width of 0 hides the column, and [0] is the row header width.</summary>
        public GridModelRowColSizes ColWidths
        {
            get { return _colWidths; }
        }

        /// <summary>Row heights; [0] is the column header height.</summary>
        public GridModelRowColSizes RowHeights
        {
            get { return _rowHeights; }
        }

        /// <summary>Which columns are hidden.</summary>
        public GridModelHideCols HideCols
        {
            get { return _hideCols; }
        }

        /// <summary>Cell ranges drawn as one cell; the stand-in keeps them but draws each cell.</summary>
        public GridModelCoveredRanges CoveredRanges
        {
            get { return _coveredRanges; }
        }

        /// <summary>Behaviour options.</summary>
        public GridModelOptions Options
        {
            get { return _options; }
        }

        /// <summary>Row operations.</summary>
        public GridModelRowOperations Rows
        {
            get { return _rows; }
        }

        /// <summary>The selection: the current row.</summary>
        public GridModelSelections Selections
        {
            get { return _selections; }
        }

        internal void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            GridQueryCellInfoEventHandler handler = QueryCellInfo;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void OnSelectionChanged(GridSelectionChangedEventArgs e)
        {
            GridSelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// Widths of columns or heights of rows, by grid index.
    /// </summary>
    public class GridModelRowColSizes
    {
        private readonly System.Func<int, int> _get;
        private readonly System.Action<int, int> _set;

        internal GridModelRowColSizes(System.Func<int, int> get, System.Action<int, int> set)
        {
            _get = get;
            _set = set;
        }

        /// <summary>The size in pixels at a grid index.</summary>
        public int this[int index]
        {
            get { return _get(index); }
            set { _set(index, value); }
        }
    }

    /// <summary>
    /// Hidden state of columns, by grid column.
    /// </summary>
    public class GridModelHideCols
    {
        private readonly GridDataBoundGrid _grid;

        internal GridModelHideCols(GridDataBoundGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Whether the column is hidden.</summary>
        public bool this[int colIndex]
        {
            get { return _grid.IsColHidden(colIndex); }
            set { _grid.SetColHidden(colIndex, value); }
        }
    }

    /// <summary>
    /// Ranges of cells covered by one cell.
    /// </summary>
    public class GridModelCoveredRanges
    {
        private readonly List<GridRangeInfo> _ranges = new List<GridRangeInfo>();

        /// <summary>Adds a covered range.</summary>
        public void Add(GridRangeInfo range)
        {
            _ranges.Add(range);
        }
    }

    /// <summary>
    /// Behaviour options of the model.
    /// </summary>
    public class GridModelOptions
    {
        /// <summary>Where the current cell goes past the end of a row.</summary>
        public GridWrapCellBehavior WrapCellBehavior { get; set; }
    }

    /// <summary>
    /// Row operations of the model.
    /// </summary>
    public class GridModelRowOperations
    {
        internal GridModelRowOperations(GridModel model)
        {
            Model = model;
        }

        /// <summary>The model the rows belong to.</summary>
        public GridModel Model { get; private set; }
    }

    /// <summary>
    /// The selection of a grid. The grids select whole rows one at a time, so the selection is the
    /// current cell's row, when that is a data row.
    /// </summary>
    public class GridModelSelections
    {
        private readonly GridDataBoundGrid _grid;

        internal GridModelSelections(GridDataBoundGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// The selected rows: the current data row as a row range, or an empty list.
        /// </summary>
        public GridRangeInfoList GetSelectedRows(bool bSelectCurrentRow, bool considerCurrentCell)
        {
            return _grid.GetSelectedRows();
        }

        /// <summary>
        /// The selected ranges; ActiveRange is the current row's range.
        /// </summary>
        public bool GetSelectedRanges(out GridRangeInfoList ranges, bool considerCurrentCell)
        {
            ranges = _grid.GetSelectedRows();
            return ranges.Count > 0;
        }
    }

    /// <summary>
    /// Connects the grid to its data source.
    /// </summary>
    public class GridModelDataBinder
    {
        private readonly GridDataBoundGrid _grid;

        internal GridModelDataBinder(GridDataBoundGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Stops the grid reacting to its data: no refresh and no events until ResumeBinding.
        /// </summary>
        public void SuspendBinding()
        {
            _grid.SuspendBinding();
        }

        /// <summary>
        /// Lets the grid react to its data again and refreshes it.
        /// </summary>
        public void ResumeBinding()
        {
            _grid.ResumeBinding();
        }
    }
}
