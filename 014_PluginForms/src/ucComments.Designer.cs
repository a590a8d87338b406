namespace PluginForms
{
    partial class ucComments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gcComment = new DevExpress.XtraGrid.GridControl();
            this.gvComment = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rieMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colDateCreated = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUserLoginName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLastname = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFirstname = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.colFile = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rieFile = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bandComment = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandUser = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.gcComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rieMemo)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rieFile)).BeginInit();
            this.SuspendLayout();
            // 
            // gcComment
            // 
            this.gcComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcComment.Location = new System.Drawing.Point(0, 35);
            this.gcComment.MainView = this.gvComment;
            this.gcComment.Name = "gcComment";
            this.gcComment.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rieMemo,
            this.rieFile});
            this.gcComment.Size = new System.Drawing.Size(954, 429);
            this.gcComment.TabIndex = 28;
            this.gcComment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComment});
            // 
            // gvComment
            // 
            this.gvComment.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandComment,
            this.bandUser});
            this.gvComment.ColumnPanelRowHeight = 35;
            this.gvComment.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDescription,
            this.colFile,
            this.colUserLoginName,
            this.colLastname,
            this.colFirstname,
            this.colDateCreated});
            this.gvComment.GridControl = this.gcComment;
            this.gvComment.Name = "gvComment";
            this.gvComment.OptionsPrint.AutoWidth = false;
            this.gvComment.OptionsView.ColumnAutoWidth = false;
            this.gvComment.OptionsView.RowAutoHeight = true;
            this.gvComment.OptionsView.ShowFooter = true;
            this.gvComment.OptionsView.ShowGroupPanel = false;
            this.gvComment.RowHeight = 35;
            this.gvComment.ShownEditor += new System.EventHandler(this.gvComment_ShownEditor);
            this.gvComment.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvComment_CellValueChanged);
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            this.colDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDescription.Caption = "Тайлбар";
            this.colDescription.ColumnEdit = this.rieMemo;
            this.colDescription.FieldName = "description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "description", "Нийт: {0}")});
            this.colDescription.Visible = true;
            this.colDescription.Width = 300;
            // 
            // rieMemo
            // 
            this.rieMemo.Name = "rieMemo";
            // 
            // colDateCreated
            // 
            this.colDateCreated.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colDateCreated.AppearanceCell.Options.UseBackColor = true;
            this.colDateCreated.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateCreated.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateCreated.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDateCreated.Caption = "Огноо";
            this.colDateCreated.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colDateCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateCreated.FieldName = "date_created";
            this.colDateCreated.Name = "colDateCreated";
            this.colDateCreated.OptionsColumn.AllowEdit = false;
            this.colDateCreated.OptionsColumn.AllowMove = false;
            this.colDateCreated.Visible = true;
            this.colDateCreated.Width = 110;
            // 
            // colUserLoginName
            // 
            this.colUserLoginName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserLoginName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUserLoginName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colUserLoginName.Caption = "Нэвтрэх нэр";
            this.colUserLoginName.FieldName = "o_user_login_name";
            this.colUserLoginName.Name = "colUserLoginName";
            this.colUserLoginName.OptionsColumn.AllowEdit = false;
            this.colUserLoginName.OptionsColumn.AllowMove = false;
            this.colUserLoginName.Visible = true;
            this.colUserLoginName.Width = 150;
            // 
            // colLastname
            // 
            this.colLastname.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastname.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLastname.Caption = "Овог";
            this.colLastname.FieldName = "lastname";
            this.colLastname.Name = "colLastname";
            this.colLastname.OptionsColumn.AllowEdit = false;
            this.colLastname.OptionsColumn.AllowMove = false;
            this.colLastname.Visible = true;
            this.colLastname.Width = 120;
            // 
            // colFirstname
            // 
            this.colFirstname.AppearanceHeader.Options.UseTextOptions = true;
            this.colFirstname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFirstname.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFirstname.Caption = "Нэр";
            this.colFirstname.FieldName = "firstname";
            this.colFirstname.Name = "colFirstname";
            this.colFirstname.OptionsColumn.AllowEdit = false;
            this.colFirstname.OptionsColumn.AllowMove = false;
            this.colFirstname.Visible = true;
            this.colFirstname.Width = 100;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.btnRemoveRow);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.pnlTop.Controls.Add(this.btnExportToExcel);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(954, 35);
            this.pnlTop.TabIndex = 29;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo.Location = new System.Drawing.Point(169, 4);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(240, 26);
            this.lblInfo.TabIndex = 79;
            this.lblInfo.Text = "Тэмдэглэлийг зөвхөн бичсэн хэрэглэгч засварлана.";
            this.lblInfo.ToolTip = "Тэмдэглэл";
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnRemoveRow.Location = new System.Drawing.Point(114, 6);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(25, 23);
            this.btnRemoveRow.TabIndex = 78;
            this.btnRemoveRow.Text = "-";
            this.btnRemoveRow.ToolTip = "Тэмдэглэл устгах";
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnAdd.Location = new System.Drawing.Point(6, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(104, 23);
            this.btnAdd.TabIndex = 77;
            this.btnAdd.Text = "Нэмэх";
            this.btnAdd.ToolTip = "Тэмдэглэл нэмэх";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExcel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnExportToExcel.Location = new System.Drawing.Point(923, 6);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(25, 23);
            this.btnExportToExcel.TabIndex = 76;
            this.btnExportToExcel.ToolTip = "Тэмдэглэл устгах";
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnPrint.Location = new System.Drawing.Point(894, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(25, 23);
            this.btnPrint.TabIndex = 75;
            this.btnPrint.ToolTip = "Тэмдэглэл нэмэх";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // colFile
            // 
            this.colFile.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colFile.AppearanceCell.Options.UseBackColor = true;
            this.colFile.AppearanceHeader.Options.UseTextOptions = true;
            this.colFile.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFile.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFile.Caption = "Файл";
            this.colFile.ColumnEdit = this.rieFile;
            this.colFile.FieldName = "file_name";
            this.colFile.Name = "colFile";
            this.colFile.Visible = true;
            this.colFile.Width = 135;
            // 
            // rieFile
            // 
            this.rieFile.AutoHeight = false;
            this.rieFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Файл хавсаргах", "0", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Файл нээх", "1", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Файл хадгалах", "2", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "Файл устгах", "3", null, true)});
            this.rieFile.Name = "rieFile";
            this.rieFile.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.rieFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.gvComment_ButtonClick);
            // 
            // bandComment
            // 
            this.bandComment.Columns.Add(this.colDescription);
            this.bandComment.Columns.Add(this.colFile);
            this.bandComment.Columns.Add(this.colDateCreated);
            this.bandComment.Name = "bandComment";
            this.bandComment.VisibleIndex = 0;
            this.bandComment.Width = 545;
            // 
            // bandUser
            // 
            this.bandUser.AppearanceHeader.Options.UseTextOptions = true;
            this.bandUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandUser.Caption = "Бичсэн хэрэглэгч";
            this.bandUser.Columns.Add(this.colUserLoginName);
            this.bandUser.Columns.Add(this.colLastname);
            this.bandUser.Columns.Add(this.colFirstname);
            this.bandUser.Name = "bandUser";
            this.bandUser.VisibleIndex = 1;
            this.bandUser.Width = 370;
            // 
            // ucComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcComment);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucComments";
            this.Size = new System.Drawing.Size(954, 464);
            this.Load += new System.EventHandler(this.ucComments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rieMemo)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rieFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraGrid.GridControl gcComment;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvComment;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rieMemo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDateCreated;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUserLoginName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastname;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirstname;
        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRow;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFile;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rieFile;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandComment;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandUser;
    }
}
