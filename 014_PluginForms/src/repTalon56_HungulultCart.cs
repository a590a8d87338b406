/*
 * Prints the discount-card and wallet lines of one sale in a 50.8 mm slip section. The caller sets
 * full_id before printing. BeforePrint then queries the card view for that sale and binds the
 * three cells of the single detail row, which repeats under the header title once per returned
 * row.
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
    /// The discount-card and wallet section of a slip: one line per card transaction of the sale
    /// of full_id (card or wallet, its number, the amount).
    /// </summary>
    public class repTalon56_HungulultCart : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel lbTitle;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrWalletType;
        private XRTableCell xrAccount;
        private XRTableCell xrAmount;
        private DataSet ds = new DataSet();
        /// <summary>
        /// Matched against talon_full_id; if left empty, the query runs with an empty key.
        /// </summary>
        public string full_id = string.Empty;

        public repTalon56_HungulultCart()
        {
            InitializeComponent();
        }

        private void repTalon56_HungulultCart_BeforePrint(object sender, PrintEventArgs e)
        {
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = full_id;
            // If the fill fails, the method returns and the cells stay unbound.
            if (!FormPlugin.DBRes.Fill(ds, "SELECT wallet_type_name, account_number, txn_amount FROM vw_cart_gerult WHERE talon_full_id = @full_id", "Cart"))
            {
                return;
            }
            DataSource = ds;
            DataMember = "Cart";
            xrWalletType.DataBindings.Add("Text", ds, "wallet_type_name");
            xrAccount.DataBindings.Add("Text", ds, "account_number");
            // Amounts print with group separators, two decimals and the tugrik sign, so 12500
            // prints as 12,500.00₮.
            xrAmount.DataBindings.Add("Text", ds, "txn_amount", "{0:#,#0.00}₮");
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
        /// Sizes are in tenths of a millimetre. The 508-wide page less 36 on each side leaves 436,
        /// which fits the 430-wide title and table. Cell weights 1.4, 0.8 and 0.8 split the row
        /// into about 200.7, 114.7 and 114.7.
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
            this.xrWalletType = new XRTableCell();
            this.xrAccount = new XRTableCell();
            this.xrAmount = new XRTableCell();
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 30F;
            this.Detail.Name = "Detail";
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new Font(FontFamily.GenericSansSerif, 7F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(430F, 30F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrWalletType, this.xrAccount, this.xrAmount });
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrWalletType.Dpi = 254F;
            this.xrWalletType.Name = "xrWalletType";
            this.xrWalletType.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrWalletType.TextAlignment = TextAlignment.MiddleLeft;
            this.xrWalletType.Weight = 1.4D;
            this.xrAccount.Dpi = 254F;
            this.xrAccount.Name = "xrAccount";
            this.xrAccount.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrAccount.TextAlignment = TextAlignment.MiddleLeft;
            this.xrAccount.Weight = 0.8D;
            this.xrAmount.Dpi = 254F;
            this.xrAmount.Name = "xrAmount";
            this.xrAmount.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrAmount.TextAlignment = TextAlignment.MiddleRight;
            this.xrAmount.Weight = 0.8D;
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
            this.lbTitle.Font = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Bold);
            this.lbTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.lbTitle.SizeF = new SizeF(430F, 30F);
            this.lbTitle.StylePriority.UseFont = false;
            this.lbTitle.Text = "Хөнгөлөлтийн карт:";
            this.lbTitle.TextAlignment = TextAlignment.MiddleLeft;
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new Margins(36, 36, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 508;
            this.PaperKind = PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new PrintEventHandler(this.repTalon56_HungulultCart_BeforePrint);
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
