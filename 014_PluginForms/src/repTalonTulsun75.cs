/*
 * Prints the payment lines of one sale in a 75.9 mm slip section. The caller sets full_id, and
 * country_code for non-Mongolian output. BeforePrint picks the title, queries the payments view,
 * and binds the two cells of the detail row, which repeats once per payment in pay_order order.
 */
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
    /// The payments section of a slip: one line per way the sale of full_id was paid (cash, card)
    /// with its amount.
    /// </summary>
    public class repTalonTulsun75 : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel lbTitle;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrPayName;
        private XRTableCell xrAmount;
        private DataSet ds = new DataSet();
        public string full_id = string.Empty;
        /// <summary>
        /// Any value other than MN switches only the title to English; the amount format keeps its
        /// tugrik sign.
        /// </summary>
        public string country_code = "MN";

        public repTalonTulsun75()
        {
            InitializeComponent();
        }

        private void repTalonTulsun75_BeforePrint(object sender, PrintEventArgs e)
        {
            if (country_code != "MN")
            {
                lbTitle.Text = "Paid:";
            }
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = full_id;
            // The title is chosen before the query, so it changes even when the fill fails.
            if (!FormPlugin.DBRes.Fill(ds, "SELECT pay_name, amount FROM vw_talon_tulsun WHERE full_id = @full_id ORDER BY pay_order", "Tulsun"))
            {
                return;
            }
            DataSource = ds;
            DataMember = "Tulsun";
            xrPayName.DataBindings.Add("Text", ds, "pay_name");
            // For example, 45000 prints as 45,000.00₮.
            xrAmount.DataBindings.Add("Text", ds, "amount", "{0:#,#0.00}₮");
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
        /// Equal weights split the 613.77-wide row in half, with names on the left and amounts on
        /// the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.lbTitle = new XRLabel();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrPayName = new XRTableCell();
            this.xrAmount = new XRTableCell();
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 30F;
            this.Detail.Name = "Detail";
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new Font(FontFamily.GenericSansSerif, 8F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(613.77F, 30F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrPayName, this.xrAmount });
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrPayName.Dpi = 254F;
            this.xrPayName.Name = "xrPayName";
            this.xrPayName.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPayName.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPayName.Weight = 1D;
            this.xrAmount.Dpi = 254F;
            this.xrAmount.Name = "xrAmount";
            this.xrAmount.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrAmount.TextAlignment = TextAlignment.MiddleRight;
            this.xrAmount.Weight = 1D;
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.lbTitle });
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 30F;
            this.ReportHeader.Name = "ReportHeader";
            this.lbTitle.Borders = BorderSide.Top;
            this.lbTitle.BorderDashStyle = BorderDashStyle.Dot;
            this.lbTitle.Dpi = 254F;
            this.lbTitle.Font = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Bold);
            this.lbTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lbTitle.SizeF = new SizeF(613.77F, 30F);
            this.lbTitle.StylePriority.UseFont = false;
            this.lbTitle.Text = "Төлсөн:";
            this.lbTitle.TextAlignment = TextAlignment.MiddleLeft;
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new Margins(37, 101, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new PrintEventHandler(this.repTalonTulsun75_BeforePrint);
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
