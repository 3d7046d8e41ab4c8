// Stand-in for the Syncfusion data-bound grid (Syncfusion.Windows.Forms.Grid.GridDataBoundGrid), written
// for this program on top of a Windows Forms DataGridView. It is not the Syncfusion product: it has
// only the members the program uses. The DataGridView is not bound itself (on Mono its CurrencyManager
// commits the add-new row whenever the current cell passes it); the grid fills it from the bound list
// and writes the user's edits back to the list. Its add-new row is an ordinary last row of the view,
// shaped from the column styles, not the DataGridView's own new row.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// A grid bound to a list (a DataTable, a DataSet with DataMember, a BindingSource) through
    /// GridBoundColumns, shown by a DataGridView that the grid fills from the list on every refresh
    /// and on the list's changes.
    /// <para>
    /// Coordinates are 1-based: grid[row, col] with row 0 the column headers and column 0 the row
    /// headers. Column c is the c-th GridBoundColumn, row r the (r-1)-th item of the bound list.
    /// grid[row, col].Text reads the bound value as text and setting it writes the value, converted
    /// to the field's type, and ends the row's edit so the DataTable holds it at once. Model.RowCount
    /// is the number of data rows; the add-new row is not counted.
    /// </para>
    /// <para>
    /// Cell styles: on every refresh (binding, EndUpdate, ResumeBinding, Refresh, CommitChanges, an
    /// edit, a move of the current cell) Model.QueryCellInfo and then PrepareViewStyleInfo are raised
    /// for each cell of each data row, starting from the column's StyleInfo. The resulting style shapes
    /// the DataGridView cell: CellType "ComboBox" becomes a combo box cell offering Style.DataSource
    /// (DisplayMember shown, ValueMember stored; a bool field with no list offers True and False),
    /// "CheckBox" a check box cell, "Image" an image cell, anything else a text cell; ReadOnly,
    /// Clickable false, Enabled false, "Static" and "Image" make it read-only; a Text set by a handler
    /// is what the cell shows. The indexer's style carries what the cell had at the last refresh.
    /// </para>
    /// <para>
    /// Tests drive user actions with PerformCellClick, PerformCloseDropDown, PerformCellEdit and
    /// PerformDeleteRow, which raise the grid's events in the order a user action does. An edit of
    /// row Model.RowCount + 1 while EnableAddNew is on is an edit of the add-new row: it first adds a
    /// row to the list.
    /// </para>
    /// </summary>
    public class GridDataBoundGrid : Control, ISupportInitialize
    {
        #region ----- Class Fields -----
        private readonly DataGridView _view = new DataGridView();
        private readonly GridModel _model;
        private readonly GridModelDataBinder _binder;
        private readonly GridCurrentCell _currentCell;
        private readonly GridBoundColumnsCollection _gridBoundColumns;
        private readonly GridBaseStylesMap _baseStylesMap = new GridBaseStylesMap();
        private readonly Dictionary<int, int> _colWidths = new Dictionary<int, int>();
        private readonly Dictionary<int, int> _rowHeights = new Dictionary<int, int>();
        private readonly HashSet<int> _hiddenCols = new HashSet<int>();
        private object _dataSource;
        private string _dataMember = string.Empty;
        private IList _list;
        private PropertyDescriptorCollection _itemProperties;
        private int _unboundRowCount;
        private int _updateDepth;
        private int _bindingSuspended;
        private bool _enableAddNew = true;
        private bool _initializing;
        private bool _refreshing;
        private bool _refreshPosted;
        private bool _syncingView;
        private GridStyleInfo[,] _cellStyles = new GridStyleInfo[0, 0];
        private ComboBox _editingComboBox;
        private object _valueAtBeginEdit;
        private bool _editHandled;
        private bool _enableRemove = true;
        private SelectionMode _listBoxSelectionMode;
        #endregion

        /// <summary>
        /// Creates an empty grid that allows adding and removing rows.
        /// </summary>
        public GridDataBoundGrid()
        {
            _model = new GridModel(this);
            _binder = new GridModelDataBinder(this);
            _currentCell = new GridCurrentCell(this);
            _gridBoundColumns = new GridBoundColumnsCollection(this);

            _view.Dock = DockStyle.Fill;
            _view.AutoGenerateColumns = false;
            _view.AllowUserToResizeRows = false;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            _view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            _view.CellClick += View_CellClick;
            _view.KeyDown += View_KeyDown;
            _view.KeyUp += View_KeyUp;
            _view.CellBeginEdit += View_CellBeginEdit;
            _view.EditingControlShowing += View_EditingControlShowing;
            _view.CellContentClick += View_CellContentClick;
            _view.CellEndEdit += View_CellEndEdit;
            _view.CellFormatting += View_CellFormatting;
            _view.DataError += View_DataError;
            Controls.Add(_view);
        }

        #region ---- Events ----

        /// <summary>Raised when a cell is clicked (after the current cell moved to it).</summary>
        public event GridCellClickEventHandler CellClick;

        /// <summary>Raised after the current cell moved.</summary>
        public event EventHandler CurrentCellActivated;

        /// <summary>
        /// Raised when the user changed the current cell's value: Renderer.GetCellValue() holds the
        /// new value, which is saved when the handlers return (or earlier by CommitChanges).
        /// </summary>
        public event EventHandler CurrentCellChanged;

        /// <summary>
        /// Raised when the current cell's drop-down list closes on a choice: Renderer.GetCellValue()
        /// returns the new value while grid[row, col].Text still returns the old one. The value is
        /// saved when the handlers return (or earlier by CommitChanges), then CurrentCellChanged follows.
        /// </summary>
        public event PopupClosedEventHandler CurrentCellCloseDropDown;

        /// <summary>Raised for each cell after Model.QueryCellInfo, before the cell is shown.</summary>
        public event GridPrepareViewStyleInfoEventHandler PrepareViewStyleInfo;

        /// <summary>Raised when the current cell enters another data row.</summary>
        public event GridRowEventHandler RowEnter;

        /// <summary>Raised before rows are deleted; the rows still exist.</summary>
        public event GridRowRangeEventHandler RowsDeleting;

        /// <summary>Raised after rows were deleted.</summary>
        public event GridRowRangeEventHandler RowsDeleted;

        #endregion

        #region ---- Data binding ----

        /// <summary>
        /// The bound list: a DataTable, DataView, BindingSource, or a DataSet with DataMember.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Bind();
            }
        }

        /// <summary>
        /// The table of a DataSet data source.
        /// </summary>
        public string DataMember
        {
            get { return _dataMember; }
            set
            {
                _dataMember = value ?? string.Empty;
                if (_dataSource != null)
                {
                    Bind();
                }
            }
        }

        /// <summary>The bound columns, in grid column order.</summary>
        public GridBoundColumnsCollection GridBoundColumns
        {
            get { return _gridBoundColumns; }
        }

        /// <summary>The model: rows, columns, sizes, QueryCellInfo.</summary>
        public GridModel Model
        {
            get { return _model; }
        }

        /// <summary>Connects the grid to its data.</summary>
        public GridModelDataBinder Binder
        {
            get { return _binder; }
        }

        /// <summary>The selection: the current data row.</summary>
        public GridModelSelections Selections
        {
            get { return _model.Selections; }
        }

        /// <summary>The current cell.</summary>
        public GridCurrentCell CurrentCell
        {
            get { return _currentCell; }
        }

        /// <summary>Whether the user may add rows (the add-new row below the data rows).</summary>
        public bool EnableAddNew
        {
            get { return _enableAddNew; }
            set
            {
                _enableAddNew = value;
                RefreshCells();
            }
        }

        /// <summary>Whether the user may delete rows.</summary>
        public bool EnableRemove
        {
            get { return _enableRemove; }
            set { _enableRemove = value; }
        }

        /// <summary>
        /// The style of a cell. Text reads and writes the bound value; the other members are what the
        /// cell had at the last refresh.
        /// </summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                GridStyleInfo style = GetAppliedStyle(rowIndex, colIndex);
                if (style == null)
                {
                    style = colIndex >= 1 && colIndex <= _gridBoundColumns.Count
                        ? _gridBoundColumns[colIndex - 1].StyleInfo
                        : new GridStyleInfo();
                }
                return style.CopyForCell(this, rowIndex, colIndex);
            }
        }

        /// <summary>
        /// Ends the edit of the current cell and of the data rows, so the data source holds every
        /// change. A row the user is still adding is left to the add-new row.
        /// </summary>
        public void CommitChanges()
        {
            SavePendingValue();
            if (_view.IsCurrentCellInEditMode)
            {
                _view.EndEdit();
            }
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    DataRowView rowView = _list[i] as DataRowView;
                    if (rowView != null && rowView.IsEdit && !rowView.IsNew)
                    {
                        rowView.EndEdit();
                    }
                }
            }
            RefreshCells();
        }

        #endregion

        #region ---- Updating ----

        /// <summary>
        /// Holds back refreshes until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            _updateDepth++;
        }

        /// <summary>
        /// Ends one BeginUpdate; the last one refreshes the grid.
        /// </summary>
        public void EndUpdate()
        {
            if (_updateDepth > 0)
            {
                _updateDepth--;
            }
            if (_updateDepth == 0)
            {
                RefreshCells();
                _view.Invalidate();
            }
        }

        /// <summary>
        /// Raises QueryCellInfo and PrepareViewStyleInfo again for every cell and repaints.
        /// </summary>
        public override void Refresh()
        {
            RefreshCells();
            base.Refresh();
        }

        /// <summary>Starts designer initialization.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit()
        {
            _initializing = false;
            RefreshCells();
        }

        #endregion

        #region ---- Test triggers ----

        /// <summary>
        /// Does what a user click on the cell does: moves the current cell there (for a data cell)
        /// and raises CellClick.
        /// </summary>
        public void PerformCellClick(int rowIndex, int colIndex)
        {
            if (rowIndex > 0 && colIndex > 0)
            {
                SetCurrentCell(rowIndex, colIndex, true);
            }
            OnCellClick(new GridCellClickEventArgs(rowIndex, colIndex));
        }

        /// <summary>
        /// Does what a user picking value (the ValueMember value, or "True"/"False") from the cell's
        /// drop-down list does: moves the current cell there, raises CurrentCellCloseDropDown with the
        /// value pending, saves it, raises CurrentCellChanged. Returns false, raising nothing more, when
        /// the cell is not an editable combo box or does not offer value.
        /// </summary>
        public bool PerformCloseDropDown(int rowIndex, int colIndex, string value)
        {
            GridStyleInfo style = GetStyleForUserEdit(rowIndex, colIndex);
            if (style == null || style.CellType != "ComboBox" || IsReadOnly(colIndex, style) ||
                !IsChoice(colIndex, style, value))
            {
                return false;
            }
            if (IsAddNewRow(rowIndex))
            {
                AddNewRow();
            }
            CloseDropDown(value);
            return true;
        }

        /// <summary>
        /// Does what a user ticking a check box or typing into the cell does: moves the current cell
        /// there, raises CurrentCellChanged with value pending, then saves it. Returns false, raising
        /// nothing more, when the cell is read-only (or a combo box that does not offer value).
        /// </summary>
        public bool PerformCellEdit(int rowIndex, int colIndex, string value)
        {
            GridStyleInfo style = GetStyleForUserEdit(rowIndex, colIndex);
            if (style == null || IsReadOnly(colIndex, style) ||
                (style.CellType == "ComboBox" && !IsChoice(colIndex, style, value)))
            {
                return false;
            }
            if (IsAddNewRow(rowIndex))
            {
                AddNewRow();
            }
            EditCell(value);
            return true;
        }

        /// <summary>
        /// Moves the current cell to the cell a user edits and returns its style: the refreshed style
        /// of a data cell, the column's style for the add-new row, null for any other cell.
        /// </summary>
        private GridStyleInfo GetStyleForUserEdit(int rowIndex, int colIndex)
        {
            if (colIndex < 1 || colIndex > _gridBoundColumns.Count)
            {
                return null;
            }
            SetCurrentCell(rowIndex, colIndex, true);
            RefreshCells();
            if (IsAddNewRow(rowIndex))
            {
                return _gridBoundColumns[colIndex - 1].StyleInfo;
            }
            return rowIndex >= 1 ? GetAppliedStyle(rowIndex, colIndex) : null;
        }

        /// <summary>
        /// Does what the user deleting a data row does: raises RowsDeleting, deletes the row from the
        /// list, raises RowsDeleted. Returns false when EnableRemove is off or the row does not exist.
        /// </summary>
        public bool PerformDeleteRow(int rowIndex)
        {
            if (!EnableRemove || _list == null || rowIndex < 1 || rowIndex > GetRowCount())
            {
                return false;
            }
            OnRowsDeleting(new GridRowRangeEventArgs(rowIndex, rowIndex));
            _list.RemoveAt(rowIndex - 1);
            OnRowsDeleted(new GridRowRangeEventArgs(rowIndex, rowIndex));
            if (_currentCell.RowIndex > GetRowCount())
            {
                SetCurrentCell(GetRowCount(), GetRowCount() > 0 ? _currentCell.ColIndex : 0, true);
            }
            RefreshCells();
            return true;
        }

        #endregion

        #region ---- Designer settings ----

        /// <summary>Whether selected columns can be dragged.</summary>
        public bool AllowDragSelectedCols { get; set; }

        /// <summary>What the user may select.</summary>
        public GridSelectionFlags AllowSelection { get; set; }

        /// <summary>Named base styles.</summary>
        public GridBaseStylesMap BaseStylesMap
        {
            get { return _baseStylesMap; }
        }

        /// <summary>The look of the grid.</summary>
        public GridVisualStyles GridVisualStyles { get; set; }

        /// <summary>Row selection like a list box: One selects the current row.</summary>
        public SelectionMode ListBoxSelectionMode
        {
            get { return _listBoxSelectionMode; }
            set
            {
                _listBoxSelectionMode = value;
                _view.SelectionMode = value == SelectionMode.None
                    ? DataGridViewSelectionMode.CellSelect
                    : DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>Whether inserting and removing cells is optimized.</summary>
        public bool OptimizeInsertRemoveCells { get; set; }

        /// <summary>When the current cell's frame is drawn.</summary>
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }

        /// <summary>Whether the top left cell sizes the grid.</summary>
        public bool SmartSizeBox { get; set; }

        /// <summary>How the user sorts; the stand-in does not sort, so row numbers stay list positions.</summary>
        public GridSortBehavior SortBehavior { get; set; }

        /// <summary>Whether the grid listens to list changes.</summary>
        public bool UseListChangedEvent { get; set; }

        /// <summary>Whether right-to-left text boxes are used.</summary>
        public bool UseRightToLeftCompatibleTextBox { get; set; }

        /// <summary>Whether double clicking a column border fits its width.</summary>
        public bool AllowResizeToFit { get; set; }

        /// <summary>How the user resizes rows.</summary>
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; }

        /// <summary>Whether Tab moves between cells rather than to the next control.</summary>
        public bool WantTabKey
        {
            get { return !_view.StandardTab; }
            set { _view.StandardTab = !value; }
        }

        #endregion

        #region ---- Model support ----

        internal int GetRowCount()
        {
            if (_dataSource == null)
            {
                return _unboundRowCount;
            }
            if (_list == null)
            {
                return 0;
            }
            // A row still being added (DataView.AddNew, IsNew) is not a data row yet.
            DataRowView last = _list.Count > 0 ? _list[_list.Count - 1] as DataRowView : null;
            return last != null && last.IsNew ? _list.Count - 1 : _list.Count;
        }

        internal void SetUnboundRowCount(int rowCount)
        {
            _unboundRowCount = Math.Max(0, rowCount);
        }

        internal int GetColCount()
        {
            return _gridBoundColumns.Count;
        }

        internal int GetColWidth(int colIndex)
        {
            int width;
            if (_colWidths.TryGetValue(colIndex, out width))
            {
                return width;
            }
            if (colIndex == 0)
            {
                return _view.RowHeadersWidth;
            }
            return colIndex <= _view.Columns.Count ? _view.Columns[colIndex - 1].Width : 0;
        }

        internal void SetColWidth(int colIndex, int width)
        {
            _colWidths[colIndex] = width;
            ApplyColumnLayout();
        }

        internal int GetRowHeight(int rowIndex)
        {
            int height;
            if (_rowHeights.TryGetValue(rowIndex, out height))
            {
                return height;
            }
            return rowIndex == 0 ? _view.ColumnHeadersHeight : _view.RowTemplate.Height;
        }

        internal void SetRowHeight(int rowIndex, int height)
        {
            _rowHeights[rowIndex] = height;
            if (rowIndex == 0)
            {
                _view.ColumnHeadersHeight = Math.Max(height, 4);
            }
            else if (rowIndex <= _view.Rows.Count)
            {
                _view.Rows[rowIndex - 1].Height = Math.Max(height, 2);
            }
        }

        internal bool IsColHidden(int colIndex)
        {
            return _hiddenCols.Contains(colIndex);
        }

        internal void SetColHidden(int colIndex, bool hidden)
        {
            if (hidden)
            {
                _hiddenCols.Add(colIndex);
            }
            else
            {
                _hiddenCols.Remove(colIndex);
            }
            ApplyColumnLayout();
        }

        internal int GetFirstVisibleCol()
        {
            for (int col = 1; col <= _gridBoundColumns.Count; col++)
            {
                if (IsColVisible(col))
                {
                    return col;
                }
            }
            return 1;
        }

        internal GridRangeInfoList GetSelectedRows()
        {
            GridRangeInfoList ranges = new GridRangeInfoList();
            int row = _currentCell.RowIndex;
            if (row > 0 && row <= GetRowCount())
            {
                ranges.Add(GridRangeInfo.Row(row));
            }
            return ranges;
        }

        internal void SuspendBinding()
        {
            _bindingSuspended++;
        }

        internal void ResumeBinding()
        {
            if (_bindingSuspended > 0)
            {
                _bindingSuspended--;
            }
            RefreshCells();
        }

        internal void OnBoundColumnsChanged()
        {
            _view.Columns.Clear();
            for (int i = 0; i < _gridBoundColumns.Count; i++)
            {
                DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                viewColumn.HeaderText = _gridBoundColumns[i].HeaderText;
                _view.Columns.Add(viewColumn);
            }
            ApplyColumnLayout();
            RefreshCells();
        }

        #endregion

        #region ---- Cell values ----

        /// <summary>
        /// The text of a cell: a column header's text on row 0, the bound value as text on a data row
        /// (empty for null); for a cell without data, the text QueryCellInfo gave it, else the column's.
        /// </summary>
        internal string GetCellText(int rowIndex, int colIndex)
        {
            if (rowIndex == 0 && colIndex >= 1 && colIndex <= _gridBoundColumns.Count)
            {
                return _gridBoundColumns[colIndex - 1].HeaderText ?? string.Empty;
            }
            PropertyDescriptor property = GetColumnProperty(colIndex);
            object item = GetRowItem(rowIndex);
            if (property != null && item != null)
            {
                return FormatValue(property.GetValue(item));
            }
            GridStyleInfo applied = GetAppliedStyle(rowIndex, colIndex);
            if (applied != null && applied.HasText)
            {
                return applied.Text;
            }
            if (colIndex >= 1 && colIndex <= _gridBoundColumns.Count)
            {
                return _gridBoundColumns[colIndex - 1].StyleInfo.Text;
            }
            return string.Empty;
        }

        /// <summary>
        /// The value of a cell: the bound value, or the text of a cell without data.
        /// </summary>
        internal object GetCellValue(int rowIndex, int colIndex)
        {
            PropertyDescriptor property = GetColumnProperty(colIndex);
            object item = GetRowItem(rowIndex);
            if (property != null && item != null)
            {
                return property.GetValue(item);
            }
            return GetCellText(rowIndex, colIndex);
        }

        /// <summary>
        /// Writes text into the bound field, converted to the field's type (null, and empty text for a
        /// field that is not a string, store DBNull), and ends the row's edit. A cell without data, or
        /// outside the data rows, ignores the write.
        /// </summary>
        internal void SetCellText(int rowIndex, int colIndex, string text)
        {
            PropertyDescriptor property = GetColumnProperty(colIndex);
            object item = GetRowItem(rowIndex);
            if (property == null || item == null || property.IsReadOnly)
            {
                return;
            }
            object value = ParseValue(text, property.PropertyType);
            DataRowView rowView = item as DataRowView;
            if (rowView != null && !rowView.IsEdit)
            {
                rowView.BeginEdit();
            }
            property.SetValue(item, value);
            if (rowView != null)
            {
                rowView.EndEdit();
            }
            RefreshCells();
        }

        private static string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static object ParseValue(string text, Type type)
        {
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (text == null)
            {
                return DBNull.Value;
            }
            if (valueType == typeof(string) || valueType == typeof(object))
            {
                return text;
            }
            if (text.Length == 0)
            {
                return DBNull.Value;
            }
            return TypeDescriptor.GetConverter(valueType).ConvertFromString(null, CultureInfo.CurrentCulture, text);
        }

        private static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            ITypedList typedList = list as ITypedList;
            if (typedList != null)
            {
                return typedList.GetItemProperties(null);
            }
            if (list != null && list.Count > 0)
            {
                return TypeDescriptor.GetProperties(list[0]);
            }
            return null;
        }

        private object GetRowItem(int rowIndex)
        {
            if (_list == null || rowIndex < 1 || rowIndex > GetRowCount())
            {
                return null;
            }
            return _list[rowIndex - 1];
        }

        private PropertyDescriptor GetColumnProperty(int colIndex)
        {
            if (_itemProperties == null || colIndex < 1 || colIndex > _gridBoundColumns.Count)
            {
                return null;
            }
            string mappingName = _gridBoundColumns[colIndex - 1].MappingName;
            return string.IsNullOrEmpty(mappingName) ? null : _itemProperties.Find(mappingName, true);
        }

        private void Bind()
        {
            IBindingList oldList = _list as IBindingList;
            if (oldList != null)
            {
                oldList.ListChanged -= List_ListChanged;
            }
            _list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource, _dataMember) as IList;
            _itemProperties = GetItemProperties(_list);
            IBindingList newList = _list as IBindingList;
            if (newList != null)
            {
                newList.ListChanged += List_ListChanged;
            }
            if (_currentCell.RowIndex > GetRowCount())
            {
                _currentCell.Set(0, 0);
            }
            RefreshCells();
        }

        /// <summary>
        /// Adds an item to the list for an edit of the add-new row. The current cell is then in a
        /// data row, which RowEnter reports.
        /// </summary>
        private void AddNewRow()
        {
            IEditableObject item = ((IBindingList)_list).AddNew() as IEditableObject;
            if (item != null)
            {
                item.EndEdit();
            }
            OnRowEnter(new GridRowEventArgs(_currentCell.RowIndex));
        }

        /// <summary>
        /// Whether rowIndex is the add-new row and the list can take a new item.
        /// </summary>
        private bool IsAddNewRow(int rowIndex)
        {
            IBindingList list = _list as IBindingList;
            return EnableAddNew && list != null && list.AllowNew && rowIndex == GetRowCount() + 1;
        }

        #endregion

        #region ---- Current cell ----

        /// <summary>
        /// Makes (rowIndex, colIndex) the current cell. When the row changes, RowEnter (for a data row)
        /// and Model.SelectionChanged are raised, then CurrentCellActivated; while binding is suspended
        /// the cell moves without events.
        /// </summary>
        internal void SetCurrentCell(int rowIndex, int colIndex, bool moveView)
        {
            int oldRow = _currentCell.RowIndex;
            if (rowIndex == oldRow && colIndex == _currentCell.ColIndex)
            {
                return;
            }
            GridRangeInfoList oldRanges = GetSelectedRows();
            _currentCell.Set(rowIndex, colIndex);
            if (moveView)
            {
                MoveViewToCurrentCell();
            }
            if (_bindingSuspended > 0)
            {
                return;
            }
            if (rowIndex != oldRow)
            {
                if (rowIndex > 0)
                {
                    OnRowEnter(new GridRowEventArgs(rowIndex));
                }
                _model.OnSelectionChanged(new GridSelectionChangedEventArgs(oldRanges));
            }
            OnCurrentCellActivated(EventArgs.Empty);
            RefreshCells();
        }

        internal void ScrollCurrentCellInView()
        {
            int row = _currentCell.RowIndex - 1;
            if (row >= 0 && row < _view.Rows.Count && !_view.Rows[row].Displayed && _view.DisplayedRowCount(false) > 0)
            {
                _view.FirstDisplayedScrollingRowIndex = row;
            }
        }

        private void MoveViewToCurrentCell()
        {
            int row = _currentCell.RowIndex - 1;
            int col = _currentCell.ColIndex;
            if (row < 0 || row >= _view.Rows.Count || _view.Columns.Count == 0)
            {
                return;
            }
            if (col < 1 || col > _view.Columns.Count || !_view.Columns[col - 1].Visible)
            {
                col = GetFirstVisibleCol();
                if (col > _view.Columns.Count || !_view.Columns[col - 1].Visible)
                {
                    return;
                }
            }
            Point address = _view.CurrentCellAddress;
            if (address.X == col - 1 && address.Y == row)
            {
                return;
            }
            _syncingView = true;
            try
            {
                _view.CurrentCell = _view.Rows[row].Cells[col - 1];
            }
            finally
            {
                _syncingView = false;
            }
        }

        /// <summary>
        /// Takes over the DataGridView's current cell after the user moved it.
        /// </summary>
        private void SyncFromView()
        {
            if (_syncingView)
            {
                return;
            }
            Point address = _view.CurrentCellAddress;
            SetCurrentCell(address.Y + 1, address.X + 1, false);
        }

        private void SavePendingValue()
        {
            string value = _currentCell.PendingValue;
            if (value == null)
            {
                return;
            }
            _currentCell.PendingValue = null;
            SetCellText(_currentCell.RowIndex, _currentCell.ColIndex, value);
        }

        private void CloseDropDown(string value)
        {
            _currentCell.PendingValue = value;
            OnCurrentCellCloseDropDown(new PopupClosedEventArgs());
            SavePendingValue();
            OnCurrentCellChanged(EventArgs.Empty);
            RefreshCells();
        }

        private void EditCell(string value)
        {
            _currentCell.PendingValue = value;
            OnCurrentCellChanged(EventArgs.Empty);
            SavePendingValue();
            RefreshCells();
        }

        #endregion

        #region ---- Cell styles ----

        /// <summary>
        /// Raises QueryCellInfo and PrepareViewStyleInfo for every cell of the data rows and shapes the
        /// DataGridView cells from the result. Held back during BeginUpdate, SuspendBinding and
        /// designer initialization.
        /// </summary>
        private void RefreshCells()
        {
            if (_updateDepth > 0 || _bindingSuspended > 0 || _initializing || _refreshing)
            {
                return;
            }
            _refreshing = true;
            try
            {
                int rowCount = GetRowCount();
                int colCount = GetColCount();
                GridStyleInfo[,] styles = new GridStyleInfo[rowCount + 1, colCount + 1];
                for (int row = 1; row <= rowCount; row++)
                {
                    for (int col = 0; col <= colCount; col++)
                    {
                        GridStyleInfo style = col == 0 ? new GridStyleInfo() : _gridBoundColumns[col - 1].StyleInfo.Copy();
                        if (col == 0)
                        {
                            style.CellType = "Header";
                        }
                        _model.OnQueryCellInfo(new GridQueryCellInfoEventArgs(row, col, style));
                        OnPrepareViewStyleInfo(new GridPrepareViewStyleInfoEventArgs(row, col, style));
                        styles[row, col] = style;
                    }
                }
                _cellStyles = styles;
                ApplyStylesToView();
            }
            finally
            {
                _refreshing = false;
            }
        }

        private GridStyleInfo GetAppliedStyle(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || colIndex < 0 || rowIndex >= _cellStyles.GetLength(0) || colIndex >= _cellStyles.GetLength(1))
            {
                return null;
            }
            return _cellStyles[rowIndex, colIndex];
        }

        private bool IsColVisible(int colIndex)
        {
            GridBoundColumn column = _gridBoundColumns[colIndex - 1];
            int width;
            if (!_colWidths.TryGetValue(colIndex, out width))
            {
                width = column.Width;
            }
            return !column.Hidden && !_hiddenCols.Contains(colIndex) && width != 0;
        }

        private void ApplyColumnLayout()
        {
            for (int col = 1; col <= _view.Columns.Count && col <= _gridBoundColumns.Count; col++)
            {
                DataGridViewColumn viewColumn = _view.Columns[col - 1];
                bool visible = IsColVisible(col);
                if (viewColumn.Visible != visible)
                {
                    viewColumn.Visible = visible;
                }
                int width;
                if (!_colWidths.TryGetValue(col, out width))
                {
                    width = _gridBoundColumns[col - 1].Width;
                }
                if (visible && width > 0)
                {
                    viewColumn.Width = Math.Max(width, viewColumn.MinimumWidth);
                }
            }
            int size;
            if (_colWidths.TryGetValue(0, out size))
            {
                _view.RowHeadersWidth = Math.Max(size, 4);
            }
        }

        private void ApplyStylesToView()
        {
            int colCount = Math.Min(_view.Columns.Count, _cellStyles.GetLength(1) - 1);
            for (int col = 1; col <= colCount; col++)
            {
                _view.Columns[col - 1].HeaderText = _gridBoundColumns[col - 1].HeaderText;
            }
            int rowCount = _cellStyles.GetLength(0) - 1;
            // The add-new row, when the list takes new items, is the last row of the view.
            int viewRows = IsAddNewRow(rowCount + 1) ? rowCount + 1 : rowCount;
            if (colCount > 0)
            {
                if (_view.Rows.Count < viewRows)
                {
                    _view.Rows.Add(viewRows - _view.Rows.Count);
                }
                while (_view.Rows.Count > viewRows)
                {
                    _view.Rows.RemoveAt(_view.Rows.Count - 1);
                }
            }
            for (int row = 1; row <= rowCount && colCount > 0; row++)
            {
                DataGridViewRow viewRow = _view.Rows[row - 1];
                GridStyleInfo header = _cellStyles[row, 0];
                viewRow.HeaderCell.Value = header.HasText ? header.Text : null;
                for (int col = 1; col <= colCount; col++)
                {
                    ApplyCellStyle(viewRow, col, _cellStyles[row, col]);
                }
            }
            if (viewRows > rowCount && colCount > 0)
            {
                DataGridViewRow newRow = _view.Rows[rowCount];
                newRow.HeaderCell.Value = "*";
                for (int col = 1; col <= colCount; col++)
                {
                    ApplyCellStyle(newRow, col, _gridBoundColumns[col - 1].StyleInfo);
                }
            }
        }

        /// <summary>
        /// Makes the DataGridView cell the kind the style asks for and offers what it lists. The
        /// DataGridView's current cell keeps its kind until it moves, and is left alone while edited.
        /// </summary>
        private void ApplyCellStyle(DataGridViewRow viewRow, int colIndex, GridStyleInfo style)
        {
            DataGridViewCell cell = viewRow.Cells[colIndex - 1];
            Point current = _view.CurrentCellAddress;
            bool isCurrent = current.X == colIndex - 1 && current.Y == viewRow.Index;
            if (isCurrent && _view.IsCurrentCellInEditMode)
            {
                return;
            }
            Type cellClass = GetViewCellClass(style);
            if (cell.GetType() != cellClass && !isCurrent)
            {
                cell = (DataGridViewCell)Activator.CreateInstance(cellClass);
                viewRow.Cells[colIndex - 1] = cell;
            }

            DataGridViewComboBoxCell comboCell = cell as DataGridViewComboBoxCell;
            if (comboCell != null)
            {
                ApplyComboBoxChoices(comboCell, colIndex, style);
            }
            DataGridViewCheckBoxCell checkCell = cell as DataGridViewCheckBoxCell;
            PropertyDescriptor property = GetColumnProperty(colIndex);
            if (checkCell != null && property != null && property.PropertyType == typeof(string))
            {
                checkCell.TrueValue = GetCheckBoxValue(style, true);
                checkCell.FalseValue = GetCheckBoxValue(style, false);
            }
            DataGridViewImageCell imageCell = cell as DataGridViewImageCell;
            if (imageCell != null)
            {
                imageCell.Style.NullValue = null;
                if (imageCell.Value == null && style.ImageList != null && style.ImageIndex >= 0 &&
                    style.ImageIndex < style.ImageList.Images.Count)
                {
                    imageCell.Value = style.ImageList.Images[style.ImageIndex];
                }
            }
            DataGridViewTextBoxCell textCell = cell as DataGridViewTextBoxCell;
            if (textCell != null)
            {
                textCell.MaxInputLength = style.MaxLength > 0 ? style.MaxLength : 32767;
            }
            if (imageCell == null)
            {
                object value = property != null && GetRowItem(viewRow.Index + 1) != null ? GetCellValue(viewRow.Index + 1, colIndex) : null;
                value = value is DBNull ? null : value;
                if (!Equals(cell.Value, value))
                {
                    cell.Value = value;
                }
            }

            cell.ReadOnly = IsReadOnly(colIndex, style);
            cell.Style.BackColor = style.Interior != null ? style.Interior.BackColor : Color.Empty;
            cell.Style.Alignment = style.HorizontalAlignment == GridHorizontalAlignment.Center
                ? DataGridViewContentAlignment.MiddleCenter
                : DataGridViewContentAlignment.NotSet;
        }

        private void ApplyComboBoxChoices(DataGridViewComboBoxCell comboCell, int colIndex, GridStyleInfo style)
        {
            if (style.DataSource != null)
            {
                string displayMember = style.DisplayMember ?? string.Empty;
                string valueMember = style.ValueMember ?? string.Empty;
                if (comboCell.DataSource != style.DataSource || comboCell.DisplayMember != displayMember ||
                    comboCell.ValueMember != valueMember)
                {
                    comboCell.DataSource = null;
                    comboCell.DisplayMember = displayMember;
                    comboCell.ValueMember = valueMember;
                    comboCell.DataSource = style.DataSource;
                }
                return;
            }
            if (comboCell.DataSource != null)
            {
                comboCell.DataSource = null;
            }
            object[] choices = GetOwnChoices(colIndex);
            if (comboCell.Items.Count != choices.Length)
            {
                comboCell.Items.Clear();
                comboCell.Items.AddRange(choices);
            }
        }

        /// <summary>
        /// The choices of a combo box without a list: True and False for a bool field, else none.
        /// </summary>
        private object[] GetOwnChoices(int colIndex)
        {
            PropertyDescriptor property = GetColumnProperty(colIndex);
            if (property != null && (Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType) == typeof(bool))
            {
                return new object[] { true, false };
            }
            return new object[0];
        }

        /// <summary>
        /// Whether the combo box cell offers value: a ValueMember value of its list (or the item
        /// itself without ValueMember), or one of its own choices.
        /// </summary>
        private bool IsChoice(int colIndex, GridStyleInfo style, string value)
        {
            if (style.DataSource == null)
            {
                foreach (object choice in GetOwnChoices(colIndex))
                {
                    if (FormatValue(choice) == value)
                    {
                        return true;
                    }
                }
                return false;
            }
            IList list = ListBindingHelper.GetList(style.DataSource) as IList;
            if (list == null)
            {
                return false;
            }
            PropertyDescriptorCollection properties = GetItemProperties(list);
            PropertyDescriptor valueProperty = string.IsNullOrEmpty(style.ValueMember) || properties == null
                ? null
                : properties.Find(style.ValueMember, true);
            foreach (object item in list)
            {
                object itemValue = valueProperty != null ? valueProperty.GetValue(item) : item;
                if (FormatValue(itemValue) == value)
                {
                    return true;
                }
            }
            return false;
        }

        private string GetCheckBoxValue(GridStyleInfo style, bool isChecked)
        {
            string value = isChecked ? style.CheckBoxOptions.CheckedValue : style.CheckBoxOptions.UncheckedValue;
            GridBaseStyle standard = _baseStylesMap.Find("Standard");
            if (value == null && standard != null)
            {
                value = isChecked ? standard.StyleInfo.CheckBoxOptions.CheckedValue : standard.StyleInfo.CheckBoxOptions.UncheckedValue;
            }
            return value ?? (isChecked ? bool.TrueString : bool.FalseString);
        }

        private bool IsReadOnly(int colIndex, GridStyleInfo style)
        {
            PropertyDescriptor property = GetColumnProperty(colIndex);
            return style.ReadOnly || !style.Clickable || !style.Enabled ||
                   _gridBoundColumns[colIndex - 1].ReadOnly ||
                   style.CellType == "Static" || style.CellType == "Image" || style.CellType == "Header" ||
                   property == null || property.IsReadOnly;
        }

        private static Type GetViewCellClass(GridStyleInfo style)
        {
            switch (style.CellType)
            {
                case "ComboBox":
                    return typeof(DataGridViewComboBoxCell);
                case "CheckBox":
                    return typeof(DataGridViewCheckBoxCell);
                case "Image":
                    return typeof(DataGridViewImageCell);
                default:
                    return typeof(DataGridViewTextBoxCell);
            }
        }

        /// <summary>
        /// Shows a handler's Text instead of the value, and a combo box value by its DisplayMember.
        /// </summary>
        private string LookUpDisplayText(GridStyleInfo style, object value)
        {
            IList list = ListBindingHelper.GetList(style.DataSource) as IList;
            PropertyDescriptorCollection properties = GetItemProperties(list);
            if (properties == null || string.IsNullOrEmpty(style.ValueMember) || string.IsNullOrEmpty(style.DisplayMember))
            {
                return null;
            }
            PropertyDescriptor valueProperty = properties.Find(style.ValueMember, true);
            PropertyDescriptor displayProperty = properties.Find(style.DisplayMember, true);
            if (valueProperty == null || displayProperty == null)
            {
                return null;
            }
            string text = FormatValue(value);
            foreach (object item in list)
            {
                if (FormatValue(valueProperty.GetValue(item)) == text)
                {
                    return FormatValue(displayProperty.GetValue(item));
                }
            }
            return null;
        }

        #endregion

        #region ---- DataGridView events ----

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridStyleInfo style = GetAppliedStyle(e.RowIndex + 1, e.ColumnIndex + 1);
            if (style == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = _view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewCheckBoxCell || cell is DataGridViewImageCell)
            {
                return;
            }
            if (style.HasText)
            {
                e.Value = style.Text;
                e.FormattingApplied = true;
            }
            else if (cell is DataGridViewComboBoxCell && style.DataSource != null)
            {
                string text = LookUpDisplayText(style, e.Value);
                if (text != null)
                {
                    e.Value = text;
                    e.FormattingApplied = true;
                }
            }
        }

        private void View_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A stored value missing from a combo box's list is shown as it is.
            e.ThrowException = false;
        }

        /// <summary>
        /// The list changed outside the grid (possibly on another thread): the grid refreshes from the
        /// message loop.
        /// </summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!IsHandleCreated || _refreshPosted)
            {
                return;
            }
            _refreshPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                _refreshPosted = false;
                RefreshCells();
            });
        }

        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SyncFromView();
            OnCellClick(new GridCellClickEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _view.Rows.Count)
            {
                return;
            }
            DataGridViewCell cell = _view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewComboBoxCell && !cell.ReadOnly && !_view.IsCurrentCellInEditMode &&
                _view.CurrentCellAddress.X == e.ColumnIndex && _view.CurrentCellAddress.Y == e.RowIndex &&
                _view.BeginEdit(false) && _editingComboBox != null)
            {
                _editingComboBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// The Delete key on a selected data row goes the way of PerformDeleteRow.
        /// </summary>
        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !_view.IsCurrentCellInEditMode && _view.SelectedRows.Count > 0)
            {
                PerformDeleteRow(_view.SelectedRows[0].Index + 1);
                e.Handled = true;
            }
        }

        private void View_KeyUp(object sender, KeyEventArgs e)
        {
            SyncFromView();
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            _valueAtBeginEdit = _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            _editHandled = false;
        }

        private void View_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (_editingComboBox != null)
            {
                _editingComboBox.DropDownClosed -= EditingComboBox_DropDownClosed;
            }
            _editingComboBox = e.Control as ComboBox;
            if (_editingComboBox != null)
            {
                _editingComboBox.DropDownClosed += EditingComboBox_DropDownClosed;
                SelectChoice(_editingComboBox, FormatValue(_valueAtBeginEdit));
            }
        }

        /// <summary>
        /// A user choice in a combo box (a value other than the cell's own): the edit is undone and
        /// the choice goes the way of PerformCloseDropDown once the DataGridView's own event is over
        /// (PostUserEdit). A list closed on the cell's own value changes nothing.
        /// </summary>
        private void EditingComboBox_DropDownClosed(object sender, EventArgs e)
        {
            string value = GetChoice((ComboBox)sender);
            if (value == null || !IsHandleCreated)
            {
                return;
            }
            Point address = _view.CurrentCellAddress;
            _editHandled = true;
            PostUserEdit(address.Y + 1, address.X + 1, value, true, CloseDropDown);
        }

        /// <summary>
        /// A user tick in a check box (the click raises CellContentClick with the ticked state both
        /// in .NET and in Mono, whose check box raises no CurrentCellDirtyStateChanged): the edit is
        /// undone and the tick goes the way of PerformCellEdit once the DataGridView's own event is over.
        /// </summary>
        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_syncingView || !IsHandleCreated || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = _view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!(cell is DataGridViewCheckBoxCell) || cell.ReadOnly)
            {
                return;
            }
            object edited = cell.EditedFormattedValue;
            string value = edited is bool ? FormatValue(edited) : FormatValue(edited is CheckState && (CheckState)edited == CheckState.Checked);
            _editHandled = true;
            PostUserEdit(e.RowIndex + 1, e.ColumnIndex + 1, value, true, EditCell);
        }

        /// <summary>
        /// A typed value goes the way of PerformCellEdit once the DataGridView's own event is over.
        /// </summary>
        private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_editHandled || _syncingView)
            {
                _editHandled = false;
                return;
            }
            object typed = _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (Equals(typed, _valueAtBeginEdit) || !IsHandleCreated)
            {
                return;
            }
            if (!(_view.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell))
            {
                PostUserEdit(e.RowIndex + 1, e.ColumnIndex + 1, FormatValue(typed), false, EditCell);
                return;
            }
            // The view holds what its combo box shows (on Mono the display text): the choice is the
            // list's value, chosen by keys; a list left on the cell's own value changes nothing, and
            // the view shows the stored value again.
            string choice = GetChoice(_editingComboBox);
            if (choice == null)
            {
                BeginInvoke((MethodInvoker)RefreshCells);
                return;
            }
            PostUserEdit(e.RowIndex + 1, e.ColumnIndex + 1, choice, false, CloseDropDown);
        }

        /// <summary>
        /// The value (ValueMember, or the item itself) of the combo box's selected item, as text;
        /// null when none is selected or it is the cell's own value.
        /// </summary>
        private string GetChoice(ComboBox comboBox)
        {
            string value = comboBox == null || comboBox.SelectedIndex < 0 ? null : GetItemValue(comboBox, comboBox.SelectedItem);
            return value == FormatValue(_valueAtBeginEdit) ? null : value;
        }

        private static string GetItemValue(ComboBox comboBox, object item)
        {
            PropertyDescriptor valueProperty = string.IsNullOrEmpty(comboBox.ValueMember)
                ? null
                : TypeDescriptor.GetProperties(item).Find(comboBox.ValueMember, true);
            return FormatValue(valueProperty != null ? valueProperty.GetValue(item) : item);
        }

        /// <summary>
        /// Selects the item whose value is value, or none when the list does not hold it.
        /// </summary>
        private static void SelectChoice(ComboBox comboBox, string value)
        {
            int index = -1;
            for (int i = 0; i < comboBox.Items.Count && index < 0; i++)
            {
                if (GetItemValue(comboBox, comboBox.Items[i]) == value)
                {
                    index = i;
                }
            }
            // Mono's bound combo box can fall back to its first item when it leaves another: twice holds.
            for (int tries = 0; tries < 2 && comboBox.SelectedIndex != index; tries++)
            {
                comboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Once the DataGridView's own event is over: undoes the view's edit (when asked), moves the
        /// current cell to the edited one, adds the add-new row to the list, then saves the value.
        /// </summary>
        private void PostUserEdit(int row, int col, string value, bool undoViewEdit, Action<string> save)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                if (undoViewEdit)
                {
                    _view.CancelEdit();
                    _view.EndEdit();
                }
                SetCurrentCell(row, col, false);
                if (IsAddNewRow(row))
                {
                    AddNewRow();
                }
                save(value);
            });
        }

        #endregion

        #region ---- Raising events ----

        private void OnCellClick(GridCellClickEventArgs e)
        {
            GridCellClickEventHandler handler = CellClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnCurrentCellActivated(EventArgs e)
        {
            EventHandler handler = CurrentCellActivated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnCurrentCellChanged(EventArgs e)
        {
            EventHandler handler = CurrentCellChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnCurrentCellCloseDropDown(PopupClosedEventArgs e)
        {
            PopupClosedEventHandler handler = CurrentCellCloseDropDown;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            GridPrepareViewStyleInfoEventHandler handler = PrepareViewStyleInfo;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnRowEnter(GridRowEventArgs e)
        {
            GridRowEventHandler handler = RowEnter;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnRowsDeleting(GridRowRangeEventArgs e)
        {
            GridRowRangeEventHandler handler = RowsDeleting;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnRowsDeleted(GridRowRangeEventArgs e)
        {
            GridRowRangeEventHandler handler = RowsDeleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
