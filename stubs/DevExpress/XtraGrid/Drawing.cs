// Stand-in for DevExpress.Utils.Drawing as the grid's custom-draw events use it: the drawing cache, its painter and the inner elements of a header.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; Paint = new GraphicsPaint(); }
        public Graphics Graphics { get; }
        public GraphicsPaint Paint { get; }
        public void DrawRectangle(Pen pen, Rectangle r) => Graphics.DrawRectangle(pen, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) => Graphics.DrawString(text, font, brush, r, format);
    }

    public class GraphicsPaint
    {
        /// <summary>Draws text with the part at containsIndex (matched text) in the highlight colours.</summary>
        public void DrawMultiColorString(GraphicsCache cache, Rectangle bounds, string text, string matchedText, AppearanceObject appearance,
            Color highlightForeColor, Color highlightBackColor, bool invert, int containsIndex)
        {
            text = text ?? "";
            Font font = appearance?.Font ?? Control.DefaultFont;
            Color fore = appearance == null || appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            var g = cache.Graphics;
            int len = string.IsNullOrEmpty(matchedText) || containsIndex < 0 ? 0 : Math.Min(matchedText.Length, text.Length - Math.Min(containsIndex, text.Length));
            int start = Math.Max(0, Math.Min(containsIndex, text.Length));
            string[] parts = { text.Substring(0, start), text.Substring(start, len), text.Substring(start + len) };
            int x = bounds.X + 2;
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length == 0) continue;
                Size sz = TextRenderer.MeasureText(g, parts[i], font, bounds.Size, flags);
                var r = new Rectangle(x, bounds.Y, Math.Min(sz.Width, Math.Max(0, bounds.Right - x)), bounds.Height);
                if (i == 1) using (var b = new SolidBrush(highlightBackColor)) g.FillRectangle(b, r);
                TextRenderer.DrawText(g, parts[i], font, r, i == 1 ? highlightForeColor : fore, flags);
                x += sz.Width;
                if (x >= bounds.Right) break;
            }
        }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
    }

    /// <summary>Paints one element (a glyph of a header) into its bounds.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(GraphicsCache cache, ObjectInfoArgs info) { }
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info) => painter?.DrawObject(cache, info);
    }

    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; }
        public bool Visible { get; set; } = true;
        public ObjectPainter ElementPainter { get; }
        public ObjectInfoArgs ElementInfo { get; }
    }
}
