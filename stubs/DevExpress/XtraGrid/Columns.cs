// Stand-in for DevExpress.XtraGrid columns and summary items: a column names a field of the view's data source, with caption, width, format and in-place editor.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>A summary over the view's rows: its value is worked out by the view whenever the data changed.</summary>
    public class GridSummaryItem
    {
        private object summaryValue;
        internal GridView View;

        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : this(summaryType, fieldName, displayFormat, null) { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; Tag = tag;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }

        public object SummaryValue
        {
            get { View?.UpdateSummaries(); return summaryValue; }
        }

        internal void SetValue(object value) => summaryValue = value;

        /// <summary>The value shown in the footer: DisplayFormat ("{0:n2}" or a plain format such as "n2") applied to the value.</summary>
        public string SummaryText
        {
            get
            {
                object v = SummaryValue;
                if (SummaryType == SummaryItemType.None) return "";
                string fmt = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
                try
                {
                    if (fmt.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, fmt, v);
                    return v is IFormattable f ? f.ToString(fmt, CultureInfo.CurrentCulture) : Convert.ToString(v);
                }
                catch (FormatException) { return Convert.ToString(v); }
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) : base(summaryType, null, null) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat, tag) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : this(summaryType, fieldName, showInGroupColumnFooter, displayFormat, null) { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat, object tag)
            : base(summaryType, fieldName, displayFormat, tag) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    /// <summary>The summary items of a column or view; adding one ties it to the owner's view.</summary>
    public class GridSummaryItemCollection : List<GridSummaryItem>
    {
        internal Func<GridView> Owner;
        public new void Add(GridSummaryItem item) { base.Add(item); Attach(); }
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); Attach(); }
        internal void Attach()
        {
            var view = Owner?.Invoke();
            foreach (var i in this) i.View = view;
            view?.OnDataChanged();
        }
    }

    public class GridColumnSummaryItemCollection : GridSummaryItemCollection { }
    public class GridGroupSummaryItemCollection : GridSummaryItemCollection { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>A filter condition on one column, in the filter-string syntax of a DataView (e.g. "[name] LIKE '%a%'").</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() : this("") { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        /// <summary>
        /// DevExpress filter strings use its own criteria language, not the DataView syntax kept
        /// here.
        /// </summary>
        public string FilterString { get; }
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
    }

    /// <summary>A column of a grid view. Visible columns are shown in VisibleIndex order (a banded view orders them by band).</summary>
    public class GridColumn : Component
    {
        private string caption, fieldName = "";
        private int width = 75, visibleIndex = -1;
        private RepositoryItem columnEdit;
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        internal GridView view;
        internal int order;

        public GridColumn()
        {
            Summary.Owner = () => view;
            AppearanceHeader.Changed += (s, e) => Changed();
            AppearanceCell.Changed += (s, e) => Changed();
        }

        public string Name { get; set; } = "";
        public string Caption { get => caption ?? ""; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ColumnFilterMode FilterMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridView View => view;
        public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);

        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        /// <summary>
        /// RealColumnEdit returns ColumnEdit as it is, which is null when none is set. In
        /// DevExpress it gives the editor the column really uses, which is the default editor for
        /// the column's type when ColumnEdit is null.
        /// </summary>
        public RepositoryItem RealColumnEdit => columnEdit;

        /// <summary>The first summary item of the column (one is made when there is none).</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem(SummaryItemType.None, FieldName, ""));
                var item = Summary[0];
                if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = FieldName;
                return (GridColumnSummaryItem)item;
            }
        }

        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value ?? ColumnFilterInfo.Empty; view?.OnFilterChanged(); }
        }

        public virtual bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                if (!value) VisibleIndex = -1;
                else if (view == null || view.IsInitializing) { visibleIndex = 100000 + order; Changed(); }
                else VisibleIndex = view.Columns.Count(c => c.Visible);
            }
        }

        /// <summary>Position among the visible columns; -1 hides the column. Setting it at run time moves the column there.</summary>
        public virtual int VisibleIndex
        {
            get => visibleIndex < 0 ? -1 : view == null || view.IsInitializing ? visibleIndex : view.VisibleIndexOf(this);
            set
            {
                if (view == null || view.IsInitializing) { visibleIndex = value < 0 ? -1 : value; Changed(); return; }
                view.MoveColumn(this, value);
            }
        }

        internal int RawVisibleIndex { get => visibleIndex; set => visibleIndex = value; }

        internal void Changed() => view?.OnLayoutChanged();

        public override string ToString() => Caption.Length > 0 ? Caption : FieldName;
    }

    /// <summary>The columns of a view; the string indexer finds a column by its field name.</summary>
    public class GridColumnCollection : List<GridColumn>
    {
        internal GridView View;
        private int seq;

        /// <summary>
        /// A field name that matches no column falls back to a column with that Name in this stub;
        /// in DevExpress this indexer looks up field names only.
        /// </summary>
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName) ?? Find(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => Find(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => Find(c => c.Name == name);

        public new void Add(GridColumn column) { Attach(column); base.Add(column); View?.OnLayoutChanged(); }
        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Attach(c); base.AddRange(columns); View?.OnLayoutChanged(); }
        public new void Clear() { foreach (var c in this) c.view = null; base.Clear(); View?.OnLayoutChanged(); }
        public new bool Remove(GridColumn column) { bool r = base.Remove(column); if (r) { column.view = null; View?.OnLayoutChanged(); } return r; }

        private void Attach(GridColumn c)
        {
            c.view = View;
            c.order = seq++;
            c.Summary.Attach();
        }
    }
}
