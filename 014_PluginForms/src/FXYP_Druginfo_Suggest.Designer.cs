namespace PluginForms
{
    partial class FXYP_Druginfo_Suggest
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcSuggest = new DevExpress.XtraGrid.GridControl();
            this.gvSuggest = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.column_htmleh_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_medecine_form_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_take_amount_type_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.column_take_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnTop = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbFilter = new DevExpress.XtraEditors.TextEdit();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.column_day_count = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcSuggest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSuggest)).BeginInit();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilter.Properties)).BeginInit();
            this.pnBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSuggest
            // 
            this.gcSuggest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSuggest.Location = new System.Drawing.Point(0, 43);
            this.gcSuggest.MainView = this.gvSuggest;
            this.gcSuggest.Name = "gcSuggest";
            this.gcSuggest.Size = new System.Drawing.Size(1131, 402);
            this.gcSuggest.TabIndex = 1;
            this.gcSuggest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSuggest});
            this.gcSuggest.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gcCommandLog_MouseDoubleClick);
            // 
            // gvSuggest
            // 
            this.gvSuggest.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvSuggest.Appearance.OddRow.Options.UseBackColor = true;
            this.gvSuggest.ColumnPanelRowHeight = 35;
            this.gvSuggest.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.column_htmleh_code,
            this.gridColumn1,
            this.column_medecine_form_name,
            this.column_take_amount_type_name,
            this.column_take_amount,
            this.column_day_count});
            this.gvSuggest.GridControl = this.gcSuggest;
            this.gvSuggest.Name = "gvSuggest";
            this.gvSuggest.OptionsBehavior.Editable = false;
            this.gvSuggest.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.AllowHtmlFormat = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.AllowRtfFormat = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.AllowTxtFormat = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSuggest.OptionsClipboard.ShowProgress = DevExpress.Export.ProgressMode.Never;
            this.gvSuggest.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvSuggest.OptionsFilter.AllowFilterEditor = false;
            this.gvSuggest.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gvSuggest.OptionsFilter.AllowMRUFilterList = false;
            this.gvSuggest.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gvSuggest.OptionsMenu.EnableFooterMenu = false;
            this.gvSuggest.OptionsSelection.MultiSelect = true;
            this.gvSuggest.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSuggest.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.gvSuggest.OptionsView.ColumnAutoWidth = false;
            this.gvSuggest.OptionsView.EnableAppearanceOddRow = true;
            this.gvSuggest.OptionsView.ShowGroupPanel = false;
            this.gvSuggest.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvChargeInfo_CustomDrawCell);
            this.gvSuggest.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSuggest_RowCellStyle);
            // 
            // column_htmleh_code
            // 
            this.column_htmleh_code.AppearanceHeader.Options.UseTextOptions = true;
            this.column_htmleh_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_htmleh_code.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_htmleh_code.Caption = "ХӨТЭЛБ. КОД";
            this.column_htmleh_code.FieldName = "htmleh_code";
            this.column_htmleh_code.Name = "column_htmleh_code";
            this.column_htmleh_code.OptionsColumn.AllowMove = false;
            this.column_htmleh_code.OptionsFilter.AllowAutoFilter = false;
            this.column_htmleh_code.OptionsFilter.AllowFilter = false;
            this.column_htmleh_code.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.column_htmleh_code.Visible = true;
            this.column_htmleh_code.VisibleIndex = 0;
            this.column_htmleh_code.Width = 180;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "НЭР";
            this.gridColumn1.FieldName = "name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 400;
            // 
            // column_medecine_form_name
            // 
            this.column_medecine_form_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_medecine_form_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_medecine_form_name.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_medecine_form_name.Caption = "ХЭЛБЭР";
            this.column_medecine_form_name.FieldName = "medecine_form_name";
            this.column_medecine_form_name.Name = "column_medecine_form_name";
            this.column_medecine_form_name.OptionsColumn.AllowMove = false;
            this.column_medecine_form_name.OptionsFilter.AllowAutoFilter = false;
            this.column_medecine_form_name.OptionsFilter.AllowFilter = false;
            this.column_medecine_form_name.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.column_medecine_form_name.Visible = true;
            this.column_medecine_form_name.VisibleIndex = 2;
            this.column_medecine_form_name.Width = 150;
            // 
            // column_take_amount_type_name
            // 
            this.column_take_amount_type_name.AppearanceHeader.Options.UseTextOptions = true;
            this.column_take_amount_type_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_take_amount_type_name.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_take_amount_type_name.Caption = "ТУН ХЭМЖЭЭ";
            this.column_take_amount_type_name.FieldName = "take_amount_type_name";
            this.column_take_amount_type_name.Name = "column_take_amount_type_name";
            this.column_take_amount_type_name.OptionsColumn.AllowMove = false;
            this.column_take_amount_type_name.OptionsFilter.AllowAutoFilter = false;
            this.column_take_amount_type_name.OptionsFilter.AllowFilter = false;
            this.column_take_amount_type_name.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.column_take_amount_type_name.Visible = true;
            this.column_take_amount_type_name.VisibleIndex = 3;
            this.column_take_amount_type_name.Width = 100;
            // 
            // column_take_amount
            // 
            this.column_take_amount.AppearanceHeader.Options.UseTextOptions = true;
            this.column_take_amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_take_amount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_take_amount.Caption = "ТУН ХЭМЖЭЭ";
            this.column_take_amount.FieldName = "standard_take_amount_name";
            this.column_take_amount.Name = "column_take_amount";
            this.column_take_amount.OptionsColumn.AllowMove = false;
            this.column_take_amount.OptionsFilter.AllowAutoFilter = false;
            this.column_take_amount.OptionsFilter.AllowFilter = false;
            this.column_take_amount.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.column_take_amount.Visible = true;
            this.column_take_amount.VisibleIndex = 4;
            this.column_take_amount.Width = 170;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.labelControl2);
            this.pnTop.Controls.Add(this.labelControl1);
            this.pnTop.Controls.Add(this.tbFilter);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1131, 43);
            this.pnTop.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(548, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(350, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Санал болгох жагсаалт хэсэг дээрээс авах тохиолдолд хоешово нь";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(46, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Хайх утга:";
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(91, 12);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(451, 20);
            this.tbFilter.TabIndex = 0;
            this.tbFilter.EditValueChanged += new System.EventHandler(this.tbFilter_EditValueChanged);
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.btnSelect);
            this.pnBottom.Controls.Add(this.btnClose);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 445);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(1131, 43);
            this.pnBottom.TabIndex = 2;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnSelect.Location = new System.Drawing.Point(930, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(110, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Сонгох";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(1046, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Хаах";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // column_day_count
            // 
            this.column_day_count.AppearanceHeader.Options.UseTextOptions = true;
            this.column_day_count.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.column_day_count.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.column_day_count.Caption = "ХОНОГ ДАХЬ ТУН";
            this.column_day_count.DisplayFormat.FormatString = "n0";
            this.column_day_count.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.column_day_count.FieldName = "day_take_amount";
            this.column_day_count.Name = "column_day_count";
            this.column_day_count.OptionsColumn.AllowMove = false;
            this.column_day_count.OptionsFilter.AllowAutoFilter = false;
            this.column_day_count.OptionsFilter.AllowFilter = false;
            this.column_day_count.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.column_day_count.Visible = true;
            this.column_day_count.VisibleIndex = 5;
            this.column_day_count.Width = 80;
            // 
            // FXYP_Druginfo_Suggest
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1131, 488);
            this.Controls.Add(this.gcSuggest);
            this.Controls.Add(this.pnBottom);
            this.Controls.Add(this.pnTop);
            this.MaximizeBox = false;
            this.Name = "FXYP_Druginfo_Suggest";
            this.ShowIcon = false;
            this.Text = "Санал болгож буй эм !";
            this.Load += new System.EventHandler(this.FXYP_Druginfo_Suggest_Load);
            this.Shown += new System.EventHandler(this.FXYP_Druginfo_Suggest_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcSuggest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSuggest)).EndInit();
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilter.Properties)).EndInit();
            this.pnBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gcSuggest;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSuggest;
        private DevExpress.XtraGrid.Columns.GridColumn column_htmleh_code;
        private DevExpress.XtraGrid.Columns.GridColumn column_medecine_form_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_take_amount_type_name;
        private DevExpress.XtraGrid.Columns.GridColumn column_take_amount;
        private DevExpress.XtraGrid.Columns.GridColumn column_day_count;
        private System.Windows.Forms.Panel pnTop;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbFilter;
        private System.Windows.Forms.Panel pnBottom;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
