using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using System.Resources;
using System.ComponentModel;
using PluginInterface;
using System.Windows.Forms;

namespace Journal_Zenrito
{
	public class FManage : PluginInterface.FormPlugin
	{
		#region Members
		
		private DevExpress.XtraEditors.LabelControl Label1;
		private DevExpress.XtraEditors.LabelControl Label3;
		private DevExpress.XtraEditors.ComboBoxEdit txtRegNo;
		private DevExpress.XtraEditors.LabelControl Label7;
		private DevExpress.XtraEditors.LabelControl Label6;
		private DevExpress.XtraEditors.LabelControl Label5;
		private DevExpress.XtraEditors.LabelControl Label4;
		private DevExpress.XtraEditors.LabelControl Label8;
		private DevExpress.XtraEditors.ComboBoxEdit cboCounty;
		private DevExpress.XtraEditors.ComboBoxEdit cboCity;
		private DevExpress.XtraEditors.ComboBoxEdit cboSex;
		private DevExpress.XtraEditors.TextEdit txtAge;
		private DevExpress.XtraEditors.LabelControl Label9;
		private DevExpress.XtraEditors.CheckEdit chkNewCase;
		private DevExpress.XtraEditors.CheckEdit chkTransferIn;
		private DevExpress.XtraEditors.CheckEdit chkContinue;
		private DevExpress.XtraEditors.CheckEdit chkEnd;
		private DevExpress.XtraEditors.TextEdit txtMRecordNo;
		private DevExpress.XtraEditors.LabelControl Label10;
		private DevExpress.XtraEditors.ComboBoxEdit cboType;
		private DevExpress.XtraEditors.LabelControl Label11;
		private DevExpress.XtraEditors.MemoEdit txtRemark;
		private DevExpress.XtraEditors.LabelControl Label12;
		private System.Windows.Forms.Panel pnlBottom;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnExit;
		private DevExpress.XtraEditors.ComboBoxEdit cboYikao;
		private DevExpress.XtraEditors.LabelControl Label13;
		private DevExpress.XtraEditors.ComboBoxEdit cboSB_UnitName;
		private DevExpress.XtraEditors.LabelControl Label14;
		private DevExpress.XtraEditors.LabelControl Label15;
		private DevExpress.XtraEditors.LabelControl Label17;
		private DevExpress.XtraEditors.TextEdit txtLiXian_ZengFachuliban;
		private DevExpress.XtraEditors.LabelControl Label18;
		private DevExpress.XtraEditors.SimpleButton btnCrtRegNo;
		private DevExpress.XtraEditors.TextEdit txtSB_From;
		private DevExpress.XtraEditors.LabelControl Label19;
		private System.Windows.Forms.Panel pnlSheBao;
		private System.Data.DataSet dsResult = new DataSet();
		
		#endregion Members
		
