/*
 * Runs the chat composer as the Host creates it, docked in a 600 by 160 window, and drives it by
 * reflection. Its methods are called by name, private fields such as input and send are read, and
 * protected handlers like OnKeyDown, OnPaint and the mouse handlers are invoked directly, so the
 * composer's own wiring runs. Each test opens a fresh composer and disposes of its window at the
 * end. The tests cover submitting, the auto-growing height, the busy state, the send button's
 * colours and key handling.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>010_Properties: the chat composer (ChatInputBox) as the Host starts it, driven through its own handlers.</summary>
    [Collection("host")]
    public class PropertiesTests
    {
        /// <summary>
        /// Instance members of any access, so private fields and protected handlers can be reached.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Picks the first method with that name and parameter count without checking parameter
        /// types, and returns the boxed result, or null for a void method.
        /// </summary>
        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        /// <summary>
        /// Reads a static colour field of the type Theme from the composer's assembly, passing null
        /// as the target.
        /// </summary>
        static Color ThemeColor(Control c, string name) => (Color)c.GetType().Assembly.GetType("Theme").GetField(name).GetValue(null);

        /// <summary>The composer as the Host creates it, in a plain window.</summary>
        static Control Open(out Form form)
        {
            Control box = Host.Program.Create("010_Properties", "ChatInputBox", new string[0]);
            box.Dock = DockStyle.Fill;
            form = new Form { ClientSize = new Size(600, 160), Controls = { box } };
            Ui.Show(form);
            return box;
        }

        static TextBox Input(Control box) => Get<TextBox>(box, "input");

        /// <summary>A key press in the text box, through the KeyDown handler the composer wires.</summary>
        static KeyEventArgs Press(Control box, Keys keys)
        {
            var e = new KeyEventArgs(keys);
            // OnKeyDown is protected on Control, so it is reached by reflection; it raises the
            // text box's KeyDown event, and the returned args show whether the handler suppressed
            // the key.
            typeof(Control).GetMethod("OnKeyDown", All).Invoke(Input(box), new object[] { e });
            return e;
        }

        static Color Fill(Control button)
        {
            using (var bmp = new Bitmap(button.Width, button.Height))
            using (var g = Graphics.FromImage(bmp))
            {
                Call(button, "OnPaint", new PaintEventArgs(g, button.ClientRectangle));
                // Paints the button into an offscreen bitmap and samples a pixel 5 px from its
                // right edge at mid height as the fill colour.
                return bmp.GetPixel(button.Width - 5, button.Height / 2);
            }
        }

        [Fact]
        public void enter_submits_the_typed_message()
        {
            Control box = Open(out Form form);
            using (form)
            {
                int sent = 0;
                Call(box, "AddSubmitted", (EventHandler)((s, e) => { sent++; Assert.Same(box, s); }));
                Input(box).AppendText("Сайн байна уу");
                KeyEventArgs enter = Press(box, Keys.Enter);
                Assert.Equal(1, sent);
                // Enter is suppressed so no line break goes into the text, and GetText still
                // returns the message afterwards.
                Assert.True(enter.SuppressKeyPress);
                Assert.Equal("Сайн байна уу", Call(box, "GetText"));
            }
        }

        [Fact]
        public void input_grows_with_its_lines_and_stops_at_the_maximum()
        {
            Control box = Open(out Form form);
            using (form)
            {
                TextBox input = Input(box);
                int line = input.Font.Height, changes = 0;
                // The maximum is four lines plus 3 px; with a 15 px line that is 63, and the input
                // then stops at 60.
                Call(box, "SetMaxHeight", 4 * line + 3);
                Call(box, "AddHeightChanged", (EventHandler)((s, e) => changes++));
                int oneLine = (int)Call(box, "GetPreferredHeight");

                input.Text = "a\r\nb";
                // Two lines make the input two lines tall and the preferred height one line more
                // than at one line, with one height change.
                Assert.Equal(2 * line, input.Height);
                Assert.Equal(oneLine + line, Call(box, "GetPreferredHeight"));
                Assert.Equal(1, changes);

                input.Text = string.Join("\r\n", Enumerable.Range(1, 12));
                // Past the maximum the input stays four lines tall and scrolls; going from 12 to
                // 20 lines changes neither the preferred height nor the change count.
                Assert.Equal(4 * line, input.Height);
                Assert.Equal(ScrollBars.Vertical, input.ScrollBars);
                int atMax = (int)Call(box, "GetPreferredHeight");
                input.Text = string.Join("\r\n", Enumerable.Range(1, 20));
                Assert.Equal(atMax, Call(box, "GetPreferredHeight"));
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void busy_state_and_text_access()
        {
            Control box = Open(out Form form);
            using (form)
            {
                int sent = 0;
                Call(box, "AddSubmitted", (EventHandler)((s, e) => sent++));
                Input(box).AppendText("асуулт");
                // While busy, Enter sends nothing; once busy is cleared, the same text is sent.
                Call(box, "SetBusy", true);
                Assert.True((bool)Call(box, "IsBusy"));
                Press(box, Keys.Enter);
                Assert.Equal(0, sent);
                Call(box, "SetBusy", false);
                Press(box, Keys.Enter);
                Assert.Equal(1, sent);

                Call(box, "ClearText");
                Assert.Equal("", Call(box, "GetText"));
                Call(box, "FocusInput");
                // Lets the focus change be processed before Focused is read.
                Application.DoEvents();
                Assert.True(Input(box).Focused);
            }
        }

        [Fact]
        public void send_button_is_drawn_for_each_state()
        {
            Control box = Open(out Form form);
            using (form)
            {
                Control send = Get<Control>(box, "send");
                // Empty input draws AccentLight, text draws Accent, hover AccentHover and a left
                // press AccentPressed, and leaving returns to Accent.
                Assert.Equal(ThemeColor(box, "AccentLight"), Fill(send));
                Input(box).AppendText("x");
                Assert.Equal(ThemeColor(box, "Accent"), Fill(send));
                Call(send, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(ThemeColor(box, "AccentHover"), Fill(send));
                Call(send, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(ThemeColor(box, "AccentPressed"), Fill(send));
                Call(send, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(ThemeColor(box, "Accent"), Fill(send));
            }
        }

        [Fact]
        public void Shift_enter_and_whitespace_do_not_send_and_ctrl_a_selects_all()
        {
            Control box = Open(out Form form);
            using (form)
            {
                int sent = 0;
                Call(box, "AddSubmitted", (EventHandler)((s, e) => sent++));
                TextBox input = Input(box);
                // With AcceptsReturn a bare Enter would insert a line, so sending depends on the
                // KeyDown handler.
                Assert.True(input.Multiline && input.AcceptsReturn);
                input.AppendText("   ");
                // Whitespace only counts as empty and sends nothing.
                Press(box, Keys.Enter);
                Assert.Equal(0, sent);

                input.AppendText("мөр");
                KeyEventArgs shiftEnter = Press(box, Keys.Enter | Keys.Shift);
                Assert.Equal(0, sent);
                // Shift+Enter is left unsuppressed, so the line break goes into the text.
                Assert.False(shiftEnter.SuppressKeyPress);

                Assert.True(Press(box, Keys.A | Keys.Control).SuppressKeyPress);
                Assert.Equal(input.TextLength, input.SelectionLength);
            }
        }

        [Fact]
        public void Maximum_height_is_at_least_two_lines_and_a_click_on_send_submits()
        {
            Control box = Open(out Form form);
            using (form)
            {
                int line = Input(box).Font.Height, sent = 0;
                Call(box, "SetMaxHeight", 1);
                // A maximum below two lines is raised to two lines.
                Assert.Equal(2 * line, Call(box, "GetMaxHeight"));

                Call(box, "AddSubmitted", (EventHandler)((s, e) => sent++));
                Control send = Get<Control>(box, "send");
                Call(send, "OnClick", EventArgs.Empty);
                // A click with empty text sends nothing; with text it submits once.
                Assert.Equal(0, sent);
                Input(box).AppendText("x");
                Call(send, "OnClick", EventArgs.Empty);
                Assert.Equal(1, sent);
            }
        }
    }
}
