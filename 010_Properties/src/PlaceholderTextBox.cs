using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Text box of the composer that shows a hint while it is empty.
/// </summary>
internal sealed class PlaceholderTextBox : TextBox
{
    private const int WM_PAINT = 0x000F;

    private string placeholder = String.Empty;
    private Color placeholderColor = SystemColors.GrayText;

    public void SetPlaceholder(string value)
    {
        this.placeholder = value ?? String.Empty;
        this.Invalidate();
    }

    public void SetPlaceholderColor(Color value)
    {
        this.placeholderColor = value;
        this.Invalidate();
    }

    /// <summary>
    /// Lines as shown, counting the ones that word wrap makes; empty text is one line. Line
    /// numbers are counted from that of the first character, which is 0 on Windows and 1 on Mono.
    /// </summary>
    public int GetLineCount()
    {
        return this.GetLineFromCharIndex(this.TextLength) - this.GetLineFromCharIndex(0) + 1;
    }

    /// <summary>
    /// Scrolls so the last line is at the bottom, or to the top when all lines fit. The
    /// selection stays as it is.
    /// </summary>
    public void ScrollToEnd()
    {
        int selectionStart = this.SelectionStart;
        int selectionLength = this.SelectionLength;

        this.Select(this.TextLength, 0);
        this.ScrollToCaret();
        this.Select(selectionStart, selectionLength);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        // The hint comes and goes with the first character.
        this.Invalidate();
    }

    /// <summary>
    /// A text box draws itself without OnPaint, so the hint is drawn over it after each paint.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);

        if (m.Msg == WM_PAINT &&
            this.TextLength == 0 &&
            this.placeholder.Length > 0)
        {
            using (Graphics graphics = this.CreateGraphics())
            {
                TextRenderer.DrawText(
                    graphics,
                    this.placeholder,
                    this.Font,
                    this.ClientRectangle,
                    this.placeholderColor,
                    this.BackColor,
                    TextFormatFlags.NoPrefix |
                    TextFormatFlags.WordBreak);
            }
        }
    }
}
