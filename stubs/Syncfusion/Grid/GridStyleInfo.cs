// Stand-in for the Syncfusion grid styles (Syncfusion.Windows.Forms.Grid), written for this program.
// It is not the Syncfusion product: plain holders of how a cell looks and what it offers.

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// How a cell looks and what it offers: its CellType ("TextBox", "ComboBox", "CheckBox", "Static",
    /// "Image", "Header"), the list of a combo box, read-only state and text. A style taken from
    /// the grid indexer belongs to its cell: its Text reads and writes the bound value, and its
    /// other members are those the cell had at the last refresh.
    /// </summary>
    public class GridStyleInfo
    {
        #region ----- Class Fields -----
        private GridDataBoundGrid _grid;
        private int _rowIndex;
        private int _colIndex;
        private string _text;
        private GridBordersInfo _borders;
        private GridCheckBoxCellInfo _checkBoxOptions;
        private GridFontInfo _font;
        #endregion

        /// <summary>
        /// Creates an empty style: a text box that is enabled and clickable.
        /// </summary>
        public GridStyleInfo()
        {
            Enabled = true;
            Clickable = true;
            ImageIndex = -1;
        }

        #region ---- Cell kind and content ----

        /// <summary>The kind of cell: "TextBox", "ComboBox", "CheckBox", "Static", "Image", "Header"...</summary>
        public string CellType { get; set; }

        /// <summary>
        /// The cell's text. On a style from the grid indexer this is the bound value, and setting
        /// it writes the value into the data source. Elsewhere, setting it replaces what the cell shows.
        /// </summary>
        public string Text
        {
            get
            {
                if (_grid != null)
                {
                    return _grid.GetCellText(_rowIndex, _colIndex);
                }
                return _text ?? string.Empty;
            }
            set
            {
                if (_grid != null)
                {
                    _grid.SetCellText(_rowIndex, _colIndex, value);
                }
                else
                {
                    _text = value;
                    HasText = true;
                }
            }
        }

        /// <summary>The list a combo box offers (a DataTable, DataView or other list).</summary>
        public object DataSource { get; set; }

        /// <summary>The field of the list that the combo box shows.</summary>
        public string DisplayMember { get; set; }

        /// <summary>The field of the list that the combo box stores in the cell.</summary>
        public string ValueMember { get; set; }

        /// <summary>The type of the cell's value.</summary>
        public Type CellValueType { get; set; }

        /// <summary>Longest text the user may type, 0 for no limit.</summary>
        public int MaxLength { get; set; }

        /// <summary>Whether the user may not change the cell.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Whether the user may click into the cell.</summary>
        public bool Clickable { get; set; }

        /// <summary>Whether the cell takes part in editing.</summary>
        public bool Enabled { get; set; }

        /// <summary>The values a check box stores.</summary>
        public GridCheckBoxCellInfo CheckBoxOptions
        {
            get { return _checkBoxOptions ?? (_checkBoxOptions = new GridCheckBoxCellInfo()); }
        }

        /// <summary>What a drop-down cell accepts.</summary>
        public GridDropDownStyle DropDownStyle { get; set; }

        /// <summary>The image list of an "Image" cell.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>The image an "Image" cell shows, -1 for none.</summary>
        public int ImageIndex { get; set; }

        /// <summary>The name of the base style this style builds on.</summary>
        public string BaseStyle { get; set; }

        #endregion

        #region ---- Appearance ----

        /// <summary>The cell's borders.</summary>
        public GridBordersInfo Borders
        {
            get { return _borders ?? (_borders = new GridBordersInfo()); }
        }

        /// <summary>How the cell is drawn.</summary>
        public GridCellAppearance CellAppearance { get; set; }

        /// <summary>The cell's font.</summary>
        public GridFontInfo Font
        {
            get { return _font ?? (_font = new GridFontInfo()); }
        }

        /// <summary>The format string of the value.</summary>
        public string Format { get; set; }

        /// <summary>Horizontal placement of the text.</summary>
        public GridHorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>Vertical placement of the text.</summary>
        public GridVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>The cell's background.</summary>
        public BrushInfo Interior { get; set; }

        /// <summary>Reading order of the text.</summary>
        public RightToLeft RightToLeft { get; set; }

        /// <summary>Text placement within the cell.</summary>
        public GridTextAlign TextAlign { get; set; }

        #endregion

        #region ---- Stand-in internals ----

        /// <summary>Whether Text was set on this (unbound) style, so it overrides what the cell shows.</summary>
        internal bool HasText { get; private set; }

        /// <summary>A copy that is not tied to any cell.</summary>
        internal GridStyleInfo Copy()
        {
            GridStyleInfo copy = (GridStyleInfo)MemberwiseClone();
            copy._grid = null;
            return copy;
        }

        /// <summary>A copy tied to one cell of the grid, as the grid indexer returns it.</summary>
        internal GridStyleInfo CopyForCell(GridDataBoundGrid grid, int rowIndex, int colIndex)
        {
            GridStyleInfo copy = Copy();
            copy._grid = grid;
            copy._rowIndex = rowIndex;
            copy._colIndex = colIndex;
            return copy;
        }

        #endregion
    }

    /// <summary>
    /// The four borders of a cell.
    /// </summary>
    public class GridBordersInfo
    {
        /// <summary>Top border.</summary>
        public GridBorder Top { get; set; }

        /// <summary>Bottom border.</summary>
        public GridBorder Bottom { get; set; }

        /// <summary>Left border.</summary>
        public GridBorder Left { get; set; }

        /// <summary>Right border.</summary>
        public GridBorder Right { get; set; }
    }

    /// <summary>
    /// One border line of a cell.
    /// </summary>
    public class GridBorder
    {
        /// <summary>
        /// Creates a border of the given line style.
        /// </summary>
        public GridBorder(GridBorderStyle style)
        {
            Style = style;
        }

        internal GridBorderStyle Style { get; private set; }
    }

    /// <summary>
    /// Font settings of a cell.
    /// </summary>
    public class GridFontInfo
    {
        /// <summary>Whether the text is bold.</summary>
        public bool Bold { get; set; }
    }

    /// <summary>
    /// The values a check box cell stores when ticked and when not.
    /// </summary>
    public class GridCheckBoxCellInfo
    {
        /// <summary>The value stored when ticked.</summary>
        public string CheckedValue { get; set; }

        /// <summary>The value stored when not ticked.</summary>
        public string UncheckedValue { get; set; }
    }

    /// <summary>
    /// A named style that cell styles build on.
    /// </summary>
    public class GridBaseStyle
    {
        private readonly GridStyleInfo _styleInfo = new GridStyleInfo();

        /// <summary>The name cell styles refer to.</summary>
        public string Name { get; set; }

        /// <summary>The settings of this style.</summary>
        public GridStyleInfo StyleInfo
        {
            get { return _styleInfo; }
        }
    }

    /// <summary>
    /// The base styles of a grid, by name.
    /// </summary>
    public class GridBaseStylesMap
    {
        private readonly List<GridBaseStyle> _styles = new List<GridBaseStyle>();

        /// <summary>
        /// Adds the given base styles.
        /// </summary>
        public void AddRange(GridBaseStyle[] styles)
        {
            _styles.AddRange(styles);
        }

        /// <summary>The base style of the given name, or null.</summary>
        internal GridBaseStyle Find(string name)
        {
            return _styles.Find(s => s.Name == name);
        }
    }
}
