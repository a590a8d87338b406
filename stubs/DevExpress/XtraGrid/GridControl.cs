// Stand-in for DevExpress.XtraGrid.GridControl: a control holding a DataGridView that its main view fills from the DataSource, and a footer for summaries.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    public class ControlNavigator
    {
        public string Name { get; set; }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class ViewRepositoryCollection : List<BaseView> { }

    /// <summary>The grid: its main view shows the rows of DataSource in an inner DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;

        private BaseView mainView;
        private object dataSource;

        internal readonly GridGrid Grid;
        internal readonly FooterPanel Footer;
        internal readonly FilterPanel Filter;

        public GridControl()
        {
            Grid = new GridGrid { Dock = DockStyle.Fill };
            Footer = new FooterPanel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Filter = new FilterPanel { Dock = DockStyle.Top, Height = 22, Visible = false };
            Controls.Add(Filter);
            Grid.ColumnWidthChanged += (s, e) => Filter.Place();
            Grid.Scroll += (s, e) => Filter.Place();
            Size = new Size(400, 200);
            Grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.MouseMove += (s, e) => OnMouseMove(Translate(e));
            Grid.MouseClick += (s, e) => OnMouseClick(Translate(e));
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
        }

        private MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.Attach(this);
                    if (dataSource != null && value is GridView gv) gv.SetDataSource(dataSource);
                }
            }
        }

        public BaseView DefaultView => mainView;
        /// <summary>
        /// In this stub an assigned view is ignored and the getter always returns the main view; in
        /// DevExpress, assigning FocusedView moves focus to that view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RepositoryItemCollection ExternalRepository { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public string DataMember { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                (mainView as GridView)?.SetDataSource(value);
            }
        }

        public void RefreshDataSource() => (mainView as GridView)?.RefreshData();
        /// <summary>
        /// In this stub BeginUpdate does nothing, so changes still repaint at once, and only
        /// EndUpdate acts, by reloading the main view's rows; in DevExpress, BeginUpdate holds back
        /// repainting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => (mainView as GridView)?.RefreshData();
        public void ShowPrintPreview() => (mainView as GridView)?.ShowPrintPreview();
        public void ExportToXlsx(string filePath) => (mainView as GridView)?.ExportToXlsx(filePath);

        public void BeginInit() { }
        public void EndInit() { (mainView as GridView)?.OnLayoutChanged(); }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            mainView?.RaiseLostFocus();
        }

        /// <summary>The footer strip: the view paints the summaries of its columns there.</summary>
        /// <summary>The auto-filter row: a box per shown column; what is typed keeps the rows whose value starts with it.</summary>
        internal class FilterPanel : Panel
        {
            private GridView view;

            internal void Build(GridView v)
            {
                view = v;
                Visible = v.OptionsView.ShowAutoFilterRow;
                var columns = v.VisibleColumns;
                if (Controls.Count == columns.Count && Controls.Cast<Control>().Select(c => c.Tag).SequenceEqual(columns)) { Place(); return; }
                Controls.Clear();
                foreach (GridColumn c in columns)
                {
                    var box = new TextBox { Tag = c, BorderStyle = BorderStyle.FixedSingle };
                    box.TextChanged += (s, e) =>
                    {
                        string t = box.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
                        c.FilterInfo = box.Text.Length == 0 ? ColumnFilterInfo.Empty : new ColumnFilterInfo("Convert([" + c.FieldName + "], 'System.String') LIKE '" + t + "%'");
                        view.OnFilterChanged();
                    };
                    Controls.Add(box);
                }
                Place();
            }

            internal void Place()
            {
                var grid = ((GridControl)Parent)?.Grid;
                if (grid == null) return;
                for (int i = 0; i < Controls.Count && i < grid.ColumnCount; i++)
                {
                    Rectangle r = grid.GetColumnDisplayRectangle(i, false);
                    Controls[i].Visible = r.Width > 0;
                    Controls[i].SetBounds(grid.Left + r.X, 0, r.Width, Height);
                }
            }
        }

        internal class FooterPanel : Panel
        {
            public FooterPanel() { DoubleBuffered = true; ResizeRedraw = true; }
            internal GridView View;
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                View?.PaintFooter(e.Graphics, ClientRectangle);
            }
        }
    }
}
