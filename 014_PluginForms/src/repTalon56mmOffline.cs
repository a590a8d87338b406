/*
 * Prints a narrow receipt from one movement row in row_move and its item rows in row_lines, and
 * both must be set before printing. On BeforePrint the handler fills the ID, date, total and
 * description labels and attaches an item subreport. It adds an amounts subreport only when any
 * tax or deduction figure is nonzero, and an eBarimt subreport only when QR data exists. The VAT
 * result comes from the static EBarimt_Staffs.Actions.vatDataResult and is set to null once read,
 * so only the next print sees it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using PluginInterface;

namespace PluginForms
{
    public class repTalon56mmOffline : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// The handler reads many columns of this row by DataGetter names; the vat, city tax, kkh
        /// and total amount columns are converted to decimal without a DBNull check, so they must
        /// hold numbers.
        /// </summary>
        public System.Data.DataRow row_move;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLTitle;
        private DevExpress.XtraReports.UI.XRTable xrTableDesc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDesc;
        private DevExpress.XtraReports.UI.XRTableCell xrTMoveDesc;
        private DevExpress.XtraReports.UI.XRLabel xrTMoveDate;
        private DevExpress.XtraReports.UI.XRLabel xrLPosapiId;
        private DevExpress.XtraReports.UI.XRLabel xrLId;
        private DevExpress.XtraReports.UI.XRLabel xrLDateCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLIdCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLPosapiIdCaption;
        private DevExpress.XtraReports.UI.XRTable xrTableTotal;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowTotal;
        private DevExpress.XtraReports.UI.XRTableCell xrTNiitCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTNiit;
        private DevExpress.XtraReports.UI.XRTableCell xrTEmpty;
        private DevExpress.XtraReports.UI.XRSubreport xrSubDunguud;
        private DevExpress.XtraReports.UI.XRSubreport xrSubebarimt;
        private DevExpress.XtraReports.UI.XRSubreport xrSubDetailShort;
        private DevExpress.XtraReports.UI.SubBand SubBandEbarimt;
        private DevExpress.XtraReports.UI.SubBand SubBandFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLFooter;
        /// <summary>
        /// The subreport gets this same list reference, so rows added after assignment still appear
        /// in it.
        /// </summary>
        public List<DataRow> row_lines = new List<DataRow>();
        public repTalon56mmOffline()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds every dynamic part of the receipt just before rendering; all content sits in the
        /// report header and its sub bands.
        /// </summary>
        private void repTalon1_BeforePrint(object sender, PrintEventArgs e)
        {
            string ebarimtTop = string.Empty;
            string qrData = string.Empty;
            // If VAT is on and a result exists: on success it takes the lottery text and QR data;
            // on failure it sets a return message and leaves qrData empty, so no eBarimt subreport
            // is attached.
            if (FormPlugin.DefaultSettings.is_enable_VAT && EBarimt_Staffs.Actions.vatDataResult != null)
            {
                if (EBarimt_Staffs.Actions.vatDataResult.success)
                {
                    ebarimtTop = EBarimt_Staffs.Actions.vatDataResult.lottery;
                    qrData = EBarimt_Staffs.Actions.vatDataResult.qrData;
                    if (ebarimtTop.Length > 0)
                        ebarimtTop = "* " + ebarimtTop;
                }
                else
                {
                    ebarimtTop = "Буцаалт хийгдлээ";
                }
                // Clearing the shared result here means a reprint shows neither lottery nor QR.
                EBarimt_Staffs.Actions.vatDataResult = null;
            }
            #region ДугаарБаркодФлаг
            string id = string.Empty;
            // Needs at least 12 characters, since Substring(0, 12) is taken before any other
            // check.
            if (row_move[DataGetter.posapi_id_colname] != null && row_move[DataGetter.posapi_id_colname] != DBNull.Value)
            {
                // For POSAPI 3.x, IDs not starting with "HQDUX" turn each of the first two digit
                // pairs into a character with code pair+1036; for example "17" becomes char 1053.
                // Then the remaining 8 characters are appended, giving 10 characters. "HQDUX" IDs
                // keep characters 5 to 11.
                id = row_move[DataGetter.posapi_id_colname].ToString().Substring(0, 12); if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X) { if (id.Substring(0, 5) != "HQDUX") { char char1 = (char)(Convert.ToInt32(id.Substring(0, 2)) + 1036); char char2 = (char)(Convert.ToInt32(id.Substring(2, 2)) + 1036); id = char1.ToString() + char2.ToString() + id.Substring(4, 8); } else id = id.Substring(5, 7); }
                xrLId.Text = id;
                xrLPosapiId.Text = row_move[DataGetter.posapi_id_colname].ToString();
            }
            #endregion
            xrTMoveDate.Text = string.Format("{0}", row_move[DataGetter.movedate_colname]);
            repTalon56_DetailShort repDetailShort;
            repDetailShort = new repTalon56_DetailShort();
            repDetailShort.row_lines = row_lines;
            xrSubDetailShort.ReportSource = repDetailShort;
            decimal vat = 0, cityTax = 0, KHH = 0;
            decimal vat_ebarimt = 0, cityTax_ebarimt = 0;
            vat = Convert.ToDecimal(row_move[DataGetter.movevat_vat_colname]);
            cityTax = Convert.ToDecimal(row_move[DataGetter.movecitytax_colname]);
            KHH = Convert.ToDecimal(row_move[DataGetter.movekkh_colname]);

            // Both optional figures stay 0 when their columns are null or DBNull.
            if (row_move[DataGetter.movevat_colname] != null && row_move[DataGetter.movevat_colname] != DBNull.Value)
                vat_ebarimt = Convert.ToDecimal(row_move[DataGetter.movevat_colname]);
            if (row_move[DataGetter.moveother_hasah_colname] != null && row_move[DataGetter.moveother_hasah_colname] != DBNull.Value)
                cityTax_ebarimt = Convert.ToDecimal(row_move[DataGetter.moveother_hasah_colname]);
            // Without this the amounts subreport is left unset and prints nothing.
            if (KHH + vat_ebarimt + cityTax_ebarimt + vat + cityTax != 0)
            {
                var repDunguud = new repTalon56_Dunguud();
                repDunguud.val_VAT = vat;
                repDunguud.val_NHAT = cityTax;
                repDunguud.val_niit_dun = Convert.ToDecimal(row_move[DataGetter.totalamount_colname]);
                repDunguud.val_drarevex = KHH;
                // The percentage is share of the total times 100, for example 1000 over 50000
                // gives 2. The first guard uses != 0, the later two use > 0, so a negative total
                // yields percentages only for this one.
                if (repDunguud.val_niit_dun != 0)
                    repDunguud.percent_drarevex = repDunguud.val_drarevex / repDunguud.val_niit_dun * 100;
                repDunguud.val_hungulult = vat_ebarimt;
                if (Convert.ToDecimal(row_move[DataGetter.totalamount_colname]) > 0)
                    repDunguud.percent_hungulult = vat_ebarimt / Convert.ToDecimal(row_move[DataGetter.totalamount_colname]) * 100;
                repDunguud.val_other_hasah = cityTax_ebarimt;
                if (Convert.ToDecimal(row_move[DataGetter.totalamount_colname]) > 0)
                    repDunguud.percent_other_hasah = cityTax_ebarimt / Convert.ToDecimal(row_move[DataGetter.totalamount_colname]) * 100;
                xrSubDunguud.ReportSource = repDunguud;
            }

            // The total shown comes from the nottotalamount column, not from totalamount, which
            // feeds the percentages.
            xrTNiit.Text = string.Format("{0:n2}", row_move[DataGetter.nottotalamount_colname]);
            xrTMoveDesc.Text = row_move[DataGetter.movedesc_colname].ToString();
            if (qrData.Length > 0)
            {
                repTalon_VAT_sugalaa repTalon = new repTalon_VAT_sugalaa();
                if (ebarimtTop.Length > 0)
                {
                    repTalon.lottery = ebarimtTop;
                }
                else if (Convert.ToDateTime(row_move[DataGetter.movedate_colname]).Month != DateTime.Now.Month)
                {
                    repTalon.lottery = "ХАНГАЛТГҮЙ";
                }
                repTalon.qrData = qrData;
                
                xrSubebarimt.ReportSource = repTalon;
            }
        }

        /// <summary>
        /// Disposes designer components before the base report.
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
        /// Designer layout in tenths of a millimetre at 254 dpi: a 508-wide page minus 37 and 37
        /// margins leaves 434 for the 430-wide controls. Detail has zero height, and the eBarimt
        /// and footer sub bands print after the header. BeforePrint is hooked up at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrSubDetailShort = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLDateCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLIdCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLPosapiIdCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTMoveDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLPosapiId = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLId = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSubDunguud = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrTableDesc = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowDesc = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTMoveDesc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableTotal = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowTotal = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTNiitCaption = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTNiit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTEmpty = new DevExpress.XtraReports.UI.XRTableCell();
            this.SubBandEbarimt = new DevExpress.XtraReports.UI.SubBand();
            this.xrSubebarimt = new DevExpress.XtraReports.UI.XRSubreport();
            this.SubBandFooter = new DevExpress.XtraReports.UI.SubBand();
            this.xrLFooter = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTotal)).BeginInit();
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
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 78F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubDetailShort,
            this.xrLDateCaption,
            this.xrLIdCaption,
            this.xrLPosapiIdCaption,
            this.xrTMoveDate,
            this.xrLPosapiId,
            this.xrLId,
            this.xrLTitle,
            this.xrSubDunguud,
            this.xrTableDesc,
            this.xrTableTotal});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 292.1043F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.SubBandEbarimt,
            this.SubBandFooter});
            // 
            // xrSubDetailShort
            // 
            this.xrSubDetailShort.Dpi = 254F;
            this.xrSubDetailShort.LocationFloat = new DevExpress.Utils.PointFloat(0F, 144.6562F);
            this.xrSubDetailShort.Name = "xrSubDetailShort";
            this.xrSubDetailShort.SizeF = new System.Drawing.SizeF(430F, 32.06248F);
            // 
            // xrLDateCaption
            // 
            this.xrLDateCaption.Dpi = 254F;
            this.xrLDateCaption.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLDateCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 103.8275F);
            this.xrLDateCaption.Name = "xrLDateCaption";
            this.xrLDateCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLDateCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLDateCaption.StylePriority.UseFont = false;
            this.xrLDateCaption.StylePriority.UseTextAlignment = false;
            this.xrLDateCaption.Text = "Date";
            this.xrLDateCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLIdCaption
            // 
            this.xrLIdCaption.Dpi = 254F;
            this.xrLIdCaption.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLIdCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.74752F);
            this.xrLIdCaption.Name = "xrLIdCaption";
            this.xrLIdCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLIdCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLIdCaption.StylePriority.UseFont = false;
            this.xrLIdCaption.StylePriority.UseTextAlignment = false;
            this.xrLIdCaption.Text = "Id";
            this.xrLIdCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLPosapiIdCaption
            // 
            this.xrLPosapiIdCaption.Dpi = 254F;
            this.xrLPosapiIdCaption.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLPosapiIdCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 69.4375F);
            this.xrLPosapiIdCaption.Name = "xrLPosapiIdCaption";
            this.xrLPosapiIdCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLPosapiIdCaption.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLPosapiIdCaption.StylePriority.UseFont = false;
            this.xrLPosapiIdCaption.StylePriority.UseTextAlignment = false;
            this.xrLPosapiIdCaption.Text = "PosapiId";
            this.xrLPosapiIdCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTMoveDate
            // 
            this.xrTMoveDate.Dpi = 254F;
            this.xrTMoveDate.Font = new System.Drawing.Font("Arial", 7F);
            this.xrTMoveDate.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 103.8275F);
            this.xrTMoveDate.Name = "xrTMoveDate";
            this.xrTMoveDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrTMoveDate.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.xrTMoveDate.StylePriority.UseFont = false;
            this.xrTMoveDate.StylePriority.UseTextAlignment = false;
            this.xrTMoveDate.Text = "Date";
            this.xrTMoveDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLPosapiId
            // 
            this.xrLPosapiId.Dpi = 254F;
            this.xrLPosapiId.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLPosapiId.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 69.4375F);
            this.xrLPosapiId.Name = "xrLPosapiId";
            this.xrLPosapiId.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLPosapiId.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.xrLPosapiId.StylePriority.UseFont = false;
            this.xrLPosapiId.StylePriority.UseTextAlignment = false;
            this.xrLPosapiId.Text = "PosapiId";
            this.xrLPosapiId.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLId
            // 
            this.xrLId.Dpi = 254F;
            this.xrLId.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLId.LocationFloat = new DevExpress.Utils.PointFloat(99.99999F, 34.74752F);
            this.xrLId.Name = "xrLId";
            this.xrLId.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLId.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.xrLId.StylePriority.UseFont = false;
            this.xrLId.StylePriority.UseTextAlignment = false;
            this.xrLId.Text = "Id";
            this.xrLId.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLTitle
            // 
            this.xrLTitle.Dpi = 254F;
            this.xrLTitle.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.xrLTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLTitle.Name = "xrLTitle";
            this.xrLTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrLTitle.SizeF = new System.Drawing.SizeF(430F, 32F);
            this.xrLTitle.StylePriority.UseFont = false;
            this.xrLTitle.StylePriority.UsePadding = false;
            this.xrLTitle.StylePriority.UseTextAlignment = false;
            this.xrLTitle.Text = "Title";
            this.xrLTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrSubDunguud
            // 
            this.xrSubDunguud.Dpi = 254F;
            this.xrSubDunguud.LocationFloat = new DevExpress.Utils.PointFloat(0F, 179.4897F);
            this.xrSubDunguud.Name = "xrSubDunguud";
            this.xrSubDunguud.SizeF = new System.Drawing.SizeF(430F, 32.06248F);
            // 
            // xrTableDesc
            // 
            this.xrTableDesc.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTableDesc.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTableDesc.Dpi = 254F;
            this.xrTableDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTableDesc.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250.2922F);
            this.xrTableDesc.Name = "xrTableDesc";
            this.xrTableDesc.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowDesc});
            this.xrTableDesc.SizeF = new System.Drawing.SizeF(430F, 40F);
            this.xrTableDesc.StylePriority.UseBorderDashStyle = false;
            this.xrTableDesc.StylePriority.UseBorders = false;
            this.xrTableDesc.StylePriority.UseFont = false;
            this.xrTableDesc.StylePriority.UseTextAlignment = false;
            this.xrTableDesc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRowDesc
            // 
            this.xrTableRowDesc.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTMoveDesc});
            this.xrTableRowDesc.Dpi = 254F;
            this.xrTableRowDesc.Name = "xrTableRowDesc";
            this.xrTableRowDesc.Weight = 0.6299212598425195D;
            // 
            // xrTMoveDesc
            // 
            this.xrTMoveDesc.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTMoveDesc.Dpi = 254F;
            this.xrTMoveDesc.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTMoveDesc.Name = "xrTMoveDesc";
            this.xrTMoveDesc.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrTMoveDesc.StylePriority.UseBorders = false;
            this.xrTMoveDesc.StylePriority.UseFont = false;
            this.xrTMoveDesc.StylePriority.UsePadding = false;
            this.xrTMoveDesc.StylePriority.UseTextAlignment = false;
            this.xrTMoveDesc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTMoveDesc.Weight = 0.1358259726693593D;
            // 
            // xrTableTotal
            // 
            this.xrTableTotal.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTableTotal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTableTotal.Dpi = 254F;
            this.xrTableTotal.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTableTotal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 212.1564F);
            this.xrTableTotal.Name = "xrTableTotal";
            this.xrTableTotal.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowTotal});
            this.xrTableTotal.SizeF = new System.Drawing.SizeF(430F, 35F);
            this.xrTableTotal.StylePriority.UseBorderDashStyle = false;
            this.xrTableTotal.StylePriority.UseBorders = false;
            this.xrTableTotal.StylePriority.UseFont = false;
            this.xrTableTotal.StylePriority.UseTextAlignment = false;
            this.xrTableTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRowTotal
            // 
            this.xrTableRowTotal.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTNiitCaption,
            this.xrTNiit,
            this.xrTEmpty});
            this.xrTableRowTotal.Dpi = 254F;
            this.xrTableRowTotal.Name = "xrTableRowTotal";
            this.xrTableRowTotal.Weight = 0.5511811023622046D;
            // 
            // xrTNiitCaption
            // 
            this.xrTNiitCaption.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTNiitCaption.Dpi = 254F;
            this.xrTNiitCaption.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.xrTNiitCaption.Name = "xrTNiitCaption";
            this.xrTNiitCaption.StylePriority.UseBorders = false;
            this.xrTNiitCaption.StylePriority.UseFont = false;
            this.xrTNiitCaption.StylePriority.UseTextAlignment = false;
            this.xrTNiitCaption.Text = "Total";
            this.xrTNiitCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTNiitCaption.Weight = 0.05361933840653958D;
            // 
            // xrTNiit
            // 
            this.xrTNiit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTNiit.Dpi = 254F;
            this.xrTNiit.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTNiit.Name = "xrTNiit";
            this.xrTNiit.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrTNiit.StylePriority.UseBorders = false;
            this.xrTNiit.StylePriority.UseFont = false;
            this.xrTNiit.StylePriority.UsePadding = false;
            this.xrTNiit.StylePriority.UseTextAlignment = false;
            this.xrTNiit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTNiit.Weight = 0.05361933786960522D;
            // 
            // xrTEmpty
            // 
            this.xrTEmpty.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTEmpty.Dpi = 254F;
            this.xrTEmpty.Font = new System.Drawing.Font("Arial", 7F);
            this.xrTEmpty.Name = "xrTEmpty";
            this.xrTEmpty.StylePriority.UseBorders = false;
            this.xrTEmpty.StylePriority.UseFont = false;
            this.xrTEmpty.Weight = 0.028386704141881575D;
            // 
            // SubBandEbarimt
            // 
            this.SubBandEbarimt.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubebarimt});
            this.SubBandEbarimt.Dpi = 254F;
            this.SubBandEbarimt.HeightF = 63.5F;
            this.SubBandEbarimt.Name = "SubBandEbarimt";
            // 
            // xrSubebarimt
            // 
            this.xrSubebarimt.Dpi = 254F;
            this.xrSubebarimt.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubebarimt.Name = "xrSubebarimt";
            this.xrSubebarimt.SizeF = new System.Drawing.SizeF(430F, 63.5F);
            // 
            // SubBandFooter
            // 
            this.SubBandFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLFooter});
            this.SubBandFooter.Dpi = 254F;
            this.SubBandFooter.HeightF = 31.75F;
            this.SubBandFooter.Name = "SubBandFooter";
            // 
            // xrLFooter
            // 
            this.xrLFooter.Dpi = 254F;
            this.xrLFooter.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLFooter.Multiline = true;
            this.xrLFooter.Name = "xrLFooter";
            this.xrLFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLFooter.SizeF = new System.Drawing.SizeF(430F, 31.75F);
            this.xrLFooter.StylePriority.UseFont = false;
            this.xrLFooter.StylePriority.UseTextAlignment = false;
            this.xrLFooter.Text = "Footer";
            this.xrLFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // repTalon56mmOffline
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(37, 37, 20, 78);
            this.PageHeight = 3262;
            this.PageWidth = 508;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PaperName = "Talon56mm";
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = "15.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon1_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTableDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
