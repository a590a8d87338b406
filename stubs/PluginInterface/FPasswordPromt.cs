// Stand-in for the ERP host's password confirmation dialog: OK only when the logged-in user's password (settings file, UserPassword) is typed.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PluginInterface
{
    public class FPasswordPromt : XtraForm
    {
        public string action_name;
        public readonly TextEdit txtPassword = new TextEdit { Location = new Point(12, 34), Width = 236, UseSystemPasswordChar = true };
        private readonly LabelControl label = new LabelControl { Location = new Point(12, 12) };

        public FPasswordPromt()
        {
            var ok = new SimpleButton { Text = "OK", Location = new Point(92, 66) };
            var cancel = new SimpleButton { Text = "Cancel", Location = new Point(173, 66), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            ClientSize = new Size(260, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, txtPassword, ok, cancel });
            Load += (s, e) => { Text = action_name; label.Text = "Нууц үг:"; };
        }

        public void Confirm()
        {
            if (txtPassword.Text == HostSettings.Get("UserPassword")) DialogResult = DialogResult.OK;
            else FormPlugin.SetOrShowErrMsg("Нууц үг буруу байна");
        }
    }
}
