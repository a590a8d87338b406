// Stand-in for DevExpress.XtraGrid.Views.BandedGrid: a grid view whose columns sit under bands; the band captions are painted above the column headers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        private bool visible;
        internal GridBand band;

        public GridBand OwnerBand => band;
        /// <summary>
        /// RowIndex, ColVIndex and AutoFillDown are only stored. ShownColumns lays a band's columns
        /// out in one row, in the order of the band's Columns list, while DevExpress stacks them
        /// into rows by RowIndex.
        /// </summary>
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }

        /// <summary>A banded column is shown when it is visible and sits in a visible band.</summary>
        public override bool Visible
        {
            get => visible;
            set { visible = value; Changed(); }
        }

        public override int VisibleIndex
        {
            get => view == null || !visible ? (visible ? 0 : -1) : view.VisibleIndexOf(this);
            set { visible = value >= 0; Changed(); }
        }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public new BandedGridColumn this[string fieldName] => (BandedGridColumn)base[fieldName];
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public void AddRange(BandedGridColumn[] columns) => base.AddRange(columns);
    }

    /// <summary>The columns of one band, in the order they are shown.</summary>
    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        private readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public new void Add(BandedGridColumn column)
        {
            column.band?.Columns.Remove(column);
            column.band = band;
            base.Add(column);
            band.Changed();
        }
        public new bool Remove(BandedGridColumn column) { bool r = base.Remove(column); if (r) { column.band = null; band.Changed(); } return r; }
    }

    public class GridBandCollection : List<GridBand>
    {
        internal BandedGridView View;
        internal GridBand Parent;
        public new void Add(GridBand band) { Attach(band); base.Add(band); View?.OnLayoutChanged(); }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Attach(b); base.AddRange(bands); View?.OnLayoutChanged(); }
        public GridBand this[string name] => Find(b => b.Name == name);
        private void Attach(GridBand b) { b.view = View; b.parent = Parent; b.Children.View = View; }
    }

    public class GridBand
    {
        private string caption;
        private int width = 100, visibleIndex = -2;
        private bool visible = true;
        internal BandedGridView view;
        internal GridBand parent;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection { Parent = this };
        }

        public string Name { get; set; }
        public string Caption { get => caption ?? ""; set { caption = value; Changed(); } }
        /// <summary>
        /// The painted band spans the cells of its shown columns, so Width only starts a relayout
        /// here; in DevExpress setting a band's width resizes the band's columns.
        /// </summary>
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public bool Visible { get => visible && visibleIndex != -1; set { visible = value; if (value && visibleIndex == -1) visibleIndex = -2; Changed(); } }
        public int VisibleIndex { get => Visible ? (visibleIndex < 0 ? 0 : visibleIndex) : -1; set { visibleIndex = value; Changed(); } }
        public object Tag { get; set; }
        public bool Fixed { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public GridBand ParentBand => parent;
        public BandedGridView View => view;

        internal int SortKey => visibleIndex < 0 ? int.MaxValue : visibleIndex;

        internal void Changed() => (view ?? parent?.view)?.OnLayoutChanged();

        public override string ToString() => Caption;
    }

    /// <summary>A grid view with bands: columns are shown band by band, each band's columns in their band order.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection { View = this };
        }

        internal override GridColumnCollection CreateColumns() => new BandedGridColumnCollection();

        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public GridBandCollection Bands { get; }
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; }

        private static IEnumerable<GridBand> Leaves(IEnumerable<GridBand> bands)
        {
            foreach (var b in bands.Where(b => b.Visible).Select((b, i) => new { b, i }).OrderBy(x => x.b.SortKey).ThenBy(x => x.i).Select(x => x.b))
            {
                if (b.Children.Count > 0) foreach (var c in Leaves(b.Children)) yield return c;
                else yield return b;
            }
        }

        internal override List<GridColumn> ShownColumns()
        {
            var result = new List<GridColumn>();
            foreach (var band in Leaves(Bands))
                foreach (var c in band.Columns)
                    if (c.Visible && c.view == this) result.Add(c);
            // columns of the view that no band holds are not shown, as in a banded view
            return result;
        }

        /// <summary>
        /// Without a positive BandPanelRowHeight the band row is a fixed 22 pixels and
        /// MinBandPanelRowCount plays no part, whereas DevExpress sizes the band panel from the
        /// header font and that row count.
        /// </summary>
        internal override int BandPanelHeight() => OptionsView.ShowBands && Bands.Count > 0 ? (BandPanelRowHeight > 0 ? BandPanelRowHeight : 22) : 0;

        internal override void PaintBands(Graphics g)
        {
            var grid = Grid;
            int h = BandPanelHeight();
            if (grid == null || h == 0 || !grid.ColumnHeadersVisible) return;
            var shownCols = ShownColumns();
            int x0 = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
            if (x0 > 0)
            {
                using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, 0, 0, x0, h);
            }
            // Only leaf bands get a caption here, so the captions of parent bands are never
            // painted; DevExpress draws them in rows above their child bands.
            foreach (var band in Leaves(Bands))
            {
                var idx = band.Columns.Where(c => shownCols.Contains(c)).Select(c => shownCols.IndexOf(c)).Where(i => i < grid.ColumnCount).ToList();
                if (idx.Count == 0) continue;
                var rects = idx.Select(i => grid.GetColumnDisplayRectangle(i, false)).Where(r => r.Width > 0).ToList();
                if (rects.Count == 0) continue;
                int left = rects.Min(r => r.Left), right = rects.Max(r => r.Right);
                var rect = new Rectangle(left, 0, right - left, h);
                Color back = band.AppearanceHeader.Options.UseBackColor && !band.AppearanceHeader.BackColor.IsEmpty ? band.AppearanceHeader.BackColor : SystemColors.Control;
                using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
                g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                TextRenderer.DrawText(g, band.Caption, band.AppearanceHeader.Font ?? grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, rect, SystemColors.ControlText, flags);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The card-layout view; the plug-ins import its namespace, and it shows its rows as a grid view does.</summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView { }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    /// <summary>The explorer-style view; the plug-ins import its namespace, and it shows its rows as a grid view does.</summary>
    public class WinExplorerView : DevExpress.XtraGrid.Views.Grid.GridView { }
}
