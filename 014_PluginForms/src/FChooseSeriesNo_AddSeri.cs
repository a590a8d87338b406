/*
 * A dialog that adds a series entry for the goods identified by group_num, which must be set
 * before the form is shown. On Shown it runs a scalar query to fill lblGoodsName, then reuses
 * btnRefreshPrice_Click to load tbPriceAvsan from a stored procedure. btnOk_Click checks the
 * inputs and may ask for confirmation. It then runs a save command with four parameters, stores
 * the scalar result in i_ID, sets IsDBChanged and closes with DialogResult.OK. Each database error
 * shows a message and leaves the form open, except a failed name lookup, which cancels the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using PluginInterface;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace PluginForms
{
    public class FChooseSeriesNo_AddSeri : FormPlugin
    {
        #region ==================== Variable ==================== 
         
        /// <summary>
        /// The same group_num value is bound to every command in this class, so the form cannot
        /// work without it.
        /// </summary>
        public String group_num = String.Empty;
        DataSet ds = new DataSet();
        /// <summary>
        /// Only read by btnOk_Click: when false and the series number is blank, an extra lookup
        /// runs before saving.
        /// </summary>
        public bool is_delguur = false;

        #endregion


        #region ====================  Constructor & Event & Function ==================== 


        public FChooseSeriesNo_AddSeri()
        {
            InitializeComponent();
            btnOk.Image =(Image)PluginInterface._static.rm.GetObject(r.bv(-1249398971));
        }

        private void FChooseSeriesNo_AddSeri_Load(object sender, EventArgs e)
        {
            // Starts the end date as DBNull, the same empty value the Plus button and the save
            // command use.
            deDateEnd.EditValue = (object)System.DBNull.Value;
        }

        private void FChooseSeriesNo_AddSeri_Shown(object sender, EventArgs e)
        {
            // ExecuteScalar returns null when the query yields no rows, so ToString throws and the
            // catch cancels the form.
            SqlCommand cmd = new SqlCommand(r.bv(-1249398962), base.Conn);
            cmd.Parameters.Add(r.bv(-1249395661), SqlDbType.NVarChar, 200).Value = group_num;
            try
            {
                lblGoodsName.Text = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();
                FormPlugin.SetOrShowErrMsg(r.bv(-1249398817) + ex.Message);
                // Cancelling here closes the dialog before the price lookup below can run.
                DialogResult = DialogResult.Cancel;
                return;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            // Passes null sender and args; the refresh handler reads neither.
            btnRefreshPrice_Click(null, null);

        }

        private void btnRefreshPrice_Click(object sender, EventArgs e)
        {
            SqlCommand tmpCmd = new SqlCommand(r.bv(-1249399182), base.Conn);
            tmpCmd.CommandType = CommandType.StoredProcedure;
            tmpCmd.Parameters.Add(r.bv(-1249395661), SqlDbType.NVarChar, 200).Value = group_num;

            Object tmpObject = null;
            try
            {
                tmpObject = tmpCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                tmpCmd.Parameters.Clear();
                tmpCmd.Dispose();
                FormPlugin.SetOrShowErrMsg(r.bv(-1249399215) + ex.Message); return;
            }

            tmpCmd.Parameters.Clear();
            tmpCmd.Dispose();

            // Resetting to 0 first means a result that NULL.Contains matches leaves 0 instead of a
            // stale price.
            tbPriceAvsan.Value = 0;
            if (!NULL.Contains(tmpObject))
            {
                tbPriceAvsan.Value = Convert.ToDecimal(tmpObject);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            String tmpStr = String.Empty;
            // Series number and end date must be given together or left out together. Messages are
            // appended, so a blank series with a date and a price of -5 reports two problems in
            // one dialog.
            if (!NULL.Contains(deDateEnd.EditValue)
                && (tbSeriesNumber.Text.Trim().Length == 0))
            {
                tmpStr += r.bv(-1249399086);
            }
            if ((tbSeriesNumber.Text.Trim().Length > 0)
                && NULL.Contains(deDateEnd.EditValue))
            {
                tmpStr += r.bv(-1249400369);
            }
            if (tbPriceAvsan.Value < 0)
            {
                tmpStr += r.bv(-1249400615);
            }
            if (tmpStr != String.Empty)
            {
                FormPlugin.SetOrShowErrMsg(tmpStr); return;
            }

            // Appends to the title on every click that passes validation, so repeated clicks keep
            // lengthening it.
            this.Text = this.Text + r.bv(-1249400062) + is_delguur.ToString();

            // Runs only without a series number and when is_delguur is false; a non-empty lookup
            // result triggers a Yes/No prompt.
            if ((is_delguur == false) 
                && (tbSeriesNumber.Text.Trim().Length == 0))
            {
                SqlCommand tmpCmd = new SqlCommand(r.bv(-1249399947), base.Conn);
                tmpCmd.Parameters.Add(r.bv(-1249395661), SqlDbType.NVarChar, 200).Value = group_num;

                Object tmpObject = null;
                try
                {
                    tmpObject = tmpCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    tmpCmd.Parameters.Clear();
                    tmpCmd.Dispose();
                    FormPlugin.SetOrShowErrMsg(r.bv(-1249400186) + ex.Message); return;
                }

                tmpCmd.Parameters.Clear();
                tmpCmd.Dispose();

                // Any answer other than Yes returns without saving.
                if (!NULL.Contains(tmpObject))
                 if (MessageBox.Show(r.bv(-1249401517),r.bv(-1249401783), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            SqlCommand cmd = new SqlCommand(r.bv(-1249401690), base.Conn);
            cmd.Parameters.Add(r.bv(-1249395661), SqlDbType.NVarChar, 200).Value = group_num;
            // The series number is trimmed and passed through ConvertAsciiToUnicode before it is
            // stored.
            cmd.Parameters.Add(r.bv(-1249401078), SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(tbSeriesNumber.Text.Trim());
            cmd.Parameters.Add(r.bv(-1249400991), SqlDbType.Decimal).Value = tbPriceAvsan.Value;

            // The date parameter is always added, with DBNull standing for no date.
            if (!NULL.Contains(deDateEnd.EditValue))
            {
                cmd.Parameters.Add(r.bv(-1249398296), SqlDbType.DateTime).Value = deDateEnd.EditValue;
            }
            else
            {
                cmd.Parameters.Add(r.bv(-1249398296), SqlDbType.DateTime).Value = System.DBNull.Value;
            }

            try
            {
                // A DBNull result makes Convert.ToInt32 throw, which goes to the catch like a
                // database error.
                i_ID = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ce)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                // An error message containing one specific substring gets a fixed message instead
                // of the raw exception text.
                if (ce.Message.Contains(r.bv(-1249401006)))
                {
                    FormPlugin.SetOrShowErrMsg(r.bv(-1249400906));
                }
                else
                {
                    FormPlugin.SetOrShowErrMsg(r.bv(-1249401313) + ce.Message);
                }

                return;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            // Reached only after a successful save, so IsDBChanged is never set by a failed
            // attempt.
            IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Holds 1 until a successful save overwrites it with the command's result.
        /// </summary>
        public int i_ID = 1;

        #endregion

        private void deDateEnd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Plus button clears the date, so the OK check then also requires an empty series
            // number.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                deDateEnd.EditValue = (object)System.DBNull.Value;
            }
        }

        #region ==================== Designer ====================

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private LabelControl lblSeriesNumber;
        private LabelControl lblPriceAvsan;
        private LabelControl lblDateEnd;
        private SimpleButton btnRefreshPrice;
        private LabelControl lblGoodsName;
        public TextEdit tbSeriesNumber;
        public CalcEdit tbPriceAvsan;
        private LabelControl lblPriceAvsanHint;
        private LabelControl lblDateEndHint;
        private LabelControl lblSeriesNumberHint;
        public DateEdit deDateEnd;
        private LabelControl lblSalePrice;
        public CalcEdit tbSalePrice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// deDateEnd gets a Combo and a Plus button, and the Plus button is handled by
        /// deDateEnd_ButtonClick. btnCancel is the form's CancelButton, so Esc cancels, and
        /// tbSalePrice is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSeriesNumber = new LabelControl();
            this.tbSeriesNumber = new TextEdit();
            this.tbPriceAvsan = new CalcEdit();
            this.lblPriceAvsan = new LabelControl();
            this.lblDateEnd = new LabelControl();
            this.btnRefreshPrice = new SimpleButton();
            this.lblGoodsName = new LabelControl();
            this.lblPriceAvsanHint = new LabelControl();
            this.lblDateEndHint = new LabelControl();
            this.lblSeriesNumberHint = new LabelControl();
            this.deDateEnd = new DateEdit();
            this.lblSalePrice = new LabelControl();
            this.tbSalePrice = new CalcEdit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeriesNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPriceAvsan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSalePrice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 320);
            this.pnlBottom.Name = r.bv(-1249396723);
            this.pnlBottom.Size = new System.Drawing.Size(331, 49);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(128, 10);
            this.btnOk.Name = r.bv(-1249395529);
            this.btnOk.Size = new System.Drawing.Size(110, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = r.bv(-1249395526);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.btnCancel.Location = new System.Drawing.Point(244, 10);
            this.btnCancel.Name = r.bv(-1249395565);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = r.bv(-1249395584);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblSeriesNumber
            // 
            this.lblSeriesNumber.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblSeriesNumber.Location = new System.Drawing.Point(27, 68);
            this.lblSeriesNumber.Name = r.bv(-1249396654);
            this.lblSeriesNumber.Size = new System.Drawing.Size(95, 16);
            this.lblSeriesNumber.TabIndex = 1;
            this.lblSeriesNumber.Text = r.bv(-1249401258);
            // 
            // tbSeriesNumber
            // 
            this.tbSeriesNumber.Location = new System.Drawing.Point(128, 65);
            this.tbSeriesNumber.Name = r.bv(-1249401155);
            this.tbSeriesNumber.Properties.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.tbSeriesNumber.Properties.Appearance.Options.UseFont = true;
            this.tbSeriesNumber.Size = new System.Drawing.Size(117, 22);
            this.tbSeriesNumber.TabIndex = 0;
            // 
            // tbPriceAvsan
            // 
            this.tbPriceAvsan.Location = new System.Drawing.Point(128, 127);
            this.tbPriceAvsan.Name = r.bv(-1249401176);
            this.tbPriceAvsan.Properties.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.tbPriceAvsan.Properties.Appearance.Options.UseFont = true;
            this.tbPriceAvsan.Properties.DisplayFormat.FormatString = r.bv(-1249394724);
            this.tbPriceAvsan.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbPriceAvsan.Properties.EditFormat.FormatString = r.bv(-1249394724);
            this.tbPriceAvsan.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbPriceAvsan.Properties.Mask.EditMask = r.bv(-1249394724);
            this.tbPriceAvsan.Properties.ShowDropDown = ShowDropDown.Never;
            this.tbPriceAvsan.Size = new System.Drawing.Size(117, 22);
            this.tbPriceAvsan.TabIndex = 1;
            // 
            // lblPriceAvsan
            // 
            this.lblPriceAvsan.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblPriceAvsan.Location = new System.Drawing.Point(47, 130);
            this.lblPriceAvsan.Name = r.bv(-1249394943);
            this.lblPriceAvsan.Size = new System.Drawing.Size(75, 16);
            this.lblPriceAvsan.TabIndex = 4;
            this.lblPriceAvsan.Text = r.bv(-1249401211);
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblDateEnd.Location = new System.Drawing.Point(24, 192);
            this.lblDateEnd.Name = r.bv(-1249401094);
            this.lblDateEnd.Size = new System.Drawing.Size(98, 16);
            this.lblDateEnd.TabIndex = 6;
            this.lblDateEnd.Text = r.bv(-1249401130);
            // 
            // btnRefreshPrice
            // 
            this.btnRefreshPrice.ButtonStyle = BorderStyles.Flat;
            this.btnRefreshPrice.Location = new System.Drawing.Point(248, 126);
            this.btnRefreshPrice.Name = r.bv(-1249402561);
            this.btnRefreshPrice.Size = new System.Drawing.Size(25, 22);
            this.btnRefreshPrice.TabIndex = 7;
            this.btnRefreshPrice.Text = r.bv(-1249399459);
            this.btnRefreshPrice.ToolTip = r.bv(-1249402608);
            this.btnRefreshPrice.Click += new System.EventHandler(this.btnRefreshPrice_Click);
            // 
            // lblGoodsName
            // 
            this.lblGoodsName.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblGoodsName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblGoodsName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblGoodsName.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblGoodsName.Location = new System.Drawing.Point(59, 2);
            this.lblGoodsName.Name = r.bv(-1249402541);
            this.lblGoodsName.Size = new System.Drawing.Size(237, 57);
            this.lblGoodsName.TabIndex = 8;
            this.lblGoodsName.Text = r.bv(-1249402545);
            // 
            // lblPriceAvsanHint
            // 
            this.lblPriceAvsanHint.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblPriceAvsanHint.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblPriceAvsanHint.Location = new System.Drawing.Point(128, 151);
            this.lblPriceAvsanHint.Name = r.bv(-1249402447);
            this.lblPriceAvsanHint.Size = new System.Drawing.Size(191, 32);
            this.lblPriceAvsanHint.TabIndex = 9;
            this.lblPriceAvsanHint.Text = r.bv(-1249402451);
            // 
            // lblDateEndHint
            // 
            this.lblDateEndHint.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblDateEndHint.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblDateEndHint.Location = new System.Drawing.Point(128, 213);
            this.lblDateEndHint.Name = r.bv(-1249402826);
            this.lblDateEndHint.Size = new System.Drawing.Size(191, 48);
            this.lblDateEndHint.TabIndex = 10;
            this.lblDateEndHint.Text = r.bv(-1249402846);
            // 
            // lblSeriesNumberHint
            // 
            this.lblSeriesNumberHint.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblSeriesNumberHint.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblSeriesNumberHint.Location = new System.Drawing.Point(128, 89);
            this.lblSeriesNumberHint.Name = r.bv(-1249402727);
            this.lblSeriesNumberHint.Size = new System.Drawing.Size(191, 32);
            this.lblSeriesNumberHint.TabIndex = 11;
            this.lblSeriesNumberHint.Text = r.bv(-1249402635);
            // 
            // deDateEnd
            // 
            this.deDateEnd.EditValue = null;
            this.deDateEnd.Location = new System.Drawing.Point(128, 189);
            this.deDateEnd.Name = r.bv(-1249402064);
            this.deDateEnd.Properties.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.deDateEnd.Properties.Appearance.Options.UseFont = true;
            this.deDateEnd.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Plus)});
            this.deDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.deDateEnd.Properties.DisplayFormat.FormatString = r.bv(-1249399774);
            this.deDateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.EditFormat.FormatString = r.bv(-1249399774);
            this.deDateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.Mask.EditMask = r.bv(-1249399779);
            this.deDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.deDateEnd.Size = new System.Drawing.Size(117, 22);
            this.deDateEnd.TabIndex = 2;
            this.deDateEnd.ButtonClick += new ButtonPressedEventHandler(this.deDateEnd_ButtonClick);
            // 
            // lblSalePrice
            // 
            this.lblSalePrice.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.lblSalePrice.Location = new System.Drawing.Point(50, 281);
            this.lblSalePrice.Name = r.bv(-1249402080);
            this.lblSalePrice.Size = new System.Drawing.Size(72, 16);
            this.lblSalePrice.TabIndex = 13;
            this.lblSalePrice.Text = r.bv(-1249402084);
            // 
            // tbSalePrice
            // 
            this.tbSalePrice.Location = new System.Drawing.Point(128, 278);
            this.tbSalePrice.Name = r.bv(-1249401987);
            this.tbSalePrice.Properties.Appearance.Font = new System.Drawing.Font(r.bv(-1249396625), 10F);
            this.tbSalePrice.Properties.Appearance.Options.UseFont = true;
            this.tbSalePrice.Properties.DisplayFormat.FormatString = r.bv(-1249394724);
            this.tbSalePrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbSalePrice.Properties.EditFormat.FormatString = r.bv(-1249394724);
            this.tbSalePrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbSalePrice.Properties.Mask.EditMask = r.bv(-1249394724);
            this.tbSalePrice.Properties.ReadOnly = true;
            this.tbSalePrice.Properties.ShowDropDown = ShowDropDown.Never;
            this.tbSalePrice.Size = new System.Drawing.Size(117, 22);
            this.tbSalePrice.TabIndex = 12;
            // 
            // FChooseSeriesNo_AddSeri
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(331, 369);
            this.Controls.Add(this.lblSalePrice);
            this.Controls.Add(this.tbSalePrice);
            this.Controls.Add(this.deDateEnd);
            this.Controls.Add(this.lblSeriesNumberHint);
            this.Controls.Add(this.lblDateEndHint);
            this.Controls.Add(this.lblPriceAvsanHint);
            this.Controls.Add(this.lblGoodsName);
            this.Controls.Add(this.btnRefreshPrice);
            this.Controls.Add(this.lblDateEnd);
            this.Controls.Add(this.lblPriceAvsan);
            this.Controls.Add(this.tbPriceAvsan);
            this.Controls.Add(this.tbSeriesNumber);
            this.Controls.Add(this.lblSeriesNumber);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = r.bv(-1249402001);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = r.bv(-1249402035);
            this.Load += new System.EventHandler(this.FChooseSeriesNo_AddSeri_Load);
            this.Shown += new System.EventHandler(this.FChooseSeriesNo_AddSeri_Shown);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSeriesNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPriceAvsan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSalePrice.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