		#region Heelings
		public int i_ID = -1;
		public string full_id = string.Empty;
		public DateTime systemdate =System.DateTime.Now;
		#endregion Heelings
		string resultSET = "结果集";
		 private Panel pnlMessage = new System.Windows.Forms.Panel();
		 private System.ComponentModel.IContainer components = null;
		 #region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Constructor
		public FManage()
		{
			InitializeComponent();
			btnOK.Image =(System.Drawing.Image)PluginInterface._static.rm.GetObject("IMAGE_OK");
			btnCrtRegNo.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("IMAGE_SEARCH");
		}
		void FManageLoad(object sender, System.EventArgs e)
		{
			if (paramList != null && paramList.Length > 1)
			{
				
				resultList = new object[]{false,string.Empty};
				if (!NULL.Contains(paramList[0])) full_id = paramList[0].ToString();
				if (!NULL.Contains(paramList[1])) systemdate =Convert.ToDateTime(paramList[1]);
				pnlSheBao.Visible=false;
				
			}
			pnlMessage.BackColor =System.Drawing.Color.LightGreen;
			pnlMessage.Left = 0;
			pnlMessage.Top = 0;
			pnlMessage.Width = this.Width;
			pnlMessage.Height = this.Height;
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text ="正在加载……";
			label.Parent = pnlMessage;
			label.Top = (pnlMessage.Height - label.Height) / 2;
			label.Left = (pnlMessage.Width - label.Width) / 2;
			pnlMessage.Parent = this;
pnlMessage.BringToFront();
		}
		void FManageShown(object sender, System.EventArgs e)
		{
			string sqlstring = "p_Journal_Lookups";
			System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(sqlstring,Conn);
			System.Data.DataSet ds = new System.Data.DataSet();
			try{
				da.Fill(ds);
			}
			catch(System.Data.SqlClient.SqlException ex){
				da.Dispose();ds.Dispose();
				PluginInterface.FormPlugin.SetOrShowErrMsg(ex.Message);return;
			}
			da.Dispose();
			txtRegNo.Properties.Items.Clear();
			if(ds.Tables.Count>0){
				foreach(System.Data.DataRow r in ds.Tables[0].Rows)
				{
					txtRegNo.Properties.Items.Add(r["RegNo"].ToString());
				}
			}
			cboType.Properties.Items.Clear();
			if(ds.Tables.Count>1){
				foreach(System.Data.DataRow r in ds.Tables[1].Rows)
				{
					cboType.Properties.Items.Add(r["TypeName"].ToString());
				}
			}
			cboYikao.Properties.Items.Clear();
			if(ds.Tables.Count>2){
				foreach(System.Data.DataRow r in ds.Tables[2].Rows)
				{
					cboYikao.Properties.Items.Add(r["YikaoName"].ToString());
				}
			}
			DBRes.AddParam(new SqlParameter("@activewarehouse", SqlDbType.Int)).Value = DefaultSettings.active_warehouse_id;
			DBRes.Fill(dsResult,"p_Journal_MaxRecordNo", "Result");
			if(dsResult.Tables["Result"].Rows.Count>0 && !NULL.Contains(dsResult.Tables["Result"].Rows[0][0])){
				txtMRecordNo.Text = Convert.ToString(Convert.ToInt32(dsResult.Tables["Result"].Rows[0][0])+1);
			}
			DBRes.AddParam(new SqlParameter("@userid", SqlDbType.Int)).Value = UserID;
			DBRes.Fill(dsResult,"p_Journal_Units", resultSET);
			foreach(System.Data.DataRow r in dsResult.Tables[resultSET].Rows)
			{
				cboSB_UnitName.Properties.Items.Add(r["UnitName"].ToString());
			}
			DataRow[] rr = dsResult.Tables[resultSET].Select("IsDefault = 1");
			if(rr.Length>0)
			{
				cboSB_UnitName.Text = rr[0]["UnitName"].ToString();
			}
			if(i_ID>-1)
			DBRes.AddParam(new SqlParameter("@id", SqlDbType.Int)).Value = i_ID;
			else DBRes.AddParam(new SqlParameter("@id", SqlDbType.Int)).Value = DBNull.Value;
			if(full_id != string.Empty)
			DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar,50)).Value = full_id;
			else DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar,50)).Value = DBNull.Value;
			DBRes.AddParam(new SqlParameter("@userid", SqlDbType.Int)).Value = UserID;
			DBRes.AddParam(new SqlParameter("@busidate", SqlDbType.DateTime))
				.Value =systemdate;
			DBRes.Fill(dsResult,"p_Journal_Get", "Result");
			if(dsResult.Tables["Result"].Rows.Count>0){
				DataRow  r = dsResult.Tables["Result"].Rows[0];
				txtSB_From.EditValue = r["SB_RegNo"];txtMRecordNo.EditValue = r["MRecordNo"];txtRegNo.EditValue = r["RegNo"];cboCounty.EditValue = r["County"];cboCity.EditValue = r["City"];txtAge.EditValue = r["Age"];cboSex.Text = r["Sex"].ToString();txtLiXian_ZengFachuliban.EditValue = r["LiXian_ZengFachuliban"];cboType.EditValue = r["TypeName"];cboYikao.EditValue = r["YikaoName"];
				if(!NULL.Contains(r["SB_UnitName"]) && r["SB_UnitName"].ToString() != string.Empty){cboSB_UnitName.EditValue =r["SB_UnitName"];}
				if(!NULL.Contains(r["IsContinue"])){chkContinue.Checked =Convert.ToBoolean(r["IsContinue"]);}
				if(!NULL.Contains(r["IsEnd"])){chkEnd.Checked =Convert.ToBoolean(r["IsEnd"]);}
				if(!NULL.Contains(r["IsNewCase"])){chkNewCase.Checked =Convert.ToBoolean(r["IsNewCase"]);}
				if(!NULL.Contains(r["IsTransferIn"])){chkTransferIn.Checked =Convert.ToBoolean(r["IsTransferIn"]);}
				txtRemark.EditValue = r["Remark"];
			}
			pnlMessage.Dispose();pnlMessage=null;
			isLoading = false;
		}
		void FManageFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(resultList != null && resultList.Length != 0)
			{
				resultList[0] = IsDBChanged;
				resultList[1] = txtMRecordNo.Text.Trim();
			}
		}
		#endregion
		
		#region Events
		
		
		void TxtMRecordNoKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
