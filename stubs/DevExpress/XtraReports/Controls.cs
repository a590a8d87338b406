// Stand-in for the DevExpress.XtraReports.UI controls: labels, tables, panels, sub-reports, lines, pictures and page info, with their layout, style and data bindings.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ValueSuppressType { Leave, Suppress, SuppressAndShrink }

    public class PreviewMouseEventArgs : EventArgs { }

    public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);

    /// <summary>Which of a control's own style values win over a named style; kept as set.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    /// <summary>A control's property bound to a data member; evaluated per data row when the report is built.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) => Add(propertyName, dataSource, dataMember, null);

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(binding);
            return binding;
        }

        internal XRBinding this[string propertyName]
        {
            get
            {
                foreach (XRBinding b in this)
                    if (string.Equals(b.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)) return b;
                return null;
            }
        }
    }

    /// <summary>The child controls of a band or container; adding sets the child's parent.</summary>
    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl c in controls) Add(c);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent?.Controls.Remove(item);
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }

    /// <summary>Base of every report element: location and size in units of its report's Dpi, style values that
    /// fall back to the parent's when not set, text and data bindings.</summary>
    public class XRControl : Component
    {
        private static readonly Font defaultFont = new Font("Times New Roman", 9.75f);
        private Font font;
        private Color foreColor, borderColor;
        private BorderSide? borders;
        private BorderDashStyle? borderDashStyle;
        private PaddingInfo? padding;
        private TextAlignment? textAlignment;
        private XRControlCollection controls;

        public string Name { get; set; }
        public float Dpi { get; set; } = 100f;
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public virtual string Text { get; set; } = "";
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public ValueSuppressType ProcessNullValues { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls => controls ?? (controls = new XRControlCollection(this));
        public XRControl Parent { get; internal set; }

        public PointFloat LocationFloat { get; set; }
        public virtual SizeF SizeF { get; set; }
        public virtual float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }

        public Font Font { get => font ?? Parent?.Font ?? defaultFont; set => font = value; }
        public Color ForeColor { get => !foreColor.IsEmpty ? foreColor : Parent?.ForeColor ?? Color.Black; set => foreColor = value; }
        public Color BorderColor { get => !borderColor.IsEmpty ? borderColor : Parent?.BorderColor ?? Color.Black; set => borderColor = value; }
        public BorderSide Borders { get => borders ?? Parent?.Borders ?? BorderSide.None; set => borders = value; }
        public BorderDashStyle BorderDashStyle { get => borderDashStyle ?? Parent?.BorderDashStyle ?? BorderDashStyle.Solid; set => borderDashStyle = value; }
        public PaddingInfo Padding { get => padding ?? Parent?.Padding ?? new PaddingInfo(0, 0, 0, 0, Dpi); set => padding = value; }
        public TextAlignment TextAlignment { get => textAlignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; set => textAlignment = value; }

        public event PreviewMouseEventHandler PreviewClick;
        public event PreviewMouseEventHandler PreviewMouseMove;
        public event PreviewMouseEventHandler PreviewMouseUp;

        internal bool HasPreviewHandlers => PreviewClick != null || PreviewMouseMove != null || PreviewMouseUp != null;
        internal void RaisePreviewClick(PreviewMouseEventArgs e) => PreviewClick?.Invoke(this, e);
        internal void RaisePreviewMouseMove(PreviewMouseEventArgs e) => PreviewMouseMove?.Invoke(this, e);
        internal void RaisePreviewMouseUp(PreviewMouseEventArgs e) => PreviewMouseUp?.Invoke(this, e);

        /// <summary>A disposed control leaves its parent, as a removed one does.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) Parent?.Controls.Remove(this);
            base.Dispose(disposing);
        }
    }

    public class XRLabel : XRControl { }

    public class XRPanel : XRControl { }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    /// <summary>Prints the page number, "number of total" or the date, through Format.</summary>
    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    /// <summary>A report printed inside another, at this control's place; it grows to the sub-report's content.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    /// <summary>A table: rows share its height by their Weight.</summary>
    public class XRTable : XRControl, ISupportInitialize
    {
        public XRControlCollection Rows => Controls;

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A table row: cells share the table's width by their Weight.</summary>
    public class XRTableRow : XRControl
    {
        public double Weight { get; set; } = 1;
        public XRControlCollection Cells => Controls;
        internal XRTable Table => Parent as XRTable;

        public override float HeightF
        {
            get
            {
                if (Table == null) return base.HeightF;
                double sum = 0;
                foreach (XRControl r in Table.Rows) sum += ((XRTableRow)r).Weight;
                return sum > 0 ? (float)(Table.HeightF * Weight / sum) : 0f;
            }
            set => base.HeightF = value;
        }
    }

    /// <summary>A table cell; its width is its Weight's share of the table width. Setting WidthF takes the
    /// difference from the next cell (the previous one for the last cell), so the row keeps its width.</summary>
    public class XRTableCell : XRControl
    {
        public double Weight { get; set; } = 1;
        internal XRTableRow Row => Parent as XRTableRow;

        private double WeightSum()
        {
            double sum = 0;
            foreach (XRControl c in Row.Cells) sum += ((XRTableCell)c).Weight;
            return sum;
        }

        private float RowWidth => Row.Table?.WidthF ?? Row.WidthF;

        public override float WidthF
        {
            get
            {
                if (Row == null) return base.WidthF;
                double sum = WeightSum();
                return sum > 0 ? (float)(RowWidth * Weight / sum) : 0f;
            }
            set
            {
                if (Row == null || RowWidth <= 0) { base.WidthF = value; return; }
                int i = Row.Cells.IndexOf(this);
                var neighbour = Row.Cells.Count > 1 ? (XRTableCell)Row.Cells[i + 1 < Row.Cells.Count ? i + 1 : i - 1] : null;
                double unit = WeightSum() / RowWidth;
                double delta = (value - WidthF) * unit;
                Weight += delta;
                if (neighbour != null) neighbour.Weight -= delta;
            }
        }
    }
}
