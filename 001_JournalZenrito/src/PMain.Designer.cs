namespace Journal_Zenrito
{
    partial class PMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sb_Del = new DevExpress.XtraEditors.SimpleButton();
            this.sb_Ins = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miIns = new System.Windows.Forms.ToolStripMenuItem();
            this.miDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.rle_Status = new DevExpress.XtraEditors.LookUpEdit();
            this.sb_Excel = new DevExpress.XtraEditors.SimpleButton();
            this.sb_Report = new DevExpress.XtraEditors.SimpleButton();
            this.dT_End = new DevExpress.XtraEditors.DateEdit();
            this.dT_Start = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rle_Warehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.sb_Refreh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sb_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.gc_Main = new DevExpress.XtraGrid.GridControl();
            this.gv_Main = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colrn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldoc_num = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldoc_date = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colwarehouse = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coltype_shp = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.memo_type_shp = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colnom_vhd = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldoc_sum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colwhich_operator = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colexecutor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colcustomer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colcount_field = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.memo_count_field = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colcnt2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colcnt3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colcnt1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colcomment = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldate_ship = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coloperator_ship = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldepartment = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldepartment_full = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colstatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colaccounting_date = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.coldoc_id = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rle_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_End.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_Start.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_Start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rle_Warehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_type_shp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_count_field)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Name = "gridColumn5";
            // 
            // sb_Del
            // 
            this.sb_Del.Location = new System.Drawing.Point(124, 12);
            this.sb_Del.Name = "sb_Del";
            this.sb_Del.Size = new System.Drawing.Size(24, 23);
            this.sb_Del.TabIndex = 6;
            this.sb_Del.ToolTip = "Delete";
            this.sb_Del.Click += new System.EventHandler(this.Del_Click);
            // 
            // sb_Ins
            // 
            this.sb_Ins.Location = new System.Drawing.Point(12, 12);
            this.sb_Ins.Name = "sb_Ins";
            this.sb_Ins.Size = new System.Drawing.Size(76, 23);
            this.sb_Ins.TabIndex = 5;
            this.sb_Ins.Text = "Create new";
            this.sb_Ins.Click += new System.EventHandler(this.sb_Ins_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miIns,
            this.miDel});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(110, 48);
            // 
            // miIns
            // 
            this.miIns.Name = "miIns";
            this.miIns.Size = new System.Drawing.Size(109, 22);
            this.miIns.Text = "Edit";
            this.miIns.Click += new System.EventHandler(this.mi_Click);
            // 
            // miDel
            // 
            this.miDel.Name = "miDel";
            this.miDel.Size = new System.Drawing.Size(109, 22);
            this.miDel.Text = "Delete";
            this.miDel.Click += new System.EventHandler(this.mi2_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.groupControl1.Controls.Add(this.rle_Status);
            this.groupControl1.Controls.Add(this.sb_Excel);
            this.groupControl1.Controls.Add(this.sb_Report);
            this.groupControl1.Controls.Add(this.dT_End);
            this.groupControl1.Controls.Add(this.dT_Start);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.rle_Warehouse);
            this.groupControl1.Controls.Add(this.sb_Refreh);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.sb_Edit);
            this.groupControl1.Controls.Add(this.sb_Ins);
            this.groupControl1.Controls.Add(this.sb_Del);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1053, 46);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // rle_Status
            // 
            this.rle_Status.Location = new System.Drawing.Point(754, 14);
            this.rle_Status.Name = "rle_Status";
            this.rle_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rle_Status.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("content", "Name")});
            this.rle_Status.Properties.DisplayMember = "content";
            this.rle_Status.Properties.NullText = "";
            this.rle_Status.Properties.ValueMember = "value";
            this.rle_Status.Size = new System.Drawing.Size(123, 20);
            this.rle_Status.TabIndex = 23;
            // 
            // sb_Excel
            // 
            this.sb_Excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_Excel.Location = new System.Drawing.Point(936, 12);
            this.sb_Excel.Name = "sb_Excel";
            this.sb_Excel.Size = new System.Drawing.Size(24, 23);
            this.sb_Excel.TabIndex = 22;
            this.sb_Excel.ToolTip = "To Excel";
            this.sb_Excel.Click += new System.EventHandler(this.Excel_Click);
            // 
            // sb_Report
            // 
            this.sb_Report.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_Report.Location = new System.Drawing.Point(966, 12);
            this.sb_Report.Name = "sb_Report";
            this.sb_Report.Size = new System.Drawing.Size(75, 23);
            this.sb_Report.TabIndex = 21;
            this.sb_Report.Text = "To print";
            this.sb_Report.Click += new System.EventHandler(this._print_zenrito_Click);
            // 
            // dT_End
            // 
            this.dT_End.EditValue = null;
            this.dT_End.Location = new System.Drawing.Point(575, 14);
            this.dT_End.Name = "dT_End";
            this.dT_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dT_End.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dT_End.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.dT_End.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dT_End.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.dT_End.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dT_End.Properties.Mask.EditMask = "\\d{2}\\.\\d{2}\\.\\d{4} \\d{2}:\\d{2}";
            this.dT_End.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dT_End.Size = new System.Drawing.Size(92, 20);
            this.dT_End.TabIndex = 20;
            // 
            // dT_Start
            // 
            this.dT_Start.EditValue = null;
            this.dT_Start.Location = new System.Drawing.Point(477, 14);
            this.dT_Start.Name = "dT_Start";
            this.dT_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dT_Start.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dT_Start.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.dT_Start.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dT_Start.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.dT_Start.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dT_Start.Properties.Mask.EditMask = "\\d{2}\\.\\d{2}\\.\\d{4} \\d{2}:\\d{2}";
            this.dT_Start.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dT_Start.Size = new System.Drawing.Size(92, 20);
            this.dT_Start.TabIndex = 19;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(165, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "Warehouse issuance:";
            // 
            // rle_Warehouse
            // 
            this.rle_Warehouse.Location = new System.Drawing.Point(261, 14);
            this.rle_Warehouse.Name = "rle_Warehouse";
            this.rle_Warehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rle_Warehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("content", "Warehouse")});
            this.rle_Warehouse.Properties.DisplayMember = "content";
            this.rle_Warehouse.Properties.NullText = "";
            this.rle_Warehouse.Properties.ValueMember = "id";
            this.rle_Warehouse.Size = new System.Drawing.Size(123, 20);
            this.rle_Warehouse.TabIndex = 13;
            // 
            // sb_Refreh
            // 
            this.sb_Refreh.Location = new System.Drawing.Point(673, 12);
            this.sb_Refreh.Name = "sb_Refreh";
            this.sb_Refreh.Size = new System.Drawing.Size(75, 23);
            this.sb_Refreh.TabIndex = 17;
            this.sb_Refreh.Text = "Refresh";
            this.sb_Refreh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(390, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Load dates from:";
            // 
            // sb_Edit
            // 
            this.sb_Edit.Location = new System.Drawing.Point(94, 12);
            this.sb_Edit.Name = "sb_Edit";
            this.sb_Edit.Size = new System.Drawing.Size(24, 23);
            this.sb_Edit.TabIndex = 7;
            this.sb_Edit.ToolTip = "Edit";
            this.sb_Edit.Click += new System.EventHandler(this.miEdit_Click);
            // 
            // gc_Main
            // 
            this.gc_Main.ContextMenuStrip = this.contextMenu;
            this.gc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Main.Location = new System.Drawing.Point(0, 46);
            this.gc_Main.MainView = this.gv_Main;
            this.gc_Main.Name = "gc_Main";
            this.gc_Main.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memo_type_shp,
            this.memo_count_field});
            this.gc_Main.Size = new System.Drawing.Size(1053, 471);
            this.gc_Main.TabIndex = 46;
            this.gc_Main.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Main});
            this.gc_Main.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gv_Main_MouseDoubleClick);
            // 
            // gv_Main
            // 
            this.gv_Main.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5});
            this.gv_Main.ColumnPanelRowHeight = 35;
            this.gv_Main.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colrn,
            this.coldoc_num,
            this.coldoc_id,
            this.coldoc_date,
            this.coltype_shp,
            this.colnom_vhd,
            this.colwhich_operator,
            this.colexecutor,
            this.coldoc_sum,
            this.colcustomer,
            this.colwarehouse,
            this.colcount_field,
            this.colcnt2,
            this.colcnt3,
            this.colcnt1,
            this.colcomment,
            this.coldate_ship,
            this.coloperator_ship,
            this.coldepartment,
            this.coldepartment_full,
            this.colstatus,
            this.colaccounting_date});
            this.gv_Main.GridControl = this.gc_Main;
            this.gv_Main.Name = "gv_Main";
            this.gv_Main.OptionsBehavior.Editable = false;
            this.gv_Main.OptionsPrint.AutoWidth = false;
            this.gv_Main.OptionsView.AllowCellMerge = true;
            this.gv_Main.OptionsView.ColumnAutoWidth = false;
            this.gv_Main.OptionsView.RowAutoHeight = true;
            this.gv_Main.OptionsView.ShowAutoFilterRow = true;
            this.gv_Main.OptionsView.ShowFooter = true;
            this.gv_Main.OptionsView.ShowGroupPanel = false;
            this.gv_Main.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.gv_Main_CellMerge);
            this.gv_Main.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gv_Main_CustomSummaryCalculate);
            this.gv_Main.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gv_Main_FocusedRowChanged);
            this.gv_Main.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this._gv_RowCellStyle);
            this.gv_Main.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gv_KeyDown);
            // 
            // colrn
            // 
            this.colrn.AppearanceHeader.Options.UseTextOptions = true;
            this.colrn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colrn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colrn.Caption = "№";
            this.colrn.FieldName = "rn";
            this.colrn.Name = "colrn";
            this.colrn.Visible = true;
            this.colrn.Width = 100;
            // 
            // coldoc_num
            // 
            this.coldoc_num.AppearanceHeader.Options.UseTextOptions = true;
            this.coldoc_num.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldoc_num.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldoc_num.Caption = "Document";
            this.coldoc_num.FieldName = "doc_num";
            this.coldoc_num.Name = "coldoc_num";
            this.coldoc_num.Visible = true;
            this.coldoc_num.Width = 100;
            // 
            // coldoc_date
            // 
            this.coldoc_date.AppearanceHeader.Options.UseTextOptions = true;
            this.coldoc_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldoc_date.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldoc_date.Caption = "Document date";
            this.coldoc_date.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.coldoc_date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldoc_date.FieldName = "doc_date";
            this.coldoc_date.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.coldoc_date.Name = "coldoc_date";
            this.coldoc_date.Visible = true;
            // 
            // colwarehouse
            // 
            this.colwarehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.colwarehouse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colwarehouse.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colwarehouse.Caption = "Warehouse";
            this.colwarehouse.FieldName = "warehouse";
            this.colwarehouse.Name = "colwarehouse";
            this.colwarehouse.Visible = true;
            this.colwarehouse.Width = 50;
            // 
            // coltype_shp
            // 
            this.coltype_shp.AppearanceCell.Options.UseTextOptions = true;
            this.coltype_shp.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.coltype_shp.AppearanceHeader.Options.UseTextOptions = true;
            this.coltype_shp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coltype_shp.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coltype_shp.Caption = "Type of shipment";
            this.coltype_shp.ColumnEdit = this.memo_type_shp;
            this.coltype_shp.FieldName = "type_shp";
            this.coltype_shp.Name = "coltype_shp";
            this.coltype_shp.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "type_shp", "{0} items", "0")});
            this.coltype_shp.Visible = true;
            this.coltype_shp.Width = 200;
            // 
            // memo_type_shp
            // 
            this.memo_type_shp.Name = "memo_type_shp";
            // 
            // colnom_vhd
            // 
            this.colnom_vhd.AppearanceHeader.Options.UseTextOptions = true;
            this.colnom_vhd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colnom_vhd.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colnom_vhd.Caption = "Incoming number";
            this.colnom_vhd.FieldName = "nom_vhd";
            this.colnom_vhd.Name = "colnom_vhd";
            this.colnom_vhd.Visible = true;
            this.colnom_vhd.Width = 80;
            // 
            // coldoc_sum
            // 
            this.coldoc_sum.AppearanceHeader.Options.UseTextOptions = true;
            this.coldoc_sum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldoc_sum.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldoc_sum.Caption = "Sum";
            this.coldoc_sum.FieldName = "doc_sum";
            this.coldoc_sum.Name = "coldoc_sum";
            this.coldoc_sum.Visible = true;
            // 
            // colwhich_operator
            // 
            this.colwhich_operator.AppearanceHeader.Options.UseTextOptions = true;
            this.colwhich_operator.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colwhich_operator.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colwhich_operator.Caption = "Operator";
            this.colwhich_operator.FieldName = "which_operator";
            this.colwhich_operator.Name = "colwhich_operator";
            this.colwhich_operator.Visible = true;
            this.colwhich_operator.Width = 40;
            // 
            // colexecutor
            // 
            this.colexecutor.AppearanceHeader.Options.UseTextOptions = true;
            this.colexecutor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colexecutor.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colexecutor.Caption = "Executor";
            this.colexecutor.FieldName = "executor";
            this.colexecutor.Name = "colexecutor";
            this.colexecutor.Visible = true;
            this.colexecutor.Width = 40;
            // 
            // colcustomer
            // 
            this.colcustomer.AppearanceHeader.Options.UseTextOptions = true;
            this.colcustomer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcustomer.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcustomer.Caption = "Customer";
            this.colcustomer.FieldName = "customer";
            this.colcustomer.Name = "colcustomer";
            this.colcustomer.Visible = true;
            this.colcustomer.Width = 100;
            // 
            // colcount_field
            // 
            this.colcount_field.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colcount_field.AppearanceCell.Options.UseBackColor = true;
            this.colcount_field.AppearanceCell.Options.UseTextOptions = true;
            this.colcount_field.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colcount_field.AppearanceHeader.Options.UseTextOptions = true;
            this.colcount_field.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcount_field.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcount_field.Caption = "Detail";
            this.colcount_field.ColumnEdit = this.memo_count_field;
            this.colcount_field.FieldName = "count_field";
            this.colcount_field.Name = "colcount_field";
            this.colcount_field.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colcount_field.Visible = true;
            this.colcount_field.Width = 200;
            // 
            // memo_count_field
            // 
            this.memo_count_field.Name = "memo_count_field";
            // 
            // colcnt2
            // 
            this.colcnt2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colcnt2.AppearanceCell.Options.UseBackColor = true;
            this.colcnt2.AppearanceHeader.Options.UseTextOptions = true;
            this.colcnt2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcnt2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcnt2.Caption = "issued";
            this.colcnt2.DisplayFormat.FormatString = "{0:n3}";
            this.colcnt2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcnt2.FieldName = "cnt2";
            this.colcnt2.Name = "colcnt2";
            this.colcnt2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colcnt2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "cnt2", "{0:n3}")});
            this.colcnt2.Visible = true;
            // 
            // colcnt3
            // 
            this.colcnt3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colcnt3.AppearanceCell.Options.UseBackColor = true;
            this.colcnt3.AppearanceHeader.Options.UseTextOptions = true;
            this.colcnt3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcnt3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcnt3.Caption = "returned";
            this.colcnt3.DisplayFormat.FormatString = "n3";
            this.colcnt3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcnt3.FieldName = "cnt3";
            this.colcnt3.Name = "colcnt3";
            this.colcnt3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colcnt3.Visible = true;
            this.colcnt3.Width = 80;
            // 
            // colcnt1
            // 
            this.colcnt1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colcnt1.AppearanceCell.Options.UseBackColor = true;
            this.colcnt1.AppearanceHeader.Options.UseTextOptions = true;
            this.colcnt1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcnt1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcnt1.Caption = "accepted";
            this.colcnt1.DisplayFormat.FormatString = "n3";
            this.colcnt1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcnt1.FieldName = "cnt1";
            this.colcnt1.Name = "colcnt1";
            this.colcnt1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colcnt1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "cnt1", "{0:#,0.000}")});
            this.colcnt1.Visible = true;
            this.colcnt1.Width = 100;
            // 
            // colcomment
            // 
            this.colcomment.AppearanceHeader.Options.UseTextOptions = true;
            this.colcomment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colcomment.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colcomment.Caption = "Comment";
            this.colcomment.FieldName = "comment";
            this.colcomment.Name = "colcomment";
            this.colcomment.Visible = true;
            this.colcomment.Width = 60;
            // 
            // coldate_ship
            // 
            this.coldate_ship.AppearanceHeader.Options.UseTextOptions = true;
            this.coldate_ship.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldate_ship.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldate_ship.Caption = "Detail";
            this.coldate_ship.FieldName = "date_ship";
            this.coldate_ship.Name = "coldate_ship";
            this.coldate_ship.Visible = true;
            this.coldate_ship.Width = 60;
            // 
            // coloperator_ship
            // 
            this.coloperator_ship.AppearanceHeader.Options.UseTextOptions = true;
            this.coloperator_ship.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coloperator_ship.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coloperator_ship.Caption = "Shipped by";
            this.coloperator_ship.FieldName = "operator_ship";
            this.coloperator_ship.Name = "coloperator_ship";
            this.coloperator_ship.Visible = true;
            this.coloperator_ship.Width = 60;
            // 
            // coldepartment
            // 
            this.coldepartment.AppearanceHeader.Options.UseTextOptions = true;
            this.coldepartment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldepartment.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldepartment.Caption = "Department";
            this.coldepartment.FieldName = "department";
            this.coldepartment.Name = "coldepartment";
            this.coldepartment.Visible = true;
            this.coldepartment.Width = 60;
            // 
            // coldepartment_full
            // 
            this.coldepartment_full.AppearanceHeader.Options.UseTextOptions = true;
            this.coldepartment_full.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldepartment_full.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldepartment_full.Caption = "Department (full)";
            this.coldepartment_full.FieldName = "department_full";
            this.coldepartment_full.Name = "coldepartment_full";
            this.coldepartment_full.Visible = true;
            this.coldepartment_full.Width = 150;
            // 
            // colstatus
            // 
            this.colstatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colstatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colstatus.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colstatus.Caption = "Status";
            this.colstatus.FieldName = "status";
            this.colstatus.Name = "colstatus";
            this.colstatus.Visible = true;
            this.colstatus.Width = 100;
            // 
            // colaccounting_date
            // 
            this.colaccounting_date.AppearanceHeader.Options.UseTextOptions = true;
            this.colaccounting_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colaccounting_date.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colaccounting_date.Caption = "Accounting date";
            this.colaccounting_date.FieldName = "accounting_date";
            this.colaccounting_date.Name = "colaccounting_date";
            this.colaccounting_date.Visible = true;
            this.colaccounting_date.Width = 100;
            // 
            // coldoc_id
            // 
            this.coldoc_id.AppearanceHeader.Options.UseTextOptions = true;
            this.coldoc_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coldoc_id.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.coldoc_id.Caption = "Code";
            this.coldoc_id.FieldName = "doc_id";
            this.coldoc_id.Name = "coldoc_id";
            this.coldoc_id.Visible = true;
            this.coldoc_id.Width = 85;
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colrn);
            this.gridBand1.Columns.Add(this.coldoc_num);
            this.gridBand1.Columns.Add(this.coldoc_id);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 285;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Arrival";
            this.gridBand2.Columns.Add(this.coldoc_date);
            this.gridBand2.Columns.Add(this.colwarehouse);
            this.gridBand2.Columns.Add(this.coltype_shp);
            this.gridBand2.Columns.Add(this.colnom_vhd);
            this.gridBand2.Columns.Add(this.coldoc_sum);
            this.gridBand2.Columns.Add(this.colwhich_operator);
            this.gridBand2.Columns.Add(this.colexecutor);
            this.gridBand2.Columns.Add(this.colcustomer);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 660;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Resource";
            this.gridBand3.Columns.Add(this.colcount_field);
            this.gridBand3.Columns.Add(this.colcnt2);
            this.gridBand3.Columns.Add(this.colcnt3);
            this.gridBand3.Columns.Add(this.colcnt1);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 455;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Process";
            this.gridBand4.Columns.Add(this.colcomment);
            this.gridBand4.Columns.Add(this.coldate_ship);
            this.gridBand4.Columns.Add(this.coloperator_ship);
            this.gridBand4.Columns.Add(this.coldepartment);
            this.gridBand4.Columns.Add(this.coldepartment_full);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Width = 390;
            // 
            // gridBand5
            // 
            this.gridBand5.Columns.Add(this.colstatus);
            this.gridBand5.Columns.Add(this.colaccounting_date);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 4;
            this.gridBand5.Width = 200;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 517);
            this.Controls.Add(this.gc_Main);
            this.Controls.Add(this.groupControl1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Register map, consolidated";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.Shown += new System.EventHandler(this.Журнал_Load);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rle_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_End.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_Start.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dT_Start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rle_Warehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_type_shp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_count_field)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.SimpleButton sb_Del;
        private DevExpress.XtraEditors.SimpleButton sb_Ins;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton sb_Edit;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem miIns;
        private System.Windows.Forms.ToolStripMenuItem miDel;
        private DevExpress.XtraGrid.GridControl gc_Main;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Main;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldoc_date;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colwarehouse;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coltype_shp;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memo_type_shp;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colnom_vhd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colwhich_operator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colexecutor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcustomer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcount_field;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memo_count_field;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcnt2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcnt3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcnt1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcomment;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldate_ship;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coloperator_ship;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldepartment;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit rle_Warehouse;
        private DevExpress.XtraEditors.SimpleButton sb_Refreh;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dT_End;
        private DevExpress.XtraEditors.DateEdit dT_Start;
        private DevExpress.XtraEditors.SimpleButton sb_Excel;
        private DevExpress.XtraEditors.SimpleButton sb_Report;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldepartment_full;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colstatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colaccounting_date;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colrn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldoc_sum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldoc_num;
        private DevExpress.XtraEditors.LookUpEdit rle_Status;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn coldoc_id;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
    }
}
