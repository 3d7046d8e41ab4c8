// Stand-in for the Syncfusion bound grid columns (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product.

using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// A grid column bound to one field of the data source. Grid column c (1-based) is the c-th
    /// column of GridDataBoundGrid.GridBoundColumns, in the order they were added. A column with no
    /// MappingName, or one the data source does not have, holds no data.
    /// </summary>
    public class GridBoundColumn
    {
        private readonly GridStyleInfo _styleInfo = new GridStyleInfo();

        /// <summary>
        /// Creates a column; Width -1 means the grid's default width.
        /// </summary>
        public GridBoundColumn()
        {
            Width = -1;
        }

        /// <summary>The data field the column shows.</summary>
        public string MappingName { get; set; }

        /// <summary>The column header's text.</summary>
        public string HeaderText { get; set; }

        /// <summary>Whether the column is hidden.</summary>
        public bool Hidden { get; set; }

        /// <summary>The width in pixels, -1 for the default.</summary>
        public int Width { get; set; }

        /// <summary>The designer's column position; the stand-in orders columns by the collection.</summary>
        public int Position { get; set; }

        /// <summary>Whether the user may not change the column.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>The style every cell of the column starts from.</summary>
        public GridStyleInfo StyleInfo
        {
            get { return _styleInfo; }
        }
    }

    /// <summary>
    /// The bound columns of a grid, in grid column order.
    /// </summary>
    public class GridBoundColumnsCollection
    {
        private readonly List<GridBoundColumn> _columns = new List<GridBoundColumn>();
        private readonly GridDataBoundGrid _grid;

        internal GridBoundColumnsCollection(GridDataBoundGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Appends the given columns, which become the next grid columns.
        /// </summary>
        public void AddRange(GridBoundColumn[] columns)
        {
            _columns.AddRange(columns);
            _grid.OnBoundColumnsChanged();
        }

        internal int Count
        {
            get { return _columns.Count; }
        }

        /// <summary>The column at a 0-based position.</summary>
        internal GridBoundColumn this[int index]
        {
            get { return _columns[index]; }
        }
    }
}
