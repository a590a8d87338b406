/*
 * Prints a narrow receipt section for one submitted document. Before printing, a stored procedure
 * is queried with full_id, and the first returned row fills the header labels. When that row marks
 * the customer as a VAT payer, a second report receives the same row and is shown through the
 * subreport below the header. The caller must set full_id before the report prints, because the
 * BeforePrint handler wired up in InitializeComponent reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using PluginInterface;

namespace PluginForms
{

    /// <summary>
    /// XML талоны банкны хуулга
    /// </summary>
    public class repTalonBankSection56 : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xr_mcScldrefno;
        private DevExpress.XtraReports.UI.XRLabel lblRefNo;
        private DevExpress.XtraReports.UI.XRLabel xr_mc_merchantTin;
        private DevExpress.XtraReports.UI.XRLabel lblMerchantTin;
        private DevExpress.XtraReports.UI.XRLabel lblCustomerTin;
        private DevExpress.XtraReports.UI.XRLabel xr_customerTinBank;
        private DevExpress.XtraReports.UI.XRLabel lblBankAccount;
        private DevExpress.XtraReports.UI.XRLabel xr_bankAccountNoBank;
        private DevExpress.XtraReports.UI.XRLabel xr_totalVATAmountBank;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xr_totalAmountBank;
        private DevExpress.XtraReports.UI.XRLabel lblTotalAmount;
        private DevExpress.XtraReports.UI.XRLabel lblCityTax;
        private DevExpress.XtraReports.UI.XRLabel xr_totalCityTaxAmountBank;
        private DevExpress.XtraReports.UI.XRLabel xr_medium_customerno;
        private DevExpress.XtraReports.UI.XRLabel lblCustomerNo;
        private DevExpress.XtraReports.UI.XRLabel xr_billTypeBank;
        private DevExpress.XtraReports.UI.XRLabel lblBillType;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.SubBand SubBand1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;

        #region Интерфейсийн функц,хувьсагчид
        /// <summary>
        /// Filled by report_BeforePrint; only the first row of its "Table" table is read.
        /// </summary>
        private DataSet dsMaster = new DataSet();
        /// <summary>
        /// Илгээсэн баримтын дугаар
        /// </summary>
        public string full_id = string.Empty;
        #endregion

        public repTalonBankSection56()
        {
            InitializeComponent();

        }

        #region BeforePrint
        
        /// <summary>
        /// Runs just before rendering, so the labels and the subreport source come from the
        /// database at print time; full_id must already be set.
        /// </summary>
        void report_BeforePrint(object sender, PrintEventArgs e)
        {
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar)).Value = full_id;
            FormPlugin.DBRes.Fill(dsMaster, "sp_get_talon_like_bank", "Table");
            // With no rows, every label keeps its designer text and the subreport stays empty.
            if (dsMaster.Tables["Table"].Rows.Count == 0) return;

            DataRow row = dsMaster.Tables["Table"].Rows[0];
            try
            {
                xr_mcScldrefno.Text = row["scldrreceiptnumber"].ToString().Trim();
                xr_mc_merchantTin.Text = row["merchantTin"].ToString().Trim();

                xr_customerTinBank.Text = row["customerTin"].ToString().Trim();
                xr_bankAccountNoBank.Text = row["bankAccountNo"].ToString().Trim();
                // Only the total is number-formatted: 1234567.5 becomes "1,234,567.50₮", while the
                // other amounts print as the procedure returns them.
                xr_totalAmountBank.Text = string.Format("{0:#,#.#0}₮", row["totalAmount"]);
                xr_totalVATAmountBank.Text = row["totalVATAmount"].ToString().Trim();
                xr_totalCityTaxAmountBank.Text = row["totalCityTaxAmount"].ToString().Trim();
                xr_medium_customerno.Text = row["customerNo"].ToString().Trim();
                xr_billTypeBank.Text = row["bt_name"].ToString().Trim();
            }
            catch (Exception ex)
            {
                // A missing column or bad value lands here; labels set before the failure keep
                // their values and the VAT subreport is not attached.
                MessageBox.Show(ex.Message);

                return;
            }

            // The NULL check runs first, so Convert.ToBoolean is reached only for a value not
            // found in FormPlugin.NULL.
            if (!FormPlugin.NULL.Contains(row["isCustomerVAT"]) && Convert.ToBoolean(row["isCustomerVAT"]))
            {
                repTalonBankSection56Pr rp = new repTalonBankSection56Pr();

                // The subreport is handed the same row this report used for its header.
                rp.rr = row;

                xrSubreport1.ReportSource = rp;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is in tenths of a millimetre at 254 dpi, so the 508-wide page is 50.8 mm across;
        /// the BeforePrint hookup at the end is what starts the data load.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xr_billTypeBank = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBillType = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_medium_customerno = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomerNo = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCityTax = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_totalCityTaxAmountBank = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_totalAmountBank = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRefNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_mcScldrefno = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMerchantTin = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_mc_merchantTin = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_customerTinBank = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomerTin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBankAccount = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_bankAccountNoBank = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xr_totalVATAmountBank = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.SubBand1 = new DevExpress.XtraReports.UI.SubBand();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xr_billTypeBank
            // 
            this.xr_billTypeBank.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xr_billTypeBank.Dpi = 254F;
            this.xr_billTypeBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_billTypeBank.LocationFloat = new DevExpress.Utils.PointFloat(40F, 105F);
            this.xr_billTypeBank.Name = "xr_billTypeBank";
            this.xr_billTypeBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_billTypeBank.SizeF = new System.Drawing.SizeF(200F, 25F);
            this.xr_billTypeBank.StylePriority.UseBorders = false;
            this.xr_billTypeBank.StylePriority.UseFont = false;
            this.xr_billTypeBank.StylePriority.UseTextAlignment = false;
            this.xr_billTypeBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblBillType
            // 
            this.lblBillType.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblBillType.Dpi = 254F;
            this.lblBillType.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillType.LocationFloat = new DevExpress.Utils.PointFloat(0F, 105F);
            this.lblBillType.Name = "lblBillType";
            this.lblBillType.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBillType.SizeF = new System.Drawing.SizeF(40F, 25F);
            this.lblBillType.StylePriority.UseBorders = false;
            this.lblBillType.StylePriority.UseFont = false;
            this.lblBillType.StylePriority.UseTextAlignment = false;
            this.lblBillType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_medium_customerno
            // 
            this.xr_medium_customerno.Dpi = 254F;
            this.xr_medium_customerno.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_medium_customerno.LocationFloat = new DevExpress.Utils.PointFloat(263F, 30F);
            this.xr_medium_customerno.Name = "xr_medium_customerno";
            this.xr_medium_customerno.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_medium_customerno.SizeF = new System.Drawing.SizeF(166.0022F, 25F);
            this.xr_medium_customerno.StylePriority.UseFont = false;
            this.xr_medium_customerno.StylePriority.UseTextAlignment = false;
            this.xr_medium_customerno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblCustomerNo
            // 
            this.lblCustomerNo.Dpi = 254F;
            this.lblCustomerNo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerNo.LocationFloat = new DevExpress.Utils.PointFloat(193F, 30F);
            this.lblCustomerNo.Name = "lblCustomerNo";
            this.lblCustomerNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCustomerNo.SizeF = new System.Drawing.SizeF(70F, 25F);
            this.lblCustomerNo.StylePriority.UseFont = false;
            this.lblCustomerNo.StylePriority.UseTextAlignment = false;
            this.lblCustomerNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblCityTax
            // 
            this.lblCityTax.Dpi = 254F;
            this.lblCityTax.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCityTax.LocationFloat = new DevExpress.Utils.PointFloat(0F, 55F);
            this.lblCityTax.Name = "lblCityTax";
            this.lblCityTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCityTax.SizeF = new System.Drawing.SizeF(90F, 25F);
            this.lblCityTax.StylePriority.UseFont = false;
            this.lblCityTax.StylePriority.UseTextAlignment = false;
            this.lblCityTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_totalCityTaxAmountBank
            // 
            this.xr_totalCityTaxAmountBank.Dpi = 254F;
            this.xr_totalCityTaxAmountBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_totalCityTaxAmountBank.LocationFloat = new DevExpress.Utils.PointFloat(90F, 55F);
            this.xr_totalCityTaxAmountBank.Name = "xr_totalCityTaxAmountBank";
            this.xr_totalCityTaxAmountBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_totalCityTaxAmountBank.SizeF = new System.Drawing.SizeF(340F, 25F);
            this.xr_totalCityTaxAmountBank.StylePriority.UseFont = false;
            this.xr_totalCityTaxAmountBank.StylePriority.UseTextAlignment = false;
            this.xr_totalCityTaxAmountBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_totalAmountBank
            // 
            this.xr_totalAmountBank.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xr_totalAmountBank.Dpi = 254F;
            this.xr_totalAmountBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_totalAmountBank.LocationFloat = new DevExpress.Utils.PointFloat(290F, 105F);
            this.xr_totalAmountBank.Name = "xr_totalAmountBank";
            this.xr_totalAmountBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_totalAmountBank.SizeF = new System.Drawing.SizeF(140F, 25F);
            this.xr_totalAmountBank.StylePriority.UseBorders = false;
            this.xr_totalAmountBank.StylePriority.UseFont = false;
            this.xr_totalAmountBank.StylePriority.UseTextAlignment = false;
            this.xr_totalAmountBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblTotalAmount.Dpi = 254F;
            this.lblTotalAmount.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.LocationFloat = new DevExpress.Utils.PointFloat(240F, 105F);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalAmount.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.lblTotalAmount.StylePriority.UseBorders = false;
            this.lblTotalAmount.StylePriority.UseFont = false;
            this.lblTotalAmount.StylePriority.UseTextAlignment = false;
            this.lblTotalAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblRefNo
            // 
            this.lblRefNo.Dpi = 254F;
            this.lblRefNo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblRefNo.SizeF = new System.Drawing.SizeF(58.5F, 25F);
            this.lblRefNo.StylePriority.UseFont = false;
            this.lblRefNo.StylePriority.UseTextAlignment = false;
            this.lblRefNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_mcScldrefno
            // 
            this.xr_mcScldrefno.Dpi = 254F;
            this.xr_mcScldrefno.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_mcScldrefno.LocationFloat = new DevExpress.Utils.PointFloat(58.5673F, 5F);
            this.xr_mcScldrefno.Name = "xr_mcScldrefno";
            this.xr_mcScldrefno.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_mcScldrefno.SizeF = new System.Drawing.SizeF(208.7917F, 25F);
            this.xr_mcScldrefno.StylePriority.UseFont = false;
            this.xr_mcScldrefno.StylePriority.UseTextAlignment = false;
            this.xr_mcScldrefno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblMerchantTin
            // 
            this.lblMerchantTin.Dpi = 254F;
            this.lblMerchantTin.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMerchantTin.LocationFloat = new DevExpress.Utils.PointFloat(267.6506F, 5F);
            this.lblMerchantTin.Name = "lblMerchantTin";
            this.lblMerchantTin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblMerchantTin.SizeF = new System.Drawing.SizeF(63.5F, 25F);
            this.lblMerchantTin.StylePriority.UseFont = false;
            this.lblMerchantTin.StylePriority.UseTextAlignment = false;
            this.lblMerchantTin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_mc_merchantTin
            // 
            this.xr_mc_merchantTin.Dpi = 254F;
            this.xr_mc_merchantTin.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_mc_merchantTin.LocationFloat = new DevExpress.Utils.PointFloat(331.1931F, 5F);
            this.xr_mc_merchantTin.Name = "xr_mc_merchantTin";
            this.xr_mc_merchantTin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_mc_merchantTin.SizeF = new System.Drawing.SizeF(99.125F, 25F);
            this.xr_mc_merchantTin.StylePriority.UseFont = false;
            this.xr_mc_merchantTin.StylePriority.UseTextAlignment = false;
            this.xr_mc_merchantTin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_customerTinBank
            // 
            this.xr_customerTinBank.Dpi = 254F;
            this.xr_customerTinBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_customerTinBank.LocationFloat = new DevExpress.Utils.PointFloat(58F, 30F);
            this.xr_customerTinBank.Name = "xr_customerTinBank";
            this.xr_customerTinBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_customerTinBank.SizeF = new System.Drawing.SizeF(135F, 25F);
            this.xr_customerTinBank.StylePriority.UseFont = false;
            this.xr_customerTinBank.StylePriority.UseTextAlignment = false;
            this.xr_customerTinBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblCustomerTin
            // 
            this.lblCustomerTin.Dpi = 254F;
            this.lblCustomerTin.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerTin.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.lblCustomerTin.Name = "lblCustomerTin";
            this.lblCustomerTin.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCustomerTin.SizeF = new System.Drawing.SizeF(58F, 25F);
            this.lblCustomerTin.StylePriority.UseFont = false;
            this.lblCustomerTin.StylePriority.UseTextAlignment = false;
            this.lblCustomerTin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.Dpi = 254F;
            this.lblBankAccount.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankAccount.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80F);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBankAccount.SizeF = new System.Drawing.SizeF(105F, 25F);
            this.lblBankAccount.StylePriority.UseFont = false;
            this.lblBankAccount.StylePriority.UseTextAlignment = false;
            this.lblBankAccount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xr_bankAccountNoBank
            // 
            this.xr_bankAccountNoBank.Dpi = 254F;
            this.xr_bankAccountNoBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_bankAccountNoBank.LocationFloat = new DevExpress.Utils.PointFloat(105F, 80F);
            this.xr_bankAccountNoBank.Name = "xr_bankAccountNoBank";
            this.xr_bankAccountNoBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_bankAccountNoBank.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xr_bankAccountNoBank.StylePriority.UseFont = false;
            this.xr_bankAccountNoBank.StylePriority.UseTextAlignment = false;
            this.xr_bankAccountNoBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.LineWidth = 3;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(430.8542F, 5F);
            // 
            // xr_totalVATAmountBank
            // 
            this.xr_totalVATAmountBank.BorderColor = System.Drawing.Color.Gainsboro;
            this.xr_totalVATAmountBank.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xr_totalVATAmountBank.Dpi = 254F;
            this.xr_totalVATAmountBank.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xr_totalVATAmountBank.LocationFloat = new DevExpress.Utils.PointFloat(205F, 80F);
            this.xr_totalVATAmountBank.Name = "xr_totalVATAmountBank";
            this.xr_totalVATAmountBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_totalVATAmountBank.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xr_totalVATAmountBank.StylePriority.UseBorderColor = false;
            this.xr_totalVATAmountBank.StylePriority.UseBorders = false;
            this.xr_totalVATAmountBank.StylePriority.UseFont = false;
            this.xr_totalVATAmountBank.StylePriority.UseTextAlignment = false;
            this.xr_totalVATAmountBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblRefNo,
            this.xrLine1,
            this.xr_bankAccountNoBank,
            this.lblBankAccount,
            this.lblCustomerTin,
            this.xr_customerTinBank,
            this.xr_mc_merchantTin,
            this.lblMerchantTin,
            this.xr_mcScldrefno,
            this.xr_totalVATAmountBank,
            this.lblTotalAmount,
            this.xr_totalAmountBank,
            this.xr_totalCityTaxAmountBank,
            this.lblCityTax,
            this.lblCustomerNo,
            this.xr_medium_customerno,
            this.lblBillType,
            this.xr_billTypeBank});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 130F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.SubBand1});
            // 
            // SubBand1
            // 
            this.SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreport1});
            this.SubBand1.Dpi = 254F;
            this.SubBand1.HeightF = 30F;
            this.SubBand1.Name = "SubBand1";
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.CanShrink = true;
            this.xrSubreport1.Dpi = 254F;
            this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.SizeF = new System.Drawing.SizeF(430.4523F, 30F);
            // 
            // repTalonBankSection56
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(26, 47, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 508;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapLines;
            this.SnapToGrid = false;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.report_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
