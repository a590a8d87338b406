using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ZallaLia
{
	public partial class FLoading : PluginInterface.FormPlugin
	{
		private BackgroundWorker m_bgw_order;

		private IContainer components;

		private LabelControl m_lbl_elapsed;

		private Timer m_timer;

		private SimpleButton cmd_cancel;

		private LabelControl m_lbl_amount;

		private LabelControl m_lbl_status;

		private Panel m_pnl_content;

		private Panel m_pnl_body;

		private Panel m_pnl_showimg;

		private Panel m_pnl_header;

		private Panel m_pnl_epos;

		private void InitializeComponent()
		{
			this.m_bgw_order = new System.ComponentModel.BackgroundWorker();
			this.m_lbl_elapsed = new DevExpress.XtraEditors.LabelControl();
			this.m_timer = new System.Windows.Forms.Timer();
			this.cmd_cancel = new DevExpress.XtraEditors.SimpleButton();
			this.m_lbl_amount = new DevExpress.XtraEditors.LabelControl();
			this.m_lbl_status = new DevExpress.XtraEditors.LabelControl();
			this.m_pnl_content = new System.Windows.Forms.Panel();
			this.m_pnl_showimg = new System.Windows.Forms.Panel();
			this.m_pnl_body = new System.Windows.Forms.Panel();
			this.m_pnl_header = new System.Windows.Forms.Panel();
			this.m_pnl_epos = new System.Windows.Forms.Panel();
			this.m_pnl_content.SuspendLayout();
			this.m_pnl_body.SuspendLayout();
			this.m_pnl_header.SuspendLayout();
			base.SuspendLayout();
			
			// this.m_bgw_order
			//
			this.m_bgw_order.WorkerSupportsCancellation = true;
			this.m_bgw_order.DoWork += new System.ComponentModel.DoWorkEventHandler(m_bgw_order_DoWork);
			this.m_bgw_order.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_bgw_order_RunWorkerCompleted);
			
			// this.m_lbl_elapsed
			//
			this.m_lbl_elapsed.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.m_lbl_elapsed.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.m_lbl_elapsed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_lbl_elapsed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_lbl_elapsed.Location = new System.Drawing.Point(111, 295);
			this.m_lbl_elapsed.Name = "LabelControl1";
			this.m_lbl_elapsed.Size = new System.Drawing.Size(228, 13);
			this.m_lbl_elapsed.TabIndex = 7;
			this.m_lbl_elapsed.Text = "Нийт хугацаа: 00 мин, 00 сек";
			
			// this.m_timer
			//
			this.m_timer.Interval = 200;
			this.m_timer.Tick += new System.EventHandler(m_timer_Tick);
			
			// this.cmd_cancel
			//
			this.cmd_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmd_cancel.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.cmd_cancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 255);
			this.cmd_cancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.cmd_cancel.Appearance.Options.UseBackColor = true;
			this.cmd_cancel.Appearance.Options.UseBorderColor = true;
			this.cmd_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cmd_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmd_cancel.Location = new System.Drawing.Point(188, 314);
			this.cmd_cancel.Name = "cmd_cancel";
			this.cmd_cancel.Size = new System.Drawing.Size(75, 23);
			this.cmd_cancel.TabIndex = 8;
			this.cmd_cancel.Text = "Болих";
			this.cmd_cancel.Click += new System.EventHandler(cmd_cancel_Click);
			
			// this.m_lbl_amount
			//
			this.m_lbl_amount.Appearance.BackColor = System.Drawing.Color.DodgerBlue;
			this.m_lbl_amount.Appearance.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lbl_amount.Appearance.ForeColor = System.Drawing.Color.White;
			this.m_lbl_amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_lbl_amount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_lbl_amount.Location = new System.Drawing.Point(206, 14);
			this.m_lbl_amount.Name = "LabelControl4";
			this.m_lbl_amount.Size = new System.Drawing.Size(219, 24);
			this.m_lbl_amount.TabIndex = 38;
			this.m_lbl_amount.Text = "ЭПОС";
			
			// this.m_lbl_status
			//
			this.m_lbl_status.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_lbl_status.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.m_lbl_status.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lbl_status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_lbl_status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.m_lbl_status.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_status.Name = "LabelControl5";
			this.m_lbl_status.Size = new System.Drawing.Size(428, 16);
			this.m_lbl_status.TabIndex = 37;
			this.m_lbl_status.Text = "Статус";
			
			// this.m_pnl_content
			//
			this.m_pnl_content.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_pnl_content.AutoScroll = true;
			this.m_pnl_content.Controls.Add(this.m_pnl_showimg);
			this.m_pnl_content.Controls.Add(this.m_lbl_status);
			this.m_pnl_content.Location = new System.Drawing.Point(12, 62);
			this.m_pnl_content.Name = "Panel3";
			this.m_pnl_content.Size = new System.Drawing.Size(428, 227);
			this.m_pnl_content.TabIndex = 39;
			
			// this.m_pnl_showimg
			//
			this.m_pnl_showimg.BackColor = System.Drawing.Color.White;
			this.m_pnl_showimg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.m_pnl_showimg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_showimg.Location = new System.Drawing.Point(0, 0);
			this.m_pnl_showimg.Name = "m_pnl_showimg";
			this.m_pnl_showimg.Size = new System.Drawing.Size(428, 227);
			this.m_pnl_showimg.TabIndex = 38;
			this.m_pnl_showimg.Visible = false;
			
			// this.m_pnl_body
			//
			this.m_pnl_body.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_pnl_body.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.m_pnl_body.Controls.Add(this.m_pnl_header);
			this.m_pnl_body.Controls.Add(this.m_pnl_content);
			this.m_pnl_body.Controls.Add(this.m_lbl_elapsed);
			this.m_pnl_body.Controls.Add(this.cmd_cancel);
			this.m_pnl_body.Location = new System.Drawing.Point(0, 0);
			this.m_pnl_body.Name = "m_pnl_body";
			this.m_pnl_body.Size = new System.Drawing.Size(449, 341);
			this.m_pnl_body.TabIndex = 40;
			
			// this.m_pnl_header
			//
			this.m_pnl_header.BackColor = System.Drawing.Color.DodgerBlue;
			this.m_pnl_header.Controls.Add(this.m_lbl_amount);
			this.m_pnl_header.Controls.Add(this.m_pnl_epos);
			this.m_pnl_header.Location = new System.Drawing.Point(12, 5);
			this.m_pnl_header.Name = "Panel1";
			this.m_pnl_header.Size = new System.Drawing.Size(428, 53);
			this.m_pnl_header.TabIndex = 42;
			
			// this.m_pnl_epos
			//
			this.m_pnl_epos.Location = new System.Drawing.Point(5, 5);
			this.m_pnl_epos.Name = "m_pnl_epos";
			this.m_pnl_epos.Size = new System.Drawing.Size(200, 43);
			this.m_pnl_epos.TabIndex = 41;
			
			// this.Appearance
			//
			this.Appearance.BackColor = System.Drawing.Color.LightSeaGreen;
			this.Appearance.Options.UseBackColor = true;
			
			// this
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmd_cancel;
			this.ClientSize = new System.Drawing.Size(452, 344);
			this.Controls.Add(this.m_pnl_body);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FLoading";
			this.ShowIcon = false;
			this.Text = "Боловсруулж байна...";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FLoading_FormClosed);
			this.Load += new System.EventHandler(FLoading_Load);
			this.Shown += new System.EventHandler(FLoading_Shown);
			this.m_pnl_content.ResumeLayout(false);
			this.m_pnl_body.ResumeLayout(false);
			this.m_pnl_header.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
