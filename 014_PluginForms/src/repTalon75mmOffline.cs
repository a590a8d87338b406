/*
 * Prints a receipt-width ticket for one sale record: the caller sets row_move and row_lines, and
 * the BeforePrint handler fills the header labels, payment and total cells from row_move. It
 * attaches up to three subreports: item lines, amount breakdown and lottery/QR. The lottery and QR
 * text come from the shared EBarimt_Staffs.Actions.vatDataResult, which the handler clears once it
 * has read it. All layout is built in InitializeComponent, which also wires the BeforePrint
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PluginInterface;
using EBarimt_Staffs;
using ZXing;

namespace PluginForms
{
    public class repTalon75mmOffline : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRTable tblTotal;
        private DevExpress.XtraReports.UI.XRTableRow rowTotal;
        private DevExpress.XtraReports.UI.XRTableCell cellTotal;
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.XRLabel lblBillIdValue;
        private DevExpress.XtraReports.UI.XRLabel lblShortIdValue;
        private DevExpress.XtraReports.UI.XRLabel lblDateCaption;
        private DevExpress.XtraReports.UI.XRLabel lblShortIdCaption;
        private DevExpress.XtraReports.UI.XRLabel lblBillIdCaption;
        private DevExpress.XtraReports.UI.XRTable tblPayment;
        private DevExpress.XtraReports.UI.XRTableRow rowPayment;
        private DevExpress.XtraReports.UI.XRTableCell cellPaymentCaption;
        private DevExpress.XtraReports.UI.XRTableCell cellPaymentValue;
        private DevExpress.XtraReports.UI.XRTableCell cellPaymentSpacer;
        private DevExpress.XtraReports.UI.XRSubreport subAmounts;
        private DevExpress.XtraReports.UI.XRSubreport subLottery;
        private DevExpress.XtraReports.UI.XRSubreport subDetail;
        private SubBand subBandLottery;
        private XRLabel lblFooter;
        /// <summary>
        /// Must be set before printing; BeforePrint reads its columns without checking the row
        /// itself for null.
        /// </summary>
        public DataRow row_move;
        /// <summary>
        /// Handed by reference to the item-lines subreport on every print.
        /// </summary>
        public List<DataRow> row_lines = new List<DataRow>();

        private SubBand subBandFooter;

        public repTalon75mmOffline()
        {
            InitializeComponent();
        }

        private void repTalon75mmOffline_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            String qrData = String.Empty;
            String lottery = String.Empty;

            // The VAT result is shared static state, so it is read and then cleared.
            if (FormPlugin.DefaultSettings.is_enable_VAT && EBarimt_Staffs.Actions.vatDataResult != null)
            {
                if (EBarimt_Staffs.Actions.vatDataResult.success)
                {
                    lottery = EBarimt_Staffs.Actions.vatDataResult.lottery;
                    qrData = EBarimt_Staffs.Actions.vatDataResult.qrData;
                    if (lottery.Length > 0)
                    {
                        lottery = j.bg(-587308978) + lottery;
                    }
                }
                else
                {
                    lottery = j.bg(-587308895);
                }
                // Cleared so a later print of another ticket cannot reuse this sale's lottery or
                // QR data.
                EBarimt_Staffs.Actions.vatDataResult = null;
            }

            if (row_move[j.bg(-587308918)] != null && row_move[j.bg(-587308918)] != DBNull.Value)
            {
                // Needs at least 12 characters in the column, or Substring throws
                // ArgumentOutOfRangeException.
                String billId = row_move[j.bg(-587308918)].ToString().Substring(0, 12);
                if (PluginInterface.FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.version2)
                {
                    if (billId.Substring(0, 5) != j.bg(-587308807))
                    {
                        // Each two-digit pair becomes one character offset by 1036, so
                        // "051234567890" gives the code points 1041 and 1048 followed by
                        // "34567890", ten characters in all. Non-digit pairs make Convert.ToInt32
                        // throw FormatException.
                        Char c1 = (char)(Convert.ToInt32(billId.Substring(0, 2)) + 1036);
                        Char c2 = (char)(Convert.ToInt32(billId.Substring(2, 2)) + 1036);
                        billId = (c1.ToString()) + (c2.ToString()) + billId.Substring(4, 8);
                    }
                    else
                    {
                        // When the five-character prefix matches, only the last seven of the
                        // twelve characters are kept.
                        billId = billId.Substring(5, 7);
                    }
                }

                lblShortIdValue.Text = billId;
                // The full column value is shown, not the shortened form.
                lblBillIdValue.Text = row_move[j.bg(-587308918)].ToString();
            }
            lblDateValue.Text = String.Format(j.bg(-587330246), row_move[j.bg(-587286316)]);


            repTalon75_DetailShort detailReport = new repTalon75_DetailShort();
            detailReport.row_lines = row_lines;
            subDetail.ReportSource = detailReport;

            Decimal vatAmount = default(Decimal);
            Decimal nhatAmount = default(Decimal);
            Decimal discountAmount = default(Decimal);
            Decimal reductionAmount = default(Decimal);
            Decimal otherDeductionAmount = default(Decimal);
            vatAmount = Convert.ToDecimal(row_move[j.bg(-587308819)]);
            nhatAmount = Convert.ToDecimal(row_move[j.bg(-587308842)]);
            discountAmount = Convert.ToDecimal(row_move[j.bg(-587331845)]);
            // The reduction and other-deduction columns may be DBNull and then stay zero. The VAT,
            // NHAT and discount columns have no such check, so DBNull there throws
            // InvalidCastException.
            if (row_move[j.bg(-587308837)] != null && row_move[j.bg(-587308837)] != DBNull.Value)
                reductionAmount = Convert.ToDecimal(row_move[j.bg(-587308837)]);
            if (row_move[j.bg(-587307955)] != null && row_move[j.bg(-587307955)] != DBNull.Value)
                otherDeductionAmount = Convert.ToDecimal(row_move[j.bg(-587307955)]);


            // The amounts subreport is attached only when some amount is nonzero; otherwise
            // subAmounts keeps no ReportSource.
            if (discountAmount + reductionAmount + otherDeductionAmount + vatAmount + nhatAmount != 0)
            {
                repTalon75_Dunguud amountsReport = new repTalon75_Dunguud();
                amountsReport.val_VAT = vatAmount;
                amountsReport.val_NHAT = nhatAmount;
                amountsReport.val_niit_dun = Convert.ToDecimal(row_move[j.bg(-587307853)]);
                amountsReport.val_drarevex = discountAmount;
                // Each percentage is guarded against a zero or negative total to avoid division by
                // zero. For example, a discount of 500 on a total of 10000 gives 5.
                if (amountsReport.val_niit_dun > 0)
                    amountsReport.percent_drarevex = (amountsReport.val_drarevex / amountsReport.val_niit_dun) * 100;
                amountsReport.val_hungulult = reductionAmount;
                if (Convert.ToDecimal(row_move[j.bg(-587307853)]) > 0)
                    amountsReport.percent_hungulult = (reductionAmount / Convert.ToDecimal(row_move[j.bg(-587307853)])) * Convert.ToDecimal(100);
                amountsReport.val_other_hasah = otherDeductionAmount;
                if (Convert.ToDecimal(row_move[j.bg(-587307853)]) > 0)
                    amountsReport.percent_other_hasah = (otherDeductionAmount / Convert.ToDecimal(row_move[j.bg(-587307853)])) * Convert.ToDecimal(100);
                subAmounts.ReportSource = amountsReport;
            }

            cellPaymentValue.Text = String.Format(j.bg(-587285530), row_move[j.bg(-587308856)]);
            cellTotal.Text = row_move[j.bg(-587285676)].ToString();

            // Without QR data the lottery subreport is never attached, even when lottery text
            // exists, such as the failure text set above.
            if (qrData.Length > 0)
            {
                repTalon_VAT_sugalaa lotteryReport = new repTalon_VAT_sugalaa();

                if (lottery.Length > 0)
                {
                    lotteryReport.lottery = lottery;
                }
                else if (Convert.ToDateTime(row_move[j.bg(-587286316)]).Month != System.DateTime.Now.Month)
                {
                    lotteryReport.lottery = j.bg(-587308225);
                }
                lotteryReport.qrData = qrData;
                subLottery.ReportSource = lotteryReport;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Units are tenths of a millimetre at 254 DPI. The page is 759 units wide, with margins of
        /// 37 and 98, which leaves 624 for content that is 613.77 wide. The header holds all
        /// fields, and its sub-bands print the lottery and then the footer below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.subDetail = new DevExpress.XtraReports.UI.XRSubreport();
            this.lblDateCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShortIdCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBillIdCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBillIdValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShortIdValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.subAmounts = new DevExpress.XtraReports.UI.XRSubreport();
            this.tblTotal = new DevExpress.XtraReports.UI.XRTable();
            this.rowTotal = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTotal = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblPayment = new DevExpress.XtraReports.UI.XRTable();
            this.rowPayment = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellPaymentCaption = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPaymentValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPaymentSpacer = new DevExpress.XtraReports.UI.XRTableCell();
            this.subLottery = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandLottery = new DevExpress.XtraReports.UI.SubBand();
            this.lblFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandFooter = new DevExpress.XtraReports.UI.SubBand();
            ((System.ComponentModel.ISupportInitialize)(this.tblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = j.bg(-587322913);
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = j.bg(-587322942);
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 78F;
            this.BottomMargin.Name = j.bg(-587323342);
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subDetail,
            this.lblDateCaption,
            this.lblShortIdCaption,
            this.lblBillIdCaption,
            this.lblDateValue,
            this.lblBillIdValue,
            this.lblShortIdValue,
            this.lblTitle,
            this.subAmounts,
            this.tblTotal,
            this.tblPayment});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 292.1043F;
            this.ReportHeader.Name = j.bg(-587323345);
            this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.subBandLottery,
            this.subBandFooter});
            // 
            // subDetail
            // 
            this.subDetail.Dpi = 254F;
            this.subDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 144.6562F);
            this.subDetail.Name = j.bg(-587307071);
            this.subDetail.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // lblDateCaption
            // 
            this.lblDateCaption.Dpi = 254F;
            this.lblDateCaption.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblDateCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 103.8275F);
            this.lblDateCaption.Name = j.bg(-587323864);
            this.lblDateCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDateCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.lblDateCaption.StylePriority.UseFont = false;
            this.lblDateCaption.StylePriority.UseTextAlignment = false;
            this.lblDateCaption.Text = j.bg(-587307397);
            this.lblDateCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblShortIdCaption
            // 
            this.lblShortIdCaption.Dpi = 254F;
            this.lblShortIdCaption.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblShortIdCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.74752F);
            this.lblShortIdCaption.Name = j.bg(-587323406);
            this.lblShortIdCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblShortIdCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.lblShortIdCaption.StylePriority.UseFont = false;
            this.lblShortIdCaption.StylePriority.UseTextAlignment = false;
            this.lblShortIdCaption.Text = j.bg(-587308274);
            this.lblShortIdCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblBillIdCaption
            // 
            this.lblBillIdCaption.Dpi = 254F;
            this.lblBillIdCaption.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblBillIdCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 69.4375F);
            this.lblBillIdCaption.Name = j.bg(-587323794);
            this.lblBillIdCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBillIdCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.lblBillIdCaption.StylePriority.UseFont = false;
            this.lblBillIdCaption.StylePriority.UseTextAlignment = false;
            this.lblBillIdCaption.Text = j.bg(-587308161);
            this.lblBillIdCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblDateValue
            // 
            this.lblDateValue.Dpi = 254F;
            this.lblDateValue.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblDateValue.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 103.8275F);
            this.lblDateValue.Name = j.bg(-587307429);
            this.lblDateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDateValue.SizeF = new System.Drawing.SizeF(513.77F, 31.74997F);
            this.lblDateValue.StylePriority.UseFont = false;
            this.lblDateValue.StylePriority.UseTextAlignment = false;
            this.lblDateValue.Text = j.bg(-587307397);
            this.lblDateValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblBillIdValue
            // 
            this.lblBillIdValue.Dpi = 254F;
            this.lblBillIdValue.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblBillIdValue.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 69.4375F);
            this.lblBillIdValue.Name = j.bg(-587308178);
            this.lblBillIdValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBillIdValue.SizeF = new System.Drawing.SizeF(513.77F, 31.74998F);
            this.lblBillIdValue.StylePriority.UseFont = false;
            this.lblBillIdValue.StylePriority.UseTextAlignment = false;
            this.lblBillIdValue.Text = j.bg(-587308161);
            this.lblBillIdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblShortIdValue
            // 
            this.lblShortIdValue.Dpi = 254F;
            this.lblShortIdValue.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblShortIdValue.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 34.74752F);
            this.lblShortIdValue.Name = j.bg(-587308195);
            this.lblShortIdValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblShortIdValue.SizeF = new System.Drawing.SizeF(513.77F, 31.74997F);
            this.lblShortIdValue.StylePriority.UseFont = false;
            this.lblShortIdValue.StylePriority.UseTextAlignment = false;
            this.lblShortIdValue.Text = j.bg(-587308274);
            this.lblShortIdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Dpi = 254F;
            this.lblTitle.Font = new System.Drawing.Font(j.bg(-587276115), 7F, System.Drawing.FontStyle.Bold);
            this.lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblTitle.Name = j.bg(-587307447);
            this.lblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.lblTitle.SizeF = new System.Drawing.SizeF(613.77F, 32F);
            this.lblTitle.StylePriority.UseFont = false;
            this.lblTitle.StylePriority.UsePadding = false;
            this.lblTitle.StylePriority.UseTextAlignment = false;
            this.lblTitle.Text = j.bg(-587308223);
            this.lblTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // subAmounts
            // 
            this.subAmounts.Dpi = 254F;
            this.subAmounts.LocationFloat = new DevExpress.Utils.PointFloat(0F, 179.4897F);
            this.subAmounts.Name = j.bg(-587307293);
            this.subAmounts.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // tblTotal
            // 
            this.tblTotal.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.tblTotal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.tblTotal.Dpi = 254F;
            this.tblTotal.Font = new System.Drawing.Font(j.bg(-587276115), 9.75F);
            this.tblTotal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250.2922F);
            this.tblTotal.Name = j.bg(-587326265);
            this.tblTotal.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.rowTotal});
            this.tblTotal.SizeF = new System.Drawing.SizeF(613.77F, 39.99998F);
            this.tblTotal.StylePriority.UseBorderDashStyle = false;
            this.tblTotal.StylePriority.UseBorders = false;
            this.tblTotal.StylePriority.UseFont = false;
            this.tblTotal.StylePriority.UseTextAlignment = false;
            this.tblTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rowTotal
            // 
            this.rowTotal.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTotal});
            this.rowTotal.Dpi = 254F;
            this.rowTotal.Name = j.bg(-587322510);
            this.rowTotal.Weight = 0.62992125984251968504;
            // 
            // cellTotal
            // 
            this.cellTotal.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cellTotal.Dpi = 254F;
            this.cellTotal.Font = new System.Drawing.Font(j.bg(-587276115), 8F, System.Drawing.FontStyle.Bold);
            this.cellTotal.Name = j.bg(-587308651);
            this.cellTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.cellTotal.StylePriority.UseBorders = false;
            this.cellTotal.StylePriority.UseFont = false;
            this.cellTotal.StylePriority.UsePadding = false;
            this.cellTotal.StylePriority.UseTextAlignment = false;
            this.cellTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellTotal.Weight = 0.13582597266935937;
            // 
            // tblPayment
            // 
            this.tblPayment.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.tblPayment.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.tblPayment.Dpi = 254F;
            this.tblPayment.Font = new System.Drawing.Font(j.bg(-587276115), 9.75F);
            this.tblPayment.LocationFloat = new DevExpress.Utils.PointFloat(0F, 212.1564F);
            this.tblPayment.Name = j.bg(-587327703);
            this.tblPayment.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.rowPayment});
            this.tblPayment.SizeF = new System.Drawing.SizeF(613.77F, 35F);
            this.tblPayment.StylePriority.UseBorderDashStyle = false;
            this.tblPayment.StylePriority.UseBorders = false;
            this.tblPayment.StylePriority.UseFont = false;
            this.tblPayment.StylePriority.UseTextAlignment = false;
            this.tblPayment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rowPayment
            // 
            this.rowPayment.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellPaymentCaption,
            this.cellPaymentValue,
            this.cellPaymentSpacer});
            this.rowPayment.Dpi = 254F;
            this.rowPayment.Name = j.bg(-587322757);
            this.rowPayment.Weight = 0.55118110236220474;
            // 
            // cellPaymentCaption
            // 
            this.cellPaymentCaption.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellPaymentCaption.Dpi = 254F;
            this.cellPaymentCaption.Font = new System.Drawing.Font(j.bg(-587276115), 7F, System.Drawing.FontStyle.Bold);
            this.cellPaymentCaption.Name = j.bg(-587323999);
            this.cellPaymentCaption.StylePriority.UseBorders = false;
            this.cellPaymentCaption.StylePriority.UseFont = false;
            this.cellPaymentCaption.StylePriority.UseTextAlignment = false;
            this.cellPaymentCaption.Text = j.bg(-587308118);
            this.cellPaymentCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellPaymentCaption.Weight = 0.039587679344531273;
            // 
            // cellPaymentValue
            // 
            this.cellPaymentValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellPaymentValue.Dpi = 254F;
            this.cellPaymentValue.Font = new System.Drawing.Font(j.bg(-587276115), 8F, System.Drawing.FontStyle.Bold);
            this.cellPaymentValue.Name = j.bg(-587308151);
            this.cellPaymentValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.cellPaymentValue.StylePriority.UseBorders = false;
            this.cellPaymentValue.StylePriority.UseFont = false;
            this.cellPaymentValue.StylePriority.UsePadding = false;
            this.cellPaymentValue.StylePriority.UseTextAlignment = false;
            this.cellPaymentValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellPaymentValue.Weight = 0.067650996931613519;
            // 
            // cellPaymentSpacer
            // 
            this.cellPaymentSpacer.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.cellPaymentSpacer.Dpi = 254F;
            this.cellPaymentSpacer.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.cellPaymentSpacer.Name = j.bg(-587324157);
            this.cellPaymentSpacer.StylePriority.UseBorders = false;
            this.cellPaymentSpacer.StylePriority.UseFont = false;
            this.cellPaymentSpacer.Weight = 0.028386704141881575;
            // 
            // subLottery
            // 
            this.subLottery.Dpi = 254F;
            this.subLottery.LocationFloat = new DevExpress.Utils.PointFloat(88.35416F, 0F);
            this.subLottery.Name = j.bg(-587308033);
            this.subLottery.SizeF = new System.Drawing.SizeF(435F, 53.22915F);
            // 
            // subBandLottery
            // 
            this.subBandLottery.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subLottery});
            this.subBandLottery.Dpi = 254F;
            this.subBandLottery.HeightF = 53.22915F;
            this.subBandLottery.Name = j.bg(-587308647);
            // 
            // lblFooter
            // 
            this.lblFooter.Dpi = 254F;
            this.lblFooter.Font = new System.Drawing.Font(j.bg(-587276115), 7F);
            this.lblFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblFooter.Multiline = true;
            this.lblFooter.Name = j.bg(-587268767);
            this.lblFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblFooter.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.lblFooter.StylePriority.UseFont = false;
            this.lblFooter.StylePriority.UseTextAlignment = false;
            this.lblFooter.Text = j.bg(-587309025);
            this.lblFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // subBandFooter
            // 
            this.subBandFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFooter});
            this.subBandFooter.Dpi = 254F;
            this.subBandFooter.HeightF = 31.75F;
            this.subBandFooter.Name = j.bg(-587308549);
            // 
            // repTalon75mmOffline
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(37, 98, 20, 78);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PaperName = j.bg(-587324174);
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = j.bg(-587324207);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon75mmOffline_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.tblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
