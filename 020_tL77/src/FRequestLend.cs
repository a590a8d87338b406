/*
 * Hosts one UCRequestLend and lets that control's events decide how the dialog closes. Shown first
 * loads the lender products and then calls Prepare. The onLendCreated event copies the control's
 * lend_id out and returns OK; onLendCanceled returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace tL77
{
    /// <summary>
    /// Dialog around UCRequestLend. The caller sets the request's fields on ucLanrorioLendRequest; on
    /// Shown the lender products are loaded and the request prepared. lend_id holds the created loan
    /// (-1 when the request was cancelled).
    /// </summary>
    public class FRequestLend : DevExpress.XtraEditors.XtraForm
    {
        public UCRequestLend ucLanrorioLendRequest;
        public int lend_id = -1;

        public FRequestLend()
        {
            InitializeComponent();
        }

        private void FRequestLend_Shown(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.Common_Output @out1 = ucLanrorioLendRequest.LoadLenderProduct();
            // An error is shown only when the load failed and left a message. Prepare still runs
            // after a failed load.
            if( ! @out1.is_succeeded && @out1.msg != string.Empty ) PluginInterface.FormPlugin.SetOrShowErrMsg( @out1.msg );
            ucLanrorioLendRequest.Prepare();
        }

        private void ucLanrorioLendRequest_onLendCreated()
        {
            // lend_id is read from the control before DialogResult is set, which closes the modal
            // dialog.
            lend_id = ucLanrorioLendRequest.lend_id;
            DialogResult = DialogResult.OK;
        }

        private void ucLanrorioLendRequest_onLendCanceled()
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.ucLanrorioLendRequest = new tL77.UCRequestLend();
            this.SuspendLayout();
            // 
            // ucLanrorioLendRequest
            // 
            this.ucLanrorioLendRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLanrorioLendRequest.Name = "ucLanrorioLendRequest";
            this.ucLanrorioLendRequest.onLendCreated += new tL77.UCRequestLend.TOnLendCreated(this.ucLanrorioLendRequest_onLendCreated);
            this.ucLanrorioLendRequest.onLendCanceled += new tL77.UCRequestLend.TOnLendCanceled(this.ucLanrorioLendRequest_onLendCanceled);
            // 
            // FRequestLend
            // 
            this.ClientSize = this.ucLanrorioLendRequest.Size;
            this.Controls.Add(this.ucLanrorioLendRequest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FRequestLend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "대출요청";
            this.Shown += new System.EventHandler(this.FRequestLend_Shown);
            this.ResumeLayout(false);
        }
    }
}
