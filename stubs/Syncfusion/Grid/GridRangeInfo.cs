// Stand-in for the Syncfusion grid ranges (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product: plain holders of grid coordinates (row and column 0 are headers).

using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// A rectangle of grid cells, or whole rows.
    /// </summary>
    public class GridRangeInfo
    {
        private GridRangeInfo(int top, int left, int bottom, int right, bool rows)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
            IsRows = rows;
        }

        /// <summary>
        /// The cells from (top, left) to (bottom, right).
        /// </summary>
        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        {
            return new GridRangeInfo(top, left, bottom, right, false);
        }

        /// <summary>
        /// One whole row.
        /// </summary>
        public static GridRangeInfo Row(int rowIndex)
        {
            return new GridRangeInfo(rowIndex, 0, rowIndex, 0, true);
        }

        /// <summary>
        /// The first row of the range.
        /// </summary>
        public int Top { get; private set; }

        internal int Left { get; private set; }

        internal int Bottom { get; private set; }

        internal int Right { get; private set; }

        internal bool IsRows { get; private set; }
    }

    /// <summary>
    /// A list of ranges, such as a grid's selection.
    /// </summary>
    public class GridRangeInfoList
    {
        private readonly List<GridRangeInfo> _ranges = new List<GridRangeInfo>();

        /// <summary>
        /// The number of ranges.
        /// </summary>
        public int Count
        {
            get { return _ranges.Count; }
        }

        /// <summary>
        /// The range at the given position.
        /// </summary>
        public GridRangeInfo this[int index]
        {
            get { return _ranges[index]; }
        }

        /// <summary>
        /// The range that holds the current cell; a range at row 0 when the list is empty.
        /// </summary>
        public GridRangeInfo ActiveRange
        {
            get { return _ranges.Count > 0 ? _ranges[_ranges.Count - 1] : GridRangeInfo.Cells(0, 0, 0, 0); }
        }

        internal void Add(GridRangeInfo range)
        {
            _ranges.Add(range);
        }
    }
}
