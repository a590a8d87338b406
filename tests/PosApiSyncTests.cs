/*
 * Opens the PosAPI sync dialog as the Host starts it and waits for its status label to leave the
 * processing text. It then checks that the sync ended unsuccessfully, and that Cancel closes the
 * dialog with Cancel and hands back the status text as its result.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosAPI_Staffs;
using Xunit;

namespace Tests
{
    /// <summary>The PosAPI 2.x sync dialog (023) from the Host start: it stops at the vendor's VAT switch.</summary>
    [Collection("host")]
    public class PosApiSyncTests
    {
        [Fact]
        public void The_sync_stops_at_the_VAT_switch_and_cancel_hands_back_the_reason()
        {
            var f = Ui.Create<FSyncWithVAT>("023_PosAPIStaffs");
            Ui.Show(f);
            var label = Dialogs.Get<LabelControl>(f, "lblStatus");
            var sw = Stopwatch.StartNew();
            // Pumps messages so the dialog's work can update the label, and gives up after ten
            // seconds.
            while (label.Text == "Processing..." && sw.ElapsedMilliseconds < 10000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.Equal("Байгууллагын мэдээлэл шинэчлээгүй түр хүлээнэ үү", label.Text);
            Assert.False(f.success);
            Dialogs.Get<SimpleButton>(f, "controlCancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, f.DialogResult);
            Assert.Equal(label.Text, f.result);
            f.Close();
        }
    }
}
