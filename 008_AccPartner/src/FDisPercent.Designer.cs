using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using PluginInterface;


namespace Acc_Partner
{
    public partial class  FDisPercent: FormPlugin    
    {
      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dgvDiscountPercent = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PARTNERS_WAREHOUSE_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.DISCOUNT_PERCENT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.DAY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.DELETED_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiscountPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.simpleButton3);
            this.panelControl3.Controls.Add(this.simpleButton4);
            this.panelControl3.Controls.Add(this.btnCancel2);
            this.panelControl3.Controls.Add(this.btnOK2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 234);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(485, 46);
            this.panelControl3.TabIndex = 13;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(43, 11);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(25, 23);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "-";
            this.simpleButton3.Click += new System.EventHandler(this.SimpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(12, 11);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(25, 23);
            this.simpleButton4.TabIndex = 2;
            this.simpleButton4.Text = "+";
            this.simpleButton4.Click += new System.EventHandler(this.SimpleButton4_Click);
            // 
            // btnCancel2
            // 
            this.btnCancel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel2.Location = new System.Drawing.Point(384, 11);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(91, 23);
            this.btnCancel2.TabIndex = 1;
            this.btnCancel2.Text = "Mégsem";
            // 
            // btnOK2
            // 
            this.btnOK2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK2.Location = new System.Drawing.Point(287, 11);
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Size = new System.Drawing.Size(91, 23);
            this.btnOK2.TabIndex = 0;
            this.btnOK2.Text = "OK";
            this.btnOK2.Click += new System.EventHandler(this.BtnOK2_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.dgvDiscountPercent;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1,
            this.repositoryItemDateEdit1,
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(485, 234);
            this.gridControl1.TabIndex = 14;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvDiscountPercent});
            // 
            // dgvDiscountPercent
            // 
            this.dgvDiscountPercent.ColumnPanelRowHeight = 35;
            this.dgvDiscountPercent.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PARTNERS_WAREHOUSE_ID,
            this.DISCOUNT_PERCENT,
            this.DAY,
            this.DELETED_DATE});
            this.dgvDiscountPercent.GridControl = this.gridControl1;
            this.dgvDiscountPercent.Name = "dgvDiscountPercent";
            this.dgvDiscountPercent.OptionsView.ColumnAutoWidth = false;
            this.dgvDiscountPercent.OptionsView.ShowGroupPanel = false;
            this.dgvDiscountPercent.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridControl1_RowStyle);
            this.dgvDiscountPercent.ShownEditor += new System.EventHandler(this.DgvDiscountPercent_ShownEditor);
            // 
            // PARTNERS_WAREHOUSE_ID
            // 
            this.PARTNERS_WAREHOUSE_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.PARTNERS_WAREHOUSE_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PARTNERS_WAREHOUSE_ID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.PARTNERS_WAREHOUSE_ID.Caption = "Raktár";
            this.PARTNERS_WAREHOUSE_ID.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.PARTNERS_WAREHOUSE_ID.FieldName = "PARTNERS_WAREHOUSE_ID";
            this.PARTNERS_WAREHOUSE_ID.Name = "PARTNERS_WAREHOUSE_ID";
            this.PARTNERS_WAREHOUSE_ID.Visible = true;
            this.PARTNERS_WAREHOUSE_ID.VisibleIndex = 0;
            this.PARTNERS_WAREHOUSE_ID.Width = 120;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "Raktár")});
            this.repositoryItemLookUpEdit1.DisplayMember = "NAME";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEdit1.ValueMember = "PARTNERS_WAREHOUSE_ID";
            // 
            // DISCOUNT_PERCENT
            // 
            this.DISCOUNT_PERCENT.AppearanceHeader.Options.UseTextOptions = true;
            this.DISCOUNT_PERCENT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DISCOUNT_PERCENT.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.DISCOUNT_PERCENT.Caption = "Kedvezmény (%)";
            this.DISCOUNT_PERCENT.ColumnEdit = this.repositoryItemCalcEdit1;
            this.DISCOUNT_PERCENT.DisplayFormat.FormatString = "N2";
            this.DISCOUNT_PERCENT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DISCOUNT_PERCENT.FieldName = "DISCOUNT_PERCENT";
            this.DISCOUNT_PERCENT.Name = "DISCOUNT_PERCENT";
            this.DISCOUNT_PERCENT.Visible = true;
            this.DISCOUNT_PERCENT.VisibleIndex = 1;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "N2";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "N2";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Mask.EditMask = "N2";
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            this.repositoryItemCalcEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // DAY
            // 
            this.DAY.AppearanceHeader.Options.UseTextOptions = true;
            this.DAY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DAY.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.DAY.Caption = "Érvényesség";
            this.DAY.ColumnEdit = this.repositoryItemDateEdit1;
            this.DAY.DisplayFormat.FormatString = "yyyy.MM.dd";
            this.DAY.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DAY.FieldName = "DAY";
            this.DAY.Name = "DAY";
            this.DAY.Visible = true;
            this.DAY.VisibleIndex = 2;
            this.DAY.Width = 100;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy.MM.dd";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy.MM.dd";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "yyyy.MM.dd";
            this.repositoryItemDateEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // DELETED_DATE
            // 
            this.DELETED_DATE.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DELETED_DATE.AppearanceCell.Options.UseBackColor = true;
            this.DELETED_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.DELETED_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DELETED_DATE.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.DELETED_DATE.Caption = "Érvényesség vége";
            this.DELETED_DATE.DisplayFormat.FormatString = "yyyy.MM.dd HH:mm";
            this.DELETED_DATE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DELETED_DATE.FieldName = "DELETED_DATE";
            this.DELETED_DATE.Name = "DELETED_DATE";
            this.DELETED_DATE.OptionsColumn.AllowEdit = false;
            this.DELETED_DATE.Visible = true;
            this.DELETED_DATE.VisibleIndex = 3;
            this.DELETED_DATE.Width = 110;
            // 
            // FDisPercent
            // 
            this.AcceptButton = this.btnOK2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel2;
            this.ClientSize = new System.Drawing.Size(485, 280);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl3);
            this.Name = "Kedvezmények";
            this.ShowIcon = false;
            this.Text = "Kedvezmények";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiscountPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDoctors_FormClosed);
            this.Load += new EventHandler(this.FDoctors_Load);
            this.ResumeLayout(false);

		}

		#endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnCancel2;
        private DevExpress.XtraEditors.SimpleButton btnOK2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvDiscountPercent;
        private DevExpress.XtraGrid.Columns.GridColumn DISCOUNT_PERCENT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn DAY;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn DELETED_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn PARTNERS_WAREHOUSE_ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

        DataSet ds = new DataSet();
        string tablename = "kedv_lista";
        List<int> dellist = new List<int>();

        public System.DateTime systemdate;
        public int partner_id = -1;
        public int warehouse_id = -1;

        public FDisPercent()
        {
            InitializeComponent();
        }

        private void FDoctors_Load(object sender, EventArgs e)
        {           
            DBRes.Fill(ds, "SELECT PARTNERS_WAREHOUSE_ID, NAME FROM PARTNERS_WAREHOUSE ", "raktar");
            repositoryItemLookUpEdit1.DataSource = ds.Tables["raktar"];
          
          
            FillGrid();
        }

        private void FDoctors_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void FillGrid()
        {
            if (partner_id > -1)
            {
                DBRes.AddParam(new SqlParameter("@in_PARTNERS_ID", SqlDbType.Int)).Value = partner_id;
                DBRes.AddParam(new SqlParameter("@in_DELETED_DATE", SqlDbType.DateTime)).Value = System.DBNull.Value;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("@in_PARTNERS_ID", SqlDbType.Int)).Value = System.DBNull.Value;
                DBRes.AddParam(new SqlParameter("@in_DELETED_DATE", SqlDbType.DateTime)).Value = systemdate;
            }
            DBRes.AddParam(new SqlParameter("@DEFAULT_USER_ID", SqlDbType.Int)).Value = UserID;


            DBRes.Fill(ds, "sp_get_partners_discount_percent", tablename);
            gridControl1.DataSource = ds.Tables[tablename];
        }

        private void SimpleButton4_Click(object sender, EventArgs e)
        {
            dgvDiscountPercent.PostEditor();
            dgvDiscountPercent.ActiveFilter.Clear();
            dgvDiscountPercent.SortInfo.Clear();
            DataRow row = ds.Tables[tablename].NewRow();
            row["PARTNERS_WAREHOUSE_ID"] = warehouse_id;
            row["DISCOUNT_PERCENT"] = 0;
            row["DAY"] = DateTime.Now;
            row["DISABLE_AUTOMATIC_DISCOUNT"] = false;
            row["DELETED_DATE"] = DateTime.Now;
            ds.Tables[tablename].Rows.Add(row);
            dgvDiscountPercent.FocusedRowHandle = dgvDiscountPercent.RowCount - 1;
            dgvDiscountPercent.FocusedColumn = dgvDiscountPercent.VisibleColumns[1];
            dgvDiscountPercent.ShowEditor();
            
        }

        private void SimpleButton3_Click(object sender, EventArgs e)
        {
            dgvDiscountPercent.PostEditor();
            if (dgvDiscountPercent.FocusedRowHandle >= 0)
            {
                if (!Convert.ToBoolean(dgvDiscountPercent.GetFocusedDataRow()["DISABLE_AUTOMATIC_DISCOUNT"]))
                {
                    if (!NULL.Contains(dgvDiscountPercent.GetDataRow(dgvDiscountPercent.FocusedRowHandle)["DISCOUNT_PERCENT_ID"]))
                    {
                        if (!(MessageBox.Show("Biztos törölni szeretné a kijelölt kedvezmény sort?", "Törlés", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                        { return; }
                        dellist.Add(Convert.ToInt32(dgvDiscountPercent.GetDataRow(dgvDiscountPercent.FocusedRowHandle)["DISCOUNT_PERCENT_ID"]));
                    }
                    ds.Tables[tablename].Rows.RemoveAt(dgvDiscountPercent.GetDataSourceRowIndex(dgvDiscountPercent.FocusedRowHandle));
                }
            }
        }

        private void BtnOK2_Click(object sender, EventArgs e)
        {
            simpleButton4.Select();
            System.Threading.Thread.Sleep(10);
            dgvDiscountPercent.ActiveFilter.Clear();
            dgvDiscountPercent.SortInfo.Clear();
            

            if (ds.Tables[tablename].Select("DAY IS NULL").Length != 0)
            {
                SetOrShowErrMsg("A sorok nem maradhatnak üresen!");
                return;
            }

             SqlCommand delcomm = new SqlCommand(string.Empty, Conn);
            SqlTransaction ztrans = Conn.BeginTransaction();
            delcomm.Transaction = ztrans;

          

            string newideket = "0";
            foreach (int i in dellist)
            {
                newideket = newideket + "," + i.ToString();
            }
            delcomm.CommandText = "DELETE FROM PARTNERS_DISCOUNT_PERCENT WHERE DISCOUNT_PERCENT_ID IN (" + newideket + ") ";

            try
            {
                delcomm.ExecuteNonQuery();
            }
            catch (SqlException ez)
            {
                try { ztrans.Rollback(); }
                catch { }
                SetOrShowErrMsg(ez.Message);
                return;
            }



            SqlCommand comm = delcomm;
            comm.CommandText = "sp_up_partners_discount_percent";
            comm.CommandType = CommandType.StoredProcedure;
            foreach (DataRow r in ds.Tables[tablename].Select(""))
            {
                comm.Parameters.Clear();

                if (!NULL.Contains(r["DISCOUNT_PERCENT_ID"]))
                {
                    comm.Parameters.Add("@in_DISCOUNT_PERCENT_ID", SqlDbType.Int).Value = r["DISCOUNT_PERCENT_ID"];
                }
                else
                {
                    comm.Parameters.Add("@in_DISCOUNT_PERCENT_ID", SqlDbType.Int).Value = System.DBNull.Value;
                }
                comm.Parameters.Add("@in_PARTNERS_WAREHOUSE_ID", SqlDbType.Int).Value = r["PARTNERS_WAREHOUSE_ID"];
                comm.Parameters.Add("@in_DISCOUNT_PERCENT", SqlDbType.Decimal).Value = r["DISCOUNT_PERCENT"];
                comm.Parameters.Add("@in_DAY", SqlDbType.DateTime).Value = r["DAY"];
                if (partner_id > -1)
                {
                    comm.Parameters.Add("@in_PARTNERS_ID", SqlDbType.Int).Value = partner_id;
                    comm.Parameters.Add("@in_DELETED_DATE", SqlDbType.DateTime).Value = System.DBNull.Value;
                }
                else
                {
                    comm.Parameters.Add("@in_PARTNERS_ID", SqlDbType.Int).Value = System.DBNull.Value;
                    comm.Parameters.Add("@in_DELETED_DATE", SqlDbType.DateTime).Value = systemdate;
                }
                comm.Parameters.Add("@DEFAULT_USER_ID", SqlDbType.Int).Value = UserID;               
            
                try
                {
                    if (!NULL.Contains(r["DISCOUNT_PERCENT_ID"])) { 
                        comm.ExecuteNonQuery(); 
                    }
                    else {
                        var onereturn = comm.ExecuteScalar();
                        if (!NULL.Contains(onereturn)) { 
                            r["DISCOUNT_PERCENT_ID"] = onereturn; 
                        }
                    }
                }
                catch (SqlException z)
                {
                    try { ztrans.Rollback(); }
                    catch { }
                    SetOrShowErrMsg(z.Message);                   
                    return;
                } 
                             
            }
            ztrans.Commit();

            dellist.Clear();

            IsDBChanged = true;
            DialogResult = DialogResult.OK;
        }


        

        private void GridControl1_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                if (!NULL.Contains(dgvDiscountPercent.GetRowCellValue(e.RowHandle, "DISABLE_AUTOMATIC_DISCOUNT")))
                {
                    if (Convert.ToBoolean(dgvDiscountPercent.GetRowCellValue(e.RowHandle, "DISABLE_AUTOMATIC_DISCOUNT")))
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }
            }
        }

       
        private void DgvDiscountPercent_ShownEditor(object sender, EventArgs e)
        {            
            if (dgvDiscountPercent.FocusedRowHandle >= 0)
            {
                if (!NULL.Contains(dgvDiscountPercent.GetFocusedDataRow()["DISABLE_AUTOMATIC_DISCOUNT"]))
                {
                    if (Convert.ToBoolean(dgvDiscountPercent.GetFocusedDataRow()["DISABLE_AUTOMATIC_DISCOUNT"]))
                    {
                        dgvDiscountPercent.CloseEditor();
                    }
                }
            }
        }

      
    }
}
