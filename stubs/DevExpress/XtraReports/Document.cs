// Stand-in for the XtraReports document engine: lays out bands and controls into pages of printed items (bricks).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>One printed item: its text, image or line at its place on the page (hundredths of an inch).</summary>
    public class ReportBrick
    {
        public XRControl Control { get; internal set; }
        public string Text { get; internal set; } = "";
        public RectangleF Bounds { get; internal set; }
        internal Font Font;
        internal Color ForeColor, BorderColor;
        internal BorderSide Borders;
        internal BorderDashStyle BorderDashStyle;
        internal TextAlignment TextAlignment;
        internal RectangleF Padding;
        internal bool WordWrap;
        internal Image Image;
        internal ImageSizeMode Sizing;
        internal int LineWidth;
        internal bool IsLine;
    }

    /// <summary>One built page: its size (hundredths of an inch) and the items printed on it, in layout order.</summary>
    public class ReportPage
    {
        public SizeF Size { get; internal set; }
        public List<ReportBrick> Bricks { get; } = new List<ReportBrick>();
        public IEnumerable<string> Texts => Bricks.Where(b => !string.IsNullOrEmpty(b.Text)).Select(b => b.Text);
    }

    /// <summary>Resolves a data source and member to a list of rows, and a member of a row to its value.</summary>
    internal static class DataLists
    {
        public static IList GetList(object source, string member)
        {
            member = member ?? "";
            if (source is DataSet ds)
            {
                string table = member.Split('.')[0];
                if (table.Length == 0) return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
                return ds.Tables.Contains(table) ? ds.Tables[table].DefaultView : null;
            }
            if (source is DataTable dt) return dt.DefaultView;
            if (source is IListSource ls) return ls.GetList();
            if (source is IList list) return list;
            return new[] { source };
        }

        /// <summary>The value of a member ("column" or "table.column") of a row; null when the row has no such member.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            foreach (string name in new[] { member, member.Substring(member.LastIndexOf('.') + 1) })
            {
                if (row is DataRowView drv)
                {
                    if (drv.Row.Table.Columns.Contains(name)) return drv[name];
                }
                else if (row is DataRow dr)
                {
                    if (dr.Table.Columns.Contains(name)) return dr[name];
                }
                else
                {
                    PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(name, true);
                    if (p != null) return p.GetValue(row);
                }
            }
            return null;
        }
    }

    /// <summary>Lays out one report into pages. Sizes are turned from report units (its Dpi) into hundredths of an inch.</summary>
    internal class DocumentBuilder
    {
        private readonly XtraReport report;
        private readonly float k;
        private readonly List<ReportPage> pages = new List<ReportPage>();
        private readonly List<KeyValuePair<ReportBrick, XRPageInfo>> pageInfos = new List<KeyValuePair<ReportBrick, XRPageInfo>>();
        private ReportPage page;
        private float y, contentTop, contentBottom;
        private object lastRow;

        public DocumentBuilder(XtraReport report)
        {
            this.report = report;
            k = 100f / report.Dpi;
        }

        public List<ReportPage> Build()
        {
            IList rows = report.DataRows();
            lastRow = rows != null && rows.Count > 0 ? rows[0] : null;
            NewPage();
            PlaceWithSubBands(report.Bands.Find<ReportHeaderBand>(), lastRow);
            var detail = report.Bands.Find<DetailBand>();
            if (rows == null) PlaceWithSubBands(detail, null);
            else
                foreach (object row in rows)
                {
                    lastRow = row;
                    PlaceWithSubBands(detail, row);
                }
            PlaceWithSubBands(report.Bands.Find<ReportFooterBand>(), lastRow);
            FinishPage();
            for (int i = 0; i < pages.Count; i++)
                foreach (ReportBrick b in pages[i].Bricks)
                {
                    var info = pageInfos.FirstOrDefault(p => p.Key == b).Value;
                    if (info != null) b.Text = PageInfoText(info, i + 1, pages.Count);
                }
            return pages;
        }

        private static string PageInfoText(XRPageInfo info, int number, int total)
        {
            switch (info.PageInfo)
            {
                case PageInfo.Number: return string.Format(info.Format ?? "{0}", number);
                case PageInfo.NumberOfTotal: return string.Format(info.Format ?? "{0} / {1}", number, total);
                case PageInfo.DateTime: return string.Format(info.Format ?? "{0}", DateTime.Now);
                // Any other PageInfo kind prints empty text in this stub, whereas XtraReports
                // fills in values such as Roman page numbers or the user name.
                default: return "";
            }
        }

        private void NewPage()
        {
            page = new ReportPage { Size = new SizeF(report.PageWidth * k, report.PageHeight * k) };
            pages.Add(page);
            var top = report.Bands.Find<TopMarginBand>();
            if (top != null && top.Visible) Render(top, lastRow, report.Margins.Left * k, 0, page.Bricks);
            contentTop = y = report.Margins.Top * k;
            var footer = report.Bands.Find<PageFooterBand>();
            contentBottom = page.Size.Height - report.Margins.Bottom * k - (footer != null && footer.Visible ? footer.HeightF * k : 0);
        }

        private void FinishPage()
        {
            var footer = report.Bands.Find<PageFooterBand>();
            if (footer != null && footer.Visible) Render(footer, lastRow, report.Margins.Left * k, contentBottom, page.Bricks);
            var bottom = report.Bands.Find<BottomMarginBand>();
            if (bottom != null && bottom.Visible) Render(bottom, lastRow, report.Margins.Left * k, page.Size.Height - report.Margins.Bottom * k, page.Bricks);
        }

        private void PlaceWithSubBands(Band band, object row)
        {
            if (band == null || !band.Visible) return;
            Place(band, row);
            foreach (Band sub in band.SubBands)
                if (sub.Visible) Place(sub, row);
        }

        /// <summary>Places a band under the previous one, on a new page when it does not fit on this one.</summary>
        private void Place(Band band, object row)
        {
            var bricks = new List<ReportBrick>();
            float h = Render(band, row, 0, 0, bricks);
            // A band that does not fit moves whole to the next page, and a band taller than the
            // content area stays where it starts and runs past the page footer; XtraReports by
            // default splits such a band across pages unless KeepTogether is set.
            if (y + h > contentBottom && y > contentTop + 0.5f)
            {
                FinishPage();
                NewPage();
            }
            foreach (ReportBrick b in bricks)
            {
                b.Bounds = new RectangleF(b.Bounds.X + report.Margins.Left * k, b.Bounds.Y + y, b.Bounds.Width, b.Bounds.Height);
                page.Bricks.Add(b);
            }
            y += h;
        }

        private float Render(Band band, object row, float x, float top, List<ReportBrick> bricks)
            => new BandRenderer(report, k, row, pageInfos).RenderBand(band, x, top, bricks);
    }

    /// <summary>Renders the controls of one band for one data row of its report.</summary>
    internal class BandRenderer
    {
        private readonly XtraReport report;
        private readonly float k;
        private readonly object row;
        private readonly List<KeyValuePair<ReportBrick, XRPageInfo>> pageInfos;

        public BandRenderer(XtraReport report, float k, object row, List<KeyValuePair<ReportBrick, XRPageInfo>> pageInfos)
        {
            this.report = report;
            this.k = k;
            this.row = row;
            this.pageInfos = pageInfos;
        }

        /// <summary>Renders a band at (x, top); returns its height, grown or shrunk with its content.</summary>
        public float RenderBand(Band band, float x, float top, List<ReportBrick> bricks)
        {
            float designed = band.HeightF * k;
            float delta = RenderChildren(band.Controls, x, top, bricks);
            return Math.Max(0, designed + delta);
        }

        /// <summary>Lays out controls top-down: a control moves by as much as the nearest controls above it moved, grew or shrank.
        /// Returns how much the content's bottom moved.</summary>
        private float RenderChildren(IEnumerable<XRControl> controls, float x, float top, List<ReportBrick> bricks)
        {
            var placed = new List<KeyValuePair<float, float>>();
            float origBottom = 0, newBottom = 0;
            foreach (XRControl c in controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y).ThenBy(c => c.LocationFloat.X).ToList())
            {
                float cy = c.LocationFloat.Y * k, ob = cy + c.HeightF * k;
                // The nearest controls above (the lowest original bottoms over this top) carry their move on.
                var above = placed.Where(p => p.Key <= cy + 0.01f).ToList();
                float nearest = above.Count > 0 ? above.Max(p => p.Key) : 0;
                float shift = above.Count > 0 ? above.Where(p => p.Key >= nearest - 0.01f).Max(p => p.Value - p.Key) : 0;
                float h = RenderControl(c, x + c.LocationFloat.X * k, top + cy + shift, bricks);
                float nb = cy + shift + h;
                placed.Add(new KeyValuePair<float, float>(ob, nb));
                origBottom = Math.Max(origBottom, ob);
                newBottom = Math.Max(newBottom, nb);
            }
            return placed.Count == 0 ? 0 : newBottom - origBottom;
        }

        private float RenderControl(XRControl c, float x, float top, List<ReportBrick> bricks)
        {
            float w = c.WidthF * k, h = c.HeightF * k;
            switch (c)
            {
                case XRSubreport sub:
                    if (sub.ReportSource == null) return sub.CanShrink ? 0 : h;
                    float sh = RenderSubreport(sub.ReportSource, x, top, bricks);
                    return sub.CanShrink ? sh : Math.Max(h, sh);
                case XRPanel panel:
                    var frame = Brick(c, x, top, w, h, "");
                    bricks.Add(frame);
                    bool empty = !panel.Controls.Any(ch => ch.Visible);
                    float ph = empty ? (panel.CanShrink ? 0 : h) : Math.Max(0, h + RenderChildren(panel.Controls, x, top, bricks));
                    frame.Bounds = new RectangleF(x, top, w, ph);
                    return ph;
                case XRTable table:
                    return RenderTable(table, x, top, w, bricks);
                case XRLine line:
                    var lb = Brick(c, x, top, w, h, "");
                    lb.IsLine = true;
                    lb.LineWidth = line.LineWidth;
                    bricks.Add(lb);
                    return h;
                case XRPictureBox pic:
                    var ib = Brick(c, x, top, w, h, "");
                    ib.Image = pic.Image;
                    ib.Sizing = pic.Sizing;
                    bricks.Add(ib);
                    return h;
                case XRPageInfo info:
                    var pb = Brick(c, x, top, w, h, "");
                    pageInfos.Add(new KeyValuePair<ReportBrick, XRPageInfo>(pb, info));
                    bricks.Add(pb);
                    return h;
                default:
                    return RenderText(c, x, top, w, h, bricks);
            }
        }

        /// <summary>A label or cell: its text or bound value, grown to fit the text.</summary>
        private float RenderText(XRControl c, float x, float top, float w, float h, List<ReportBrick> bricks)
        {
            bool isNull;
            string text = TextOf(c, out isNull);
            if (isNull && c.ProcessNullValues == ValueSuppressType.SuppressAndShrink) return 0;
            if (isNull && c.ProcessNullValues == ValueSuppressType.Suppress) return h;
            if (c.CanShrink && string.IsNullOrEmpty(text)) return 0;
            var b = Brick(c, x, top, w, h, text);
            if (!string.IsNullOrEmpty(text))
            {
                float inner = Math.Max(1, w - b.Padding.Left - b.Padding.Right);
                float px = TextMeasure.Dpi / 100f;
                float needed = TextMeasure.Measure(text, b.Font, c.WordWrap ? inner * px : 0).Height / px + b.Padding.Top + b.Padding.Bottom;
                // Text always grows the control to fit, whatever its CanGrow setting; XtraReports
                // grows a control only when CanGrow is true.
                if (needed > h + 0.5f) h = needed;
            }
            b.Bounds = new RectangleF(x, top, w, h);
            bricks.Add(b);
            return h;
        }

        private float RenderTable(XRTable table, float x, float top, float w, List<ReportBrick> bricks)
        {
            var frame = Brick(table, x, top, w, 0, "");
            bricks.Add(frame);
            float ry = top;
            foreach (XRTableRow tr in table.Rows.OfType<XRTableRow>().Where(r => r.Visible).ToList())
            {
                float rh = tr.HeightF * k, cx = x;
                var rowBricks = new List<ReportBrick>();
                foreach (XRTableCell cell in tr.Cells.OfType<XRTableCell>().ToList())
                {
                    float cw = cell.WidthF * k;
                    if (cell.Visible)
                    {
                        float ch = cell.Controls.Count > 0
                            ? Math.Max(rh, rh + RenderChildren(cell.Controls, cx, ry, rowBricks))
                            : RenderText(cell, cx, ry, cw, rh, rowBricks);
                        rh = Math.Max(rh, ch);
                    }
                    cx += cw;
                }
                // Every cell of a row takes the row's (grown) height.
                foreach (ReportBrick b in rowBricks)
                    if (b.Control is XRTableCell && b.Control.Parent == tr) b.Bounds = new RectangleF(b.Bounds.X, ry, b.Bounds.Width, rh);
                bricks.AddRange(rowBricks);
                ry += rh;
            }
            frame.Bounds = new RectangleF(x, top, w, ry - top);
            return ry - top;
        }

        /// <summary>Builds a sub-report: raises its BeforePrint, then its report header, detail per row and report footer.</summary>
        private float RenderSubreport(XtraReport sub, float x, float top, List<ReportBrick> bricks)
        {
            sub.RaiseBeforePrint();
            float sk = 100f / sub.Dpi, sy = top;
            IList rows = sub.DataRows();
            object first = rows != null && rows.Count > 0 ? rows[0] : null, last = first;
            Action<Band, object> place = (band, r) =>
            {
                if (band == null || !band.Visible) return;
                foreach (Band b in new[] { band }.Concat(band.SubBands))
                    if (b.Visible) sy += new BandRenderer(sub, sk, r, pageInfos).RenderBand(b, x, sy, bricks);
            };
            place(sub.Bands.Find<ReportHeaderBand>(), first);
            var detail = sub.Bands.Find<DetailBand>();
            if (rows == null) place(detail, null);
            else foreach (object r in rows) { place(detail, r); last = r; }
            place(sub.Bands.Find<ReportFooterBand>(), last);
            return sy - top;
        }

        /// <summary>The text a control prints: its bound Text value (formatted) for this row, else its Text.</summary>
        private string TextOf(XRControl c, out bool isNull)
        {
            isNull = false;
            XRBinding binding = c.DataBindings["Text"];
            if (binding == null) return c.Text ?? "";
            object item = row;
            if (binding.DataSource != null && !ReferenceEquals(binding.DataSource, report.DataSource))
            {
                string member = binding.DataMember ?? "";
                string table = binding.DataSource is DataSet ds && member.Contains('.') && ds.Tables.Contains(member.Split('.')[0]) ? member.Split('.')[0] : "";
                IList list = DataLists.GetList(binding.DataSource, table);
                item = list != null && list.Count > 0 ? list[0] : null;
            }
            object value = DataLists.GetValue(item, binding.DataMember);
            isNull = value == null || value is DBNull;
            return isNull ? "" : string.Format(string.IsNullOrEmpty(binding.FormatString) ? "{0}" : binding.FormatString, value);
        }

        private ReportBrick Brick(XRControl c, float x, float top, float w, float h, string text)
        {
            PaddingInfo p = c.Padding;
            float pk = p.Dpi > 0 ? 100f / p.Dpi : k;
            return new ReportBrick
            {
                Control = c, Text = text, Bounds = new RectangleF(x, top, w, h),
                Font = c.Font, ForeColor = c.ForeColor, BorderColor = c.BorderColor,
                Borders = c.Borders, BorderDashStyle = c.BorderDashStyle, TextAlignment = c.TextAlignment,
                Padding = RectangleF.FromLTRB(p.Left * pk, p.Top * pk, p.Right * pk, p.Bottom * pk),
                WordWrap = c.WordWrap,
            };
        }
    }
}
