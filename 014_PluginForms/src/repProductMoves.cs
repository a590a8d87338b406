namespace PluginForms
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Print of FProductMovesByAvg: the caller sets the three header labels and dt, a copy of the
    /// searched movement table; each row prints its date and quantities.
    /// </summary>
    public class repProductMoves : XtraReport
    {
        /// <summary>
        /// The caller replaces or fills this table before printing; the data source is bound to
        /// whatever dt holds when BeforePrint runs.
        /// </summary>
        public DataTable dt = new DataTable();

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel lbTitle;
        public XRLabel lbDate;
        public XRLabel lbWarehouse;
        public XRLabel lbProduct;
        private XRTable tblHeader;
        private XRTableRow rowHeader;
        private XRTable tblDetail;
        private XRTableRow rowDetail;

        // Column, caption and format of each printed cell.
        private readonly string[,] columns = new string[,]
        {
            { "DocDate", "Огноо", "{0:yyyy-MM-dd}" },
            { "StartQty", "Эхэлсэн үлдэгдэл", "{0:n2}" },
            { "ProductQty", "Орлого", "{0:n2}" },
            { "MoveQty", "Зарлагадсан тоо", "{0:n2}" },
            { "OutQty", "Борлуулсан тоо", "{0:n2}" },
            { "BifCount", "Батлагдаж буй тоо", "{0:n2}" },
            { "Time", "Хоног (OUT/AVG)", "{0:n2}" },
            { "AVGOut", "AVG OUT", "{0:n2}" },
        };

        public repProductMoves()
        {
            this.InitializeComponent();
        }

        private void repProductMoves_BeforePrint(object sender, PrintEventArgs e)
        {
            // The data source is set here, not in the constructor, so a dt assigned after
            // construction is the one printed.
            this.DataSource = dt;
            // Cell i was built from columns row i, so the same index picks that cell's field and
            // format. Clearing first stops a repeat print from binding Text twice.
            for (int i = 0; i < rowDetail.Cells.Count; i++)
            {
                rowDetail.Cells[i].DataBindings.Clear();
                rowDetail.Cells[i].DataBindings.Add("Text", dt, columns[i, 0], columns[i, 2]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column gets 750 / 8 = 93.75 wide. A row added to columns narrows every column.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.lbTitle = new XRLabel();
            this.lbDate = new XRLabel();
            this.lbWarehouse = new XRLabel();
            this.lbProduct = new XRLabel();
            this.tblHeader = new XRTable();
            this.rowHeader = new XRTableRow();
            this.tblDetail = new XRTable();
            this.rowDetail = new XRTableRow();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // lbTitle, lbDate, lbWarehouse, lbProduct
            // 
            this.lbTitle.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            this.lbTitle.LocationFloat = new PointFloat(0F, 0F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.SizeF = new SizeF(750F, 25F);
            this.lbTitle.Text = "Барааны хөдөлгөөн";
            this.lbTitle.TextAlignment = TextAlignment.MiddleCenter;
            this.lbProduct.LocationFloat = new PointFloat(0F, 30F);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.SizeF = new SizeF(750F, 20F);
            this.lbWarehouse.LocationFloat = new PointFloat(0F, 50F);
            this.lbWarehouse.Name = "lbWarehouse";
            this.lbWarehouse.SizeF = new SizeF(750F, 20F);
            this.lbDate.LocationFloat = new PointFloat(0F, 70F);
            this.lbDate.Name = "lbDate";
            this.lbDate.SizeF = new SizeF(750F, 20F);
            // 
            // tblHeader, tblDetail: one cell a column
            // 
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                XRTableCell head = new XRTableCell();
                head.Name = "hd" + columns[i, 0];
                head.Text = columns[i, 1];
                head.WidthF = 750F / columns.GetLength(0);
                this.rowHeader.Cells.Add(head);
                XRTableCell cell = new XRTableCell();
                cell.Name = "cl" + columns[i, 0];
                cell.WidthF = 750F / columns.GetLength(0);
                this.rowDetail.Cells.Add(cell);
            }
            this.tblHeader.Borders = BorderSide.All;
            this.tblHeader.Font = new Font("Times New Roman", 8F, FontStyle.Bold);
            this.tblHeader.LocationFloat = new PointFloat(0F, 95F);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.Rows.Add(this.rowHeader);
            this.tblHeader.SizeF = new SizeF(750F, 30F);
            this.tblDetail.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.tblDetail.Font = new Font("Times New Roman", 8F);
            this.tblDetail.LocationFloat = new PointFloat(0F, 0F);
            this.tblDetail.Name = "tblDetail";
            this.tblDetail.Rows.Add(this.rowDetail);
            this.tblDetail.SizeF = new SizeF(750F, 20F);
            // 
            // ReportHeader, Detail
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.lbTitle, this.lbProduct, this.lbWarehouse, this.lbDate, this.tblHeader });
            this.ReportHeader.HeightF = 125F;
            this.ReportHeader.Name = "ReportHeader";
            this.Detail.Controls.AddRange(new XRControl[] { this.tblDetail });
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // repProductMoves
            // 
            this.Bands.AddRange(new Band[] { this.TopMargin, this.ReportHeader, this.Detail, this.BottomMargin });
            this.Margins = new Margins(50, 50, 50, 50);
            this.PaperKind = PaperKind.A4;
            this.BeforePrint += new PrintEventHandler(this.repProductMoves_BeforePrint);
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
