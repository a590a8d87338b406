// Stand-in for DevExpress.XtraGrid views: GridView shows its data source's rows in the grid control's DataGridView, keeps the
// focused row (a row handle is the index of a shown row), edits cells with the editors of the columns, works out summaries and raises the view events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        internal int initCount;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        public bool IsInitializing => initCount > 0;
        public virtual void BeginInit() => initCount++;
        public virtual void EndInit() { if (initCount > 0) initCount--; }

        internal virtual void Attach(GridControl control) => gridControl = control;

        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler LostFocus;
        public event EventHandler GotFocus;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);
        internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);

        public bool IsFocusedView => gridControl != null && gridControl.MainView == this && gridControl.ContainsFocus;
        public virtual void RefreshData() { }
        public void Invalidate() => gridControl?.Invalidate(true);
        public void LayoutChanged() => (this as GridView)?.OnLayoutChanged();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        private bool showAutoFilterRow;
        internal Action Changed;
        /// <summary>The row of filter boxes above the rows (one per shown column).</summary>
        public bool ShowAutoFilterRow { get => showAutoFilterRow; set { showAutoFilterRow = value; Changed?.Invoke(); } }
        public bool AllowCellMerge { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowBands { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public GridAnimationType AnimationType { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; public bool PrintHeader { get; set; } = true; public bool PrintFooter { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableFooterMenu { get; set; } = true; public bool EnableColumnMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
    public class OptionsLayoutColumns { public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } }
    public class GridOptionsLayout { public OptionsLayoutColumns Columns { get; } = new OptionsLayoutColumns(); public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } }
    public class GridOptionsDetail { public bool ShowDetailTabs { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean AllowCsvFormat { get; set; }
        public DefaultBoolean AllowExcelFormat { get; set; }
        public DefaultBoolean AllowHtmlFormat { get; set; }
        public DefaultBoolean AllowRtfFormat { get; set; }
        public DefaultBoolean AllowTxtFormat { get; set; }
        public DefaultBoolean CopyCollapsedData { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
        public DevExpress.Export.ProgressMode ShowProgress { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    /// <summary>The view's filter; Clear removes every condition.</summary>
    public class ViewFilter
    {
        private readonly GridView view;
        internal ViewFilter(GridView view) { this.view = view; }
        public void Clear() => view.ClearFilter();
        /// <summary>
        /// Checks only ActiveFilterString. In this stub that string leaves out the columns'
        /// FilterInfo conditions, so a column filter alone still reads as empty. In DevExpress a
        /// column filter makes the active filter non-empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(view.ActiveFilterString);
    }

    /// <summary>The sorted columns of a view.</summary>
    public class GridColumnSortInfoCollection
    {
        private readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public void Clear() => view.ClearSorting();
        public void ClearSorting() => view.ClearSorting();
        /// <summary>
        /// At most 1, because this stub sorts by a single column, SortColumn. DevExpress can sort
        /// by several columns at once and counts each of them here.
        /// </summary>
        public int Count => view.SortColumn == null ? 0 : 1;
    }

    /// <summary>The table view of a grid control.</summary>
    public class GridView : BaseView
    {
        private IList list;
        private IBindingList bindingList;
        private List<int> order = new List<int>();
        private int focusedHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private List<GridColumn> shown = new List<GridColumn>();
        private bool summariesDirty = true, syncing, modifiedRow, layoutDirty = true;
        private string activeFilterString = "";
        private InplaceEditor editor;
        internal GridColumn SortColumn;
        internal bool SortDescending;

        public GridView()
        {
            Columns = CreateColumns();
            Columns.View = this;
            GroupSummary.Owner = () => this;
            ActiveFilter = new ViewFilter(this);
            OptionsView.Changed = () => GridControl?.Filter.Build(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        internal virtual GridColumnCollection CreateColumns() => new GridColumnCollection();

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public ViewFilter ActiveFilter { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        /// <summary>
        /// Always 0, because this stub builds no groups and nothing here can change it. In
        /// DevExpress it counts the columns the view is grouped by.
        /// </summary>
        public int GroupCount => 0;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event RowObjectEventHandler RowUpdated;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event CellMergeEventHandler CellMerge;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        internal GridGrid Grid => GridControl?.Grid;

        internal override void Attach(GridControl control)
        {
            base.Attach(control);
            control.Grid.View = this;
            control.Footer.View = this;
            OnLayoutChanged();
        }

        public override void EndInit()
        {
            base.EndInit();
            if (!IsInitializing)
            {
                NormalizeVisibleIndexes();
                OnLayoutChanged();
            }
        }

        #region data rows

        /// <summary>Binds the view to a DataTable, DataView, list or list source.</summary>
        internal void SetDataSource(object source)
        {
            CloseEditorCore(false);
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            list = ToList(source);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && list != null) PopulateColumns();
            int prev = focusedHandle;
            layoutDirty = true;
            RebuildRows();
            focusedHandle = order.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            SyncGridFocus();
            if (prev != focusedHandle || prev >= 0) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedHandle));
        }

        private static IList ToList(object source)
        {
            switch (source)
            {
                case null: return null;
                case DataTable t: return t.DefaultView;
                case DataSet ds: return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
                case IListSource ls: return ls.GetList();
                case IList l: return l;
                case IEnumerable e: return e.Cast<object>().ToList();
                default: return new[] { source };
            }
        }

        /// <summary>Makes a column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            // Adds to the columns already in the collection without clearing them, so a second
            // call adds every field again. DevExpress PopulateColumns removes the existing columns
            // first.
            var cols = new List<GridColumn>();
            foreach (PropertyDescriptor p in ItemProperties())
                cols.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, RawVisibleIndex = cols.Count });
            Columns.AddRange(cols.ToArray());
        }

        private PropertyDescriptorCollection ItemProperties()
        {
            if (list is ITypedList tl) return tl.GetItemProperties(null);
            if (list != null && list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (Grid != null && Grid.InvokeRequired && Grid.IsHandleCreated) { Grid.Invoke(new Action(() => OnListChanged(sender, e))); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged && SortColumn == null && string.IsNullOrEmpty(activeFilterString))
            {
                OnDataChanged();
                int h = order.IndexOf(e.NewIndex);
                if (Grid != null && h >= 0 && h < Grid.RowCount) Grid.InvalidateRow(h);
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) return;
            RefreshRowsKeepFocus();
        }

        /// <summary>Works the shown rows out again (filter and sort) and keeps the focused handle inside them.</summary>
        private void RefreshRowsKeepFocus()
        {
            if (editor != null && !editor.Posting) CloseEditorCore(false);
            int prev = focusedHandle;
            RebuildRows();
            int next = order.Count == 0 ? GridControl.InvalidRowHandle : prev < 0 ? 0 : Math.Min(prev, order.Count - 1);
            focusedHandle = next;
            SyncGridFocus();
            if (prev != next) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, next));
        }

        private void RebuildRows()
        {
            var rows = new List<int>();
            if (list != null)
            {
                HashSet<DataRow> allowed = FilterRows();
                for (int i = 0; i < list.Count; i++)
                    if (allowed == null || (list[i] is DataRowView rv && allowed.Contains(rv.Row))) rows.Add(i);
                if (SortColumn != null)
                {
                    string field = SortColumn.FieldName;
                    var keyed = rows.Select((r, pos) => new { r, pos, v = FieldValue(list[r], field) }).ToList();
                    keyed.Sort((a, b) =>
                    {
                        int c = CompareValues(a.v, b.v);
                        if (SortDescending) c = -c;
                        return c != 0 ? c : a.pos.CompareTo(b.pos);
                    });
                    rows = keyed.Select(k => k.r).ToList();
                }
            }
            order = rows;
            OnDataChanged();
            if (Grid != null)
            {
                syncing = true;
                try
                {
                    EnsureGridColumns();
                    if (Grid.RowCount != order.Count)
                    {
                        if (order.Count == 0) Grid.Rows.Clear();
                        Grid.RowCount = order.Count;
                    }
                    Grid.Invalidate();
                }
                finally { syncing = false; }
            }
        }

        /// <summary>
        /// Filters only when the data source is a DataView; a DataTable or DataSet is turned into
        /// one by ToList. For any other list every row stays shown. A filter string the DataView
        /// cannot parse also leaves every row shown. The string is read as a DataView RowFilter
        /// expression, not as DevExpress criteria. DevExpress filters any kind of source.
        /// </summary>
        private HashSet<DataRow> FilterRows()
        {
            string filter = FullFilterString();
            if (string.IsNullOrEmpty(filter)) return null;
            DataTable table = (list as DataView)?.Table;
            if (table == null) return null;
            try
            {
                var dv = new DataView(table, filter, "", DataViewRowState.CurrentRows);
                return new HashSet<DataRow>(dv.Cast<DataRowView>().Select(r => r.Row));
            }
            catch (Exception) { return null; }
        }

        private string FullFilterString()
        {
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(activeFilterString)) parts.Add(activeFilterString);
            foreach (var c in Columns)
                if (!string.IsNullOrEmpty(c.FilterInfo.FilterString)) parts.Add(c.FilterInfo.FilterString);
            return string.Join(" AND ", parts.Select(p => "(" + p + ")"));
        }

        internal static int CompareValues(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        internal static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView rv) return rv.Row.Table.Columns.Contains(field) ? rv.Row[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = TypeDescriptor.GetProperties(row)[field];
            return p?.GetValue(row);
        }

        internal Type FieldType(string field)
        {
            if (list is DataView dv) return dv.Table.Columns.Contains(field) ? dv.Table.Columns[field].DataType : null;
            var p = ItemProperties()[field];
            return p?.PropertyType;
        }

        private object RowObject(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count ? list[order[rowHandle]] : null;

        public int RowCount => order.Count;
        public int DataRowCount => order.Count;
        public object DataSource => list;

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        /// <summary>
        /// Always false, because this stub makes no group rows. In DevExpress group rows have
        /// negative handles, and this returns true for them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        /// <summary>
        /// No row in this stub ever gets NewItemRowHandle, because AddNewRow focuses an ordinary
        /// handle. So this is true only when that constant itself is passed.
        /// </summary>
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;

        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? order[rowHandle] : -1;

        public int GetRowHandle(int dataSourceIndex)
        {
            int h = order.IndexOf(dataSourceIndex);
            return h < 0 ? GridControl.InvalidRowHandle : h;
        }

        public int GetVisibleIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public int GetVisibleRowHandle(int visibleIndex) => IsValidRowHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;

        public object GetRow(int rowHandle) => RowObject(rowHandle);
        public object GetFocusedRow() => RowObject(focusedHandle);

        public DataRow GetDataRow(int rowHandle)
        {
            object row = RowObject(rowHandle);
            return row as DataRow ?? (row as DataRowView)?.Row;
        }

        public DataRow GetFocusedDataRow() => GetDataRow(focusedHandle);

        public object GetRowCellValue(int rowHandle, string fieldName) => IsValidRowHandle(rowHandle) ? FieldValue(RowObject(rowHandle), fieldName) : null;
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedHandle, column);

        /// <summary>Writes a cell of the data source and raises CellValueChanged, as an edit does.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), fieldName, value);
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column, column?.FieldName, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(focusedHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(focusedHandle, column, value);

        private void SetRowCellValue(int rowHandle, GridColumn column, string fieldName, object value)
        {
            if (!IsValidRowHandle(rowHandle) || string.IsNullOrEmpty(fieldName)) return;
            object row = RowObject(rowHandle);
            if (!WriteField(row, fieldName, value)) return;
            if (rowHandle == focusedHandle) modifiedRow = true;
            if (column != null)
            {
                int h = IndexOfRow(row, rowHandle);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, column, FieldValue(row, fieldName)));
            }
        }

        /// <summary>The handle of a row after a write (a sorted view may have moved it).</summary>
        private int IndexOfRow(object row, int oldHandle)
        {
            if (RowObject(oldHandle) == row) return oldHandle;
            for (int i = 0; i < order.Count; i++) if (list[order[i]] == row) return i;
            return oldHandle;
        }

        private bool WriteField(object row, string field, object value)
        {
            DataRow dr = row as DataRow ?? (row as DataRowView)?.Row;
            if (dr != null)
            {
                if (!dr.Table.Columns.Contains(field)) return false;
                DataColumn dc = dr.Table.Columns[field];
                dr[field] = ConvertTo(value, dc.DataType) ?? DBNull.Value;
                return true;
            }
            var p = row == null ? null : TypeDescriptor.GetProperties(row)[field];
            if (p == null || p.IsReadOnly) return false;
            p.SetValue(row, ConvertTo(value, p.PropertyType));
            OnDataChanged();
            Grid?.Invalidate();
            return true;
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return null;
            if (type == null) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s)
            {
                if (s.Trim().Length == 0 && t != typeof(string)) return null;
                if (t == typeof(bool) && (s == "0" || s == "1")) return s == "1";
            }
            try { return Convert.ChangeType(value, t, CultureInfo.CurrentCulture); }
            catch (Exception) { return Convert.ChangeType(value, t, CultureInfo.InvariantCulture); }
        }

        /// <summary>Adds a row to the data source and focuses it.</summary>
        public void AddNewRow()
        {
            // The new row goes into the table or list at once and is focused by its ordinary
            // handle. In DevExpress the new row is focused as the new item row, whose handle is
            // GridControl.NewItemRowHandle, until it is posted.
            CloseEditor();
            if (list is DataView dv) { DataRow r = dv.Table.NewRow(); dv.Table.Rows.Add(r); FocusRow(r); }
            else if (list is IBindingList bl && bl.AllowNew) { object o = bl.AddNew(); FocusRow(o); }
        }

        private void FocusRow(object row)
        {
            for (int i = 0; i < order.Count; i++)
                if (list[order[i]] == row || (list[order[i]] as DataRowView)?.Row == row) { FocusedRowHandle = i; return; }
        }

        public void DeleteRow(int rowHandle)
        {
            object row = RowObject(rowHandle);
            if (row is DataRowView rv) rv.Row.Delete();
            else if (row != null && list is IList l && !l.IsFixedSize) l.Remove(row);
        }

        public void DeleteSelectedRows()
        {
            var rows = GetSelectedRows().Select(RowObject).Where(r => r != null).ToList();
            foreach (object row in rows)
            {
                if (row is DataRowView rv) rv.Row.Delete();
                else if (!list.IsFixedSize) list.Remove(row);
            }
        }

        public override void RefreshData() => RefreshRowsKeepFocus();

        public void RefreshRow(int rowHandle) { if (Grid != null && IsValidRowHandle(rowHandle) && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle); }

        /// <summary>Ends the edit of the focused row and raises RowUpdated when it was changed.</summary>
        public bool UpdateCurrentRow()
        {
            // Always returns true, because this stub has no row validation. In DevExpress it
            // returns false when the ValidateRow event rejects the row.
            CloseEditor();
            EndRowEdit(focusedHandle);
            return true;
        }

        private void EndRowEdit(int rowHandle)
        {
            if (!modifiedRow) return;
            modifiedRow = false;
            object row = RowObject(rowHandle);
            if (row == null) return;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, row));
        }

        #endregion

        #region filter and sort

        /// <summary>
        /// Holds only the text set here. Column FilterInfo conditions are kept apart and joined to
        /// it by FullFilterString. DevExpress folds column filters into this string, so reading it
        /// there also shows them.
        /// </summary>
        public string ActiveFilterString
        {
            get => activeFilterString;
            set { activeFilterString = value ?? ""; OnFilterChanged(); }
        }

        /// <summary>
        /// Only stored: FullFilterString applies the filter even when this is false. In DevExpress,
        /// false switches the active filter off without clearing it.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;

        internal void ClearFilter()
        {
            activeFilterString = "";
            foreach (var c in Columns) if (c.FilterInfo.FilterString.Length > 0) c.FilterInfo = ColumnFilterInfo.Empty;
            OnFilterChanged();
        }

        internal void OnFilterChanged() => RefreshRowsKeepFocus();

        public void ClearSorting()
        {
            if (SortColumn == null) return;
            SortColumn = null;
            RefreshRowsKeepFocus();
            UpdateSortGlyphs();
        }

        internal void ToggleSort(GridColumn column)
        {
            if (column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            CloseEditor();
            object row = RowObject(focusedHandle);
            SortDescending = SortColumn == column && !SortDescending;
            SortColumn = column;
            RebuildRows();
            int h = row == null ? focusedHandle : IndexOfRow(row, focusedHandle);
            SetFocusedRow(h, true);
            UpdateSortGlyphs();
        }

        private void UpdateSortGlyphs()
        {
            if (Grid == null) return;
            for (int i = 0; i < shown.Count && i < Grid.ColumnCount; i++)
                Grid.Columns[i].HeaderCell.SortGlyphDirection = shown[i] != SortColumn ? SortOrder.None : SortDescending ? SortOrder.Descending : SortOrder.Ascending;
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get => focusedHandle;
            set => SetFocusedRow(value, true);
        }

        private void SetFocusedRow(int handle, bool syncGrid)
        {
            if (order.Count == 0) handle = GridControl.InvalidRowHandle;
            else if (handle >= order.Count) handle = order.Count - 1;
            else if (handle < 0) handle = handle == GridControl.InvalidRowHandle ? handle : GridControl.InvalidRowHandle;
            if (handle == focusedHandle) { if (syncGrid) SyncGridFocus(); return; }
            CloseEditor();
            int prev = focusedHandle;
            EndRowEdit(prev);
            focusedHandle = handle;
            if (syncGrid) SyncGridFocus();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn ?? (shown.Count > 0 ? shown[0] : null);
            set
            {
                if (value == focusedColumn) return;
                CloseEditor();
                var prev = focusedColumn;
                focusedColumn = value;
                SyncGridFocus();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        public object FocusedValue => GetRowCellValue(focusedHandle, FocusedColumn);

        /// <summary>The visible columns in the order they are shown.</summary>
        public List<GridColumn> VisibleColumns => ShownColumns();

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = order.Count - 1;
        public void MoveNext() => FocusedRowHandle = focusedHandle + 1;
        public void MovePrev() => FocusedRowHandle = Math.Max(0, focusedHandle - 1);

        private void SyncGridFocus()
        {
            if (Grid == null || syncing) return;
            syncing = true;
            try
            {
                if (!IsValidRowHandle(focusedHandle) || focusedHandle >= Grid.RowCount || Grid.ColumnCount == 0) { if (order.Count == 0) Grid.CurrentCell = null; return; }
                int ci = Math.Max(0, shown.IndexOf(FocusedColumn));
                if (ci >= Grid.ColumnCount) ci = 0;
                var cell = Grid.Rows[focusedHandle].Cells[ci];
                if (Grid.CurrentCell != cell) Grid.CurrentCell = cell;
                if (!OptionsSelection.MultiSelect) { Grid.ClearSelection(); if (Grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) Grid.Rows[focusedHandle].Selected = true; else cell.Selected = true; }
            }
            catch (Exception) { }
            finally { syncing = false; }
        }

        /// <summary>The grid moved its current cell (keyboard or mouse).</summary>
        internal void OnGridCurrentCellChanged()
        {
            if (syncing || Grid.CurrentCell == null) return;
            int r = Grid.CurrentCell.RowIndex, c = Grid.CurrentCell.ColumnIndex;
            if (c >= 0 && c < shown.Count && shown[c] != focusedColumn)
            {
                CloseEditor();
                var prev = focusedColumn;
                focusedColumn = shown[c];
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, focusedColumn));
            }
            if (r != focusedHandle) SetFocusedRow(r, false);
        }

        public int[] GetSelectedRows()
        {
            if (OptionsSelection.MultiSelect && Grid != null && Grid.IsHandleCreated)
            {
                var rows = Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                    .Concat(Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)).Where(i => i >= 0).Distinct().OrderBy(i => i).ToArray();
                if (rows.Length > 0) return rows;
            }
            return IsValidRowHandle(focusedHandle) ? new[] { focusedHandle } : new int[0];
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return new GridColumn[0];
            if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect && Grid != null && Grid.IsHandleCreated && rowHandle < Grid.RowCount)
            {
                var cols = Grid.Rows[rowHandle].Cells.Cast<DataGridViewCell>().Where(c => c.Selected && c.ColumnIndex < shown.Count).Select(c => shown[c.ColumnIndex]).ToArray();
                if (cols.Length > 0 || Grid.SelectedCells.Count > 0) return cols;
                return rowHandle == focusedHandle ? new[] { FocusedColumn } : new GridColumn[0];
            }
            return IsRowSelected(rowHandle) ? ShownColumns().ToArray() : new GridColumn[0];
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            if (column == null) return false;
            if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect) return GetSelectedCells(rowHandle).Contains(column);
            return IsRowSelected(rowHandle);
        }

        public void SelectRow(int rowHandle)
        {
            if (Grid == null || !IsValidRowHandle(rowHandle) || rowHandle >= Grid.RowCount) return;
            foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            if (Grid == null || !IsValidRowHandle(rowHandle) || rowHandle >= Grid.RowCount) return;
            foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = false;
        }

        public void SelectAll() => Grid?.SelectAll();
        public void ClearSelection() => Grid?.ClearSelection();

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point };
            if (Grid == null) return info;
            Point p = new Point(point.X - Grid.Left, point.Y - Grid.Top);
            if (GridControl.Footer.Visible && GridControl.Footer.Bounds.Contains(point)) { info.InFooter = true; return info; }
            DataGridView.HitTestInfo hit = Grid.HitTest(p.X, p.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.InRow = info.InRowCell = true;
                    info.RowHandle = hit.RowIndex;
                    info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count ? shown[hit.ColumnIndex] : null;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.InRow = true;
                    info.RowHandle = hit.RowIndex;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.InColumn = true;
                    info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count ? shown[hit.ColumnIndex] : null;
                    break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        #endregion

        #region display text

        /// <summary>The text a cell shows: the lookup's display member, the column's display format, or CustomColumnDisplayText's text.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return "";
            object value = GetRowCellValue(rowHandle, column);
            string text = FormatValue(column, value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(GetDataSourceRowIndex(rowHandle), column, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        public string GetFocusedDisplayText() => GetRowCellDisplayText(focusedHandle, FocusedColumn);

        internal static string FormatValue(GridColumn column, object value)
        {
            if (value == null || value == DBNull.Value)
                return column.ColumnEdit is RepositoryItemLookUpEdit lk0 ? lk0.NullText ?? "" : "";
            switch (column.ColumnEdit)
            {
                case RepositoryItemLookUpEdit lk:
                    foreach (object row in LookupRows(lk.DataSource))
                        if (SameValue(FieldValueOrRow(row, lk.ValueMember), value))
                            return Convert.ToString(FieldValueOrRow(row, lk.DisplayMember ?? lk.ValueMember));
                    return lk.DataSource == null ? Convert.ToString(value) : lk.NullText ?? "";
                case RepositoryItemCheckEdit _:
                    return Convert.ToString(value);
            }
            if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
                return SafeFormat(column.DisplayFormat, value);
            if (column.ColumnEdit != null && column.ColumnEdit.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.ColumnEdit.DisplayFormat.FormatString))
                return SafeFormat(column.ColumnEdit.DisplayFormat, value);
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string SafeFormat(FormatInfo f, object value)
        {
            try { return f.Format(value); } catch (FormatException) { return Convert.ToString(value); }
        }

        internal static IEnumerable LookupRows(object ds)
        {
            if (ds is DataTable t) return t.DefaultView;
            return ds as IEnumerable ?? new object[0];
        }

        internal static object FieldValueOrRow(object row, string field) => string.IsNullOrEmpty(field) ? row : FieldValue(row, field);

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a == DBNull.Value || b == null || b == DBNull.Value) return false;
            if (Equals(a, b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        #endregion

        #region summaries

        internal void OnDataChanged()
        {
            summariesDirty = true;
            if (GridControl != null && GridControl.Footer.Visible) GridControl.Footer.Invalidate();
        }

        /// <summary>Works out every footer and group summary over the shown rows (CustomSummaryCalculate for Custom items).</summary>
        internal void UpdateSummaries()
        {
            if (!summariesDirty) return;
            summariesDirty = false;
            foreach (var c in Columns)
                foreach (var item in c.Summary)
                    Calculate(item, string.IsNullOrEmpty(item.FieldName) ? c.FieldName : item.FieldName);
            foreach (var item in GroupSummary)
                Calculate(item, item.FieldName);
        }

        private void Calculate(GridSummaryItem item, string field)
        {
            item.View = this;
            switch (item.SummaryType)
            {
                case SummaryItemType.None: item.SetValue(null); return;
                case SummaryItemType.Count: item.SetValue(order.Count); return;
                case SummaryItemType.Custom:
                    {
                        var start = new CustomSummaryEventArgs(CustomSummaryProcess.Start, item, GridControl.InvalidRowHandle, null, null);
                        CustomSummaryCalculate?.Invoke(this, start);
                        object total = start.TotalValue;
                        for (int h = 0; h < order.Count; h++)
                        {
                            var calc = new CustomSummaryEventArgs(CustomSummaryProcess.Calculate, item, h, GetRowCellValue(h, field), total);
                            CustomSummaryCalculate?.Invoke(this, calc);
                            total = calc.TotalValue;
                        }
                        var fin = new CustomSummaryEventArgs(CustomSummaryProcess.Finalize, item, GridControl.InvalidRowHandle, null, total);
                        CustomSummaryCalculate?.Invoke(this, fin);
                        item.SetValue(fin.TotalValue);
                        return;
                    }
            }
            var values = new List<object>();
            for (int h = 0; h < order.Count; h++)
            {
                object v = GetRowCellValue(h, field);
                if (v != null && v != DBNull.Value) values.Add(v);
            }
            bool numeric = values.All(v => v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool));
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum:
                    item.SetValue(numeric ? values.Aggregate(0m, (s, v) => s + Convert.ToDecimal(v)) : 0m);
                    break;
                case SummaryItemType.Average:
                    item.SetValue(numeric && values.Count > 0 ? values.Aggregate(0m, (s, v) => s + Convert.ToDecimal(v)) / values.Count : (object)null);
                    break;
                case SummaryItemType.Min:
                    item.SetValue(values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) <= 0 ? a : b));
                    break;
                case SummaryItemType.Max:
                    item.SetValue(values.Count == 0 ? null : values.Aggregate((a, b) => CompareValues(a, b) >= 0 ? a : b));
                    break;
            }
        }

        internal void PaintFooter(Graphics g, Rectangle bounds)
        {
            var back = Appearance.FooterPanel.BackColor.IsEmpty ? SystemColors.Control : Appearance.FooterPanel.BackColor;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, bounds);
            var cache = new GraphicsCache(g);
            var footerArgs = new RowObjectCustomDrawEventArgs(cache, GridControl.InvalidRowHandle, bounds, Appearance.FooterPanel);
            CustomDrawFooter?.Invoke(this, footerArgs);
            if (Grid == null) return;
            for (int i = 0; i < shown.Count && i < Grid.ColumnCount; i++)
            {
                var c = shown[i];
                if (c.Summary.Count == 0) continue;
                Rectangle r = Grid.GetColumnDisplayRectangle(i, false);
                if (r.Width <= 0) continue;
                var cell = new Rectangle(r.X + Grid.Left, bounds.Y + 2, r.Width - 1, bounds.Height - 4);
                string text = string.Join(" ", c.Summary.Where(s => s.SummaryType != SummaryItemType.None).Select(s => s.SummaryText));
                var args = new FooterCellCustomDrawEventArgs(cache, GridControl.InvalidRowHandle, c, cell, new AppearanceObject(), text);
                CustomDrawFooterCell?.Invoke(this, args);
                if (args.Handled) continue;
                g.DrawRectangle(SystemPens.ControlDark, cell);
                var align = IsNumericColumn(c) ? TextFormatFlags.Right : TextFormatFlags.Left;
                TextRenderer.DrawText(g, args.Info.DisplayText, Grid.Font, Rectangle.Inflate(cell, -2, 0), SystemColors.ControlText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        #endregion

        #region columns and layout

        internal void OnLayoutChanged()
        {
            layoutDirty = true;
            if (IsInitializing || Grid == null) return;
            EnsureGridColumns();
        }

        internal void NormalizeVisibleIndexes()
        {
            var vis = OrderedVisible();
            for (int i = 0; i < vis.Count; i++) vis[i].RawVisibleIndex = i;
        }

        private List<GridColumn> OrderedVisible() => Columns.Where(c => c.RawVisibleIndex >= 0).Select((c, i) => new { c, i })
            .OrderBy(x => x.c.RawVisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();

        internal int VisibleIndexOf(GridColumn column) => ShownColumns().IndexOf(column);

        internal void MoveColumn(GridColumn column, int index)
        {
            var vis = OrderedVisible();
            vis.Remove(column);
            if (index < 0) column.RawVisibleIndex = -1;
            else vis.Insert(Math.Min(index, vis.Count), column);
            for (int i = 0; i < vis.Count; i++) vis[i].RawVisibleIndex = i;
            OnLayoutChanged();
        }

        /// <summary>The shown columns, in display order.</summary>
        internal virtual List<GridColumn> ShownColumns() => OrderedVisible();

        internal bool IsNumericColumn(GridColumn c)
        {
            Type t = FieldType(c.FieldName);
            t = t == null ? null : Nullable.GetUnderlyingType(t) ?? t;
            return t != null && (t.IsPrimitive && t != typeof(bool) && t != typeof(char) || t == typeof(decimal));
        }

        internal bool IsCheckColumn(GridColumn c)
        {
            if (c.ColumnEdit is RepositoryItemCheckEdit) return true;
            Type t = FieldType(c.FieldName);
            return c.ColumnEdit == null && (t == typeof(bool) || t == typeof(bool?));
        }

        /// <summary>Builds the DataGridView's columns from the shown grid columns.</summary>
        private void EnsureGridColumns()
        {
            if (Grid == null || IsInitializing) return;
            var now = ShownColumns();
            bool same = !layoutDirty && now.SequenceEqual(shown) && Grid.ColumnCount == now.Count;
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            if (!same) GridControl.Filter.Build(this);
            if (same) return;
            layoutDirty = false;
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                shown = now;
                Grid.ApplyOptions(this);
                if (Grid.ColumnCount != shown.Count || !Enumerable.Range(0, shown.Count).All(i => Grid.Columns[i].Tag == shown[i] && (Grid.Columns[i] is DataGridViewCheckBoxColumn) == IsCheckColumn(shown[i])))
                {
                    Grid.Rows.Clear();
                    Grid.Columns.Clear();
                    foreach (var c in shown)
                    {
                        DataGridViewColumn gc = IsCheckColumn(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn { ThreeState = false } : new DataGridViewTextBoxColumn();
                        gc.Tag = c;
                        gc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        gc.ReadOnly = true;
                        Grid.Columns.Add(gc);
                    }
                    Grid.RowCount = order.Count;
                }
                for (int i = 0; i < shown.Count; i++)
                {
                    var c = shown[i];
                    var gc = Grid.Columns[i];
                    gc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    gc.HeaderText = c.Caption.Length > 0 ? c.Caption : c.FieldName;
                    gc.ToolTipText = c.ToolTip ?? "";
                    if (OptionsView.ColumnAutoWidth) { gc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; gc.FillWeight = Math.Max(1, c.Width); }
                    else { gc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; gc.Width = Math.Max(5, c.Width); }
                    var style = gc.DefaultCellStyle;
                    HorzAlignment h = c.AppearanceCell.Options.UseTextOptions ? c.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default;
                    style.Alignment = h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far || (h == HorzAlignment.Default && IsNumericColumn(c)) ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                    if (c.AppearanceCell.Font != null) style.Font = c.AppearanceCell.Font;
                    HorzAlignment hh = c.AppearanceHeader.TextOptions.HAlignment;
                    gc.HeaderCell.Style.Alignment = hh == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : hh == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                    gc.HeaderCell.Style.WrapMode = c.AppearanceHeader.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                    if (c.AppearanceHeader.Font != null) gc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                }
                UpdateSortGlyphs();
            }
            finally { syncing = wasSyncing; }
            SyncGridFocus();
            Grid.Invalidate();
            GridControl.Footer.Invalidate();
        }

        /// <summary>Height of the band panel above the column headers (banded views).</summary>
        internal virtual int BandPanelHeight() => 0;

        /// <summary>Paints the band headers over the column header area (banded views).</summary>
        internal virtual void PaintBands(Graphics g) { }

        internal GridColumn ShownColumn(int index) => index >= 0 && index < shown.Count ? shown[index] : null;

        public void BestFitColumns()
        {
            if (Grid == null) return;
            for (int i = 0; i < shown.Count && i < Grid.ColumnCount; i++)
            {
                int w = TextRenderer.MeasureText(Grid.Columns[i].HeaderText, Grid.Font).Width + 16;
                // Measures at most the first 1000 shown rows. In DevExpress all rows are measured
                // unless OptionsView.BestFitMaxRowCount sets a limit.
                for (int h = 0; h < Math.Min(order.Count, 1000); h++)
                    w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(h, shown[i]), Grid.Font).Width + 8);
                shown[i].Width = w;
            }
        }

        #endregion

        #region cells painting

        /// <summary>The value a grid cell shows: a bool for check columns, else the display text.</summary>
        internal object CellDisplayValue(int rowHandle, int columnIndex)
        {
            var c = ShownColumn(columnIndex);
            if (c == null || !IsValidRowHandle(rowHandle)) return null;
            if (IsCheckColumn(c))
            {
                object v = GetRowCellValue(rowHandle, c);
                return v != null && v != DBNull.Value && Convert.ToBoolean(v);
            }
            return GetRowCellDisplayText(rowHandle, c);
        }

        /// <summary>Colours of a cell: column appearance, even/odd rows, then RowStyle and RowCellStyle.</summary>
        internal void FormatCell(int rowHandle, int columnIndex, DataGridViewCellStyle style)
        {
            var c = ShownColumn(columnIndex);
            if (c == null || !IsValidRowHandle(rowHandle)) return;
            var app = new AppearanceObject();
            AppearanceObject rowApp = rowHandle % 2 == 0 ? Appearance.OddRow : Appearance.EvenRow;
            bool useRow = rowHandle % 2 == 0 ? OptionsView.EnableAppearanceOddRow : OptionsView.EnableAppearanceEvenRow;
            if (useRow && rowApp.Options.UseBackColor) app.BackColor = rowApp.BackColor;
            if (c.AppearanceCell.Options.UseBackColor && !c.AppearanceCell.BackColor.IsEmpty) app.BackColor = c.AppearanceCell.BackColor;
            if (c.AppearanceCell.Options.UseForeColor && !c.AppearanceCell.ForeColor.IsEmpty) app.ForeColor = c.AppearanceCell.ForeColor;
            bool high = false, cellBack = false, cellFore = false;
            if (RowStyle != null)
            {
                var rs = new RowStyleEventArgs(rowHandle, new AppearanceObject());
                RowStyle(this, rs);
                if (!rs.Appearance.BackColor.IsEmpty) app.BackColor = rs.Appearance.BackColor;
                if (!rs.Appearance.ForeColor.IsEmpty) app.ForeColor = rs.Appearance.ForeColor;
                if (rs.Appearance.Font != null) app.Font = rs.Appearance.Font;
                high = rs.HighPriority;
            }
            if (RowCellStyle != null)
            {
                Color b0 = app.BackColor, f0 = app.ForeColor;
                RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, c, GetRowCellValue(rowHandle, c), app));
                cellBack = app.BackColor != b0;
                cellFore = app.ForeColor != f0;
            }
            if (!app.BackColor.IsEmpty) { style.BackColor = app.BackColor; if (high || cellBack) style.SelectionBackColor = app.BackColor; }
            if (!app.ForeColor.IsEmpty) { style.ForeColor = app.ForeColor; if (high || cellFore) style.SelectionForeColor = app.ForeColor; }
            else if (high && !app.BackColor.IsEmpty) style.SelectionForeColor = style.ForeColor.IsEmpty ? SystemColors.ControlText : style.ForeColor;
            if (app.Font != null) style.Font = app.Font;
        }

        private bool MergeAllowed(GridColumn c) => OptionsView.AllowCellMerge && c.OptionsColumn.AllowMerge != DefaultBoolean.False;

        /// <summary>Whether two neighbouring cells of a column show as one (CellMerge decides, else equal values).</summary>
        internal bool Merged(GridColumn c, int h1, int h2)
        {
            if (!IsValidRowHandle(h1) || !IsValidRowHandle(h2)) return false;
            object v1 = GetRowCellValue(h1, c), v2 = GetRowCellValue(h2, c);
            var e = new CellMergeEventArgs(h1, h2, c, v1, v2) { Merge = SameValue(v1, v2) };
            CellMerge?.Invoke(this, e);
            return e.Merge;
        }

        /// <summary>Paints a data cell when the code draws it (CustomDrawCell) or when it is merged with a neighbour.</summary>
        internal void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            var c = ShownColumn(e.ColumnIndex);
            int h = e.RowIndex;
            if (c == null || !IsValidRowHandle(h)) return;
            bool mergeUp = false, mergeDown = false;
            if (MergeAllowed(c) && !IsCheckColumn(c)) { mergeUp = Merged(c, h - 1, h); mergeDown = Merged(c, h, h + 1); }
            if (CustomDrawCell == null && !mergeUp && !mergeDown) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var app = new AppearanceObject();
            app.BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            app.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            app.Font = e.CellStyle.Font;
            string text = Convert.ToString(e.FormattedValue);
            if (CustomDrawCell != null)
            {
                var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, app, h, c, GetRowCellValue(h, c), text);
                CustomDrawCell(this, args);
                if (args.Handled) { e.Handled = true; return; }
                text = args.DisplayText;
            }
            using (var back = new SolidBrush(app.BackColor)) e.Graphics.FillRectangle(back, e.CellBounds);
            var grid = e.CellBounds;
            using (var pen = new Pen(Grid.GridColor))
            {
                e.Graphics.DrawLine(pen, grid.Right - 1, grid.Top, grid.Right - 1, grid.Bottom - 1);
                if (!mergeDown) e.Graphics.DrawLine(pen, grid.Left, grid.Bottom - 1, grid.Right - 1, grid.Bottom - 1);
            }
            if (!mergeUp)
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) flags |= TextFormatFlags.Right;
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) flags |= TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(e.Graphics, text, app.Font ?? Grid.Font, Rectangle.Inflate(grid, -2, 0), app.ForeColor, flags);
            }
            e.Handled = true;
        }

        /// <summary>Raises CustomDrawColumnHeader for a column header; true when the code painted it.</summary>
        internal bool PaintHeader(Graphics g, GridColumn c, Rectangle bounds)
        {
            if (CustomDrawColumnHeader == null) return false;
            var info = new GridColumnInfoArgs { Column = c, Caption = c.Caption, Bounds = bounds, CaptionRect = Rectangle.Inflate(bounds, -3, -2) };
            var args = new ColumnHeaderCustomDrawEventArgs(new GraphicsCache(g), c, info, c.AppearanceHeader);
            CustomDrawColumnHeader(this, args);
            return args.Handled;
        }

        #endregion

        #region editing

        public bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        public bool IsEditing => editor != null;
        public Control ActiveEditor => editor?.Control;
        public object EditingValue { get => editor?.Value; set { if (editor != null) editor.Value = value; } }

        internal bool CanEdit(GridColumn c) => c != null && Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);

        /// <summary>Opens the in-place editor of the focused cell.</summary>
        public void ShowEditor() => ShowEditor(null);

        internal void ShowEditor(string typed)
        {
            var c = FocusedColumn;
            if (editor != null || Grid == null || !IsValidRowHandle(focusedHandle) || !CanEdit(c)) return;
            if (IsCheckColumn(c)) return;
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (args.Cancel) return;
            int ci = shown.IndexOf(c);
            if (ci < 0) return;
            SyncGridFocus();
            try { Grid.FirstDisplayedScrollingRowIndex = Math.Min(Grid.FirstDisplayedScrollingRowIndex < 0 ? 0 : Grid.FirstDisplayedScrollingRowIndex, focusedHandle); } catch (Exception) { }
            Rectangle r = Grid.GetCellDisplayRectangle(ci, focusedHandle, false);
            editor = new InplaceEditor(this, c, focusedHandle, GetRowCellValue(focusedHandle, c));
            editor.Show(Grid, r, typed);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the editor's value to the cell (raising CellValueChanged when it changed); the editor stays open.</summary>
        public bool PostEditor()
        {
            if (editor == null || !editor.Modified) return true;
            var ed = editor;
            object value = ed.Value;
            object old = GetRowCellValue(ed.RowHandle, ed.Column);
            Type t = FieldType(ed.Column.FieldName);
            object converted;
            try { converted = ConvertTo(value, t); }
            catch (Exception) { return false; }
            if (SameStored(old, converted)) return true;
            ed.Posting = true;
            try
            {
                object row = RowObject(ed.RowHandle);
                if (!WriteField(row, ed.Column.FieldName, converted)) return false;
                modifiedRow = true;
                int h = IndexOfRow(row, ed.RowHandle);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, ed.Column, FieldValue(row, ed.Column.FieldName)));
            }
            finally { ed.Posting = false; }
            return true;
        }

        private static bool SameStored(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb) return na == nb;
            return Equals(a, b);
        }

        internal void RaiseCellValueChanging(GridColumn column, int rowHandle, object value) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));

        /// <summary>Posts the editor's value and closes it.</summary>
        public void CloseEditor() => CloseEditorCore(true);

        public void HideEditor() => CloseEditorCore(false);
        /// <summary>
        /// Only closes the editor without posting. Values already written to the row stay in the
        /// data source, and modifiedRow stays set. In DevExpress this discards the changes made to
        /// the focused row.
        /// </summary>
        public void CancelUpdateCurrentRow() => HideEditor();

        internal void CloseEditorCore(bool post)
        {
            if (editor == null || editor.Closing) return;
            editor.Closing = true;
            if (post) PostEditor();
            var ed = editor;
            editor = null;
            bool hadFocus = ed.Control.ContainsFocus;
            ed.Dispose();
            if (hadFocus && Grid != null && Grid.CanFocus) Grid.Focus();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            Grid?.Invalidate();
        }

        /// <summary>A click or Space on a check cell flips its value.</summary>
        internal void ToggleCheck(int rowHandle, GridColumn c)
        {
            if (!CanEdit(c) || !IsValidRowHandle(rowHandle)) return;
            object v = GetRowCellValue(rowHandle, c);
            bool now = v != null && v != DBNull.Value && Convert.ToBoolean(v);
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (args.Cancel) return;
            SetRowCellValue(rowHandle, c, !now);
            modifiedRow = true;
        }

        /// <summary>Keys the view handles before the DataGridView: KeyDown for the code, then Enter/F2 open the editor, Space flips a check.</summary>
        internal bool HandleKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return true;
            var c = FocusedColumn;
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2) && !e.Control && !e.Alt)
            {
                if (IsCheckColumn(c)) return true;
                ShowEditor();
                return true;
            }
            if (e.KeyCode == Keys.Space && IsCheckColumn(c)) { ToggleCheck(focusedHandle, c); return true; }
            return false;
        }

        internal void HandleKeyPress(KeyPressEventArgs e)
        {
            RaiseKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            if (IsCheckColumn(FocusedColumn)) return;
            ShowEditor(e.KeyChar.ToString());
            e.Handled = editor != null;
        }

        internal void OnCellClick(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0) return;
            var c = ShownColumn(columnIndex);
            if (c == null) return;
            if (IsCheckColumn(c)) { ToggleCheck(rowIndex, c); return; }
            if (rowIndex == focusedHandle && c == FocusedColumn && !OptionsSelection.MultiSelect) ShowEditor();
        }

        /// <summary>Moves the focus from the editor by a key (arrows, Tab) after it closed.</summary>
        internal void MoveFocus(Keys key)
        {
            int ci = shown.IndexOf(FocusedColumn);
            switch (key)
            {
                case Keys.Up: FocusedRowHandle = Math.Max(0, focusedHandle - 1); break;
                case Keys.Down: FocusedRowHandle = focusedHandle + 1; break;
                case Keys.Tab:
                    if (ci + 1 < shown.Count) FocusedColumn = shown[ci + 1];
                    else if (focusedHandle + 1 < order.Count) { FocusedRowHandle = focusedHandle + 1; FocusedColumn = shown[0]; }
                    break;
            }
        }

        #endregion

        #region print and export

        /// <summary>The view's visible columns and shown rows as text, as printing and export use them.</summary>
        internal GridSnapshot Snapshot()
        {
            var s = new GridSnapshot();
            var cols = ShownColumns();
            s.Columns = cols;
            s.Headers = cols.Select(c => c.Caption.Length > 0 ? c.Caption : c.FieldName).ToList();
            s.Widths = cols.Select(c => c.Width).ToList();
            for (int h = 0; h < order.Count; h++)
            {
                s.Texts.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToList());
                s.Values.Add(cols.Select(c => GetRowCellValue(h, c)).ToList());
            }
            bool anySummary = cols.Any(c => c.Summary.Any(i => i.SummaryType != SummaryItemType.None));
            if (OptionsView.ShowFooter && anySummary)
                s.Footer = cols.Select(c => string.Join(" ", c.Summary.Where(i => i.SummaryType != SummaryItemType.None).Select(i => i.SummaryText))).ToList();
            return s;
        }

        public void ExportToXlsx(string filePath) => GridExport.ToXlsx(this, filePath, null);

        public void ShowPrintPreview() => GridExport.ShowPrintPreview(this, ViewCaption ?? "", null);

        /// <summary>
        /// Opens the print preview, as ShowPrintPreview does, instead of printing. In DevExpress
        /// Print sends the view to the printer at once, with no preview.
        /// </summary>
        public void Print() => GridExport.ShowPrintPreview(this, ViewCaption ?? "", null);

        #endregion
    }

    /// <summary>The visible columns and rows of a view, as text and values.</summary>
    internal class GridSnapshot
    {
        public List<GridColumn> Columns;
        public List<string> Headers;
        public List<int> Widths;
        public List<List<string>> Texts = new List<List<string>>();
        public List<List<object>> Values = new List<List<object>>();
        public List<string> Footer;
    }

    /// <summary>The DataGridView inside a grid control; it asks the view for cell values and colours and hands keys and clicks to it.</summary>
    internal class GridGrid : DataGridView
    {
        internal GridView View;

        public GridGrid()
        {
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            EditMode = DataGridViewEditMode.EditProgrammatically;
        }

        /// <summary>Row headers, header height, selection mode and row height from the view's options.</summary>
        internal void ApplyOptions(GridView v)
        {
            RowHeadersVisible = v.OptionsView.ShowIndicator;
            ColumnHeadersVisible = v.OptionsView.ShowColumnHeaders;
            int bands = v.BandPanelHeight();
            int h = (v.ColumnPanelRowHeight > 0 ? v.ColumnPanelRowHeight : 24) + bands;
            if (ColumnHeadersHeight != h) ColumnHeadersHeight = h;
            MultiSelect = v.OptionsSelection.MultiSelect;
            var mode = v.OptionsSelection.MultiSelect && v.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (SelectionMode != mode) SelectionMode = mode;
            if (v.RowHeight > 0) RowTemplate.Height = v.RowHeight;
            AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (View != null) e.Value = View.CellDisplayValue(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (View != null && e.RowIndex >= 0) View.FormatCell(e.RowIndex, e.ColumnIndex, e.CellStyle);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (View == null || e.Handled) return;
            if (e.RowIndex >= 0) { View.PaintCell(e); return; }
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                var c = View.ShownColumn(e.ColumnIndex);
                int band = View.BandPanelHeight();
                var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y + band, e.CellBounds.Width, e.CellBounds.Height - band);
                if (c != null && View.PaintHeader(e.Graphics, c, bounds)) { e.Handled = true; return; }
                if (band > 0)
                {
                    using (var b = new SolidBrush(e.CellStyle.BackColor)) e.Graphics.FillRectangle(b, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.HorizontalCenter;
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue ?? Columns[e.ColumnIndex].HeaderText), e.CellStyle.Font ?? Font, Rectangle.Inflate(bounds, -2, 0), e.CellStyle.ForeColor, flags);
                    e.Handled = true;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            View?.PaintBands(e.Graphics);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            View?.OnGridCurrentCellChanged();
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (View != null && View.IsEditing) View.CloseEditor();
            base.OnCellMouseDown(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (View != null && e.Button == MouseButtons.Left) View.OnCellClick(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var c = View?.ShownColumn(e.ColumnIndex);
            if (c != null && e.Button == MouseButtons.Left) View.ToggleSort(c);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            Parent?.Controls.OfType<GridControl.FooterPanel>().FirstOrDefault()?.Invalidate();
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (View != null && View.IsEditing) View.CloseEditor();
            Parent?.Controls.OfType<GridControl.FooterPanel>().FirstOrDefault()?.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            View?.RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            View?.RaiseMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta));
        }

        protected override void OnClick(EventArgs e) { base.OnClick(e); View?.RaiseClick(); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); View?.RaiseDoubleClick(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); View?.RaiseGotFocus(); }

        private Keys raisedInDialog;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (raisedInDialog != Keys.None && e.KeyCode == raisedInDialog) { raisedInDialog = Keys.None; base.OnKeyDown(e); return; }
            raisedInDialog = Keys.None;
            if (View != null && View.HandleKeyDown(e)) { e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            View?.HandleKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            raisedInDialog = Keys.None;
            if (View != null && !View.IsEditing && (key == Keys.Enter || key == Keys.Escape) && Focused)
            {
                var e = new KeyEventArgs(keyData);
                raisedInDialog = key;
                if (View.HandleKeyDown(e) || e.Handled || key == Keys.Enter) { raisedInDialog = Keys.None; return true; }
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && View != null) return true;
            return base.ProcessDataGridViewKey(e);
        }
    }
}