txtRegNo.Select();txtRegNo.SelectAll();
			}
		}
		
		void TxtRegNoKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboCounty.Select();cboCounty.SelectAll();
			}
		}
		
		void CboCountyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboCity.Select();cboCity.SelectAll();
			}
		}
		
		void CboCityKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
txtAge.Select();txtAge.SelectAll();
			}
		}
		
		void TxtAgeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboSex.Select();cboSex.SelectAll();
			}
		}
		
		void CboSexKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
txtLiXian_ZengFachuliban.Select();txtLiXian_ZengFachuliban.SelectAll();
			}
		}
		void TxtLiXian_ZengFachulibanKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboType.Select();cboType.SelectAll();
			}
		}
		void CboTypeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboYikao.Select();cboYikao.SelectAll();
			}
		}
		void CboYikaoKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
cboSB_UnitName.Select();cboSB_UnitName.SelectAll();
			}
		}
		void CboSB_UnitNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
BtnOKClick(null,null);
			}
		}
		
		void TxtRegNoLeave(object sender, EventArgs e)
		{
			FillBaseInformationByRegNo();
		}
		#endregion
		
		#region Methods
		
		// OK按钮事件处理方法
		void BtnOKClick(object sender, System.EventArgs e)
		{
			string msg = string.Empty;
			if(paramList == null){
				if(full_id == string.Empty)msg += "缺少社保登记信息；";
			}
			if(txtMRecordNo.Text.Trim()==string.Empty)
			{msg+="病历号不能为空；";}
			else{
				bool flag = false;
				try{
					Convert.ToInt32(txtMRecordNo.Text.Trim());
				}
				catch{msg += "病历号格式不正确；";flag = true;}
				if(!flag && Convert.ToInt32(txtMRecordNo.Text.Trim())>100000000)
				msg += "病历号格式不正确；";
			}
			if(txtRegNo.Text.Trim() !=string.Empty && !CheckRegno(txtRegNo.Text.Trim()))
			msg += "登记号不正确；";
			if(cboCity.Text.Trim()==string.Empty)
			{msg+="请填写病例报告来源；";}
			if(cboSB_UnitName.Text.Trim()==string.Empty)
			{msg+="请选择预检来源；";}
			if(txtRemark.Text.Trim() !=string.Empty && !chkContinue.Checked && !chkEnd.Checked && !chkNewCase.Checked && !chkTransferIn.Checked)
			{msg+="请选择管理工作情况；";}
			if(msg!=string.Empty)
			{PluginInterface.FormPlugin.SetOrShowErrMsg(msg);return;}
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("p_Journal_Save", Conn);
			cmd.CommandType = CommandType.StoredProcedure;
			if(i_ID>-1)
			cmd.Parameters.Add("@id",SqlDbType.Int).Value = i_ID;
			else cmd.Parameters.Add("@id",SqlDbType.Int).Value = DBNull.Value;
			if(full_id != string.Empty)
			cmd.Parameters.Add("@full_id",SqlDbType.NVarChar,50).Value = full_id;
			else cmd.Parameters.Add("@full_id",SqlDbType.NVarChar,50).Value = DBNull.Value;
			cmd.Parameters.Add("@userid",SqlDbType.Int).Value = UserID;
			cmd.Parameters.Add("@busidate",SqlDbType.DateTime)
				.Value =systemdate;
			cmd.Parameters.Add("@mrecordno",SqlDbType.NVarChar,50).Value =txtMRecordNo.Text.Trim();
			cmd.Parameters.Add("@RegNo",SqlDbType.NVarChar,20).Value =txtRegNo.Text.Trim();
			int i_birthyear = 0;
			try{i_birthyear = Convert.ToInt32(txtAge.Text.Trim());}
			catch{i_birthyear = 0;}
			cmd.Parameters.Add("@age",SqlDbType.Int).Value =i_birthyear;
			cmd.Parameters.Add("@sex",SqlDbType.NVarChar,10).Value =cboSex.Text.Trim();
			cmd.Parameters.Add("@city",SqlDbType.NVarChar,100).Value =ConvertAsciiToUnicode(cboCity.Text.Trim());
			cmd.Parameters.Add("@county",SqlDbType.NVarChar,100).Value =ConvertAsciiToUnicode(cboCounty.Text.Trim());
			cmd.Parameters.Add("@lixian",SqlDbType.NVarChar,50).Value =ConvertAsciiToUnicode(txtLiXian_ZengFachuliban.Text.Trim());
			cmd.Parameters.Add("@type",SqlDbType.NVarChar,100).Value =ConvertAsciiToUnicode(cboType.Text.Trim());
			cmd.Parameters.Add("@yikao",SqlDbType.NVarChar,200).Value =ConvertAsciiToUnicode(cboYikao.Text.Trim());
			cmd.Parameters.Add("@unitname",SqlDbType.NVarChar,50).Value =ConvertAsciiToUnicode(cboSB_UnitName.Text.Trim());
			cmd.Parameters.Add("@continue",SqlDbType.Bit).Value =chkContinue.Checked;
			cmd.Parameters.Add("@end",SqlDbType.Bit).Value =chkEnd.Checked;
			cmd.Parameters.Add("@newcase",SqlDbType.Bit).Value =chkNewCase.Checked;
			cmd.Parameters.Add("@transferin",SqlDbType.Bit).Value =chkTransferIn.Checked;
			cmd.Parameters.Add("@remark",SqlDbType.NVarChar,500).Value =ConvertAsciiToUnicode(txtRemark.Text.Trim());
			if(cboSB_UnitName.SelectedIndex >= 0)
			cmd.Parameters.Add("@unitid",SqlDbType.Int).Value =dsResult.Tables[resultSET].Rows[cboSB_UnitName.SelectedIndex]["UnitID"];
			else cmd.Parameters.Add("@unitid",SqlDbType.Int).Value =DBNull.Value;
			cmd.Parameters.Add("@warehouseid",SqlDbType.Int).Value =DefaultSettings.active_warehouse_id;
			try{cmd.ExecuteNonQuery();}
			catch(System.Data.SqlClient.SqlException ex)
			{	cmd.Parameters.Clear();cmd.Dispose();
				PluginInterface.FormPlugin.SetOrShowErrMsg("保存失败："+ex.Message);return;
			}
			cmd.Parameters.Clear();
			cmd.Dispose();
			IsDBChanged=true;
			this.DialogResult = DialogResult.OK;
		}
		// 获取省份证信息
		private void FillBaseInformationByRegNo()
		{
			DataRow dr = null;
			DBRes.AddParam(new SqlParameter("@RegNo", SqlDbType.NVarChar, 20)).Value = txtRegNo.Text.Trim();
			DBRes.Fill(dsResult,"p_Journal_GetByRegNo", "Result");
			if(dsResult.Tables["Result"].Rows.Count > 0)
			{
				dr = dsResult.Tables["Result"].Rows[0];
				cboCounty.Text = dr["County"].ToString();
				cboCity.Text = dr["City"].ToString();
				cboSex.Text = dr["Sex"].ToString();
				txtAge.Text = dr["Age"].ToString();
				txtLiXian_ZengFachuliban.Text = dr["LiXian_ZengFachuliban"].ToString();
			}
			else{
				cboCounty.EditValue = string.Empty;
				cboCity.EditValue = string.Empty;
				int year = 0;
				string idno = txtRegNo.Text.Trim();
				if(!CheckRegno(idno))return;
				int iYear = Convert.ToInt32(idno.Substring(2, 2));
				int iMonth = Convert.ToInt32(idno.Substring(4, 2));
				if(iMonth>12)
				year = DateTime.Now.Year - (iYear + 2000);
				else
				year = DateTime.Now.Year - (iYear + 1900);
				txtAge.Text = year.ToString();
				int iSex = Convert.ToInt32(idno.Substring(8, 1));
				if(iSex%2 == 1)
				{
					cboSex.Text = "男";
				}
				else
				{
					cboSex.Text = "女";
				}
			}
		}
		void BtnCrtRegNoClick(object sender, System.EventArgs e)
		{
			object[] obj = new object[]{full_id,UserID};
			object[] r = PluginInterface.FormPlugin.ShowModule("SheBao_Search",obj).resultList;
			if(r==null)
			{
				MessageBox.Show("无法打开社保登记卡检索。");
				return;
			}
			if(r.Length>0)
			{
				full_id = r[0].ToString();
				DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar,50)).Value = full_id;
				if(!DBRes.Fill(dsResult,"p_Journal_GetSheBao", "Result"))return;
				if(dsResult.Tables["Result"].Rows.Count>0)
				{txtSB_From.Text = dsResult.Tables["Result"].Rows[0]["SB_RegNo"].ToString();}
			}
		}
		#endregion
		
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.Label1 = new DevExpress.XtraEditors.LabelControl();
			this.Label11 = new DevExpress.XtraEditors.LabelControl();
			this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtMRecordNo = new DevExpress.XtraEditors.TextEdit();
			this.Label10 = new DevExpress.XtraEditors.LabelControl();
			this.chkTransferIn = new DevExpress.XtraEditors.CheckEdit();
			this.chkContinue = new DevExpress.XtraEditors.CheckEdit();
			this.chkEnd = new DevExpress.XtraEditors.CheckEdit();
			this.chkNewCase = new DevExpress.XtraEditors.CheckEdit();
			this.Label3 = new DevExpress.XtraEditors.LabelControl();
			this.Label9 = new DevExpress.XtraEditors.LabelControl();
			this.txtRegNo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtAge = new DevExpress.XtraEditors.TextEdit();
			this.Label6 = new DevExpress.XtraEditors.LabelControl();
			this.cboSex = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Label7 = new DevExpress.XtraEditors.LabelControl();
			this.Label5 = new DevExpress.XtraEditors.LabelControl();
			this.cboCity = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cboCounty = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Label4 = new DevExpress.XtraEditors.LabelControl();
			this.Label8 = new DevExpress.XtraEditors.LabelControl();
			this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
			this.Label12 = new DevExpress.XtraEditors.LabelControl();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnExit = new DevExpress.XtraEditors.SimpleButton();
			this.cboYikao = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Label13 = new DevExpress.XtraEditors.LabelControl();
			this.cboSB_UnitName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Label14 = new DevExpress.XtraEditors.LabelControl();
			this.Label15 = new DevExpress.XtraEditors.LabelControl();
			this.txtSB_From = new DevExpress.XtraEditors.TextEdit();
			this.Label18 = new DevExpress.XtraEditors.LabelControl();
			this.btnCrtRegNo = new DevExpress.XtraEditors.SimpleButton();
			this.txtLiXian_ZengFachuliban = new DevExpress.XtraEditors.TextEdit();
			this.Label19 = new DevExpress.XtraEditors.LabelControl();
			this.pnlSheBao = new System.Windows.Forms.Panel();
			this.Label17 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMRecordNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTransferIn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkContinue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNewCase.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAge.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSex.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCounty.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboYikao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSB_UnitName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSB_From.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLiXian_ZengFachuliban.Properties)).BeginInit();
			this.pnlSheBao.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Label1.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.Label1.Location = new System.Drawing.Point(15, 12);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(251, 16);
			this.Label1.TabIndex = 54;
			this.Label1.Text = "基本信息";
			// 
			// Label11
			// 
			this.Label11.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label11.Appearance.ForeColor = System.Drawing.Color.Red;
			this.Label11.Location = new System.Drawing.Point(258, 37);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(8, 16);
			this.Label11.TabIndex = 96;
			this.Label11.Text = "*";
			// 
			// cboType
			// 
			this.cboType.Location = new System.Drawing.Point(124, 180);
			this.cboType.Name = "cboType";
			this.cboType.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboType.Properties.Appearance.Options.UseBorderColor = true;
			this.cboType.Properties.Appearance.Options.UseFont = true;
			this.cboType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboType.Size = new System.Drawing.Size(128, 22);
			this.cboType.TabIndex = 7;
			this.cboType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboTypeKeyDown);
			// 
			// txtMRecordNo
			// 
			this.txtMRecordNo.Location = new System.Drawing.Point(124, 34);
			this.txtMRecordNo.Name = "txtMRecordNo";
			this.txtMRecordNo.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtMRecordNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMRecordNo.Properties.Appearance.Options.UseBorderColor = true;
			this.txtMRecordNo.Properties.Appearance.Options.UseFont = true;
			this.txtMRecordNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtMRecordNo.Properties.Mask.EditMask = "d";
			this.txtMRecordNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtMRecordNo.Size = new System.Drawing.Size(128, 22);
			this.txtMRecordNo.TabIndex = 0;
			this.txtMRecordNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtMRecordNoKeyDown);
			// 
			// Label10
			// 
			this.Label10.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label10.Location = new System.Drawing.Point(68, 37);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(50, 16);
			this.Label10.TabIndex = 95;
			this.Label10.Text = "病历号";
			// 
			// chkTransferIn
			// 
			this.chkTransferIn.Location = new System.Drawing.Point(329, 91);
			this.chkTransferIn.Name = "chkTransferIn";
			this.chkTransferIn.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.chkTransferIn.Properties.Appearance.Options.UseFont = true;
			this.chkTransferIn.Properties.Caption = "转入病例";
			this.chkTransferIn.Size = new System.Drawing.Size(115, 20);
			this.chkTransferIn.TabIndex = 11;
			// 
			// chkContinue
			// 
			this.chkContinue.Location = new System.Drawing.Point(329, 72);
			this.chkContinue.Name = "chkContinue";
			this.chkContinue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.chkContinue.Properties.Appearance.Options.UseFont = true;
			this.chkContinue.Properties.Caption = "继续管理";
			this.chkContinue.Size = new System.Drawing.Size(115, 20);
			this.chkContinue.TabIndex = 10;
			// 
			// chkEnd
			// 
			this.chkEnd.Location = new System.Drawing.Point(329, 53);
			this.chkEnd.Name = "chkEnd";
			this.chkEnd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.chkEnd.Properties.Appearance.Options.UseFont = true;
			this.chkEnd.Properties.Caption = "管理结案";
			this.chkEnd.Size = new System.Drawing.Size(115, 20);
			this.chkEnd.TabIndex = 9;
			// 
			// chkNewCase
			// 
			this.chkNewCase.Location = new System.Drawing.Point(329, 34);
			this.chkNewCase.Name = "chkNewCase";
			this.chkNewCase.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.chkNewCase.Properties.Appearance.Options.UseFont = true;
			this.chkNewCase.Properties.Caption = "新病例";
			this.chkNewCase.Size = new System.Drawing.Size(115, 20);
			this.chkNewCase.TabIndex = 8;
			// 
			// Label3
			// 
			this.Label3.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label3.Location = new System.Drawing.Point(32, 85);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(86, 16);
			this.Label3.TabIndex = 61;
			this.Label3.Text = "所在完报单位";
			// 
			// Label9
			// 
			this.Label9.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Label9.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.Label9.Location = new System.Drawing.Point(279, 12);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(259, 16);
			this.Label9.TabIndex = 89;
			this.Label9.Text = "信息报告卡编号（建议实际工作自编号）";
			// 
			// txtRegNo
			// 
			this.txtRegNo.Location = new System.Drawing.Point(124, 58);
			this.txtRegNo.Name = "txtRegNo";
			this.txtRegNo.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtRegNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRegNo.Properties.Appearance.Options.UseBorderColor = true;
			this.txtRegNo.Properties.Appearance.Options.UseFont = true;
			this.txtRegNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtRegNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtRegNo.Size = new System.Drawing.Size(128, 22);
			this.txtRegNo.TabIndex = 1;
			this.txtRegNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtRegNoKeyDown);
			this.txtRegNo.Leave += new System.EventHandler(this.TxtRegNoLeave);
			// 
			// txtAge
			// 
			this.txtAge.Location = new System.Drawing.Point(124, 130);
			this.txtAge.Name = "txtAge";
			this.txtAge.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtAge.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAge.Properties.Appearance.Options.UseBorderColor = true;
			this.txtAge.Properties.Appearance.Options.UseFont = true;
			this.txtAge.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtAge.Properties.Mask.EditMask = "d";
			this.txtAge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtAge.Size = new System.Drawing.Size(73, 22);
			this.txtAge.TabIndex = 4;
			this.txtAge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtAgeKeyDown);
			// 
			// Label6
			// 
			this.Label6.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label6.Location = new System.Drawing.Point(17, 61);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(101, 16);
			this.Label6.TabIndex = 63;
			this.Label6.Text = "患者姓名拼音缩写";
			// 
			// cboSex
			// 
			this.cboSex.EditValue = "男";
			this.cboSex.Location = new System.Drawing.Point(200, 130);
			this.cboSex.Name = "cboSex";
			this.cboSex.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboSex.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSex.Properties.Appearance.Options.UseBorderColor = true;
			this.cboSex.Properties.Appearance.Options.UseFont = true;
			this.cboSex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboSex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboSex.Properties.Items.AddRange(new object[] {
			"男",
			"女"});
			this.cboSex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cboSex.Size = new System.Drawing.Size(52, 22);
			this.cboSex.TabIndex = 5;
			this.cboSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboSexKeyDown);
			// 
			// Label7
			// 
			this.Label7.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label7.Location = new System.Drawing.Point(38, 109);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(80, 16);
			this.Label7.TabIndex = 64;
			this.Label7.Text = "病例报告来源";
			// 
			// Label5
			// 
			this.Label5.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label5.Location = new System.Drawing.Point(52, 133);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(66, 16);
			this.Label5.TabIndex = 66;
			this.Label5.Text = "出生年月/年龄";
			// 
			// cboCity
			// 
			this.cboCity.Location = new System.Drawing.Point(124, 106);
			this.cboCity.Name = "cboCity";
			this.cboCity.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboCity.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCity.Properties.Appearance.Options.UseBorderColor = true;
			this.cboCity.Properties.Appearance.Options.UseFont = true;
			this.cboCity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboCity.Size = new System.Drawing.Size(128, 22);
			this.cboCity.TabIndex = 3;
			this.cboCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboCityKeyDown);
			// 
			// cboCounty
			// 
			this.cboCounty.Location = new System.Drawing.Point(124, 82);
			this.cboCounty.Name = "cboCounty";
			this.cboCounty.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboCounty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCounty.Properties.Appearance.Options.UseBorderColor = true;
			this.cboCounty.Properties.Appearance.Options.UseFont = true;
			this.cboCounty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboCounty.Size = new System.Drawing.Size(128, 22);
			this.cboCounty.TabIndex = 2;
			this.cboCounty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboCountyKeyDown);
			// 
			// Label4
			// 
			this.Label4.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label4.Location = new System.Drawing.Point(45, 183);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(73, 16);
			this.Label4.TabIndex = 70;
			this.Label4.Text = "病例分型";
			// 
			// Label8
			// 
			this.Label8.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label8.Appearance.ForeColor = System.Drawing.Color.Red;
			this.Label8.Location = new System.Drawing.Point(258, 109);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(8, 16);
			this.Label8.TabIndex = 77;
			this.Label8.Text = "*";
			// 
			// txtRemark
			// 
			this.txtRemark.EditValue = "";
			this.txtRemark.Location = new System.Drawing.Point(287, 133);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtRemark.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRemark.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(53)))), ((int)(((byte)(128)))));
			this.txtRemark.Properties.Appearance.Options.UseBorderColor = true;
			this.txtRemark.Properties.Appearance.Options.UseFont = true;
			this.txtRemark.Properties.Appearance.Options.UseForeColor = true;
			this.txtRemark.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtRemark.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.txtRemark.Size = new System.Drawing.Size(251, 69);
			this.txtRemark.TabIndex = 10;
			// 
			// Label12
			// 
			this.Label12.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label12.Location = new System.Drawing.Point(287, 115);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(167, 16);
			this.Label12.TabIndex = 98;
			this.Label12.Text = "最后医学20天管理工作情况";
			// 
			// pnlBottom
			// 
			this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Controls.Add(this.btnExit);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 326);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(557, 41);
			this.pnlBottom.TabIndex = 13;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnOK.Location = new System.Drawing.Point(351, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(115, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确  定 [Enter]";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(472, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "退  出";
			// 
			// cboYikao
			// 
			this.cboYikao.Location = new System.Drawing.Point(124, 205);
			this.cboYikao.Name = "cboYikao";
			this.cboYikao.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboYikao.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboYikao.Properties.Appearance.Options.UseBorderColor = true;
			this.cboYikao.Properties.Appearance.Options.UseFont = true;
			this.cboYikao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboYikao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboYikao.Size = new System.Drawing.Size(128, 22);
			this.cboYikao.TabIndex = 8;
			this.cboYikao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboYikaoKeyDown);
			// 
			// Label13
			// 
			this.Label13.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label13.Location = new System.Drawing.Point(21, 208);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(97, 16);
			this.Label13.TabIndex = 101;
			this.Label13.Text = "疫苗种类（可选）";
			// 
			// cboSB_UnitName
			// 
			this.cboSB_UnitName.Location = new System.Drawing.Point(124, 230);
			this.cboSB_UnitName.Name = "cboSB_UnitName";
			this.cboSB_UnitName.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.cboSB_UnitName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSB_UnitName.Properties.Appearance.Options.UseBorderColor = true;
			this.cboSB_UnitName.Properties.Appearance.Options.UseFont = true;
			this.cboSB_UnitName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.cboSB_UnitName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
			this.cboSB_UnitName.Size = new System.Drawing.Size(128, 22);
			this.cboSB_UnitName.TabIndex = 9;
			this.cboSB_UnitName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboSB_UnitNameKeyDown);
			// 
			// Label14
			// 
			this.Label14.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label14.Location = new System.Drawing.Point(39, 233);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(79, 16);
			this.Label14.TabIndex = 103;
			this.Label14.Text = "预检来源（可选）";
			// 
			// Label15
			// 
			this.Label15.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Label15.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.Label15.Location = new System.Drawing.Point(3, 4);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(523, 16);
			this.Label15.TabIndex = 105;
			this.Label15.Text = "社会保障信息（第一次接触该病例的单位信息、联系电话等，实际工作中按工作需求自定" +
				"义）";
			// 
			// txtSB_From
			// 
			this.txtSB_From.Location = new System.Drawing.Point(112, 26);
			this.txtSB_From.Name = "txtSB_From";
			this.txtSB_From.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtSB_From.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSB_From.Properties.Appearance.Options.UseBorderColor = true;
			this.txtSB_From.Properties.Appearance.Options.UseFont = true;
			this.txtSB_From.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtSB_From.Properties.Mask.EditMask = "d";
			this.txtSB_From.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtSB_From.Properties.ReadOnly = true;
			this.txtSB_From.Size = new System.Drawing.Size(128, 22);
			this.txtSB_From.TabIndex = 11;
			// 
			// Label18
			// 
			this.Label18.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label18.Location = new System.Drawing.Point(35, 29);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(71, 16);
			this.Label18.TabIndex = 107;
			this.Label18.Text = "社保登记号";
			// 
			// btnCrtRegNo
			// 
			this.btnCrtRegNo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnCrtRegNo.Location = new System.Drawing.Point(246, 26);
			this.btnCrtRegNo.Name = "btnCrtRegNo";
			this.btnCrtRegNo.Size = new System.Drawing.Size(145, 23);
			this.btnCrtRegNo.TabIndex = 12;
			this.btnCrtRegNo.Text = "检索社保登记卡";
			this.btnCrtRegNo.Click += new System.EventHandler(this.BtnCrtRegNoClick);
			// 
			// txtLiXian_ZengFachuliban
			// 
			this.txtLiXian_ZengFachuliban.Location = new System.Drawing.Point(124, 155);
			this.txtLiXian_ZengFachuliban.Name = "txtLiXian_ZengFachuliban";
			this.txtLiXian_ZengFachuliban.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
			this.txtLiXian_ZengFachuliban.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLiXian_ZengFachuliban.Properties.Appearance.Options.UseBorderColor = true;
			this.txtLiXian_ZengFachuliban.Properties.Appearance.Options.UseFont = true;
			this.txtLiXian_ZengFachuliban.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtLiXian_ZengFachuliban.Size = new System.Drawing.Size(128, 22);
			this.txtLiXian_ZengFachuliban.TabIndex = 6;
			this.txtLiXian_ZengFachuliban.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtLiXian_ZengFachulibanKeyDown);
			// 
			// Label19
			// 
			this.Label19.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label19.Location = new System.Drawing.Point(33, 158);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(85, 16);
			this.Label19.TabIndex = 110;
			this.Label19.Text = "监护人身份证号";
			// 
			// pnlSheBao
			// 
			this.pnlSheBao.Controls.Add(this.Label15);
			this.pnlSheBao.Controls.Add(this.txtSB_From);
			this.pnlSheBao.Controls.Add(this.Label18);
			this.pnlSheBao.Controls.Add(this.btnCrtRegNo);
			this.pnlSheBao.Location = new System.Drawing.Point(12, 258);
			this.pnlSheBao.Name = "pnlSheBao";
			this.pnlSheBao.Size = new System.Drawing.Size(533, 61);
			this.pnlSheBao.TabIndex = 111;
			// 
			// Label17
			// 
			this.Label17.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label17.Location = new System.Drawing.Point(255, 233);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(280, 16);
			this.Label17.TabIndex = 112;
			this.Label17.Text = "（自带者请在此输入病历号）";
			// 
			// FManage
			// 
			this.Appearance.BackColor = System.Drawing.Color.Aquamarine;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(557, 367);
			this.Controls.Add(this.Label17);
			this.Controls.Add(this.pnlSheBao);
			this.Controls.Add(this.txtLiXian_ZengFachuliban);
			this.Controls.Add(this.Label19);
			this.Controls.Add(this.cboSB_UnitName);
			this.Controls.Add(this.Label14);
			this.Controls.Add(this.cboYikao);
			this.Controls.Add(this.Label13);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.Label12);
			this.Controls.Add(this.txtRemark);
			this.Controls.Add(this.Label11);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.txtMRecordNo);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.chkTransferIn);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.chkContinue);
			this.Controls.Add(this.cboCounty);
			this.Controls.Add(this.chkEnd);
			this.Controls.Add(this.cboCity);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.chkNewCase);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.cboSex);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.txtRegNo);
			this.Controls.Add(this.txtAge);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FManage";
			this.Text = "其他感染病病例（艾滋病以外）个案报告卡";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FManageFormClosed);
			this.Load += new System.EventHandler(this.FManageLoad);
			this.Shown += new System.EventHandler(this.FManageShown);
			((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMRecordNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTransferIn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkContinue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNewCase.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAge.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSex.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCounty.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cboYikao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSB_UnitName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSB_From.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLiXian_ZengFachuliban.Properties)).EndInit();
			this.pnlSheBao.ResumeLayout(false);
			this.pnlSheBao.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
