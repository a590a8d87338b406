/*
 * Builds a chat composer: ChatInputBox hosts a multiline placeholder text box and a SendButton
 * inside a custom-painted rounded panel. Each text change re-runs UpdatePreferredHeight, which
 * grows the text box one line at a time up to the requested maximum, switches to a vertical
 * scrollbar beyond it, and raises the height-changed event so a host can resize the control. Enter
 * without modifiers or a button click raises the submitted event, but only while the button is
 * enabled: not busy and with non-blank text. SendButton paints its own fill by state, an up arrow
 * and its label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

internal sealed class ChatInputBox : Control
{
    /// <summary>
    /// Placeholder text box whose height is managed here and never stretched by docking; its font
    /// height is the line unit for all sizing.
    /// </summary>
    private readonly PlaceholderTextBox input;
    private readonly SendButton send;
    /// <summary>
    /// Upper bound, in pixels, on the text box height before it scrolls instead of growing;
    /// SetMaxHeight keeps it at two lines or more.
    /// </summary>
    private int requestedInputHeight = 200;
    private int preferredHeight;
    /// <summary>
    /// Re-entrancy guard for UpdatePreferredHeight, since a height-changed handler may resize this
    /// control and call back through OnResize.
    /// </summary>
    private bool updatingLayout;
    private bool sending;
    private EventHandler sendRequested;
    private EventHandler preferredHeightChanged;

    public ChatInputBox()
    {
        SetStyle(ControlStyles.UserPaint |
                 ControlStyles.ResizeRedraw |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer,
                 true);
        this.BackColor = Theme.Background;

        this.input = new PlaceholderTextBox
        {
            Multiline = true,
            AcceptsReturn = true,
            WordWrap = true,
            BorderStyle = BorderStyle.None,
            ScrollBars = ScrollBars.None,
            BackColor = Theme.Surface,
            ForeColor = Theme.TextPrimary,
            Font = Theme.GetUiFont()
        };
        // Shift+Enter still inserts a newline because AcceptsReturn is set; only plain Enter is
        // intercepted in OnInputKeyDown.
        this.input.SetPlaceholder("Ask Dravonix anything...");
        this.input.SetPlaceholderColor(Theme.TextMuted);
        this.input.TextChanged += this.OnInputStateChanged;
        this.input.KeyDown += this.OnInputKeyDown;
        this.input.GotFocus += this.OnInputFocusChanged;
        this.input.LostFocus += this.OnInputFocusChanged;

        this.send = new SendButton
        {
            Text = "SEND",
            Font = Theme.GetUiFont(),
            BackColor = Theme.Surface
        };
        this.send.Click += this.OnSendClick;

        this.Controls.Add(this.input);
        this.Controls.Add(this.send);

        // The text starts empty, so the button starts disabled.
        this.UpdateActionState();
        // Seeds the one-line height without raising the height-changed event, since no handler can
        // be attached yet.
        this.preferredHeight = this.PreferredHeightForInputHeight(input.Font.Height);
    }

    /// <summary>
    /// Adds a handler without a lock: CompareExchange returns the field's prior value, and if that
    /// differs from the snapshot another thread changed it, so the loop retries with the newly seen
    /// value.
    /// </summary>
    public void AddSubmitted(EventHandler value)
    {
        EventHandler handler = this.sendRequested;

        while (true)
        {
            EventHandler current = handler;
            EventHandler updated = (EventHandler)Delegate.Combine(current, value);
            handler = Interlocked.CompareExchange(ref this.sendRequested, updated, current);

            if (object.ReferenceEquals(handler, current))
            {
                break;
            }
        }
    }

    /// <summary>
    /// Same lock-free retry as AddSubmitted; removing a handler that was never added leaves the
    /// list unchanged.
    /// </summary>
    public void RemoveSubmitted(EventHandler value)
    {
        EventHandler handler = this.sendRequested;

        while (true)
        {
            EventHandler current = handler;
            EventHandler updated = (EventHandler)Delegate.Remove(current, value);
            handler = Interlocked.CompareExchange(ref this.sendRequested, updated, current);

            if (object.ReferenceEquals(handler, current))
            {
                break;
            }
        }
    }

    public void AddHeightChanged(EventHandler value)
    {
        EventHandler handler = this.preferredHeightChanged;

        while (true)
        {
            EventHandler current = handler;
            EventHandler updated = (EventHandler)Delegate.Combine(current, value);
            handler = Interlocked.CompareExchange(ref this.preferredHeightChanged, updated, current);

            if (object.ReferenceEquals(handler, current))
            {
                break;
            }
        }
    }

    public void RemoveHeightChanged(EventHandler value)
    {
        EventHandler handler = this.preferredHeightChanged;

        while (true)
        {
            EventHandler current = handler;
            EventHandler updated = (EventHandler)Delegate.Remove(current, value);
            handler = Interlocked.CompareExchange(ref this.preferredHeightChanged, updated, current);

            if (object.ReferenceEquals(handler, current))
            {
                break;
            }
        }
    }

    private static int DefaultPadding
    {
        get
        {
            return Theme.Scale(12);
        }
    }

    private static int InternalPadding
    {
        get
        {
            return Theme.Scale(16);
        }
    }

    private static int InputTopPadding
    {
        get
        {
            return Theme.Scale(14);
        }
    }

    private static int InputBottomGap
    {
        get
        {
            return Theme.Scale(6);
        }
    }

    private static int StatusHeight
    {
        get
        {
            return Theme.Scale(10);
        }
    }

    private static int StatusGap
    {
        get
        {
            return Theme.Scale(16);
        }
    }

    public int GetInnerPadding()
    {
        return DefaultPadding;
    }

    public int GetMaxHeight()
    {
        return this.requestedInputHeight;
    }

    public void SetMaxHeight(int value)
    {
        // Clamps to at least two lines; with a 20 px font, a request of 30 becomes 40.
        value = Math.Max(this.input.Font.Height * 2, value);

        if (this.requestedInputHeight == value)
        {
            return;
        }

        this.requestedInputHeight = value;
        // Re-evaluates scrolling against the new limit at once.
        this.UpdatePreferredHeight();
    }

    public int GetPreferredHeight()
    {
        return this.preferredHeight;
    }

    public string GetText()
    {
        return this.input.Text;
    }

    public bool IsBusy()
    {
        return this.sending;
    }

    public void SetBusy(bool value)
    {
        this.sending = value;
        // The button is re-enabled only when the control is no longer busy and the text is not
        // blank.
        this.UpdateActionState();
    }

    public void ClearText()
    {
        this.input.Clear();
    }

    public void FocusInput()
    {
        this.input.Focus();
    }

    private Rectangle PanelRectangle
    {
        get
        {
            // The panel is inset by the padding on every side and raised 2 scaled pixels; width
            // and height never drop below 1 on a tiny control.
            int padding = DefaultPadding;

            return new Rectangle(
                padding,
                padding - Theme.Scale(2),
                Math.Max(1, this.Width - 2 * padding),
                Math.Max(1, this.Height - 2 * padding));
        }
    }

    private void RaiseSendRequested()
    {
        // Gating on the button's state means Enter while busy or with blank text does nothing.
        if (!this.send.Enabled)
        {
            return;
        }

        // Reads the field once so a concurrent RemoveSubmitted cannot null it between the check
        // and the call.
        EventHandler handler = this.sendRequested;

        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    private void OnInputKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter &&
            !e.Shift &&
            !e.Control &&
            !e.Alt)
        {
            // Stops the Enter from reaching the text box, so no newline is added.
            e.SuppressKeyPress = true;
            this.RaiseSendRequested();
            return;
        }

        // Control is checked but Shift is not, so Ctrl+Shift+A selects all as well.
        if (e.KeyCode == Keys.A &&
            e.Control)
        {
            e.SuppressKeyPress = true;
            this.input.SelectAll();
        }
    }

    private void UpdateActionState()
    {
        this.send.Enabled = !this.sending &&
                            !String.IsNullOrWhiteSpace(this.input.Text);
    }

    private int PreferredHeightForInputHeight(int lineHeight)
    {
        // Stacks the vertical parts: outer padding above and below, the text top inset, the text
        // area, the gap, the button and the status strip. If Scale leaves values unchanged and a
        // line is 20 px, this gives 24+14+20+6+32+10 = 106.
        return (2 * DefaultPadding) +
               InputTopPadding +
               lineHeight +
               InputBottomGap +
               this.send.GetButtonHeight() +
               StatusHeight;
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Width may change line wrapping, so the height is re-evaluated after each resize.
        this.UpdateInputSize();
        this.UpdatePreferredHeight();
    }

    private void UpdateInputSize()
    {
        Rectangle panel = this.PanelRectangle;

        // Leaves the text box height as UpdatePreferredHeight set it; only position and width
        // follow the panel.
        this.input.SetBounds(
            panel.X + InternalPadding,
            panel.Y + InputTopPadding,
            Math.Max(1, panel.Width - 2 * InternalPadding + Theme.Scale(6)),
            this.input.Height);

        Size sendPreferred = this.send.GetPreferredSize(Size.Empty);

        // Right-aligns the button 10 scaled pixels from the panel edge, just below the text box.
        this.send.SetBounds(
            panel.Right - Theme.Scale(10) - sendPreferred.Width,
            this.input.Bottom + InputBottomGap,
            sendPreferred.Width,
            sendPreferred.Height);
    }

    private void UpdatePreferredHeight()
    {
        if (this.updatingLayout)
        {
            return;
        }

        this.updatingLayout = true;

        try
        {
            int requestedLineHeight = this.input.Font.Height;
            // Uses the line count reported by the input times the font height.
            int requiredLineHeight = this.input.GetLineCount() * requestedLineHeight;
            bool mustScroll = requiredLineHeight > this.requestedInputHeight;
            int inputHeight;
            int computedPreferred;

            // The scrollbar mode is switched only when it disagrees with the need, so ordinary
            // typing does not touch it.
            if (mustScroll != (this.input.ScrollBars == ScrollBars.Vertical))
            {
                // Focus and selection are saved first and restored after the switch so the caret
                // stays where the user left it.
                bool hadFocus = this.input.Focused;
                int selectionStart = this.input.SelectionStart;
                int selectionLength = this.input.SelectionLength;

                this.input.ScrollBars = mustScroll
                    ? ScrollBars.Vertical
                    : ScrollBars.None;
                this.input.Select(selectionStart, selectionLength);

                if (hadFocus)
                {
                    this.input.Focus();
                }

                this.input.ScrollToCaret();
                // Recounted because the scrollbar changes the width available for wrapping.
                requiredLineHeight = this.input.GetLineCount() * requestedLineHeight;
            }

            // When scrolling, the height is cut down to whole lines: a 210 px limit with 20 px
            // lines gives 200. Otherwise it fits the text, at least one line tall, so empty text
            // still gets 20 px.
            inputHeight = mustScroll
                ? this.requestedInputHeight - (this.requestedInputHeight % requestedLineHeight)
                : Math.Max(requestedLineHeight, requiredLineHeight);

            if (this.input.Height != inputHeight)
            {
                this.input.Height = inputHeight;
            }

            if (!mustScroll)
            {
                this.input.ScrollToEnd();
            }

            // Repositions the button under the text box's new bottom edge.
            this.UpdateInputSize();

            computedPreferred = this.PreferredHeightForInputHeight(inputHeight);

            // The event fires only on a real change, which keeps hosts from relaying out on every
            // keystroke.
            if (computedPreferred != this.preferredHeight)
            {
                this.preferredHeight = computedPreferred;

                EventHandler handler = this.preferredHeightChanged;

                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        finally
        {
            // Cleared in finally so an exception in a handler does not block all later layout.
            this.updatingLayout = false;
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Clicks on the panel padding move focus to the text box.
        this.input.Focus();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;

        graphics.Clear(this.BackColor);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;

        RectangleF panel = this.PanelRectangle;
        panel.Width -= 1;
        panel.Height -= 1;

        // The shadow uses the same corner radius as the panel outline drawn next.
        Theme.DrawShadow(
            graphics,
            panel,
            StatusGap,
            DefaultPadding - Theme.Scale(2),
            Theme.Scale(2));

        using (GraphicsPath path = Theme.CreateRoundedPath(panel, StatusGap))
        using (SolidBrush fill = new SolidBrush(Theme.Surface))
        using (Pen border = new Pen(
                   this.input.Focused
                       ? Theme.Outline
                       : Theme.Divider,
                   1.0f))
        {
            graphics.FillPath(fill, path);
            graphics.DrawPath(border, path);
        }
    }

    private void OnInputStateChanged(object sender, EventArgs e)
    {
        // Height first, so the layout matches the text before the button state is refreshed.
        this.UpdatePreferredHeight();
        this.UpdateActionState();
    }

    private void OnInputFocusChanged(object sender, EventArgs e)
    {
        this.Invalidate();
    }

    private void OnSendClick(object sender, EventArgs e)
    {
        this.RaiseSendRequested();
    }
}

internal sealed class SendButton : Control
{
    private bool hover;
    private bool pressed;

    public SendButton()
    {
        SetStyle(ControlStyles.UserPaint |
                 ControlStyles.ResizeRedraw |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer,
                 true);
        // Not selectable, so clicking it leaves keyboard focus in the text box.
        SetStyle(ControlStyles.Selectable, false);
        this.Cursor = Cursors.Hand;
    }

    private static int HorizontalPadding
    {
        get
        {
            return Theme.Scale(32);
        }
    }

    public int GetButtonHeight()
    {
        return Theme.Scale(32);
    }

    /// <summary>
    /// Ignores the proposed size: width is the padding on the left, the measured label and 16
    /// scaled pixels, and height is fixed.
    /// </summary>
    public override Size GetPreferredSize(Size proposedSize)
    {
        Size text = TextRenderer.MeasureText(
            this.Text,
            this.Font,
            Size.Empty,
            TextFormatFlags.NoPadding);

        return new Size(
            HorizontalPadding + text.Width + Theme.Scale(16),
            this.GetButtonHeight());
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        this.Invalidate();
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
        base.OnEnabledChanged(e);
        this.Cursor = this.Enabled ? Cursors.Hand : Cursors.Default;
        this.Invalidate();
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        base.OnMouseEnter(e);
        this.hover = true;
        this.Invalidate();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        this.hover = false;
        // Clearing pressed here means releasing the button outside it does not leave it drawn as
        // pressed.
        this.pressed = false;
        this.Invalidate();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);

        if (e.Button != MouseButtons.Left)
        {
            return;
        }

        this.pressed = true;
        this.Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        this.pressed = false;
        this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;

        graphics.Clear(this.BackColor);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;

        // Priority is disabled, then pressed, then hover, then normal.
        Color fill = !this.Enabled
            ? Theme.AccentLight
            : this.pressed
                ? Theme.AccentPressed
                : this.hover
                    ? Theme.AccentHover
                    : Theme.Accent;

        using (GraphicsPath path = Theme.CreateRoundedPath(
                   new RectangleF(
                       0,
                       0,
                       this.Width - 1,
                       this.Height - 1),
                   Theme.Scale(8)))
        using (SolidBrush brush = new SolidBrush(fill))
        {
            graphics.FillPath(brush, path);
        }

        // The arrow runs from 28% to 72% of the height, with arms offset by 17% of the height; for
        // a 32 px button that is about 9.0 to 23.0 with 5.4 px arms.
        float x = Theme.Scale(17);
        float top = this.Height * 0.28f;
        float bottom = this.Height * 0.72f;
        float bend = this.Height * 0.17f;

        using (Pen pen = new Pen(
                   Color.White,
                   Math.Max(1.5f, 1.7f * Theme.GetDpiScale())))
        {
            pen.StartCap = pen.EndCap = LineCap.Round;
            pen.LineJoin = LineJoin.Round;

            graphics.DrawLine(
                pen,
                x,
                top,
                x,
                bottom);

            graphics.DrawLines(
                pen,
                new[]
                {
                    new PointF(x - bend, top + bend),
                    new PointF(x, top),
                    new PointF(x + bend, top + bend)
                });
        }

        // The label starts after the left padding that holds the arrow.
        Rectangle textBounds = new Rectangle(
            HorizontalPadding,
            0,
            this.Width - HorizontalPadding,
            this.Height);

        TextRenderer.DrawText(
            graphics,
            this.Text,
            this.Font,
            textBounds,
            Color.White,
            fill,
            TextFormatFlags.NoPrefix |
            TextFormatFlags.SingleLine |
            TextFormatFlags.VerticalCenter |
            TextFormatFlags.NoPadding);
    }
}
