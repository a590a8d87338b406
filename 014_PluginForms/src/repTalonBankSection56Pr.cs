/*
 * Builds a DevExpress report for a narrow custom-size slip, measured in tenths of a millimetre at
 * 254 dpi. Its header band shows four rows, each a caption label beside a value label. The
 * constructor builds the whole layout through НэхэмжлэхТалонһХэвлэх. The caller then assigns the
 * public DataRow rr. When printing starts, the BeforePrint handler ТӨхөө copies four columns of rr
 * into the value labels, and leaves them blank if rr is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;


namespace PluginForms
{
    public class repTalonBankSection56Pr : XtraReport
    {
        /// <summary>
        /// Source row for the printed values. It must be assigned before the document is generated,
        /// because ТӨхөө reads it only once, from BeforePrint. Each named column must exist in the
        /// row's table, since the DataRow string indexer throws ArgumentException for an unknown
        /// column name.
        /// </summary>
        public DataRow rr;

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel ХэрэглэгчийнЕБ;
        private XRLabel lblTinCaption;
        private ReportHeaderBand ReportHeader;
        private XRLabel ДүнтхөлбөрийнДүн;
        private XRLabel lblAmountCaption;
        private XRLabel ҮүсгэсэнОгноо;
        private XRLabel lblDateCaption;
        private XRLabel Дансныдугаар;
        private XRLabel lblAccountCaption;
        
        /// <summary>
        /// Only builds the layout. The data binding happens later, when BeforePrint fires and ТӨхөө
        /// runs.
        /// </summary>
        public repTalonBankSection56Pr()
        {
            НэхэмжлэхТалонһХэвлэх();
        }

        /// <summary>
        /// Runs once when the report starts printing or building its preview. The value labels are
        /// created with empty Text, so a null rr leaves them blank rather than failing.
        /// </summary>
        private void ТӨхөө(object s, PrintEventArgs p)
        {
            if (rr == null)
            {
                return;
            }

            // Column names are stored Base64-encoded and decoded as UTF-8 on every call. This
            // first value is converted with ToString and trimmed, so a DBNull value prints as an
            // empty string.
            ХэрэглэгчийнЕБ.Text = rr[Encoding.UTF8.GetString(Convert.FromBase64String("UmVjZWl2ZXJUaW5OdW1iZXI="))].ToString().Trim();
            // The remaining three values go through string.Format with a pattern decoded from an
            // encoded literal. Because no format provider is passed, the current culture decides
            // how numbers and dates are rendered.
            ДүнтхөлбөрийнДүн.Text = string.Format(Encoding.UTF8.GetString(Convert.FromBase64String("ezB9")), rr[Encoding.UTF8.GetString(Convert.FromBase64String("VG90YWxBbW91bnQ="))]);
            ҮүсгэсэнОгноо.Text = string.Format(Encoding.UTF8.GetString(Convert.FromBase64String("ezB9")), rr[Encoding.UTF8.GetString(Convert.FromBase64String("Q3JlYXRlZERhdGU="))]);
            Дансныдугаар.Text = string.Format(Encoding.UTF8.GetString(Convert.FromBase64String("ezB9")), rr[Encoding.UTF8.GetString(Convert.FromBase64String("QmFua0FjY291bnROdW1iZXI="))]);
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose call and only when it
        /// exists, then lets XtraReport release its own resources.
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
        /// Creates every band and label, positions them, and attaches the BeforePrint handler. The
        /// BeginInit/EndInit pair around the configuration defers layout processing until all
        /// properties are set.
        /// </summary>
        private void НэхэмжлэхТалонһХэвлэх()
        {
            Detail = new DetailBand();
            lblTinCaption = new XRLabel();
            ХэрэглэгчийнЕБ = new XRLabel();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            ReportHeader = new ReportHeaderBand();
            Дансныдугаар = new XRLabel();
            lblAccountCaption = new XRLabel();
            ҮүсгэсэнОгноо = new XRLabel();
            lblDateCaption = new XRLabel();
            ДүнтхөлбөрийнДүн = new XRLabel();
            lblAmountCaption = new XRLabel();
            ((ISupportInitialize)this).BeginInit();

            // With Dpi 254 and ReportUnit in tenths of a millimetre, one unit equals 0.1 mm. For
            // example, a SizeF of 125 by 25 is 12.5 mm wide and 2.5 mm tall.
            Detail.Dpi = 254f;
            // The Detail band has zero height and no controls, so nothing repeats per data row.
            // All visible content sits in ReportHeader, which prints once.
            Detail.HeightF = 0f;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            Detail.StylePriority.UsePadding = false;
            Detail.TextAlignment = TextAlignment.TopLeft;

            // Rows are 25 units tall at y = 0, 25, 50 and 75. In each row the caption starts at x
            // = 0 and the value label starts where the caption ends. Every row finishes at x =
            // 430, for example 125 + 305 or 225 + 205.
            lblTinCaption.Dpi = 254f;
            lblTinCaption.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblTinCaption.LocationFloat = new PointFloat(0f, 0f);
            lblTinCaption.Name = "lblTinCaption";
            lblTinCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            lblTinCaption.SizeF = new SizeF(125f, 25f);
            // Clearing these StylePriority flags makes the label keep its own font and alignment
            // instead of taking them from an applied style.
            lblTinCaption.StylePriority.UseFont = false;
            lblTinCaption.StylePriority.UseTextAlignment = false;
            lblTinCaption.Text = "";
            lblTinCaption.TextAlignment = TextAlignment.BottomLeft;

            ХэрэглэгчийнЕБ.Dpi = 254f;
            ХэрэглэгчийнЕБ.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ХэрэглэгчийнЕБ.LocationFloat = new PointFloat(125f, 0f);
            ХэрэглэгчийнЕБ.Name = "ХэрэглэгчийнЕБ";
            ХэрэглэгчийнЕБ.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            ХэрэглэгчийнЕБ.SizeF = new SizeF(305f, 25f);
            ХэрэглэгчийнЕБ.StylePriority.UseFont = false;
            ХэрэглэгчийнЕБ.StylePriority.UseTextAlignment = false;
            ХэрэглэгчийнЕБ.Text = "";
            ХэрэглэгчийнЕБ.TextAlignment = TextAlignment.BottomLeft;

            TopMargin.Dpi = 254f;
            TopMargin.HeightF = 0f;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            TopMargin.TextAlignment = TextAlignment.TopLeft;

            BottomMargin.Dpi = 254f;
            BottomMargin.HeightF = 0f;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;

            // The header height of 100 exactly fits the four 25-unit rows. Moving a label below y
            // = 75 or making it taller would require raising HeightF.
            ReportHeader.Controls.AddRange(new XRControl[] {
                Дансныдугаар,
                lblAccountCaption,
                ҮүсгэсэнОгноо,
                lblDateCaption,
                ДүнтхөлбөрийнДүн,
                lblAmountCaption,
                lblTinCaption,
                ХэрэглэгчийнЕБ});
            ReportHeader.Dpi = 254f;
            ReportHeader.HeightF = 100f;
            ReportHeader.Name = "ReportHeader";

            // Only the bottom row, this value and its caption, draws a bottom border. This gives a
            // single rule under the last line of the slip.
            Дансныдугаар.Borders = BorderSide.Bottom;
            Дансныдугаар.Dpi = 254f;
            Дансныдугаар.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Дансныдугаар.LocationFloat = new PointFloat(225f, 75f);
            Дансныдугаар.Name = "Дансныдугаар";
            Дансныдугаар.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            Дансныдугаар.SizeF = new SizeF(205f, 25f);
            Дансныдугаар.StylePriority.UseBorders = false;
            Дансныдугаар.StylePriority.UseFont = false;
            Дансныдугаар.StylePriority.UseTextAlignment = false;
            Дансныдугаар.Text = "";
            Дансныдугаар.TextAlignment = TextAlignment.BottomLeft;

            lblAccountCaption.Borders = BorderSide.Bottom;
            lblAccountCaption.Dpi = 254f;
            lblAccountCaption.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblAccountCaption.LocationFloat = new PointFloat(0f, 75f);
            lblAccountCaption.Name = "lblAccountCaption";
            lblAccountCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            lblAccountCaption.SizeF = new SizeF(225f, 25.00002f);
            lblAccountCaption.StylePriority.UseBorders = false;
            lblAccountCaption.StylePriority.UseFont = false;
            lblAccountCaption.StylePriority.UseTextAlignment = false;
            lblAccountCaption.Text = "";
            lblAccountCaption.TextAlignment = TextAlignment.BottomLeft;

            ҮүсгэсэнОгноо.Dpi = 254f;
            ҮүсгэсэнОгноо.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ҮүсгэсэнОгноо.LocationFloat = new PointFloat(175f, 50f);
            ҮүсгэсэнОгноо.Name = "ҮүсгэсэнОгноо";
            ҮүсгэсэнОгноо.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            ҮүсгэсэнОгноо.SizeF = new SizeF(255f, 25f);
            ҮүсгэсэнОгноо.StylePriority.UseFont = false;
            ҮүсгэсэнОгноо.StylePriority.UseTextAlignment = false;
            ҮүсгэсэнОгноо.Text = "";
            ҮүсгэсэнОгноо.TextAlignment = TextAlignment.BottomLeft;

            lblDateCaption.Dpi = 254f;
            lblDateCaption.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblDateCaption.LocationFloat = new PointFloat(0f, 50f);
            lblDateCaption.Name = "lblDateCaption";
            lblDateCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            lblDateCaption.SizeF = new SizeF(175f, 25f);
            lblDateCaption.StylePriority.UseFont = false;
            lblDateCaption.StylePriority.UseTextAlignment = false;
            lblDateCaption.Text = "";
            lblDateCaption.TextAlignment = TextAlignment.BottomLeft;

            ДүнтхөлбөрийнДүн.Dpi = 254f;
            ДүнтхөлбөрийнДүн.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ДүнтхөлбөрийнДүн.LocationFloat = new PointFloat(125f, 25f);
            ДүнтхөлбөрийнДүн.Name = "ДүнтхөлбөрийнДүн";
            ДүнтхөлбөрийнДүн.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            ДүнтхөлбөрийнДүн.SizeF = new SizeF(305f, 25f);
            ДүнтхөлбөрийнДүн.StylePriority.UseFont = false;
            ДүнтхөлбөрийнДүн.StylePriority.UseTextAlignment = false;
            ДүнтхөлбөрийнДүн.Text = "";
            ДүнтхөлбөрийнДүн.TextAlignment = TextAlignment.BottomLeft;

            lblAmountCaption.Dpi = 254f;
            lblAmountCaption.Font = new Font("Arial", 5.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblAmountCaption.LocationFloat = new PointFloat(0f, 25f);
            lblAmountCaption.Name = "lblAmountCaption";
            lblAmountCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            lblAmountCaption.SizeF = new SizeF(125f, 25f);
            lblAmountCaption.StylePriority.UseFont = false;
            lblAmountCaption.StylePriority.UseTextAlignment = false;
            lblAmountCaption.Text = "";
            lblAmountCaption.TextAlignment = TextAlignment.BottomLeft;

            // The band list registers all four bands with the report. A band that is created but
            // not added here never prints.
            Bands.AddRange(new Band[] {
                Detail,
                TopMargin,
                BottomMargin,
                ReportHeader});
            Dpi = 254f;
            // Margins are left, right, top and bottom in report units: 2.6 mm left, 4.7 mm right,
            // none top or bottom. The printable width is therefore 508 − 26 − 47 = 435 units,
            // which leaves 5 units beyond the 430-unit rows.
            Margins = new Margins(26, 47, 0, 0);
            // The page is 50.8 mm wide and 326.2 mm tall. A custom paper kind is needed because
            // this size matches no standard paper.
            PageHeight = 3262;
            PageWidth = 508;
            PaperKind = PaperKind.Custom;
            PaperName = "";
            ReportUnit = ReportUnit.TenthsOfAMillimeter;
            // These settings turn off the parameter prompt, margin preview lines, the margins
            // warning and the print status dialog. As a result, printing proceeds without extra
            // user interaction.
            RequestParameters = false;
            ShowPreviewMarginLines = false;
            ShowPrintMarginsWarning = false;
            ShowPrintStatusDialog = false;
            // Snap grid and snapping mode affect only placement in the report designer, not the
            // printed output.
            SnapGridSize = 31.75f;
            SnappingMode = SnappingMode.SnapLines;
            SnapToGrid = false;
            Version = "15.2";
            // ТӨхөө is attached here, once per instance, so the data copy runs automatically at
            // print time without the caller invoking it.
            BeforePrint += new PrintEventHandler(ТӨхөө);
            ((ISupportInitialize)this).EndInit();
        }
    }
}
