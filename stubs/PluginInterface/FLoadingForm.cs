// Stand-in for the ERP host's loading window: shows a message while the work runs, keeps the error or success message.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PluginInterface
{
    public class FLoadingForm : XtraForm
    {
        public delegate void TheProcess();
        public delegate void TheActionIfSucceed();

        public string success_msg;
        public string error_msg;
        private readonly TheProcess process;
        private readonly LabelControl label = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None, TextAlign = ContentAlignment.MiddleCenter };

        public FLoadingForm(TheProcess process, string message)
        {
            this.process = process;
            Text = "";
            label.Text = message ?? "Түр хүлээнэ үү...";
            ClientSize = new Size(260, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            Controls.Add(label);
        }

        /// <summary>Runs the work to its end; an exception becomes the error message.</summary>
        public void Run()
        {
            if (FormPlugin.Silent) { Work(); return; }
            Shown += (s, e) => { Application.DoEvents(); Work(); Close(); };
            ShowDialog();
        }

        private void Work()
        {
            try { process(); }
            catch (Exception e) { error_msg = e.Message; }
        }

        public void SetText(string text)
        {
            if (InvokeRequired) BeginInvoke(new Action(() => label.Text = text)); else label.Text = text;
        }
    }
}
