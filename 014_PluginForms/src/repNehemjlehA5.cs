/*
 * Builds a printable A4 document for the single record whose key is in full_id. Before printing,
 * it runs stored procedures through FormPlugin.DBRes to load the seller row, the record row and a
 * print template, then fills the header labels and attaches subreports for bank rows, line items
 * and a summary. Every Fill writes into the shared dsData under the table name "organization", and
 * each step reads Rows[0] right after its own Fill. The order of the calls is therefore
 * load-bearing. Callers set full_id and dans_ids before printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// XtraReport whose layout comes from InitializeComponent and whose data is filled only by the
    /// BeforePrint handler; the Detail band has zero height, so all content sits in the header,
    /// footer and margin bands.
    /// </summary>
    public class repNehemjlehA5 : XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        public string full_id = string.Empty;
        /// <summary>
        /// One DataSet reused by every Fill in the BeforePrint handler, always under the table name
        /// "organization".
        /// </summary>
        private DataSet dsData = new DataSet();
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrFormNote;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrTitle;
        private DevExpress.XtraReports.UI.XRLabel xrTopLeftNote;
        private DevExpress.XtraReports.UI.XRLabel xrSellerName;
        private DevExpress.XtraReports.UI.XRLabel xrSellerHeader;
        private DevExpress.XtraReports.UI.XRLabel xrSellerLine2;
        private DevExpress.XtraReports.UI.XRLabel xrSellerLine4;
        private DevExpress.XtraReports.UI.XRLabel xrSellerLine3;
        private DevExpress.XtraReports.UI.XRLabel xrBuyerHeader;
        private DevExpress.XtraReports.UI.XRLabel xrBuyerName;
        private DevExpress.XtraReports.UI.XRLabel xrBuyerLine2;
        private DevExpress.XtraReports.UI.XRLabel xrBuyerLine3;
        private DevExpress.XtraReports.UI.XRLabel xrCreateDate;
        private DevExpress.XtraReports.UI.XRLabel xrOutDate;
        private DevExpress.XtraReports.UI.XRLabel xrAmountInWords;
        private ReportFooterBand ReportFooter;
        private XRLabel xrSignLabel;
        private XRTable xrSignTable;
        private XRTableRow xrSignRow1;
        private XRTableCell xrSignCell1;
        private XRTableCell xrSignCell2;
        private XRTableRow xrSignRow2;
        private XRTableCell xrSignCell3;
        private XRTableCell xrSignCell4;
        private XRTableRow xrSignRow3;
        private XRTableCell xrSignCell5;
        private XRTableCell xrSignCell6;
        private XRPageInfo xrPageInfo1;
        private XRPageInfo xrPageInfo2;
        private XRPageInfo xrPageInfo3;
        private XRLabel xrDansLabel;
        private XRSubreport subDans;
        private XRLabel xrWarehouseName;
        private XRSubreport subSummary;
        private XRSubreport subDetail;
        private XRLabel xrEmployeeName;
        /// <summary>
        /// Handed to the bank-row subreport as the same list instance, so the caller's list is what
        /// that subreport sees.
        /// </summary>
        public List<int> dans_ids = new List<int>();

        public repNehemjlehA5()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handler wired in InitializeComponent; if any of the three Fill calls returns false, it
        /// returns at once, leaving the labels filled so far and attaching no subreports set later.
        /// </summary>
        private void repNehemjlehA5_BeforePrint(object sender, PrintEventArgs e)
        {
            // First load: Rows[0] of "organization" is read as the seller's company row until the
            // next Fill.
            if (!FormPlugin.DBRes.Fill(dsData, "sp_company_register_local",
                                       "organization"))
            {
                return;
            }
            xrSellerName.Text = "рдБРЪбрдмрдПрплрдбрдОрдирдкрдбрдкрдЙрЯ: " +
                                dsData.Tables["organization"].Rows[0][
                                    "company_name"].ToString();
            // The register number is appended, trimmed, only when it is present, not DBNull and
            // not blank after trimming.
            if (dsData.Tables["organization"].Rows[0]["company_register_number"] !=
                        null &&
                dsData.Tables["organization"].Rows[0]["company_register_number"] !=
                            DBNull.Value &&
                dsData.Tables["organization"].Rows[0][
                        "company_register_number"].ToString().Trim().Length >
                        0)
            {
                var pluginForms =
                    xrSellerName;
                pluginForms.Text = pluginForms.Text +
                                   ", рд▓ рдн " +
                                   dsData.Tables["organization"].Rows[0][
                                       "company_register_number"].
                                       ToString().Trim();
            }
            xrSellerLine2.Text = "рдБРЪфрдоЯрддрд▓ рдаЯрдУрдПрддрдЙрдЯ: " +
                                 dsData.Tables["organization"].Rows[0][
                                     "cust_name"].ToString();
            xrSellerLine4.Text = "рдБРЪбрдмрдПрплрдбрдОрдирдкрдбрдкрдЙрЯ: " +
                                 dsData.Tables["organization"].Rows[0][
                                     "invoice_number"].ToString();
            xrSellerLine3.Text = "рдБРЪфрдоЯрддрдп рдаЯрдТрддрдойрдблрдЯ: " +
                                 dsData.Tables["organization"].Rows[0][
                                     "tel_num"].ToString();
            // The parameter is added just before the Fill that needs it; the same parameter is
            // added again before the delivery lookup further down.
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id",
                                                       SqlDbType.NVarChar,
                                                       50)).Value = full_id;
            // Second load: from here on, Rows[0] of "organization" is read as the record row, not
            // the seller row.
            if (
                !FormPlugin.DBRes.Fill(dsData, "sp_zarlaga_A5_print_counter",
                                       "organization"))
            {
                return;
            }
            // With is_OF_DB set and a record row present, the first column of the delivery lookup
            // replaces warehouse_out_date, before the snapshot below is taken, so the out-date
            // label and summary see the replaced value.
            if (FormPlugin.DefaultSettings.is_OF_DB &&
                dsData.Tables["organization"].Rows.Count > 0)
            {
                FormPlugin.DBRes.AddParam(new SqlParameter("@full_id",
                                                           SqlDbType.NVarChar,
                                                           50)).Value = full_id;
                // A separate DataSet keeps the lookup result out of dsData.
                var dataitem2 = new DataSet();
                FormPlugin.DBRes.Fill(dataitem2,
                                      "pls_get_deliverybyfullid",
                                      "organization");
                if (dataitem2.Tables["organization"].Rows.Count > 0)
                {
                    dsData.Tables["organization"].Rows[0]["warehouse_out_date"] =
                        dataitem2.Tables["organization"].Rows[0][0];
                }
            }
            // Snapshot taken before the template Fill reuses the "organization" name; dataitem and
            // the summary's table both come from this copy, so moving this line below that Fill
            // would read template columns instead.
            var dataitems = dsData.Tables["organization"].Copy();
            var dataitem = dataitems.Rows[0];
            // The buyer line shows invoice_number when it is non-blank after trimming, otherwise
            // the record's full_id column.
            if (dataitem["invoice_number"].ToString().Trim() != string.Empty)
            {
                xrBuyerName.Text = "рдБРЪбрдмрдПрплрдбрдОрдирдкрдбрдкрдЙрЯ: " +
                                   dataitem["invoice_number"].ToString();
            }
            else
            {
                xrBuyerName.Text = "рдБРЪбрдмрдПрплрдбрдОрдирдкрдбрдкрдЙрЯ: " +
                                   dataitem["full_id"].ToString();
            }
            if (dataitem["register_number"] != null &&
                dataitem["register_number"] != DBNull.Value &&
                dataitem["register_number"].ToString().Trim().Length > 0)
            {
                var pluginForms =
                    xrBuyerName;
                pluginForms.Text = pluginForms.Text +
                                   ", рд▓ рдн " +
                                   dataitem["register_number"].
                                       ToString().Trim();
            }
            xrBuyerLine2.Text = "рдБРЪфрдоЯрддрд▓ рдаЯрдУрдПрддрдЙрдЯ: " +
                                dataitem["customerName"].ToString();
            xrWarehouseName.Text = dataitem["warehouse_name"].ToString();
            xrCreateDate.Text = "рдБРЩеЯрдТрдВрдадЯ рдзЩжЯрдЩкрдЯрдТЯ: " +
                                string.Format("{0:yyyy/MM/dd HH:mm:ss}",
                                              dataitem["create_date"]);
            // Without an out date, xrOutDate keeps its empty designer text.
            if (dataitem["warehouse_out_date"] != null &&
                dataitem["warehouse_out_date"] != DBNull.Value)
            {
                xrOutDate.Text = "рдБРЪбрдУрдзЩбрдТрдХрдмрдЬрдЯрдбЯ: " +
                                 string.Format("{0:yyyy/MM/dd HH:mm:ss}",
                                               dataitem[
                                                   "warehouse_out_date"]);
            }
            // A non-empty payment type is shown on the buyer's third line.
            if (dataitem["paymentTypeName"].ToString().Trim() != string.Empty)
            {
                xrBuyerLine3.Text = "рдБРЪфрдоЯрддрдп рдаЯрдТрддрдойрдблрдЯ: " +
                                     dataitem["paymentTypeName"].ToString().
                                         Trim();
            }
            xrEmployeeName.Text = dataitem["EmployeeName"].ToString().Trim();
            // The bank-row subreport is attached only when warehouse_id is present; otherwise
            // subDans has no source.
            if (dataitem["warehouse_id"] != null &&
                dataitem["warehouse_id"] != DBNull.Value)
            {
                var pluginForms = new repZarlagaA5_Dans();
                pluginForms.warehouse_id =
                    Convert.ToInt32(dataitem["warehouse_id"]);
                pluginForms.xrBankName.Font =
                    new Font("Arial Unicode MS", 9f);
                pluginForms.xrDans.Font =
                    new Font("Arial Unicode MS", 9f);
                // Row height matches the 58.81-unit height of the neighbouring label placed at the
                // same vertical position in the header.
                pluginForms.xrRow.HeightF = 58.81f;
                pluginForms.dans_ids = dans_ids;
                subDans.ReportSource = pluginForms;
            }
            // Amount in words: the integer part is converted, then any fractional digits are
            // converted separately and appended.
            if (dataitem["TotalAmount"] != null &&
                dataitem["TotalAmount"] != DBNull.Value)
            {
                var @decimal =
                    Convert.ToDecimal(dataitem["TotalAmount"]);
                // The cast to long truncates the fraction, e.g. 1234.50 gives 1234 here.
                xrAmountInWords.Text =
                    PluginInterface._static.num2text((long)@decimal).Trim() +
                    " рдоСнхЮрдн";
                // Fraction digits are taken from the decimal's text, e.g. "1234.50" splits into
                // "1234" and "50", giving 50, while "1234.00" gives 0 and adds no fraction text.
                var strAmount = @decimal.ToString().Split('.');
                if (strAmount.Length > 1)
                {
                    if (Convert.ToInt32(strAmount[1]) > 0)
                    {
                        var fraction = Convert.ToDecimal(strAmount[1]);
                        var pluginForms =
                            xrAmountInWords;
                        pluginForms.Text = pluginForms.Text +
                                           " рто " +
                                           PluginInterface._static.num2text((long)fraction).
                                               Trim() +
                                           " рооОрддрдо";
                    }
                }
                // Prefixes a fixed string and upper-cases the first character of the words.
                xrAmountInWords.Text = "рзж" +
                                       xrAmountInWords.Text.Substring(0, 1).
                                           ToUpper() +
                                       xrAmountInWords.Text.Substring(1);
            }
            // Template flags stay false when the template returns no row or a column is DBNull.
            var fAVAT = false;
            var fborluulaltPercent = false;
            var fByBarcode = false;
            var returnPrintPrice = false;
            // The template procedure takes the warehouse_id as its parameter; a null warehouse_id
            // is sent as NULL.
            FormPlugin.DBRes.AddParam(new SqlParameter("@warehouse_id", dataitem["warehouse_id"]));
            // Third load: Rows[0] of "organization" is now the template row, and the record row is
            // only reachable through dataitem.
            if (!FormPlugin.DBRes.Fill(dsData,
                                       "pls_sel_default_saleprinttemplate",
                                       "organization"))
            {
                return;
            }
            if (dsData.Tables["organization"].Rows.Count > 0)
            {
                if (dsData.Tables["organization"].Rows[0]["isJ_A5_AVAT"] !=
                    DBNull.Value && dsData.Tables["organization"].Rows[0]["isJ_A5_AVAT"] !=
                    null)
                {
                    fAVAT =
                        Convert.ToBoolean(dsData.Tables["organization"].Rows[0][
                            "isJ_A5_AVAT"]);
                }
                if (dsData.Tables["organization"].Rows[0][
                    "isborluulaltPercent"] != DBNull.Value && dsData.Tables[
                        "organization"].Rows[0]["isborluulaltPercent"] != null)
                {
                    fborluulaltPercent =
                        Convert.ToBoolean(dsData.Tables["organization"].Rows[0][
                            "isborluulaltPercent"]);
                }
                if (dsData.Tables["organization"].Rows[0]["isPrintbyBarcode"] !=
                    DBNull.Value && dsData.Tables["organization"].Rows[0][
                        "isPrintbyBarcode"] != null)
                {
                    fByBarcode =
                        Convert.ToBoolean(dsData.Tables["organization"].Rows[0][
                            "isPrintbyBarcode"]);
                }
                if (dsData.Tables["organization"].Rows[0]["returnPrinternumber"] !=
                    DBNull.Value && dsData.Tables["organization"].Rows[0][
                        "returnPrinternumber"] != null)
                {
                    returnPrintPrice =
                        Convert.ToBoolean(dsData.Tables["organization"].Rows[0][
                            "returnPrinternumber"]);
                }
            }
            // Picks the line-item layout. Without returnPrintPrice, type 2 is chosen when
            // isborluulaltPercent is set, otherwise type 1. With returnPrintPrice, type 2 is
            // chosen when Vat is missing or ≤ 0, e.g. Vat 0 gives 2 and Vat 15 gives 1.
            var fRowType = 1;
            if (returnPrintPrice == false)
            {
                if (fborluulaltPercent == true)
                {
                    fRowType = 2;
                }
            }
            else
            {
                decimal dHundult = 0;
                if (dataitem["Vat"] != null && dataitem["Vat"] != DBNull.Value)
                {
                    dHundult = Convert.ToDecimal(dataitem["Vat"]);
                }
                if (dHundult <= 0)
                {
                    fRowType = 2;
                }
            }
            if (fRowType == 1)
            {
                var pluginForms = new repZarlagaA5_Detail();
                pluginForms.full_id = full_id;
                // IsByBarcode receives the negation of the template's isPrintbyBarcode flag.
                pluginForms.IsByBarcode = fByBarcode == false;
                // When drarevex_percent or hungulult is missing, the subreport keeps its own
                // default for that value.
                if (dataitem["drarevex_percent"] != DBNull.Value &&
                    dataitem["drarevex_percent"] != null)
                {
                    pluginForms.drarevex_percent =
                        Convert.ToDecimal(dataitem["drarevex_percent"]);
                }
                if (dataitem["hungulult"] != null &&
                    dataitem["hungulult"] != DBNull.Value)
                {
                    pluginForms.hungulult0 =
                        Convert.ToDecimal(dataitem["hungulult"]);
                }
                pluginForms.is_borluulaltA5_hasPercent = fAVAT;
                subDetail.ReportSource =
                    pluginForms;
            }
            if (fRowType == 2)
            {
                var pluginForms =
                    new repZarlagaA5_Detail2();
                pluginForms.full_id = full_id;
                pluginForms.IsByBarcode = fByBarcode == false;
                subDetail.ReportSource = pluginForms;
            }
            // The summary gets its own copy of the record snapshot, so later changes to dataitems
            // do not reach it.
            var pluginForms2 = new repZarlagaA5_Summary();
            pluginForms2.dt = dataitems.Copy();
            pluginForms2.is_borluulaltA5_hasPercent = fAVAT;
            // This expression is true exactly when fRowType is 2: the returnPrintPrice branch
            // chooses 2 only on the first condition, and the other branch only on the second.
            pluginForms2.is_borluulaltA5_by_TuluhDun = (returnPrintPrice &&
                                                        fRowType == 2) ||
                                                       (!returnPrintPrice &&
                                                        fborluulaltPercent);
            subSummary.ReportSource = pluginForms2;
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base report
        /// release its bands and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: 254 dpi with ReportUnit in tenths of a millimetre, so the A4 page is
        /// 2100 × 2970 units. Seller labels fill the left column (width 1066.4), buyer labels fill
        /// the right column from x 1066.4, subDetail closes the header, and the footer holds the
        /// amount, summary, signatures and print time. BeginInit/EndInit bracket the setup, and the
        /// BeforePrint handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            subDetail = new DevExpress.XtraReports.UI.XRSubreport();
            xrWarehouseName = new DevExpress.XtraReports.UI.XRLabel();
            subDans = new DevExpress.XtraReports.UI.XRSubreport();
            xrDansLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrBuyerHeader = new DevExpress.XtraReports.UI.XRLabel();
            xrBuyerName = new DevExpress.XtraReports.UI.XRLabel();
            xrBuyerLine2 = new DevExpress.XtraReports.UI.XRLabel();
            xrBuyerLine3 = new DevExpress.XtraReports.UI.XRLabel();
            xrCreateDate = new DevExpress.XtraReports.UI.XRLabel();
            xrOutDate = new DevExpress.XtraReports.UI.XRLabel();
            xrSellerLine4 = new DevExpress.XtraReports.UI.XRLabel();
            xrSellerLine3 = new DevExpress.XtraReports.UI.XRLabel();
            xrSellerLine2 = new DevExpress.XtraReports.UI.XRLabel();
            xrSellerName = new DevExpress.XtraReports.UI.XRLabel();
            xrSellerHeader = new DevExpress.XtraReports.UI.XRLabel();
            xrTopLeftNote = new DevExpress.XtraReports.UI.XRLabel();
            xrTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrFormNote = new DevExpress.XtraReports.UI.XRLabel();
            xrAmountInWords = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            subSummary = new DevExpress.XtraReports.UI.XRSubreport();
            xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrSignLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrSignTable = new DevExpress.XtraReports.UI.XRTable();
            xrSignRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrSignCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrSignCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrSignRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrSignCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrSignCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrSignRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrSignCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrSignCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrEmployeeName = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize) (xrSignTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            //
            //Detail
            //
            Detail.Dpi = 254f;
            Detail.HeightF = 0f;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254f);
            Detail.StylePriority.UsePadding = false;
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            //
            //TopMargin
            //
            TopMargin.Dpi = 254f;
            TopMargin.HeightF = 91f;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254f);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            //
            //BottomMargin
            //
            BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPageInfo1,
            xrPageInfo2});
            BottomMargin.Dpi = 254f;
            BottomMargin.HeightF = 74f;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254f);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            //
            //XRPageInfo1
            //
            xrPageInfo1.BorderColor = System.Drawing.Color.Black;
            xrPageInfo1.Dpi = 254f;
            xrPageInfo1.Font = new System.Drawing.Font("Arial Unicode MS", 7f);
            xrPageInfo1.ForeColor = System.Drawing.Color.Black;
            xrPageInfo1.Format = "{0:yyyy/MM/dd HH:mm:ss}";
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrPageInfo1.Name = "XRPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(481.0573f, 29.99994f);
            xrPageInfo1.StylePriority.UseBorderColor = false;
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseForeColor = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //XRPageInfo2
            //
            xrPageInfo2.BorderColor = System.Drawing.Color.Black;
            xrPageInfo2.Dpi = 254f;
            xrPageInfo2.Font = new System.Drawing.Font("Arial Unicode MS", 7f);
            xrPageInfo2.ForeColor = System.Drawing.Color.Black;
            xrPageInfo2.Format = "{0} рн▓ {1}";
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(1334.07f, 0f);
            xrPageInfo2.Name = "XRPageInfo2";
            xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrPageInfo2.SizeF = new System.Drawing.SizeF(569.9291f, 29.99999f);
            xrPageInfo2.StylePriority.UseBorderColor = false;
            xrPageInfo2.StylePriority.UseFont = false;
            xrPageInfo2.StylePriority.UseForeColor = false;
            xrPageInfo2.StylePriority.UseTextAlignment = false;
            xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            //ReportHeader
            //
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            subDetail,
            xrWarehouseName,
            subDans,
            xrDansLabel,
            xrBuyerHeader,
            xrBuyerName,
            xrBuyerLine2,
            xrBuyerLine3,
            xrCreateDate,
            xrOutDate,
            xrSellerLine4,
            xrSellerLine3,
            xrSellerLine2,
            xrSellerName,
            xrSellerHeader,
            xrTopLeftNote,
            xrTitle,
            xrFormNote});
            ReportHeader.Dpi = 254f;
            ReportHeader.HeightF = 528.3749f;
            ReportHeader.Name = "ReportHeader";
            //
            //subDetail
            //
            subDetail.Dpi = 254f;
            subDetail.LocationFloat = new DevExpress.Utils.PointFloat(0f, 488.3749f);
            subDetail.Name = "subreport1";
            subDetail.SizeF = new System.Drawing.SizeF(1903.999f, 40f);
            //
            //XRLabel37
            //
            xrWarehouseName.Dpi = 254f;
            xrWarehouseName.Font = new System.Drawing.Font("Arial Unicode MS", 9f, System.Drawing.FontStyle.Bold);
            xrWarehouseName.LocationFloat = new DevExpress.Utils.PointFloat(1173.776f, 69.39584f);
            xrWarehouseName.Name = "XRLabel37";
            xrWarehouseName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrWarehouseName.SizeF = new System.Drawing.SizeF(513.1405f, 39.99998f);
            xrWarehouseName.StylePriority.UseFont = false;
            xrWarehouseName.StylePriority.UseTextAlignment = false;
            xrWarehouseName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //subDans
            //
            subDans.Dpi = 254f;
            subDans.LocationFloat = new DevExpress.Utils.PointFloat(121.3889f, 429.5623f);
            subDans.Name = "subreport1";
            subDans.SizeF = new System.Drawing.SizeF(945.01f, 58.8125f);
            //
            //XRLabel26
            //
            xrDansLabel.BorderColor = System.Drawing.Color.LightGray;
            xrDansLabel.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrDansLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrDansLabel.Dpi = 254f;
            xrDansLabel.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrDansLabel.LocationFloat = new DevExpress.Utils.PointFloat(0f, 429.5623f);
            xrDansLabel.Name = "XRLabel26";
            xrDansLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrDansLabel.SizeF = new System.Drawing.SizeF(121.3889f, 58.81244f);
            xrDansLabel.StylePriority.UseBorderColor = false;
            xrDansLabel.StylePriority.UseBorderDashStyle = false;
            xrDansLabel.StylePriority.UseBorders = false;
            xrDansLabel.StylePriority.UseFont = false;
            xrDansLabel.StylePriority.UseTextAlignment = false;
            xrDansLabel.Text = "рдлйрдИ";
            xrDansLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrBuyerHeader
            //
            xrBuyerHeader.Dpi = 254f;
            xrBuyerHeader.Font = new System.Drawing.Font("Arial Unicode MS", 9f, System.Drawing.FontStyle.Bold);
            xrBuyerHeader.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 145.5208f);
            xrBuyerHeader.Name = "xrBuyerHeader";
            xrBuyerHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrBuyerHeader.SizeF = new System.Drawing.SizeF(267.6704f, 35f);
            xrBuyerHeader.StylePriority.UseFont = false;
            xrBuyerHeader.StylePriority.UseTextAlignment = false;
            xrBuyerHeader.Text = "";
            xrBuyerHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrBuyerName
            //
            xrBuyerName.BorderColor = System.Drawing.Color.LightGray;
            xrBuyerName.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrBuyerName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrBuyerName.Dpi = 254f;
            xrBuyerName.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrBuyerName.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 193.75f);
            xrBuyerName.Name = "xrBuyerName";
            xrBuyerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrBuyerName.SizeF = new System.Drawing.SizeF(837.6001f, 58.8125f);
            xrBuyerName.StylePriority.UseBorderColor = false;
            xrBuyerName.StylePriority.UseBorderDashStyle = false;
            xrBuyerName.StylePriority.UseBorders = false;
            xrBuyerName.StylePriority.UseFont = false;
            xrBuyerName.StylePriority.UseTextAlignment = false;
            xrBuyerName.Text = "";
            xrBuyerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrBuyerLine2
            //
            xrBuyerLine2.BorderColor = System.Drawing.Color.LightGray;
            xrBuyerLine2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrBuyerLine2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrBuyerLine2.Dpi = 254f;
            xrBuyerLine2.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrBuyerLine2.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 252.5624f);
            xrBuyerLine2.Name = "xrBuyerLine2";
            xrBuyerLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrBuyerLine2.SizeF = new System.Drawing.SizeF(837.6001f, 58.81255f);
            xrBuyerLine2.StylePriority.UseBorderColor = false;
            xrBuyerLine2.StylePriority.UseBorderDashStyle = false;
            xrBuyerLine2.StylePriority.UseBorders = false;
            xrBuyerLine2.StylePriority.UseFont = false;
            xrBuyerLine2.StylePriority.UseTextAlignment = false;
            xrBuyerLine2.Text = "";
            xrBuyerLine2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrBuyerLine3
            //
            xrBuyerLine3.BorderColor = System.Drawing.Color.LightGray;
            xrBuyerLine3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrBuyerLine3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrBuyerLine3.Dpi = 254f;
            xrBuyerLine3.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrBuyerLine3.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 311.9375f);
            xrBuyerLine3.Name = "xrBuyerLine3";
            xrBuyerLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrBuyerLine3.SizeF = new System.Drawing.SizeF(837.6001f, 58.81253f);
            xrBuyerLine3.StylePriority.UseBorderColor = false;
            xrBuyerLine3.StylePriority.UseBorderDashStyle = false;
            xrBuyerLine3.StylePriority.UseBorders = false;
            xrBuyerLine3.StylePriority.UseFont = false;
            xrBuyerLine3.StylePriority.UseTextAlignment = false;
            xrBuyerLine3.Text = "";
            xrBuyerLine3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrCreateDate
            //
            xrCreateDate.BorderColor = System.Drawing.Color.LightGray;
            xrCreateDate.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrCreateDate.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrCreateDate.Dpi = 254f;
            xrCreateDate.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrCreateDate.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 370.7498f);
            xrCreateDate.Name = "xrCreateDate";
            xrCreateDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrCreateDate.SizeF = new System.Drawing.SizeF(837.6001f, 58.8125f);
            xrCreateDate.StylePriority.UseBorderColor = false;
            xrCreateDate.StylePriority.UseBorderDashStyle = false;
            xrCreateDate.StylePriority.UseBorders = false;
            xrCreateDate.StylePriority.UseFont = false;
            xrCreateDate.StylePriority.UseTextAlignment = false;
            xrCreateDate.Text = "";
            xrCreateDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrOutDate
            //
            xrOutDate.BorderColor = System.Drawing.Color.LightGray;
            xrOutDate.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrOutDate.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrOutDate.Dpi = 254f;
            xrOutDate.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrOutDate.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 429.5624f);
            xrOutDate.Name = "xrOutDate";
            xrOutDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrOutDate.SizeF = new System.Drawing.SizeF(837.6001f, 58.8125f);
            xrOutDate.StylePriority.UseBorderColor = false;
            xrOutDate.StylePriority.UseBorderDashStyle = false;
            xrOutDate.StylePriority.UseBorders = false;
            xrOutDate.StylePriority.UseFont = false;
            xrOutDate.StylePriority.UseTextAlignment = false;
            xrOutDate.Text = "";
            xrOutDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrSellerLine4
            //
            xrSellerLine4.BorderColor = System.Drawing.Color.LightGray;
            xrSellerLine4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSellerLine4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSellerLine4.Dpi = 254f;
            xrSellerLine4.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrSellerLine4.LocationFloat = new DevExpress.Utils.PointFloat(0f, 370.7499f);
            xrSellerLine4.Name = "xrSellerLine4";
            xrSellerLine4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSellerLine4.SizeF = new System.Drawing.SizeF(1066.399f, 58.81244f);
            xrSellerLine4.StylePriority.UseBorderColor = false;
            xrSellerLine4.StylePriority.UseBorderDashStyle = false;
            xrSellerLine4.StylePriority.UseBorders = false;
            xrSellerLine4.StylePriority.UseFont = false;
            xrSellerLine4.StylePriority.UseTextAlignment = false;
            xrSellerLine4.Text = "";
            xrSellerLine4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrSellerLine3
            //
            xrSellerLine3.BorderColor = System.Drawing.Color.LightGray;
            xrSellerLine3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSellerLine3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSellerLine3.Dpi = 254f;
            xrSellerLine3.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrSellerLine3.LocationFloat = new DevExpress.Utils.PointFloat(0f, 311.9375f);
            xrSellerLine3.Name = "xrSellerLine3";
            xrSellerLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSellerLine3.SizeF = new System.Drawing.SizeF(1066.399f, 58.81244f);
            xrSellerLine3.StylePriority.UseBorderColor = false;
            xrSellerLine3.StylePriority.UseBorderDashStyle = false;
            xrSellerLine3.StylePriority.UseBorders = false;
            xrSellerLine3.StylePriority.UseFont = false;
            xrSellerLine3.StylePriority.UseTextAlignment = false;
            xrSellerLine3.Text = "";
            xrSellerLine3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrSellerLine2
            //
            xrSellerLine2.BorderColor = System.Drawing.Color.LightGray;
            xrSellerLine2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSellerLine2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSellerLine2.Dpi = 254f;
            xrSellerLine2.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrSellerLine2.LocationFloat = new DevExpress.Utils.PointFloat(0f, 252.5625f);
            xrSellerLine2.Name = "xrSellerLine2";
            xrSellerLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSellerLine2.SizeF = new System.Drawing.SizeF(1066.399f, 58.81253f);
            xrSellerLine2.StylePriority.UseBorderColor = false;
            xrSellerLine2.StylePriority.UseBorderDashStyle = false;
            xrSellerLine2.StylePriority.UseBorders = false;
            xrSellerLine2.StylePriority.UseFont = false;
            xrSellerLine2.StylePriority.UseTextAlignment = false;
            xrSellerLine2.Text = "";
            xrSellerLine2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrSellerName
            //
            xrSellerName.BorderColor = System.Drawing.Color.LightGray;
            xrSellerName.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSellerName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSellerName.Dpi = 254f;
            xrSellerName.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrSellerName.LocationFloat = new DevExpress.Utils.PointFloat(0f, 193.75f);
            xrSellerName.Name = "xrSellerName";
            xrSellerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSellerName.SizeF = new System.Drawing.SizeF(1066.399f, 58.8125f);
            xrSellerName.StylePriority.UseBorderColor = false;
            xrSellerName.StylePriority.UseBorderDashStyle = false;
            xrSellerName.StylePriority.UseBorders = false;
            xrSellerName.StylePriority.UseFont = false;
            xrSellerName.StylePriority.UseTextAlignment = false;
            xrSellerName.Text = "рдБРЪбрдмрдПрплрдбрдОрдирдкрдбрдкрдЙрЯ: ";
            xrSellerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //xrSellerHeader
            //
            xrSellerHeader.Dpi = 254f;
            xrSellerHeader.Font = new System.Drawing.Font("Arial Unicode MS", 9f, System.Drawing.FontStyle.Bold);
            xrSellerHeader.LocationFloat = new DevExpress.Utils.PointFloat(0f, 145.5208f);
            xrSellerHeader.Name = "xrSellerHeader";
            xrSellerHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSellerHeader.SizeF = new System.Drawing.SizeF(481.0573f, 35f);
            xrSellerHeader.StylePriority.UseFont = false;
            xrSellerHeader.StylePriority.UseTextAlignment = false;
            xrSellerHeader.Text = "";
            xrSellerHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //XRLabel25
            //
            xrTopLeftNote.Dpi = 254f;
            xrTopLeftNote.Font = new System.Drawing.Font("Arial Unicode MS", 7f);
            xrTopLeftNote.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTopLeftNote.Name = "XRLabel25";
            xrTopLeftNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrTopLeftNote.SizeF = new System.Drawing.SizeF(481.0575f, 35f);
            xrTopLeftNote.StylePriority.UseFont = false;
            xrTopLeftNote.StylePriority.UseTextAlignment = false;
            xrTopLeftNote.Text = "рдПрдЭрдиИ рддрдЯрдЭ ";
            xrTopLeftNote.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //XRLabel25
            //
            xrTitle.Dpi = 254f;
            xrTitle.Font = new System.Drawing.Font("Arial Unicode MS", 10f, System.Drawing.FontStyle.Bold);
            xrTitle.LocationFloat = new DevExpress.Utils.PointFloat(779.1979f, 69.39584f);
            xrTitle.Name = "XRLabel25";
            xrTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254f);
            xrTitle.SizeF = new System.Drawing.SizeF(394.5782f, 39.99998f);
            xrTitle.StylePriority.UseFont = false;
            xrTitle.StylePriority.UsePadding = false;
            xrTitle.StylePriority.UseTextAlignment = false;
            xrTitle.Text = "рзйрзйрзй рддрдЯрдП";
            xrTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            //
            //XRLabel24
            //
            xrFormNote.Dpi = 254f;
            xrFormNote.Font = new System.Drawing.Font("Arial Unicode MS", 7f);
            xrFormNote.LocationFloat = new DevExpress.Utils.PointFloat(1066.399f, 0f);
            xrFormNote.Name = "XRLabel24";
            xrFormNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrFormNote.SizeF = new System.Drawing.SizeF(837.6001f, 69.39584f);
            xrFormNote.StylePriority.UseFont = false;
            xrFormNote.StylePriority.UseTextAlignment = false;
            xrFormNote.Text = "рдШрдтрдиЮрдХ зз";
            xrFormNote.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            //XRLabel15
            //
            xrAmountInWords.Dpi = 254f;
            xrAmountInWords.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrAmountInWords.LocationFloat = new DevExpress.Utils.PointFloat(0.0001614888f, 0.0004037221f);
            xrAmountInWords.Name = "XRLabel15";
            xrAmountInWords.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrAmountInWords.SizeF = new System.Drawing.SizeF(1334.07f, 39.99963f);
            xrAmountInWords.StylePriority.UseFont = false;
            xrAmountInWords.StylePriority.UseTextAlignment = false;
            xrAmountInWords.Text = "";
            xrAmountInWords.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            //PageFooter
            //
            PageFooter.Dpi = 254f;
            PageFooter.HeightF = 0f;
            PageFooter.Name = "PageFooter";
            //
            //reportFooter
            //
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrEmployeeName,
            subSummary,
            xrPageInfo3,
            xrSignLabel,
            xrSignTable,
            xrAmountInWords});
            ReportFooter.Dpi = 254f;
            ReportFooter.HeightF = 184.7282f;
            ReportFooter.Name = "reportFooter";
            //
            //subSummary
            //
            subSummary.Dpi = 254f;
            subSummary.LocationFloat = new DevExpress.Utils.PointFloat(1334.07f, 0f);
            subSummary.Name = "subreport1";
            subSummary.SizeF = new System.Drawing.SizeF(569.929f, 40f);
            //
            //xrPageInfo3
            //
            xrPageInfo3.BorderColor = System.Drawing.Color.Black;
            xrPageInfo3.Dpi = 254f;
            xrPageInfo3.Font = new System.Drawing.Font("Arial Unicode MS", 7f);
            xrPageInfo3.ForeColor = System.Drawing.Color.Black;
            xrPageInfo3.Format = "{0:yyyy/MM/dd HH:mm:ss}";
            xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(1334.07f, 139.7282f);
            xrPageInfo3.Name = "XRPageInfo2";
            xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo3.SizeF = new System.Drawing.SizeF(569.9291f, 45f);
            xrPageInfo3.StylePriority.UseBorderColor = false;
            xrPageInfo3.StylePriority.UseFont = false;
            xrPageInfo3.StylePriority.UseForeColor = false;
            xrPageInfo3.StylePriority.UseTextAlignment = false;
            xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            //
            //XRLabel1
            //
            xrSignLabel.Dpi = 254f;
            xrSignLabel.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrSignLabel.LocationFloat = new DevExpress.Utils.PointFloat(66.77075f, 94.72815f);
            xrSignLabel.Name = "XRLabel1";
            xrSignLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrSignLabel.SizeF = new System.Drawing.SizeF(414.2867f, 44.99992f);
            xrSignLabel.StylePriority.UseFont = false;
            xrSignLabel.StylePriority.UseTextAlignment = false;
            xrSignLabel.Text = "рдЧрдд рдИрдЮ рттрдШ:";
            xrSignLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            //
            //XRTable1
            //
            xrSignTable.Dpi = 254f;
            xrSignTable.LocationFloat = new DevExpress.Utils.PointFloat(481.0575f, 54.72825f);
            xrSignTable.Name = "XRTable1";
            xrSignTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            xrSignRow1,
            xrSignRow2,
            xrSignRow3});
            xrSignTable.SizeF = new System.Drawing.SizeF(853.0125f, 130f);
            //
            //XRTableRow1
            //
            xrSignRow1.Cells.AddRange(new DevExpress.XtraReports.UI.
                XRTableCell[] {
                                  xrSignCell1,
                                  xrSignCell2});
            xrSignRow1.Dpi = 254f;
            xrSignRow1.Name = "XRTableRow1";
            xrSignRow1.Weight = 0.41994750656167984;
            //
            //XRTableCell3
            //
            xrSignCell1.Dpi = 254f;
            xrSignCell1.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell1.Name = "XRTableCell3";
            xrSignCell1.StylePriority.UseFont = false;
            xrSignCell1.StylePriority.UseTextAlignment = false;
            xrSignCell1.Text = "рдЩрддрдЩрддрдИ:";
            xrSignCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrSignCell1.Weight = 1.3317293195464548;
            //
            //XRTableCell4
            //
            xrSignCell2.BorderColor = System.Drawing.Color.Silver;
            xrSignCell2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSignCell2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSignCell2.Dpi = 254f;
            xrSignCell2.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell2.Name = "XRTableCell4";
            xrSignCell2.StylePriority.UseBorderColor = false;
            xrSignCell2.StylePriority.UseBorderDashStyle = false;
            xrSignCell2.StylePriority.UseBorders = false;
            xrSignCell2.StylePriority.UseFont = false;
            xrSignCell2.StylePriority.UseTextAlignment = false;
            xrSignCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrSignCell2.Weight = 2.4784948423690927;
            //
            //XRTableRow3
            //
            xrSignRow2.Cells.AddRange(new DevExpress.XtraReports.UI.
                XRTableCell[] {
                                  xrSignCell3,
                                  xrSignCell4});
            xrSignRow2.Dpi = 254f;
            xrSignRow2.Name = "XRTableRow3";
            xrSignRow2.Weight = 0.47244094488189003;
            //
            //XRTableCell9
            //
            xrSignCell3.Dpi = 254f;
            xrSignCell3.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell3.Name = "XRTableCell9";
            xrSignCell3.StylePriority.UseFont = false;
            xrSignCell3.StylePriority.UseTextAlignment = false;
            xrSignCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrSignCell3.Weight = 1.3317293195464548;
            //
            //XRTableCell10
            //
            xrSignCell4.BorderColor = System.Drawing.Color.Silver;
            xrSignCell4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSignCell4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrSignCell4.Dpi = 254f;
            xrSignCell4.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell4.Name = "XRTableCell10";
            xrSignCell4.StylePriority.UseBorderColor = false;
            xrSignCell4.StylePriority.UseBorderDashStyle = false;
            xrSignCell4.StylePriority.UseBorders = false;
            xrSignCell4.StylePriority.UseFont = false;
            xrSignCell4.StylePriority.UseTextAlignment = false;
            xrSignCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrSignCell4.Weight = 2.4784948423690927;
            //
            //XRTableRow4
            //
            xrSignRow3.Cells.AddRange(new DevExpress.XtraReports.UI.
                XRTableCell[] {
                                  xrSignCell5,
                                  xrSignCell6});
            xrSignRow3.Dpi = 254f;
            xrSignRow3.Name = "XRTableRow4";
            xrSignRow3.Weight = 0.4724409448818896;
            //
            //XRTableCell11
            //
            xrSignCell5.Dpi = 254f;
            xrSignCell5.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell5.Name = "XRTableCell11";
            xrSignCell5.StylePriority.UseFont = false;
            xrSignCell5.StylePriority.UseTextAlignment = false;
            xrSignCell5.Text = "рдЧрддрдгрдЙ:";
            xrSignCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrSignCell5.Weight = 1.3317293195464548;
            //
            //XRTableCell12
            //
            xrSignCell6.BorderColor = System.Drawing.Color.Silver;
            xrSignCell6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            xrSignCell6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrSignCell6.Dpi = 254f;
            xrSignCell6.Font = new System.Drawing.Font("Arial Unicode MS", 8f);
            xrSignCell6.Name = "XRTableCell12";
            xrSignCell6.StylePriority.UseBorderColor = false;
            xrSignCell6.StylePriority.UseBorderDashStyle = false;
            xrSignCell6.StylePriority.UseBorders = false;
            xrSignCell6.StylePriority.UseFont = false;
            xrSignCell6.StylePriority.UseTextAlignment = false;
            xrSignCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrSignCell6.Weight = 2.4784948423690927;
            //
            //XRLabel7
            //
            xrEmployeeName.Dpi = 254f;
            xrEmployeeName.Font = new System.Drawing.Font("Arial Unicode MS", 9f);
            xrEmployeeName.LocationFloat = new DevExpress.Utils.PointFloat(1334.07f, 54.72825f);
            xrEmployeeName.Name = "XRLabel7";
            xrEmployeeName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254f);
            xrEmployeeName.SizeF = new System.Drawing.SizeF(569.9292f, 39.99964f);
            xrEmployeeName.StylePriority.UseFont = false;
            xrEmployeeName.StylePriority.UseTextAlignment = false;
            xrEmployeeName.Text = "рдШрджГ рдЛФрднрддрлБ рдИФ-рдЩддрблРрттрдИрдГ рд╜рд╝рли";
            xrEmployeeName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            //
            //repNehemjlehA5
            //
            base.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin,
            ReportHeader,
            PageFooter,
            ReportFooter});
            Dpi = 254f;
            base.Margins = new System.Drawing.Printing.Margins(77, 74, 91, 74);
            base.PageHeight = 2970;
            base.PageWidth = 2100;
            base.PaperKind = System.Drawing.Printing.PaperKind.A4;
            base.PaperName = "A4-рдШЩРЩдX";
            base.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.
                TenthsOfAMillimeter;
            base.RequestParameters = false;
            base.ShowPreviewMarginLines = false;
            base.ShowPrintMarginsWarning = false;
            base.ShowPrintStatusDialog = false;
            base.SnapGridSize = 31.75f;
            base.Version = "1.0";
            BeforePrint += repNehemjlehA5_BeforePrint;
            ((System.ComponentModel.ISupportInitialize) (xrSignTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
        }
    }
}
