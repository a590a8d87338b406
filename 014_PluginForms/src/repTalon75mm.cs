/*
 * Builds a 75 mm receipt as a DevExpress report whose header is filled just before printing. The
 * caller sets full_id first. The BeforePrint handler then loads the country code, branch defaults
 * and the order row into one shared DataSet and writes the header labels. It also attaches child
 * reports for item lines, totals and payments, plus optional bank, sbDaatgaltai and card-reference
 * sections, passing each the same full_id and country code. Sections with nothing to show are
 * removed from the panel or hidden, and InitializeComponent lays out the fixed controls and
 * sub-bands in tenths of a millimetre.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// No data source is bound; every value is written in the BeforePrint handler, and the detail
    /// band has zero height.
    /// </summary>
    public class repTalon75mm : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand detailBand;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand;
        private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand;
        private DevExpress.XtraReports.UI.XRLabel lbl_xrOrgan;
        private DevExpress.XtraReports.UI.XRSubreport sbTulbur;
        private DevExpress.XtraReports.UI.XRTable ebarimt_discount;
        private DevExpress.XtraReports.UI.XRTableRow discountRow;
        private DevExpress.XtraReports.UI.XRTableCell xtrNhat;
        private DevExpress.XtraReports.UI.XRTableCell xrLblSelDiscount;
        private DevExpress.XtraReports.UI.XRLabel lbl_xrOrder;
        private DevExpress.XtraReports.UI.XRTableCell discountEmptyCell;
        private DevExpress.XtraReports.UI.XRTable sbMerchant;
        private DevExpress.XtraReports.UI.XRTableRow merchantRow;
        private DevExpress.XtraReports.UI.XRTableCell xrLblMerchant;
        private DevExpress.XtraReports.UI.XRLabel lbl_xrCashier;
        private DevExpress.XtraReports.UI.XRLabel lblCashier;
        private DevExpress.XtraReports.UI.XRLabel lblBranch;
        private DevExpress.XtraReports.UI.XRLabel lblOrgan;
        private DevExpress.XtraReports.UI.XRLabel lbl_xrBranch;
        private DevExpress.XtraReports.UI.XRSubreport sbDaatgaltai;
        private DevExpress.XtraReports.UI.XRTable cashTable;
        private DevExpress.XtraReports.UI.XRTableRow cashRow;
        private DevExpress.XtraReports.UI.XRTableCell xrLabel5;
        private DevExpress.XtraReports.UI.XRTableCell lblItemCount;
        private DevExpress.XtraReports.UI.XRTableCell cashEmptyCell;
        private DevExpress.XtraReports.UI.XRSubreport sbTotal;
        private DevExpress.XtraReports.UI.XRSubreport sbDetail;
        private DevExpress.XtraReports.UI.XRSubreport sbnierku;
        private DevExpress.XtraReports.UI.SubBand subBandBank;
        private DevExpress.XtraReports.UI.SubBand subBandDaatgal;
        private DevExpress.XtraReports.UI.SubBand subBandCardReference;
        private DevExpress.XtraReports.UI.SubBand subBandExtOrder;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRSubreport sbCardReference;

        /// <summary>
        /// One DataSet serves every query in the handler; each query fills the table named after
        /// this report's Name, so successive results land under the same table name.
        /// </summary>
        DataSet ds = new DataSet();
        public string full_id = string.Empty;

        public repTalon75mm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the report prints. A failed Fill among the first four queries returns at
        /// once, leaving labels blank and subreports without sources; a failure of the last card
        /// query stops nothing.
        /// </summary>
        private void repTalon75mm_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Defaults to "MN" and is replaced by the first column of the first psDefault row
            // unless that value is in FormPlugin.NULL. Any other code switches captions to English
            // and enables the VAT split further down.
            string country_code = "MN";
            if (!FormPlugin.DBRes.Fill(ds, PluginInterface.psDefault.Default.psDefault, this.Name)) return;;

            if (!FormPlugin.NULL.Contains(ds.Tables[this.Name].Rows[0][0]))
                country_code = ds.Tables[this.Name].Rows[0][0].ToString();

            // Its rows are not read here; only a failure matters, ending the handler before the
            // order query runs.
            if (!FormPlugin.DBRes.Fill(ds, PluginInterface.psDefault.Default.psOrgan_BranchDef, this.Name)) return;;
            if (country_code != "MN")
            {
                lblOrgan.Text = "Office";
                lblBranch.Text = "Shop";
                xrLabel5.Text = "Customer";
                xtrNhat.Text = "Refund";
            }

            // The @id parameter is added right before each parameterised Fill, and the item query
            // adds it again.
            FormPlugin.DBRes.AddParam(new SqlParameter("@id", SqlDbType.NVarChar, 50)).Value = full_id;
            if (!FormPlugin.DBRes.Fill(ds, PluginInterface.psDefault.Default.psOrder, this.Name)) return;
            // dr holds the order row; later queries fill the same table name, so order fields are
            // read through dr from here on.
            DataRow dr = ds.Tables[this.Name].Rows[0];

            lbl_xrOrder.Text = dr["branch_marge"].ToString();
            if (country_code == "MN")
                lbl_xrOrgan.Text = "ТТӨ-ний нэр  : " + dr["organ_name"].ToString();
            else
                lbl_xrOrgan.Text = dr["organ_name"].ToString();


            bool is_daatgaltai = false;
            // A non-blank hv_pcode sets is_daatgaltai. That flag decides the detail title, the
            // flag given to the totals report, and whether sbDaatgaltai gets a source or is
            // hidden.
            if (dr["hv_pcode"] != null
                && dr["hv_pcode"] != DBNull.Value
                && dr["hv_pcode"].ToString().Trim().Length > 0)
            {
                is_daatgaltai = true;
            }

            if (country_code == "MN")
                lbl_xrBranch.Text = "И/Т №       : " + dr["branch_code"].ToString();
            else
                lbl_xrBranch.Text = "Reg NO       : " + dr["branch_code"].ToString();
            lbl_xrCashier.Text = string.Format("Мөнгөн тэмдэгтийн дугаар: {0}", dr["cashier_token"]);
            lblCashier.Text = dr["cashier_id"].ToString();


            // Only lottery values longer than six characters after trimming are shown, on a new
            // line of the multiline order label; "1234567" is appended, "123456" is not.
            if (dr["lottery"].ToString().Trim().Length > 6)
            {
                if (country_code == "MN")
                    lbl_xrOrder.Text = lbl_xrOrder.Text + Environment.NewLine + "Сугалаа №  :" + dr["lottery"].ToString().Trim();
                else
                    lbl_xrOrder.Text = lbl_xrOrder.Text + Environment.NewLine + "LotteryID : " + dr["lottery"].ToString().Trim();
            }
            xrLabel18.Text = dr["ext_order"].ToString().Trim();


            // The bank section gets a source only when user_mail holds a value; otherwise sbnierku
            // keeps no report source.
            if (dr["user_mail"] != null && dr["user_mail"] != DBNull.Value)
            {
                repTalonBankSection75 rp_bank = new repTalonBankSection75();
                rp_bank.full_id = full_id;
                this.sbnierku.ReportSource = rp_bank;
            }

            //Бараа үйлчилгээний жагсаалт
            bool isHasSale = false;
            FormPlugin.DBRes.AddParam(new SqlParameter("@id", SqlDbType.NVarChar, 50)).Value = full_id;
            // These rows are only counted to set isHasSale; the detail report is given full_id
            // rather than these rows.
            if (!FormPlugin.DBRes.Fill(ds, "SELECT product_name,price,item_type, over_barter_banktype FROM so_item WHERE sale=1 AND full_id=@id", this.Name)) return;
            if (ds.Tables[this.Name].Rows.Count > 0)
            {
                isHasSale = true;
            }

            // All four branches build the same detail report with full_id and country_code and
            // differ only in the title override. On full receipts the title changes only when
            // there are sale items and is_daatgaltai is set. On short receipts it changes whenever
            // is_daatgaltai is set.
            if (!FormPlugin.DefaultSettings.IsShortBarimt)
            {
                if (isHasSale == true)
                {
                    repTalon75_DetailSale rp_detailsale = new repTalon75_DetailSale();
                    rp_detailsale.full_id = full_id;
                    rp_detailsale.country_code = country_code;
                    if (is_daatgaltai)
                    {
                        rp_detailsale.lbDrarevexTitle.Text = "Үндсэн үнэ, төлбөр";
                    }
                    this.sbDetail.ReportSource = rp_detailsale;
                }
                else
                {
                    repTalon75_DetailSale rp_detail = new repTalon75_DetailSale();
                    rp_detail.full_id = full_id;
                    rp_detail.country_code = country_code;
                    this.sbDetail.ReportSource = rp_detail;
                }
            }
            else
            {
                if (is_daatgaltai)
                {
                    repTalon75_DetailSale rp_detailsale = new repTalon75_DetailSale();
                    rp_detailsale.full_id = full_id;
                    rp_detailsale.country_code = country_code;

                    rp_detailsale.lbDrarevexTitle.Text = "Үндсэн үнэ, төлбөр";
                    this.sbDetail.ReportSource = rp_detailsale;
                }
                else
                {
                    repTalon75_DetailSale rp_detailshort = new repTalon75_DetailSale();
                    rp_detailshort.full_id = full_id;
                    rp_detailshort.country_code = country_code;
                    this.sbDetail.ReportSource = rp_detailshort;
                }
            }

            decimal sel_vat = 0;
            decimal sel_nhat = 0;

            decimal iproduct = 0;
            decimal itax_amt = 0;
            decimal iproduct_fee = 0;
            if (dr["city_tax"] != null && dr["city_tax"] != DBNull.Value)
            {
                itax_amt = System.Convert.ToDecimal(dr["city_tax"]);
            }
            if (dr["member_fee"] != null && dr["member_fee"] != DBNull.Value)
            {
                iproduct_fee = System.Convert.ToDecimal(dr["member_fee"]);
            }
            if (dr["val_other_hasah"] != null && dr["val_other_hasah"] != DBNull.Value)
            {
                iproduct = System.Convert.ToDecimal(dr["val_other_hasah"]);
            }
            
            // VAT is split out only for a non-empty, non-MN country, from the cash amount; cash
            // 1100 with vat_percent 10 gives 1100 / 110 * 10 = 100.
            if (country_code != string.Empty && country_code != "MN")
            {
                decimal iCash = 0;
                if (dr["db_cashAmount"] != null && dr["db_cashAmount"] != DBNull.Value)
                {
                    iCash = System.Convert.ToDecimal(dr["db_cashAmount"]);
                }
                sel_vat = iCash / (100 + FormPlugin.DefaultSettings.vat_percent) * FormPlugin.DefaultSettings.vat_percent;
            }

            // The totals section is attached only when these amounts sum to non-zero. A city tax
            // of 100 attaches it, while all zeros leave sbTotal without a source; sel_nhat is 0
            // throughout this method.
            if (itax_amt
                + iproduct_fee
                + iproduct
                + sel_vat
                + sel_nhat != 0)
            {
                repTalon75_Dunguud rp_dunguud = new repTalon75_Dunguud();
                rp_dunguud.IsDaatgaltai = is_daatgaltai;

                rp_dunguud.val_VAT = sel_vat;
                rp_dunguud.val_NHAT = sel_nhat;

                if (dr["niit_dun"] != null && dr["niit_dun"] != DBNull.Value)
                {
                    rp_dunguud.val_niit_dun = System.Convert.ToDecimal(dr["niit_dun"]);
                }
                rp_dunguud.val_drarevex = itax_amt;
                if (dr["itax_percent"] != null && dr["itax_percent"] != DBNull.Value)
                {
                    rp_dunguud.percent_drarevex = System.Convert.ToDecimal(dr["itax_percent"]);
                }
                rp_dunguud.val_hungulult = iproduct_fee;
                // The niit_dun > 0 test guards the division; a fee of 50 on a total of 1000 gives
                // 50 / 1000 * 100 = 5. A null or non-positive total leaves the percent unset.
                if (dr["niit_dun"] != DBNull.Value && System.Convert.ToDecimal(dr["niit_dun"]) > 0)
                {
                    rp_dunguud.percent_hungulult = iproduct_fee / System.Convert.ToDecimal(dr["niit_dun"]) * System.Convert.ToDecimal(100);
                }
                rp_dunguud.val_other_hasah = iproduct;
                if (dr["niit_dun"] != DBNull.Value && System.Convert.ToDecimal(dr["niit_dun"]) > 0)
                {
                    rp_dunguud.percent_other_hasah = iproduct / System.Convert.ToDecimal(dr["niit_dun"]) * System.Convert.ToDecimal(100);
                }

                // MN is passed on as "mng"; other codes pass unchanged.
                rp_dunguud.country_code = country_code == "MN" ? "mng" : country_code;
                this.sbTotal.ReportSource = rp_dunguud;
            }

            // The cash cell shows db_cashAmount unformatted, and the payment subreport is attached
            // in every case that reaches here.
            lblItemCount.Text = string.Format("(Calculated: {0})", dr["db_cashAmount"]);
            repTalonTulsun75 rep_tulsun = new repTalonTulsun75();
            rep_tulsun.full_id = full_id;
            rep_tulsun.country_code = country_code;
            this.sbTulbur.ReportSource = rep_tulsun;

            decimal sel_ebarimt_discount = 0;
            if (dr["ebarimt_discount"] != null && dr["ebarimt_discount"] != DBNull.Value)
            {
                sel_ebarimt_discount = System.Convert.ToDecimal(dr["ebarimt_discount"]);
            }
            // A zero or missing discount removes the discount table from xrPanel1, whose CanShrink
            // is set, leaving only the merchant table in it.
            if (sel_ebarimt_discount != 0)
            {
                // "#,##0" groups thousands and drops decimals by rounding, so 12345.6 prints as
                // 12,346.
                xrLblSelDiscount.Text = string.Format("Ebarimt discount           {0:#,##0}₮", sel_ebarimt_discount);
            }
            else
            {
                this.xrPanel1.Controls.Remove(this.ebarimt_discount);
            }

            string merchant = string.Empty;
            // With a pcrno, it comes first with a country-specific prefix, then the merchant name
            // on the next line; without one, only the trimmed name is used. A non-empty rno is
            // appended after a comma, or stands alone when merchant is empty, giving "РД : 123"
            // for rno 123.
            if (dr["pcrno"].ToString().Trim() != string.Empty)
            {
                if (country_code == "MN")
                {
                    merchant = "ТТӨ : " + dr["pcrno"].ToString() + Environment.NewLine + dr["merchant_name"].ToString().Trim();
                }
                else
                {
                    merchant = "PCRN : " + dr["pcrno"].ToString() + Environment.NewLine + dr["merchant_name"].ToString().Trim();
                }
            }
            else
            {
                merchant = dr["merchant_name"].ToString().Trim();
            }
            if (dr["rno"].ToString() != string.Empty)
            {
                merchant = merchant != string.Empty ? merchant + " , РД : " + dr["rno"].ToString() : "РД : " + dr["rno"].ToString();
            }

            // An empty merchant string removes the merchant table from the panel instead of
            // printing a blank row.
            if (merchant != string.Empty)
            {
                xrLblMerchant.Text = merchant;// merchant name
            }
            else
            {
                this.xrPanel1.Controls.Remove(this.sbMerchant);
            }

            // When is_daatgaltai is set, the hv_lname, hv_fname, hv_regno and hv_pcode fields fill
            // the labels of repTalon75_Daatguulagch; otherwise sbDaatgaltai is hidden.
            if (is_daatgaltai)
            {
                repTalon75_Daatguulagch rp_daat = new repTalon75_Daatguulagch();
                rp_daat.xr_lastname.Text = dr["hv_lname"].ToString();
                rp_daat.xr_firstname.Text = dr["hv_fname"].ToString();
                rp_daat.xr_regno.Text = dr["hv_regno"].ToString();
                rp_daat.xr_jorno.Text = dr["hv_pcode"].ToString();
                this.sbDaatgaltai.ReportSource = rp_daat;
            }
            else
            {
                sbDaatgaltai.Visible = false;
            }

            // Single quotes in full_id are doubled so the value stays inside the quoted SQL
            // literal that the appended quote closes. If this Fill fails, neither branch runs and
            // sbCardReference stays visible with no source.
            if (FormPlugin.DBRes.Fill(ds, PluginInterface.psDefault.Default.hungulultCart + (full_id ?? string.Empty).Replace("'", "''") + "'", this.Name))
            {
                if (ds.Tables[this.Name].Rows.Count > 0)
                {
                    repTalon56_HungulultCart rp_hungulult = new repTalon56_HungulultCart();
                    rp_hungulult.full_id = full_id;
                    this.sbCardReference.ReportSource = rp_hungulult;
                }
                else
                {
                    this.sbCardReference.Visible = false;
                }
            }

        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page at 254 dpi in tenths of a millimetre: 759 wide with 37 and 103 side
        /// margins, leaving 619 for controls 613.77 wide. The header band holds the labels, the
        /// detail, totals and payment subreports, the cash table and the panel. Its four sub-bands
        /// print after it in the order bank, sbDaatgaltai, card reference and external order, and
        /// the BeforePrint handler is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            this.detailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.topMarginBand = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.reportHeaderBand = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.ebarimt_discount = new DevExpress.XtraReports.UI.XRTable();
            this.discountRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtrNhat = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLblSelDiscount = new DevExpress.XtraReports.UI.XRTableCell();
            this.discountEmptyCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.sbMerchant = new DevExpress.XtraReports.UI.XRTable();
            this.merchantRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrLblMerchant = new DevExpress.XtraReports.UI.XRTableCell();
            this.sbDetail = new DevExpress.XtraReports.UI.XRSubreport();
            this.lbl_xrBranch = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBranch = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOrgan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCashier = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_xrCashier = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_xrOrder = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl_xrOrgan = new DevExpress.XtraReports.UI.XRLabel();
            this.sbTotal = new DevExpress.XtraReports.UI.XRSubreport();
            this.sbTulbur = new DevExpress.XtraReports.UI.XRSubreport();
            this.cashTable = new DevExpress.XtraReports.UI.XRTable();
            this.cashRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblItemCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.cashEmptyCell = new DevExpress.XtraReports.UI.XRTableCell();
            this.subBandBank = new DevExpress.XtraReports.UI.SubBand();
            this.sbnierku = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandDaatgal = new DevExpress.XtraReports.UI.SubBand();
            this.sbDaatgaltai = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandCardReference = new DevExpress.XtraReports.UI.SubBand();
            this.sbCardReference = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandExtOrder = new DevExpress.XtraReports.UI.SubBand();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ebarimt_discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbMerchant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detailBand
            // 
            this.detailBand.Dpi = 254F;
            this.detailBand.HeightF = 0F;
            this.detailBand.Name = "detailBand";
            this.detailBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.detailBand.StylePriority.UsePadding = false;
            this.detailBand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // topMarginBand
            // 
            this.topMarginBand.Dpi = 254F;
            this.topMarginBand.HeightF = 20F;
            this.topMarginBand.Name = "topMarginBand";
            this.topMarginBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.topMarginBand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // bottomMarginBand
            // 
            this.bottomMarginBand.Dpi = 254F;
            this.bottomMarginBand.HeightF = 78F;
            this.bottomMarginBand.Name = "bottomMarginBand";
            this.bottomMarginBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.bottomMarginBand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // reportHeaderBand
            // 
            this.reportHeaderBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1,
            this.sbDetail,
            this.lbl_xrBranch,
            this.lblBranch,
            this.lblOrgan,
            this.lblCashier,
            this.lbl_xrCashier,
            this.lbl_xrOrder,
            this.lbl_xrOrgan,
            this.sbTotal,
            this.sbTulbur,
            this.cashTable});
            this.reportHeaderBand.Dpi = 254F;
            this.reportHeaderBand.HeightF = 399.6458F;
            this.reportHeaderBand.Name = "reportHeaderBand";
            this.reportHeaderBand.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.subBandBank,
            this.subBandDaatgal,
            this.subBandCardReference,
            this.subBandExtOrder});
            // 
            // xrPanel1
            // 
            this.xrPanel1.CanShrink = true;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ebarimt_discount,
            this.sbMerchant});
            this.xrPanel1.Dpi = 254F;
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 319.6458F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(613.77F, 80F);
            // 
            // ebarimt_discount
            // 
            this.ebarimt_discount.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.ebarimt_discount.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.ebarimt_discount.Dpi = 254F;
            this.ebarimt_discount.Font = new System.Drawing.Font("", 9.75F);
            this.ebarimt_discount.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ebarimt_discount.Name = "ebarimt_discount";
            this.ebarimt_discount.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.discountRow});
            this.ebarimt_discount.SizeF = new System.Drawing.SizeF(613.77F, 35F);
            this.ebarimt_discount.StylePriority.UseBorderDashStyle = false;
            this.ebarimt_discount.StylePriority.UseBorders = false;
            this.ebarimt_discount.StylePriority.UseFont = false;
            this.ebarimt_discount.StylePriority.UseTextAlignment = false;
            this.ebarimt_discount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // discountRow
            // 
            this.discountRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtrNhat,
            this.xrLblSelDiscount,
            this.discountEmptyCell});
            this.discountRow.Dpi = 254F;
            this.discountRow.Name = "discountRow";
            this.discountRow.Weight = 0.5511811023622045D;
            // 
            // xtrNhat
            // 
            this.xtrNhat.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xtrNhat.Dpi = 254F;
            this.xtrNhat.Font = new System.Drawing.Font("", 7F);
            this.xtrNhat.Name = "xtrNhat";
            this.xtrNhat.StylePriority.UseBorders = false;
            this.xtrNhat.StylePriority.UseFont = false;
            this.xtrNhat.StylePriority.UseTextAlignment = false;
            this.xtrNhat.Text = "";
            this.xtrNhat.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xtrNhat.Weight = 0.04425956650673766D;
            // 
            // xrLblSelDiscount
            // 
            this.xrLblSelDiscount.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLblSelDiscount.Dpi = 254F;
            this.xrLblSelDiscount.Font = new System.Drawing.Font("", 8F);
            this.xrLblSelDiscount.Name = "xrLblSelDiscount";
            this.xrLblSelDiscount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLblSelDiscount.StylePriority.UseBorders = false;
            this.xrLblSelDiscount.StylePriority.UseFont = false;
            this.xrLblSelDiscount.StylePriority.UsePadding = false;
            this.xrLblSelDiscount.StylePriority.UseTextAlignment = false;
            this.xrLblSelDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLblSelDiscount.Weight = 0.06196339067227715D;
            // 
            // discountEmptyCell
            // 
            this.discountEmptyCell.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.discountEmptyCell.Dpi = 254F;
            this.discountEmptyCell.Name = "discountEmptyCell";
            this.discountEmptyCell.StylePriority.UseBorders = false;
            this.discountEmptyCell.Weight = 0.02960301549034451D;
            // 
            // sbMerchant
            // 
            this.sbMerchant.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.sbMerchant.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.sbMerchant.Dpi = 254F;
            this.sbMerchant.Font = new System.Drawing.Font("", 9.75F);
            this.sbMerchant.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.99996F);
            this.sbMerchant.Name = "sbMerchant";
            this.sbMerchant.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.merchantRow});
            this.sbMerchant.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            this.sbMerchant.StylePriority.UseBorderDashStyle = false;
            this.sbMerchant.StylePriority.UseBorders = false;
            this.sbMerchant.StylePriority.UseFont = false;
            this.sbMerchant.StylePriority.UseTextAlignment = false;
            this.sbMerchant.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // merchantRow
            // 
            this.merchantRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrLblMerchant});
            this.merchantRow.Dpi = 254F;
            this.merchantRow.Name = "merchantRow";
            this.merchantRow.Weight = 0.6299212598425195D;
            // 
            // xrLblMerchant
            // 
            this.xrLblMerchant.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLblMerchant.Dpi = 254F;
            this.xrLblMerchant.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Bold);
            this.xrLblMerchant.Multiline = true;
            this.xrLblMerchant.Name = "xrLblMerchant";
            this.xrLblMerchant.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLblMerchant.StylePriority.UseBorders = false;
            this.xrLblMerchant.StylePriority.UseFont = false;
            this.xrLblMerchant.StylePriority.UsePadding = false;
            this.xrLblMerchant.StylePriority.UseTextAlignment = false;
            this.xrLblMerchant.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLblMerchant.Weight = 0.1358259726693593D;
            // 
            // sbDetail
            // 
            this.sbDetail.Dpi = 254F;
            this.sbDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 178.8437F);
            this.sbDetail.Name = "sbDetail";
            this.sbDetail.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // lbl_xrBranch
            // 
            this.lbl_xrBranch.Dpi = 254F;
            this.lbl_xrBranch.Font = new System.Drawing.Font("", 7F);
            this.lbl_xrBranch.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.15624F);
            this.lbl_xrBranch.Name = "lbl_xrBranch";
            this.lbl_xrBranch.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbl_xrBranch.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.lbl_xrBranch.StylePriority.UseFont = false;
            this.lbl_xrBranch.StylePriority.UseTextAlignment = false;
            this.lbl_xrBranch.Text = "";
            this.lbl_xrBranch.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblBranch
            // 
            this.lblBranch.Dpi = 254F;
            this.lblBranch.Font = new System.Drawing.Font("", 7F);
            this.lblBranch.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142.08F);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBranch.SizeF = new System.Drawing.SizeF(150F, 31.75F);
            this.lblBranch.StylePriority.UseFont = false;
            this.lblBranch.StylePriority.UseTextAlignment = false;
            this.lblBranch.Text = "";
            this.lblBranch.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblOrgan
            // 
            this.lblOrgan.Dpi = 254F;
            this.lblOrgan.Font = new System.Drawing.Font("", 7F);
            this.lblOrgan.LocationFloat = new DevExpress.Utils.PointFloat(0F, 107.79F);
            this.lblOrgan.Name = "lblOrgan";
            this.lblOrgan.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblOrgan.SizeF = new System.Drawing.SizeF(150F, 31.74998F);
            this.lblOrgan.StylePriority.UseFont = false;
            this.lblOrgan.StylePriority.UseTextAlignment = false;
            this.lblOrgan.Text = "";
            this.lblOrgan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCashier
            // 
            this.lblCashier.Dpi = 254F;
            this.lblCashier.Font = new System.Drawing.Font("", 7F);
            this.lblCashier.LocationFloat = new DevExpress.Utils.PointFloat(150F, 142.08F);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCashier.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.lblCashier.StylePriority.UseFont = false;
            this.lblCashier.StylePriority.UseTextAlignment = false;
            this.lblCashier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbl_xrCashier
            // 
            this.lbl_xrCashier.Dpi = 254F;
            this.lbl_xrCashier.Font = new System.Drawing.Font("", 7F);
            this.lbl_xrCashier.LocationFloat = new DevExpress.Utils.PointFloat(150F, 107.79F);
            this.lbl_xrCashier.Name = "lbl_xrCashier";
            this.lbl_xrCashier.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbl_xrCashier.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.lbl_xrCashier.StylePriority.UseFont = false;
            this.lbl_xrCashier.StylePriority.UseTextAlignment = false;
            this.lbl_xrCashier.Text = "";
            this.lbl_xrCashier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbl_xrOrder
            // 
            this.lbl_xrOrder.Dpi = 254F;
            this.lbl_xrOrder.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Bold);
            this.lbl_xrOrder.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbl_xrOrder.Multiline = true;
            this.lbl_xrOrder.Name = "lbl_xrOrder";
            this.lbl_xrOrder.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.lbl_xrOrder.SizeF = new System.Drawing.SizeF(613.77F, 32F);
            this.lbl_xrOrder.StylePriority.UseFont = false;
            this.lbl_xrOrder.StylePriority.UsePadding = false;
            this.lbl_xrOrder.StylePriority.UseTextAlignment = false;
            this.lbl_xrOrder.Text = "";
            this.lbl_xrOrder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbl_xrOrgan
            // 
            this.lbl_xrOrgan.Dpi = 254F;
            this.lbl_xrOrgan.Font = new System.Drawing.Font("", 7F);
            this.lbl_xrOrgan.LocationFloat = new DevExpress.Utils.PointFloat(0F, 38.79166F);
            this.lbl_xrOrgan.Name = "lbl_xrOrgan";
            this.lbl_xrOrgan.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbl_xrOrgan.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.lbl_xrOrgan.StylePriority.UseFont = false;
            this.lbl_xrOrgan.StylePriority.UseTextAlignment = false;
            this.lbl_xrOrgan.Text = "";
            this.lbl_xrOrgan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // sbTotal
            // 
            this.sbTotal.Dpi = 254F;
            this.sbTotal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 213.6772F);
            this.sbTotal.Name = "sbTotal";
            this.sbTotal.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // sbTulbur
            // 
            this.sbTulbur.Dpi = 254F;
            this.sbTulbur.LocationFloat = new DevExpress.Utils.PointFloat(0F, 279.6458F);
            this.sbTulbur.Name = "sbTulbur";
            this.sbTulbur.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // cashTable
            // 
            this.cashTable.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.cashTable.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.cashTable.Dpi = 254F;
            this.cashTable.Font = new System.Drawing.Font("", 9.75F);
            this.cashTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 246.3439F);
            this.cashTable.Name = "cashTable";
            this.cashTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.cashRow});
            this.cashTable.SizeF = new System.Drawing.SizeF(613.77F, 35F);
            this.cashTable.StylePriority.UseBorderDashStyle = false;
            this.cashTable.StylePriority.UseBorders = false;
            this.cashTable.StylePriority.UseFont = false;
            this.cashTable.StylePriority.UseTextAlignment = false;
            this.cashTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // cashRow
            // 
            this.cashRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrLabel5,
            this.lblItemCount,
            this.cashEmptyCell});
            this.cashRow.Dpi = 254F;
            this.cashRow.Name = "cashRow";
            this.cashRow.Weight = 0.5511811023622046D;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel5.Weight = 0.04419420130151193D;
            // 
            // lblItemCount
            // 
            this.lblItemCount.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblItemCount.Dpi = 254F;
            this.lblItemCount.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Bold);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblItemCount.StylePriority.UseBorders = false;
            this.lblItemCount.StylePriority.UseFont = false;
            this.lblItemCount.StylePriority.UsePadding = false;
            this.lblItemCount.StylePriority.UseTextAlignment = false;
            this.lblItemCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblItemCount.Weight = 0.06187188147261952D;
            // 
            // cashEmptyCell
            // 
            this.cashEmptyCell.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cashEmptyCell.Dpi = 254F;
            this.cashEmptyCell.Font = new System.Drawing.Font("", 7F);
            this.cashEmptyCell.Name = "cashEmptyCell";
            this.cashEmptyCell.StylePriority.UseBorders = false;
            this.cashEmptyCell.StylePriority.UseFont = false;
            this.cashEmptyCell.Weight = 0.029559297643894925D;
            // 
            // subBandBank
            // 
            this.subBandBank.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.sbnierku});
            this.subBandBank.Dpi = 254F;
            this.subBandBank.HeightF = 40F;
            this.subBandBank.Name = "subBandBank";
            // 
            // sbnierku
            // 
            this.sbnierku.CanShrink = true;
            this.sbnierku.Dpi = 254F;
            this.sbnierku.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.sbnierku.Name = "sbnierku";
            this.sbnierku.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // subBandDaatgal
            // 
            this.subBandDaatgal.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.sbDaatgaltai});
            this.subBandDaatgal.Dpi = 254F;
            this.subBandDaatgal.HeightF = 40F;
            this.subBandDaatgal.Name = "subBandDaatgal";
            // 
            // sbDaatgaltai
            // 
            this.sbDaatgaltai.CanShrink = true;
            this.sbDaatgaltai.Dpi = 254F;
            this.sbDaatgaltai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.sbDaatgaltai.Name = "sbDaatgaltai";
            this.sbDaatgaltai.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // subBandCardReference
            // 
            this.subBandCardReference.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.sbCardReference});
            this.subBandCardReference.Dpi = 254F;
            this.subBandCardReference.HeightF = 40F;
            this.subBandCardReference.Name = "subBandCardReference";
            // 
            // sbCardReference
            // 
            this.sbCardReference.CanShrink = true;
            this.sbCardReference.Dpi = 254F;
            this.sbCardReference.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.sbCardReference.Name = "sbCardReference";
            this.sbCardReference.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // subBandExtOrder
            // 
            this.subBandExtOrder.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel18});
            this.subBandExtOrder.Dpi = 254F;
            this.subBandExtOrder.HeightF = 35.75F;
            this.subBandExtOrder.Name = "subBandExtOrder";
            // 
            // xrLabel18
            // 
            this.xrLabel18.Dpi = 254F;
            this.xrLabel18.Font = new System.Drawing.Font("", 7F);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(0F, 4F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel18.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            this.xrLabel18.Text = "";
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // repTalon75mm
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand,
            this.topMarginBand,
            this.bottomMarginBand,
            this.reportHeaderBand});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(37, 103, 20, 78);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PaperName = "";
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.SnapToGrid = false;
            this.Version = "";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon75mm_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.ebarimt_discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbMerchant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
