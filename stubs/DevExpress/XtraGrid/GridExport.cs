// Stand-in for the grid's printing and export: a printed page shows a title, the column headers, the shown rows and the footer
// summaries; export writes the visible columns and shown rows to an .xlsx workbook.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The pages of the last grid printed: their count and the text drawn on each.</summary>
    public class GridPrintResult
    {
        public string Title { get; internal set; }
        public PaperKind PaperKind { get; internal set; }
        public int PageCount => Pages.Count;
        public List<string> Pages { get; } = new List<string>();
    }

    public static class GridExport
    {
        /// <summary>The pages rendered by the last print of a grid.</summary>
        public static GridPrintResult LastPrint { get; private set; }

        /// <summary>Writes the visible columns (captions in the first row) and the shown rows of the view to an .xlsx file.</summary>
        public static void ToXlsx(GridView view, string path, string title)
        {
            var s = view.Snapshot();
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add(SheetName(title));
                int row = 1;
                for (int c = 0; c < s.Headers.Count; c++)
                {
                    ws.Cell(row, c + 1).Value = s.Headers[c];
                    ws.Cell(row, c + 1).Style.Font.Bold = true;
                }
                for (int r = 0; r < s.Values.Count; r++)
                {
                    row++;
                    for (int c = 0; c < s.Headers.Count; c++)
                    {
                        var cell = ws.Cell(row, c + 1);
                        object v = s.Values[r][c];
                        bool lookup = s.Columns[c].ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
                        if (v == null || v == DBNull.Value) continue;
                        if (lookup || v is string) cell.Value = s.Texts[r][c];
                        else if (v is DateTime d) cell.Value = d;
                        else if (v is bool b) cell.Value = b;
                        else if (v is IConvertible && IsNumber(v)) cell.Value = Convert.ToDouble(v);
                        else cell.Value = s.Texts[r][c];
                    }
                }
                if (s.Footer != null)
                {
                    row++;
                    for (int c = 0; c < s.Footer.Count; c++)
                        if (s.Footer[c].Length > 0) { ws.Cell(row, c + 1).Value = s.Footer[c]; ws.Cell(row, c + 1).Style.Font.Bold = true; }
                }
                ws.Columns().AdjustToContents();
                wb.SaveAs(path);
            }
        }

        private static bool IsNumber(object v) => v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal || v is sbyte || v is ushort || v is uint || v is ulong;

        private static string SheetName(string title)
        {
            string name = string.IsNullOrWhiteSpace(title) ? "Sheet1" : title;
            foreach (char ch in new[] { ':', '\\', '/', '?', '*', '[', ']' }) name = name.Replace(ch, '_');
            name = name.Trim('\'');
            return name.Length > 31 ? name.Substring(0, 31) : name.Length == 0 ? "Sheet1" : name;
        }

        /// <summary>Renders the view's pages; shown in a print preview when interactive, else only rendered (kept in LastPrint).</summary>
        public static GridPrintResult Print(GridView view, string title, PaperKind? paperKind, bool interactive)
        {
            var doc = new GridPrintDocument(view.Snapshot(), title ?? "", view.OptionsPrint.AutoWidth, paperKind ?? PaperKind.A4);
            var result = new GridPrintResult { Title = title, PaperKind = paperKind ?? PaperKind.A4 };
            Size page = doc.PageSizeHundredths();
            int n = 0;
            bool more = true;
            while (more && n < 10000)
            {
                using (var bmp = new Bitmap(Math.Max(1, page.Width), Math.Max(1, page.Height)))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.PageUnit = GraphicsUnit.Pixel;
                    more = doc.RenderPage(g, new Rectangle(0, 0, page.Width, page.Height), n, out string text);
                    result.Pages.Add(text);
                }
                n++;
            }
            LastPrint = result;
            if (interactive)
            {
                try
                {
                    // Mono's PrintPreviewDialog refuses to draw without an installed printer: the pages are shown as pictures.
                    using (var dlg = new GridPreviewForm(doc, page, result.PageCount, title))
                        dlg.ShowDialog();
                }
                catch (Exception ex) when (!(ex is OutOfMemoryException))
                {
                    MessageBox.Show(ex.Message, title);
                }
            }
            return result;
        }

        internal static void ShowPrintPreview(GridView view, string title, PaperKind? paperKind) => Print(view, title, paperKind, true);
    }

    /// <summary>The print preview of a grid: its pages one under the other, and a Print button.</summary>
    internal class GridPreviewForm : Form
    {
        public GridPreviewForm(GridPrintDocument doc, Size page, int pageCount, string title)
        {
            Text = title;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            for (int n = 0; n < pageCount; n++)
            {
                var bmp = new Bitmap(Math.Max(1, page.Width), Math.Max(1, page.Height));
                using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); doc.RenderPage(g, new Rectangle(Point.Empty, page), n, out _); }
                pages.Controls.Add(new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
            }
            var bar = new ToolStrip();
            bar.Items.Add(new ToolStripButton("Print", null, (s, e) =>
            {
                try { using (var dialog = new PrintDialog { Document = doc, UseEXDialog = true }) if (dialog.ShowDialog(this) == DialogResult.OK) doc.Print(); }
                catch (Exception ex) { MessageBox.Show(this, ex.Message, title); }
            }));
            Controls.Add(pages);
            Controls.Add(bar);
        }
    }

    /// <summary>A print document of a grid: title on the first page, headers on every page, rows, and the footer after the last row.</summary>
    internal class GridPrintDocument : PrintDocument
    {
        private readonly GridSnapshot s;
        private readonly string title;
        private readonly bool autoWidth;
        private int printing;
        private const int Margin = 40;

        public GridPrintDocument(GridSnapshot snapshot, string title, bool autoWidth, PaperKind kind)
        {
            s = snapshot;
            this.title = title;
            this.autoWidth = autoWidth;
            DocumentName = title;
            try
            {
                DefaultPageSettings.PaperSize = new PaperSize(kind.ToString(), PaperSizeOf(kind).Width, PaperSizeOf(kind).Height) { RawKind = (int)kind };
                DefaultPageSettings.Margins = new Margins(Margin, Margin, Margin, Margin);
            }
            catch (Exception) { }
            Kind = kind;
        }

        private PaperKind Kind;

        internal Size PageSizeHundredths() => PaperSizeOf(Kind);

        private static Size PaperSizeOf(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.A3: return new Size(1169, 1654);
                case PaperKind.A5: return new Size(583, 827);
                case PaperKind.Letter: return new Size(850, 1100);
                case PaperKind.Legal: return new Size(850, 1400);
                case PaperKind.A4Rotated: return new Size(1169, 827);
                case PaperKind.A3Rotated: return new Size(1654, 1169);
                default: return new Size(827, 1169);
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e) { base.OnBeginPrint(e); printing = 0; }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            e.HasMorePages = RenderPage(e.Graphics, new Rectangle(Point.Empty, PageSizeHundredths()), printing++, out _);
        }

        private int RowsPerPage(int page, int rowH, int height)
        {
            int top = Margin + (page == 0 && title.Length > 0 ? rowH * 2 : 0) + rowH;
            return Math.Max(1, (height - Margin - top) / rowH);
        }

        /// <summary>Draws one page; returns whether more pages follow. text gets the words drawn, cell by cell.</summary>
        internal bool RenderPage(Graphics g, Rectangle page, int index, out string text)
        {
            var words = new List<string>();
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            using (var bold = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            using (var titleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            {
                int rowH = (int)Math.Ceiling(font.GetHeight(g)) + 6;
                int first = 0;
                for (int p = 0; p < index; p++) first += RowsPerPage(p, rowH, page.Height);
                int count = RowsPerPage(index, rowH, page.Height);
                int avail = page.Width - 2 * Margin;
                int total = Math.Max(1, s.Widths.Sum());
                var widths = s.Widths.Select(w => autoWidth || total > avail ? (int)((long)w * avail / total) : w).ToList();
                int y = Margin;
                if (index == 0 && title.Length > 0)
                {
                    g.DrawString(title, titleFont, Brushes.Black, new RectangleF(Margin, y, avail, rowH * 2));
                    words.Add(title);
                    y += rowH * 2;
                }
                DrawRow(g, s.Headers, widths, y, rowH, bold, Brushes.LightGray, words);
                y += rowH;
                int last = Math.Min(s.Texts.Count, first + count);
                for (int r = first; r < last; r++) { DrawRow(g, s.Texts[r], widths, y, rowH, font, null, words); y += rowH; }
                bool more = last < s.Texts.Count;
                if (!more && s.Footer != null)
                {
                    DrawRow(g, s.Footer, widths, y, rowH, bold, Brushes.WhiteSmoke, words);
                }
                text = string.Join("\t", words);
                return more;
            }
        }

        private static void DrawRow(Graphics g, List<string> cells, List<int> widths, int y, int h, Font font, Brush back, List<string> words)
        {
            int x = Margin;
            using (var fmt = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                for (int c = 0; c < cells.Count && c < widths.Count; c++)
                {
                    var r = new Rectangle(x, y, widths[c], h);
                    if (back != null) g.FillRectangle(back, r);
                    g.DrawRectangle(Pens.Gray, r);
                    g.DrawString(cells[c], font, Brushes.Black, new RectangleF(r.X + 2, r.Y, r.Width - 4, r.Height), fmt);
                    words.Add(cells[c]);
                    x += widths[c];
                }
        }
    }
}

namespace DevExpress.Export
{
    public enum ProgressMode { Automatic, Always, Never }
}
