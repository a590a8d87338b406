/*
 * Drives the process popup through its lifecycle: after Begin, SetText must reach the LVal label,
 * and closing the window must set IsAborting while leaving DialogResult at OK, before End runs.
 */
using System.Threading;
using System.Windows.Forms;
using SelleRex;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class SelleRexTests
    {
        [Fact]
        public void Popup_shows_text_and_reports_abort_when_closed()
        {
            var popup = Ui.Create<IProcess>("017_SelleRex");
            Ui.Show(popup);
            popup.Begin();
            popup.SetText("Тооцоолж байна");
            Assert.Equal("Тооцоолж байна", popup.LVal.Text);
            Assert.False(popup.IsAborting);
            popup.Close();
            Assert.True(popup.IsAborting);
            Assert.Equal(DialogResult.OK, popup.DialogResult);
            popup.End();
        }
    }
}
