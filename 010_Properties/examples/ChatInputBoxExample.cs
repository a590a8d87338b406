// Example caller of the chat composer (ChatInputBox), which has no caller in this tree: a submit handler shows what was
// sent, the composer is busy (send off) while a message is sent, and the composer keeps the height it asks for.
// Start: ./run.sh start 010_Properties ChatInputBoxExample
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

internal sealed class ChatInputBoxExample : Form
{
    private readonly TextBox sent = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Font = Theme.GetUiFont() };
    private readonly ChatInputBox composer = new ChatInputBox { Dock = DockStyle.Bottom };

    public ChatInputBoxExample()
    {
        Text = "ChatInputBox";
        ClientSize = new Size(600, 400);
        Controls.Add(sent);
        Controls.Add(composer);
        composer.Height = composer.GetPreferredHeight();
        composer.AddHeightChanged((s, e) => composer.Height = composer.GetPreferredHeight());
        composer.AddSubmitted(OnSubmitted);
        Shown += (s, e) => composer.FocusInput();
    }

    /// <summary>Sends the message (here: a second's wait stands for the answer), busy meanwhile, then lists it.</summary>
    private async void OnSubmitted(object sender, EventArgs e)
    {
        string text = composer.GetText().Trim();
        composer.SetBusy(true);
        await Task.Delay(1000);
        sent.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + text + Environment.NewLine);
        composer.ClearText();
        composer.SetBusy(false);
    }
}
