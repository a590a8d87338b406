using DevExpress.XtraReports.UI;

namespace PluginForms
{
    /// <summary>
    /// Lays a slip out on paper of another width: the controls of every band keep their rows and
    /// are moved and widened in proportion to the printable width (a table's cells follow their
    /// table). The 56 mm slips are the 75 mm ones laid out this way, and the other cash vouchers
    /// the 76 mm one.
    /// </summary>
    internal static class ReportWidth
    {
        internal static void Fit(XtraReport report, int pageWidth, int marginLeft, int marginRight)
        {
            float k = (float)(pageWidth - marginLeft - marginRight) / (report.PageWidth - report.Margins.Left - report.Margins.Right);
            report.PageWidth = pageWidth;
            report.Margins = new System.Drawing.Printing.Margins(marginLeft, marginRight, report.Margins.Top, report.Margins.Bottom);
            foreach (Band band in report.Bands)
            {
                Scale(band, k);
                foreach (Band sub in band.SubBands)
                    Scale(sub, k);
            }
        }

        private static void Scale(XRControl parent, float k)
        {
            foreach (XRControl c in parent.Controls)
            {
                c.LocationFloat = new DevExpress.Utils.PointFloat(c.LocationFloat.X * k, c.LocationFloat.Y);
                c.WidthF = c.WidthF * k;
                if (c is XRPanel)
                    Scale(c, k);
            }
        }
    }
}
