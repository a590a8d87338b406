// Stand-in for the XtraReports print preview: a plain window that draws the built pages and prints them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Draws built pages on any graphics whose world units are hundredths of an inch.</summary>
    internal static class ReportPainter
    {
        public static void DrawPage(Graphics g, ReportPage page)
        {
            foreach (ReportBrick b in page.Bricks)
            {
                RectangleF r = b.Bounds;
                if (b.Image != null)
                {
                    // Only StretchImage scales the image to the box; every other size mode draws
                    // it at its own size from the top-left corner without clipping, whereas
                    // XtraReports zooms, squeezes, centers or tiles it as the mode says.
                    if (b.Sizing == ImageSizeMode.StretchImage) g.DrawImage(b.Image, r);
                    else g.DrawImage(b.Image, r.X, r.Y, b.Image.Width * 100f / b.Image.HorizontalResolution, b.Image.Height * 100f / b.Image.VerticalResolution);
                }
                if (b.IsLine)
                    using (var pen = new Pen(b.ForeColor, Math.Max(1, b.LineWidth)))
                    {
                        // The line runs along the longer side of its box, so slanted lines come
                        // out straight here, unlike XtraReports, which follows the line's
                        // LineDirection.
                        if (r.Width >= r.Height) g.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                        else g.DrawLine(pen, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom);
                    }
                if (!string.IsNullOrEmpty(b.Text))
                {
                    var inner = RectangleF.FromLTRB(r.Left + b.Padding.Left, r.Top + b.Padding.Top, r.Right - b.Padding.Right, r.Bottom - b.Padding.Bottom);
                    // The font is sized in world units (hundredths of an inch), so it scales with the page.
                    using (var font = new Font(b.Font.FontFamily, b.Font.SizeInPoints * 100f / 72f, b.Font.Style, GraphicsUnit.World))
                    using (var brush = new SolidBrush(b.ForeColor))
                    using (var format = Format(b))
                        g.DrawString(b.Text, font, brush, inner, format);
                }
                if (b.Borders != BorderSide.None)
                    using (var pen = new Pen(b.BorderColor, 1))
                    {
                        // Dash styles other than Dot and Dash, such as DashDot or Double, draw
                        // solid, and the pen is always one hundredth of an inch wide; XtraReports
                        // draws each style at the control's BorderWidth.
                        pen.DashStyle = b.BorderDashStyle == BorderDashStyle.Dot ? DashStyle.Dot : b.BorderDashStyle == BorderDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
                        if ((b.Borders & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                        if ((b.Borders & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                        if ((b.Borders & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                        if ((b.Borders & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                    }
            }
        }

        private static StringFormat Format(ReportBrick b)
        {
            var f = new StringFormat();
            string a = b.TextAlignment.ToString();
            // Justify alignments end in neither Left nor Center, so they draw right-aligned here,
            // where XtraReports justifies the text.
            f.Alignment = a.EndsWith("Left") ? StringAlignment.Near : a.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Far;
            f.LineAlignment = a.StartsWith("Top") ? StringAlignment.Near : a.StartsWith("Middle") ? StringAlignment.Center : StringAlignment.Far;
            if (!b.WordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }
    }

    /// <summary>The preview window: one page at a time, page buttons, zoom and print. Clicks and mouse moves over a
    /// control raise its Preview* events.</summary>
    internal class ReportPreviewForm : Form
    {
        private readonly XtraReport report;
        private readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private int pageIndex;
        private float zoom = 1f;

        public ReportPreviewForm(XtraReport report)
        {
            this.report = report;
            Text = string.IsNullOrEmpty(report.Name) ? "Preview" : report.Name;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            picture.Location = new Point(10, 10);
            panel.Controls.Add(picture);
            var bar = new ToolStrip();
            bar.Items.Add(new ToolStripButton("Print", null, (s, e) => Print()));
            bar.Items.Add(new ToolStripButton("<", null, (s, e) => ShowPage(pageIndex - 1)));
            bar.Items.Add(pageLabel);
            bar.Items.Add(new ToolStripButton(">", null, (s, e) => ShowPage(pageIndex + 1)));
            bar.Items.Add(new ToolStripButton("+", null, (s, e) => { zoom *= 1.25f; ShowPage(pageIndex); }));
            bar.Items.Add(new ToolStripButton("-", null, (s, e) => { zoom /= 1.25f; ShowPage(pageIndex); }));
            Controls.Add(panel);
            Controls.Add(bar);
            picture.MouseClick += (s, e) => Raise(e.Location, c => c.RaisePreviewClick(new PreviewMouseEventArgs()));
            picture.MouseMove += (s, e) => Raise(e.Location, c => c.RaisePreviewMouseMove(new PreviewMouseEventArgs()));
            picture.MouseUp += (s, e) => Raise(e.Location, c => c.RaisePreviewMouseUp(new PreviewMouseEventArgs()));
            ShowPage(0);
        }

        private float Scale => TextMeasure.Dpi / 100f * zoom;

        private void ShowPage(int index)
        {
            if (report.Pages.Count == 0) return;
            pageIndex = Math.Max(0, Math.Min(report.Pages.Count - 1, index));
            ReportPage page = report.Pages[pageIndex];
            var bitmap = new Bitmap(Math.Max(1, (int)(page.Size.Width * Scale)), Math.Max(1, (int)(page.Size.Height * Scale)));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.ScaleTransform(Scale, Scale);
                ReportPainter.DrawPage(g, page);
            }
            picture.Image?.Dispose();
            picture.Image = bitmap;
            pageLabel.Text = (pageIndex + 1) + " / " + report.Pages.Count;
        }

        private void Raise(Point p, Action<XRControl> raise)
        {
            if (report.Pages.Count == 0) return;
            var at = new PointF(p.X / Scale, p.Y / Scale);
            ReportBrick brick = report.Pages[pageIndex].Bricks.LastOrDefault(b => b.Control.HasPreviewHandlers && b.Bounds.Contains(at));
            if (brick != null) raise(brick.Control);
        }

        private void Print()
        {
            try
            {
                using (var doc = new PrintDocument())
                using (var dialog = new PrintDialog { Document = doc, UseEXDialog = true })
                {
                    ReportPage first = report.Pages.FirstOrDefault();
                    if (first != null) doc.DefaultPageSettings.PaperSize = new PaperSize("Report", (int)first.Size.Width, (int)first.Size.Height);
                    int next = 0;
                    doc.PrintPage += (s, e) =>
                    {
                        ReportPainter.DrawPage(e.Graphics, report.Pages[next++]);
                        e.HasMorePages = next < report.Pages.Count;
                    };
                    if (dialog.ShowDialog(this) == DialogResult.OK) doc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
