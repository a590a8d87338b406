// Stand-in for DevExpress.Utils: appearance objects and the enums the designer code sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of a control or grid element; a control that owns one follows its changes.</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;
        internal event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// BackColor2 is only stored here: FillRectangle below fills with BackColor alone, whereas
        /// the real appearance paints a gradient from BackColor to BackColor2.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Setting BorderColor here leaves Options.UseBorderColor unchanged, unlike the real
        /// AppearanceObject, which turns it on, as it does UseBackColor for BackColor.
        /// </summary>
        public Color BorderColor { get; set; }
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get; set; }

        /// <summary>Paints the background of a cell's bounds in the back colour (the window colour when none is set).</summary>
        public void FillRectangle(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds) =>
            cache.FillRectangle(backColor.IsEmpty ? SystemColors.Window : backColor, bounds);

        /// <summary>Applies the set colours and font to a control, now and on every later change.</summary>
        internal void Bind(Control control)
        {
            Changed += (s, e) => ApplyTo(control);
        }

        internal void ApplyTo(Control control)
        {
            if (!backColor.IsEmpty) control.BackColor = backColor;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (font != null) control.Font = font;
        }

        /// <summary>Draws text in the bounds with this appearance's font, colour and alignment.</summary>
        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            // Text is always centred vertically and wrapped here, and VAlignment, WordWrap and
            // Trimming are ignored; the real appearance draws text by all of its TextOptions.
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix |
                (TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(cache.Graphics, text, font ?? Control.DefaultFont, bounds, foreColor.IsEmpty ? SystemColors.ControlText : foreColor, flags);
        }

        internal ContentAlignment Alignment
        {
            get
            {
                int col = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
                int row = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
                return (ContentAlignment)(1 << (row * 4 + col));
            }
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}
