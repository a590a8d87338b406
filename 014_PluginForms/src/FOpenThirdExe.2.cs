/*
 * Starts the program at ThirdExePath and keeps a borderless waiting box open until a matching
 * process appears. Shown sets the label, starts timer1 and launches the program, and a launch
 * failure closes the form with Cancel. Each tick either cancels, when btnClose set cancelled, or
 * scans all running processes. Depending on lookup_in_background, a match is a process with a
 * visible titled main window or one without a main window. On a match the process window is
 * brought forward, the timer stops and the form closes with OK.
 */
using DevExpress.XtraEditors;
using PluginInterface;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PluginForms
{
    public class FOpenThirdExe : FormPlugin
    {
        /// <summary>
        /// Used as the FileName to start; ThirdExeProcessName is matched by substring, so a name
        /// such as abc also matches abcd.
        /// </summary>
        public string ThirdExePath = string.Empty;
        public string ThirdExeProcessName = string.Empty;
        /// <summary>
        /// False requires a main window whose title also contains the name; true accepts a name
        /// match that has no main window.
        /// </summary>
        public bool lookup_in_background = false;
        /// <summary>
        /// Set by btnClose and read on the next timer tick.
        /// </summary>
        private bool cancelled;
        private IContainer components = null;
        private Label label2;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private SimpleButton btnClose;
        private Timer timer1;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr window);

        public FOpenThirdExe()
        {
            InitializeComponent();
        }

        private void FOpenThirdExe_Load(object sender, EventArgs e)
        {
            // Puts initial focus on the progress bar instead of on btnClose.
            marqueeProgressBarControl1.Select();
        }

        private void FOpenThirdExe_Shown(object sender, EventArgs e)
        {
            label2.Invoke(new Action(SetWaitingText));
            timer1.Start();
            try
            {
                // Any exception from starting the program stops polling and closes the form with
                // Cancel.
                System.Diagnostics.Process.Start(new ProcessStartInfo()
                {
                    FileName = this.ThirdExePath
                });
            }
            catch (Exception)
            {
                timer1.Stop();
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The button also has DialogResult Cancel, and the flag makes the next tick cancel as
        /// well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.cancelled = true;
        }

        /// <summary>
        /// The timer's Interval is left at the WinForms default of 100 ms. Each tick scans every
        /// process and stops at the first match.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (cancelled)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            foreach (Process process in System.Diagnostics.Process.GetProcesses())
            {
                if (!lookup_in_background)
                {
                    // For example, with the name Pay, a process PayApp whose main window is titled
                    // Pay terminal matches.
                    if (process.ProcessName.Contains(this.ThirdExeProcessName) && process.MainWindowHandle != IntPtr.Zero && process.MainWindowTitle.Contains(this.ThirdExeProcessName))
                    {
                        try
                        {
                            FOpenThirdExe.BringWindowToTop(process.MainWindowHandle);
                            FOpenThirdExe.SetForegroundWindow(process.MainWindowHandle);
                        }
                        catch
                        {
                        }
                        DialogResult = DialogResult.OK;
                        this.timer1.Stop();
                        return;
                    }
                }
                else if (process.ProcessName.Contains(this.ThirdExeProcessName) && process.MainWindowHandle == IntPtr.Zero)
                {
                    // process.Handle is passed to the window calls, and any exception there is
                    // swallowed, so a match still ends with OK.
                    try
                    {
                        FOpenThirdExe.BringWindowToTop(process.Handle);
                        FOpenThirdExe.SetForegroundWindow(process.Handle);
                    }
                    catch
                    {
                    }
                    DialogResult = DialogResult.OK;
                    this.timer1.Stop();
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.btnClose = new SimpleButton();
            this.timer1 = new Timer();
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
             SuspendLayout();
            // 
            // label2
            // 
            this.label2.Cursor = Cursors.Default;
            this.label2.Font = new System.Drawing.Font(j.bg(-587286005), 10F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 18);
            this.label2.Name = j.bg(-587268767);
            this.label2.Size = new System.Drawing.Size(277, 25);
            this.label2.TabIndex = 6;
            this.label2.Text = j.bg(-587268779);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(12, 46);
            this.marqueeProgressBarControl1.Name = j.bg(-587268694);
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.SystemColors.Desktop;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.SystemColors.ControlText;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(277, 10);
            this.marqueeProgressBarControl1.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnClose.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnClose.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseBorderColor = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(274, 3);
            this.btnClose.Name = j.bg(-587268619);
            this.btnClose.Size = new System.Drawing.Size(25, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = j.bg(-587300102);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FOpenThirdExe
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 116, 83);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(301, 77);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = j.bg(-587268613);
            this.ShowIcon = false;
            this.Text = j.bg(-587268649);
            this.Load += new EventHandler(this.FOpenThirdExe_Load);
            this.Shown += new EventHandler(this.FOpenThirdExe_Shown);
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label reads ThirdExeProcessName followed by a fixed suffix.
        /// </summary>
        private void SetWaitingText()
        {
            label2.Text = ThirdExeProcessName + j.bg(-587269070);
        }
    }
}
