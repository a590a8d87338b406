/*
 * Launches the program at ThirdExePath and keeps a small borderless wait window open until a
 * process matching ThirdExeProcessName shows up. Shown starts a polling timer and then the
 * process. On each tick the timer checks the cancel flag, then scans all running processes. The
 * first match is brought to the front and the dialog closes with OK. lookup_in_background decides
 * whether a match must have a main window whose title contains the name, or must have no main
 * window at all. A launch that throws closes the dialog as Cancel.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PluginForms
{
    public class FOpenThirdExe : FormPlugin
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr window);

        public string ThirdExePath = String.Empty;
        public string ThirdExeProcessName = String.Empty;
        /// <summary>
        /// False waits for a visible main window whose title also contains ThirdExeProcessName.
        /// True accepts a matching process that has no main window.
        /// </summary>
        public bool lookup_in_background = false;

        /// <summary>
        /// Set by the X button and read on the next timer tick, which then closes the dialog as
        /// Cancel before scanning.
        /// </summary>
        private bool cancel_clicked = false;


        #region Forms Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMessage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Timer timerWatchProcess;


        #region Dispose variables
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.timerWatchProcess = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(12, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(277, 25);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // marqueeProgressBarControl1
            //
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(12, 46);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.SystemColors.Desktop;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.SystemColors.ControlText;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(277, 10);
            this.marqueeProgressBarControl1.TabIndex = 8;
            //
            // btnCancel
            //
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseBorderColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(274, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "X";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // timerWatchProcess
            //
            this.timerWatchProcess.Tick += new System.EventHandler(this.timerWatchProcess_Tick);
            //
            // FOpenThirdExe
            //
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(301, 77);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOpenThirdExe";
            this.ShowIcon = false;
            this.Text = "FOpenThirdExe";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public FOpenThirdExe()
        {
            InitializeComponent();

        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.marqueeProgressBarControl1.Select();
        }

        private void Form_OnShown(object sender, EventArgs e)
        {
            // Invoke from the UI thread runs ShowLoadingMessage synchronously, so the label is set
            // before the launch.
            lblMessage.Invoke(new Action(ShowLoadingMessage));

            // The timer is started before Process.Start and has no Interval set, so it ticks at
            // the Windows Forms default of 100 ms.
            timerWatchProcess.Start();

            ProcessStartInfo start = new ProcessStartInfo();
            start.FileName = ThirdExePath;

            try
            {
                Process.Start(start);
            }
            catch (Exception)
            {
                // A path that cannot be started stops the polling and closes the dialog as Cancel.
                timerWatchProcess.Stop();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void ShowLoadingMessage()
        {
            lblMessage.Text = ThirdExeProcessName + " програмыг ачааллаж байна.";
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.cancel_clicked = true;

        }
        private void timerWatchProcess_Tick(object sender, EventArgs e)
        {
            if (this.cancel_clicked == true)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Matching uses a substring of the process name, which has no .exe extension. An
            // instance that was already running before the launch also matches, and the first
            // match in enumeration order wins.
            foreach (var process in Process.GetProcesses())
            {
                if(lookup_in_background == false)
                {
                    // Requiring a non-zero MainWindowHandle and a matching title delays OK until
                    // the program's main window actually exists.
                    if (process.ProcessName.Contains(ThirdExeProcessName) &&
                        process.MainWindowHandle != IntPtr.Zero &&
                        process.MainWindowTitle.Contains(ThirdExeProcessName))
                    {
                        try
                        {
                            BringWindowToTop(process.MainWindowHandle);
                            SetForegroundWindow(process.MainWindowHandle);
                        }
                        catch { }

                        this.DialogResult = DialogResult.OK;
                        this.timerWatchProcess.Stop();
                        return;
                    }
                }
                else
                {
                    // In background mode, a match is any process with the name and no main window.
                    if(process.ProcessName.Contains(ThirdExeProcessName) &&
                        process.MainWindowHandle == IntPtr.Zero)
                    {
                        try
                        {
                            BringWindowToTop(process.Handle);
                            SetForegroundWindow(process.Handle);
                        }
                        catch { }

                        this.DialogResult = DialogResult.OK;
                        this.timerWatchProcess.Stop();
                        return;
                    }

                }
            }
            
            return;

        }

        #endregion


    }
}
