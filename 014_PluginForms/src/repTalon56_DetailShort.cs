using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// The item lines of a 56 mm slip: a header row, then one row per item with its quantity, unit
    /// price and line total. The items are the sale rows in row_lines (an offline slip) or, when
    /// none are given, the items of the sale of full_id.
    /// </summary>
    public class repTalon56_DetailShort : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrName;
        private XRTableCell xrQty;
        private XRTableCell xrPrice;
        private XRTableCell xrAmount;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrNameTitle;
        private XRTableCell xrQtyTitle;
        private XRTableCell xrPriceTitle;
        private XRTableCell xrAmountTitle;
        private DataSet ds = new DataSet();
        public string full_id = string.Empty;
        /// <summary>
        /// When this is not null it is used instead of the database. Each row must have the columns
        /// SubjectName, Qty, UnitPrice and Amount.
        /// </summary>
        public List<DataRow> row_lines = null;
        public string country_code = "MN";

        public repTalon56_DetailShort()
        {
            InitializeComponent();
        }

        private void repTalon56_DetailShort_BeforePrint(object sender, PrintEventArgs e)
        {
            // The comparison is exact and case-sensitive, so any code but "MN" gives English
            // captions.
            if (country_code != "MN")
            {
                xrNameTitle.Text = "Item"; xrQtyTitle.Text = "Qty"; xrPriceTitle.Text = "Price"; xrAmountTitle.Text = "Amount";
            }
            if (row_lines == null)
            {
                // The parameter must be added before the Fill call that uses it.
                FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = full_id;
                if (!FormPlugin.DBRes.Fill(ds, "SELECT product_name AS SubjectName, qty AS Qty, price AS UnitPrice, qty * price AS Amount FROM so_item WHERE full_id = @full_id ORDER BY id", "Lines"))
                {
                    // If the fill fails, no data source or bindings are set.
                    return;
                }
            }
            else
            {
                // The rows of a POS sale carry the names that 004's offline receipt reads.
                DataTable lines = new DataTable("Lines");
                // The columns are typed so the numeric formats apply. A value that cannot convert
                // to decimal throws in Rows.Add.
                lines.Columns.Add("SubjectName", typeof(string));
                lines.Columns.Add("Qty", typeof(decimal));
                lines.Columns.Add("UnitPrice", typeof(decimal));
                lines.Columns.Add("Amount", typeof(decimal));
                foreach (DataRow row_line in row_lines)
                {
                    lines.Rows.Add(row_line["SubjectName"], row_line["Qty"], row_line["UnitPrice"], row_line["Amount"]);
                }
                // A DataSet cannot hold two tables named "Lines", so a repeat print drops the
                // earlier one first.
                if (ds.Tables.Contains("Lines"))
                {
                    ds.Tables.Remove("Lines");
                }
                ds.Tables.Add(lines);
            }
            DataSource = ds;
            DataMember = "Lines";
            xrName.DataBindings.Add("Text", ds, "SubjectName");
            // With this format, 2.5 prints "2.5" and 3 prints "3". Price and amount use "#,#0.00",
            // so 12500 prints "12,500.00".
            xrQty.DataBindings.Add("Text", ds, "Qty", "{0:0.##}");
            xrPrice.DataBindings.Add("Text", ds, "UnitPrice", "{0:#,#0.00}");
            xrAmount.DataBindings.Add("Text", ds, "Amount", "{0:#,#0.00}");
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
        /// Sizes are in tenths of a millimetre at 254 dpi. Weight is a share of the row width: 1.4,
        /// 0.4, 1.1 and 1.1 of 430 give 150.5, 43, 118.25 and 118.25.
        /// </summary>
        private static XRTableCell Cell(string name, string text, double weight, TextAlignment alignment)
        {
            var cell = new XRTableCell();
            cell.Dpi = 254F;
            cell.Name = name;
            cell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            cell.Text = text;
            cell.TextAlignment = alignment;
            cell.Weight = weight;
            return cell;
        }

        /// <summary>
        /// The header cells use the same weights as the item cells, so the columns line up. The
        /// page is 508 wide; less margins of 36 + 36 that leaves 436 for the 430-wide tables.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrName = Cell("xrName", "", 1.4D, TextAlignment.MiddleLeft);
            this.xrQty = Cell("xrQty", "", 0.4D, TextAlignment.MiddleRight);
            this.xrPrice = Cell("xrPrice", "", 1.1D, TextAlignment.MiddleRight);
            this.xrAmount = Cell("xrAmount", "", 1.1D, TextAlignment.MiddleRight);
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrNameTitle = Cell("xrNameTitle", "Бараа", 1.4D, TextAlignment.MiddleLeft);
            this.xrQtyTitle = Cell("xrQtyTitle", "Тоо", 0.4D, TextAlignment.MiddleRight);
            this.xrPriceTitle = Cell("xrPriceTitle", "Үнэ", 1.1D, TextAlignment.MiddleRight);
            this.xrAmountTitle = Cell("xrAmountTitle", "Дүн", 1.1D, TextAlignment.MiddleRight);
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this.xrTable2)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 30F;
            this.Detail.Name = "Detail";
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new Font(FontFamily.GenericSansSerif, 6F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(430F, 30F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrName, this.xrQty, this.xrPrice, this.xrAmount });
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xrTable2 });
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 30F;
            this.ReportHeader.Name = "ReportHeader";
            this.xrTable2.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrTable2.BorderDashStyle = BorderDashStyle.Dot;
            this.xrTable2.Dpi = 254F;
            this.xrTable2.Font = new Font(FontFamily.GenericSansSerif, 6F, FontStyle.Bold);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable2.SizeF = new SizeF(430F, 30F);
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.xrNameTitle, this.xrQtyTitle, this.xrPriceTitle, this.xrAmountTitle });
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new Margins(36, 36, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 508;
            this.PaperKind = PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new PrintEventHandler(this.repTalon56_DetailShort_BeforePrint);
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
