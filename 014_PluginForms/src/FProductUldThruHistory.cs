/*
 * Shows one product's movement history, picked by the public group_num, as a banded grid filtered
 * by warehouse and a date range. On Load the form fills the warehouse lookup and the product
 * caption. Pressing Find fills the history table and binds it to the grid. All three
 * stored-procedure results land in the shared dsMaster, and every query adds its parameters to
 * FormPlugin.DBRes right before the Fill that runs it. A grid row can open its document or its
 * electronic document in other modules, and selected cells can be copied to the clipboard as
 * tab-separated text.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PluginForms
{
	/// <summary>
	/// A plugin form: callers set group_num, and can optionally preset lueWarehouse and the two
	/// date editors, before the form loads.
	/// </summary>
	public class FProductUldThruHistory : FormPlugin
	{
		/// <summary>
		/// Holds the warehouse table (str02), the product-property table dtBalance and the history
		/// table (str); the grid binds to the last one after each search.
		/// </summary>
		private DataSet dsMaster = new DataSet();

		/// <summary>
		/// Table name that getFilter fills and getData binds to the grid; both must use the same
		/// name.
		/// </summary>
		private string str = "Common_Table";

		/// <summary>
		/// Table name for the warehouse list that Load fills and binds to lueWarehouse.
		/// </summary>
		private string str02 = "LkPrmWhs";

		/// <summary>
		/// Read by Load for the product caption and by getFilter for the history query, so it must
		/// be set before the form is shown.
		/// </summary>
		public string group_num = string.Empty;

		private IContainer components;

		private PanelControl panel1;

		private SimpleButton btnOk;

		private PanelControl panelControl1;

		private LabelControl labelControl7;

		private SimpleButton bt_filter;

		private LabelControl labelControl2;

		private SimpleButton ExportGrid;

		private LabelControl labelProductName;

		private LabelControl labelControl1;

		/// <summary>
		/// Public so a caller can preselect a warehouse; Load only chooses a default when EditValue
		/// is still in FormPlugin.NULL.
		/// </summary>
		public LookUpEdit lueWarehouse;

		private GridControl gridControl1;

		private BandedGridView bandedGridView1;

		private BandedGridColumn TRANSACTION_DATE;

		private BandedGridColumn DOCUMENT_NUMBER;

		private BandedGridColumn INCOME_INVOICE_ID;

		private BandedGridColumn CHARGE_INVOICE_ID;

		private BandedGridColumn EL_DOCUMENT_ID;

		private BandedGridColumn BALANCE_QUANTITY;

		private BandedGridColumn DOCUMENT_TYPE_NAME;

		private BandedGridColumn INCOME_QUANTITY;

		private BandedGridColumn OUTCOME_QUANTITY;

		private BandedGridColumn RESERVED_QUANTITY;

		private GridBand gridBand1;

		private GridBand gridBand2;

		private GridBand gridBand4;

		private BandedGridColumn EL_DOCUMENT_DATE;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem показатьДокументToolStripMenuItem;

		private ToolStripMenuItem показатьЭлектронныйДокументToolStripMenuItem;

		/// <summary>
		/// Public with deDateEnd so a caller can override the default range that the constructor
		/// sets.
		/// </summary>
		public DateEdit deDateStart;

		public DateEdit deDateEnd;

		private LabelControl xtraLabel1;

		/// <summary>
		/// initComponent must run first, because the next lines use the controls it creates.
		/// </summary>
		public FProductUldThruHistory()
		{
			initComponent();
			// The default range is the last 24 hours, from this moment yesterday to now.
			deDateStart.EditValue = DateTime.Now.AddDays(-1.0);
			deDateEnd.EditValue = DateTime.Now;
			// Button images come from the shared _static.rm resource manager by key.
			bt_filter.Image = (Image)_static.rm.GetObject("Actions_view_refresh_icon");
			ExportGrid.Image = (Image)_static.rm.GetObject("Actions_document_export_icon");
			// These two handlers are wired here and not in initComponent, and they depend on the
			// cell-select multi-select mode set there.
			bandedGridView1.CustomDrawCell += bandedView_CustomDrawCell;
			bandedGridView1.KeyDown += bandedView_KeyDown;
		}

		/// <summary>
		/// Builds clipboard text from the selected cells: cells in a row are joined by tabs and
		/// rows by CRLF. For example, rows with cells A,B and C,D become "A\tB\r\nC\tD". It uses
		/// the display text, so numbers come out already formatted with n2.
		/// </summary>
		private string bandedView_CopyToClipboard(GridView gridView)
		{
			string text = "\t";
			string text2 = "\r\n";
			string text3 = string.Empty;
			for (int i = 0; i < gridView.SelectedRowsCount; i++)
			{
				int rowHandle = gridView.GetSelectedRows()[i];
				string str = string.Empty;
				GridColumn[] selectedCells = gridView.GetSelectedCells(rowHandle);
				foreach (GridColumn col in selectedCells)
				{
					// A tab goes before every cell except the first selected cell of the row.
					str = str + ((col != selectedCells[0]) ? text : string.Empty) + gridView.GetRowCellDisplayText(rowHandle, col);
				}
				// A CRLF goes before a row's text only once text3 already holds something.
				text3 = text3 + ((text3 != string.Empty) ? text2 : string.Empty) + str;
			}
			return text3;
		}

		/// <summary>
		/// Handles Ctrl+C and Ctrl+Insert. It is skipped while a cell editor is active so the
		/// editor keeps its own copy behaviour.
		/// </summary>
		private void bandedView_KeyDown(object sender, KeyEventArgs e)
		{
			GridView gridview = sender as GridView;
			if (e.Control && ((e.KeyCode == Keys.C) | (e.KeyCode == Keys.Insert)) && !gridview.IsEditing)
			{
				Clipboard.SetDataObject((object)bandedView_CopyToClipboard(gridview));
				// Marks the key handled so the grid does not also run its default copy over this
				// text.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Paints selected cells in the focused view white on blue. Otherwise it tints the quantity
		/// fields listed below by sign.
		/// </summary>
		private void bandedView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			BandedGridView bandedGridView2 = sender as BandedGridView;
			if (bandedGridView2.IsFocusedView && bandedGridView2.IsCellSelected(e.RowHandle, e.Column))
			{
				e.Appearance.BackColor = Color.Blue;
				e.Appearance.ForeColor = Color.White;
				// The early return keeps the selection colour from being overwritten by the sign
				// tint.
				return;
			}
			if (e.Column.FieldName == "QTY_IN" || e.Column.FieldName == "QTY_OUT" || e.Column.FieldName == "QTY_RESERVED" || e.Column.FieldName == "BALANCE_QUANTITY")
			{
				// Each cell value is checked against FormPlugin.NULL before conversion. Positive
				// values get pale green, negative ones (branch below) get light red, and zero
				// keeps the column's own colour. For example, 5 is green, -2 is red and 0 is
				// unchanged.
				if (!FormPlugin.NULL.Contains((object)e.CellValue) && Convert.ToDecimal((object)e.CellValue) > 0m)
				{
					e.Appearance.BackColor = Color.PaleGreen;
					return;
				}
				if (!FormPlugin.NULL.Contains((object)e.CellValue) && Convert.ToDecimal((object)e.CellValue) < 0m)
				{
					e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
				}
			}
		}

		/// <summary>
		/// Runs once when the form loads. It fills the warehouse lookup, picks a warehouse if none
		/// was preset, then loads the product caption for group_num.
		/// </summary>
		private void FProductUldThruHistory_Load(object sender, EventArgs e)
		{
			// The user_id parameter is added just before the Fill that uses it.
			FormPlugin.DBRes.AddParam(new SqlParameter("user_id", SqlDbType.Int)).Value = FormPlugin.UserID;
			FormPlugin.DBRes.Fill(dsMaster, "Get-App-Warehouse", str02, CommandType.StoredProcedure);
			lueWarehouse.Properties.DataSource = dsMaster.Tables[str02];
			// A preset warehouse is kept. Otherwise active_warehouse_id of -1 means the first
			// returned warehouse is used, and any other id is used as is.
			if (NULL.Contains((object)lueWarehouse.EditValue))
			{
				if (FormPlugin.DefaultSettings.active_warehouse_id == -1)
				{
					lueWarehouse.EditValue = dsMaster.Tables[str02].Rows[0]["warehouse_id"];
				}
				else
				{
					lueWarehouse.EditValue = FormPlugin.DefaultSettings.active_warehouse_id;
				}
			}
			FormPlugin.DBRes.AddParam(new SqlParameter("GR_NUM", SqlDbType.NVarChar, 200)).Value = group_num;
			FormPlugin.DBRes.Fill(dsMaster, "Get-Product-Prop", "dtBalance", CommandType.StoredProcedure);
			// Only the first column of the first dtBalance row is shown, followed by the group
			// number. With no rows the label keeps its "-" text.
			if (dsMaster.Tables["dtBalance"].Rows.Count > 0)
			{
				labelProductName.Text = dsMaster.Tables["dtBalance"].Rows[0][0].ToString() + "     GR_NUM=" + group_num;
			}
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			getData();
		}

		/// <summary>
		/// Runs getFilter through FormPlugin.ShowLoading and then binds the filled table to the
		/// grid. The Find button, and a document closed with a true result, both come here.
		/// </summary>
		private void getData()
		{
			FormPlugin.ShowLoading(getFilter);
			gridControl1.DataSource = dsMaster.Tables[str];
		}

		private void getFilter()
		{
			// The procedure name is read from a resource with the en-GB culture, not passed as a
			// literal.
			string cmdText = p.bn().GetString("Get-Product-Thru-Uld-History", CultureInfo.GetCultureInfo("en-GB"));
			FormPlugin.DBRes.AddParam(new SqlParameter("GR_NUM", SqlDbType.NVarChar, 200)).Value = group_num;
			// The dates are passed as the editors' EditValue, which the constructor sets to full
			// DateTime values including the time of day.
			FormPlugin.DBRes.AddParam(new SqlParameter("date_from", SqlDbType.DateTime)).Value = deDateStart.EditValue;
			FormPlugin.DBRes.AddParam(new SqlParameter("date_to", SqlDbType.DateTime)).Value = deDateEnd.EditValue;
			// The warehouse id is the lookup's ValueMember, which is the warehouse_id column of
			// the str02 table.
			FormPlugin.DBRes.AddParam(new SqlParameter("warehouse_id", SqlDbType.Int)).Value = lueWarehouse.EditValue;
			FormPlugin.DBRes.Fill(dsMaster, cmdText, str, CommandType.StoredProcedure);
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			// Exports the grid as it is currently shown in the view, under the name
			// ProductThruHistory.
			FormPlugin.ToExcel("ProductThruHistory", gridControl1);
		}

		private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// _static._MouseCheck decides whether the double-click counts as a hit on
			// bandedGridView1. Only then is the document opened, as if the context-menu item had
			// been clicked.
			if (_static._MouseCheck(e, bandedGridView1))
			{
				показатьДокументToolStripMenuItem_Click(null, null);
			}
		}

		/// <summary>
		/// Opens the focused row's document by DOCUMENT_ID and DOCUMENT_TYPE_ID through
		/// OpenExtForm. When that returns true, it repeats the search so the grid shows the
		/// changes.
		/// </summary>
		private void показатьДокументToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				text = bandedGridView1.GetFocusedDataRow()["DOCUMENT_ID"].ToString();
			}
			catch
			{
				return;
			}
			// An empty DOCUMENT_ID, such as a DBNull value, opens nothing.
			if (!(text == string.Empty) && OpenExtForm(text, bandedGridView1.GetFocusedDataRow()["DOCUMENT_TYPE_ID"].ToString()))
			{
				btnFind_Click(null, null);
			}
		}

		/// <summary>
		/// Opens the electronic document for the focused row in one of two plugin modules, passing
		/// the document id and user id. A null resultList from the module ends in the error message
		/// at the bottom.
		/// </summary>
		private void показатьЭлектронныйДокументToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = string.Empty;
			try
			{
				text = bandedGridView1.GetFocusedDataRow()["DOCUMENT_ID"].ToString();
			}
			catch
			{
				return;
			}
			DataRow focusedDataRow = bandedGridView1.GetFocusedDataRow();
			// DOCUMENT_TYPE_ID "12" opens the second module named below, and every other type
			// opens the first.
			if (focusedDataRow["DOCUMENT_TYPE_ID"].ToString() != "12")
			{
				object[] obj = new object[2] { text, FormPlugin.UserID };
				// A non-null resultList counts as success and returns before the error message.
				if (FormPlugin.ShowModule("Plugings.EBSaleInvoice.plx", obj).resultList != null)
				{
					return;
				}
			}
			else
			{
				object[] obj2 = new object[2] { text, FormPlugin.UserID };
				if (FormPlugin.ShowModule("Plugings.EBPurchaseRefundInvoice.plx", obj2).resultList != null)
				{
					return;
				}
			}
			FormPlugin.SetOrShowErrMsg("Электронный документ не найден");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout in the usual designer order: it creates all controls, suspends layout
		/// and BeginInit, sets properties, then EndInit and resumes layout. Properties set between
		/// those calls are applied together.
		/// </summary>
		private void initComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FProductUldThruHistory));
			panel1 = new PanelControl();
			xtraLabel1 = new LabelControl();
			labelProductName = new LabelControl();
			labelControl1 = new LabelControl();
			btnOk = new SimpleButton();
			ExportGrid = new SimpleButton();
			panelControl1 = new PanelControl();
			deDateEnd = new DateEdit();
			deDateStart = new DateEdit();
			labelControl7 = new LabelControl();
			lueWarehouse = new LookUpEdit();
			bt_filter = new SimpleButton();
			labelControl2 = new LabelControl();
			gridControl1 = new GridControl();
			contextMenuStrip1 = new ContextMenuStrip(components);
			показатьДокументToolStripMenuItem = new ToolStripMenuItem();
			показатьЭлектронныйДокументToolStripMenuItem = new ToolStripMenuItem();
			bandedGridView1 = new BandedGridView();
			gridBand1 = new GridBand();
			INCOME_QUANTITY = new BandedGridColumn();
			DOCUMENT_TYPE_NAME = new BandedGridColumn();
			OUTCOME_QUANTITY = new BandedGridColumn();
			gridBand2 = new GridBand();
			BALANCE_QUANTITY = new BandedGridColumn();
			gridBand4 = new GridBand();
			TRANSACTION_DATE = new BandedGridColumn();
			DOCUMENT_NUMBER = new BandedGridColumn();
			EL_DOCUMENT_DATE = new BandedGridColumn();
			INCOME_INVOICE_ID = new BandedGridColumn();
			CHARGE_INVOICE_ID = new BandedGridColumn();
			EL_DOCUMENT_ID = new BandedGridColumn();
			RESERVED_QUANTITY = new BandedGridColumn();
			((ISupportInitialize)panel1).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)deDateEnd.Properties.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)deDateEnd.Properties).BeginInit();
			((ISupportInitialize)deDateStart.Properties.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)deDateStart.Properties).BeginInit();
			((ISupportInitialize)lueWarehouse.Properties).BeginInit();
			((ISupportInitialize)gridControl1).BeginInit();
			contextMenuStrip1.SuspendLayout();
			((ISupportInitialize)bandedGridView1).BeginInit();
			SuspendLayout();
			panel1.BorderStyle = BorderStyles.NoBorder;
			panel1.Controls.Add(xtraLabel1);
			panel1.Controls.Add(labelProductName);
			panel1.Controls.Add(labelControl1);
			panel1.Controls.Add(btnOk);
			// The bottom panel starts at y 401 and is 66 high, which matches ClientSize height 467
			// (401 + 66).
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 401);
			panel1.Name = "panel1";
			panel1.Size = new Size(917, 66);
			panel1.TabIndex = 13;
			xtraLabel1.Appearance.ForeColor = Color.Navy;
			xtraLabel1.AutoSizeMode = LabelAutoSizeMode.Vertical;
			xtraLabel1.Location = new Point(11, 28);
			xtraLabel1.Name = "xtraLabel1";
			xtraLabel1.Size = new Size(651, 26);
			xtraLabel1.TabIndex = 17;
			xtraLabel1.Text = resources.GetString("xtraLabel1.Text");
			labelProductName.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			labelProductName.Location = new Point(118, 9);
			labelProductName.Name = "labelProductName";
			labelProductName.Size = new Size(13, 13);
			labelProductName.TabIndex = 16;
			labelProductName.Text = "-";
			labelControl1.Location = new Point(11, 9);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(101, 13);
			labelControl1.TabIndex = 15;
			labelControl1.Text = "Товар:";
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			// With CancelButton set to this button further down, Escape or a click closes the form
			// with DialogResult.Cancel.
			btnOk.DialogResult = DialogResult.Cancel;
			btnOk.Location = new Point(814, 31);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(91, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "Закрыть";
			ExportGrid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ExportGrid.Location = new Point(878, 7);
			ExportGrid.Name = "ExportGrid";
			ExportGrid.Size = new Size(32, 24);
			ExportGrid.TabIndex = 6;
			ExportGrid.ToolTip = "Экспорт в Excel";
			ExportGrid.Click += btnExport_Click;
			panelControl1.BorderStyle = BorderStyles.NoBorder;
			panelControl1.Controls.Add(deDateEnd);
			panelControl1.Controls.Add(deDateStart);
			panelControl1.Controls.Add(ExportGrid);
			panelControl1.Controls.Add(labelControl7);
			panelControl1.Controls.Add(lueWarehouse);
			panelControl1.Controls.Add(bt_filter);
			panelControl1.Controls.Add(labelControl2);
			panelControl1.Dock = DockStyle.Top;
			panelControl1.Location = new Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new Size(917, 38);
			panelControl1.TabIndex = 15;
			deDateEnd.EditValue = null;
			deDateEnd.Location = new Point(481, 9);
			deDateEnd.Name = "deDateEnd";
			deDateEnd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			deDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			// Display format, edit format and regex mask all agree on yyyy-MM-dd. Typed text must
			// be four digits, a dash, two digits, a dash and two digits, for example 2020-01-31.
			deDateEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
			deDateEnd.Properties.DisplayFormat.FormatType = FormatType.DateTime;
			deDateEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
			deDateEnd.Properties.EditFormat.FormatType = FormatType.DateTime;
			deDateEnd.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
			deDateEnd.Properties.Mask.MaskType = MaskType.RegEx;
			deDateEnd.Size = new Size(80, 20);
			deDateEnd.TabIndex = 17;
			deDateStart.EditValue = null;
			deDateStart.Location = new Point(395, 9);
			deDateStart.Name = "deDateStart";
			deDateStart.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			deDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			deDateStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
			deDateStart.Properties.DisplayFormat.FormatType = FormatType.DateTime;
			deDateStart.Properties.EditFormat.FormatString = "yyyy-MM-dd";
			deDateStart.Properties.EditFormat.FormatType = FormatType.DateTime;
			deDateStart.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
			deDateStart.Properties.Mask.MaskType = MaskType.RegEx;
			deDateStart.Size = new Size(80, 20);
			deDateStart.TabIndex = 16;
			labelControl7.Location = new Point(15, 12);
			labelControl7.Name = "labelControl7";
			labelControl7.Size = new Size(96, 13);
			labelControl7.TabIndex = 12;
			labelControl7.Text = "Склад:";
			lueWarehouse.Location = new Point(117, 9);
			lueWarehouse.Name = "lueWarehouse";
			lueWarehouse.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			// The lookup shows warehouse_name and stores warehouse_id. These must match the
			// columns returned into str02, which Load also reads by the name warehouse_id.
			lueWarehouse.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("warehouse_name", "Склад") });
			lueWarehouse.Properties.DisplayMember = "warehouse_name";
			// An empty NullText leaves the box blank until Load or a caller sets a value.
			lueWarehouse.Properties.NullText = string.Empty;
			lueWarehouse.Properties.ValueMember = "warehouse_id";
			lueWarehouse.Size = new Size(147, 20);
			lueWarehouse.TabIndex = 7;
			bt_filter.Location = new Point(567, 7);
			bt_filter.Name = "bt_filter";
			bt_filter.Size = new Size(76, 24);
			bt_filter.TabIndex = 11;
			bt_filter.Text = "Найти";
			bt_filter.Click += btnFind_Click;
			labelControl2.Location = new Point(278, 12);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new Size(111, 13);
			labelControl2.TabIndex = 10;
			labelControl2.Text = "Период:";
			// The context menu gives the same two document actions as double-click and the
			// electronic-document item.
			gridControl1.ContextMenuStrip = contextMenuStrip1;
			gridControl1.Dock = DockStyle.Fill;
			gridControl1.Location = new Point(0, 38);
			gridControl1.MainView = bandedGridView1;
			gridControl1.Name = "gridControl1";
			// The grid starts at y 38 below the 38-high top panel. Its height of 363 reaches y
			// 401, where the bottom panel begins.
			gridControl1.Size = new Size(917, 363);
			gridControl1.TabIndex = 15;
			gridControl1.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });
			gridControl1.MouseDoubleClick += gridControl1_MouseDoubleClick;
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { показатьДокументToolStripMenuItem, показатьЭлектронныйДокументToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(288, 48);
			показатьДокументToolStripMenuItem.Name = "показатьДокументToolStripMenuItem";
			показатьДокументToolStripMenuItem.Size = new Size(287, 22);
			показатьДокументToolStripMenuItem.Text = "Показать документ";
			показатьДокументToolStripMenuItem.Click += показатьДокументToolStripMenuItem_Click;
			показатьЭлектронныйДокументToolStripMenuItem.Name = "показатьЭлектронныйДокументToolStripMenuItem";
			показатьЭлектронныйДокументToolStripMenuItem.Size = new Size(287, 22);
			показатьЭлектронныйДокументToolStripMenuItem.Text = "Показать электронный документ";
			показатьЭлектронныйДокументToolStripMenuItem.Click += показатьЭлектронныйДокументToolStripMenuItem_Click;
			bandedGridView1.Appearance.OddRow.BackColor = Color.AliceBlue;
			bandedGridView1.Appearance.OddRow.Options.UseBackColor = true;
			bandedGridView1.Bands.AddRange(new GridBand[] { gridBand1, gridBand2, gridBand4 });
			bandedGridView1.ColumnPanelRowHeight = 35;
			bandedGridView1.Columns.AddRange(new BandedGridColumn[] { INCOME_QUANTITY, DOCUMENT_TYPE_NAME, OUTCOME_QUANTITY, BALANCE_QUANTITY, TRANSACTION_DATE, DOCUMENT_NUMBER, EL_DOCUMENT_DATE, INCOME_INVOICE_ID, CHARGE_INVOICE_ID, EL_DOCUMENT_ID, RESERVED_QUANTITY });
			bandedGridView1.GridControl = gridControl1;
			// Group summaries count TRANSACTION_ID under the document-number column and sum
			// BALANCE_QUANTITY with two decimals under its own column.
			bandedGridView1.GroupSummary.AddRange(new GridSummaryItem[]
			{
				new GridGroupSummaryItem(SummaryItemType.Count, "TRANSACTION_ID", DOCUMENT_NUMBER, string.Empty),
				new GridGroupSummaryItem(SummaryItemType.Sum, "BALANCE_QUANTITY", BALANCE_QUANTITY, "{0:n2}")
			});
			bandedGridView1.Name = "bandedGridView1";
			// Read-only, so IsEditing in the key handler is normally false and Ctrl+C always uses
			// the custom copy.
			bandedGridView1.OptionsBehavior.Editable = false;
			bandedGridView1.OptionsDetail.ShowDetailTabs = false;
			bandedGridView1.OptionsMenu.EnableFooterMenu = false;
			bandedGridView1.OptionsPrint.AutoWidth = false;
			bandedGridView1.OptionsSelection.MultiSelect = true;
			// Cell selection lets the user pick a block of cells. Both GetSelectedCells in the
			// copy code and IsCellSelected in the draw handler depend on it.
			bandedGridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
			bandedGridView1.OptionsView.ColumnAutoWidth = false;
			bandedGridView1.OptionsView.EnableAppearanceOddRow = true;
			// The auto filter row filters on the loaded data in the grid only; it does not
			// re-query the database.
			bandedGridView1.OptionsView.ShowAutoFilterRow = true;
			bandedGridView1.OptionsView.ShowFooter = true;
			bandedGridView1.OptionsView.ShowGroupPanel = false;
			gridBand1.AppearanceHeader.Options.UseTextOptions = true;
			gridBand1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand1.Caption = "Товар";
			gridBand1.Columns.Add(INCOME_QUANTITY);
			gridBand1.Columns.Add(DOCUMENT_TYPE_NAME);
			gridBand1.Columns.Add(OUTCOME_QUANTITY);
			gridBand1.Name = "gridBand1";
			gridBand1.VisibleIndex = 0;
			// Band width 320 is the sum of its three column widths: 100 + 100 + 120.
			gridBand1.Width = 320;
			INCOME_QUANTITY.AppearanceHeader.Options.UseTextOptions = true;
			INCOME_QUANTITY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			INCOME_QUANTITY.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			INCOME_QUANTITY.Caption = "Приход";
			INCOME_QUANTITY.FieldName = "INCOME_QUANTITY";
			INCOME_QUANTITY.Name = "INCOME_QUANTITY";
			INCOME_QUANTITY.Visible = true;
			INCOME_QUANTITY.Width = 100;
			DOCUMENT_TYPE_NAME.AppearanceHeader.Options.UseTextOptions = true;
			DOCUMENT_TYPE_NAME.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DOCUMENT_TYPE_NAME.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			DOCUMENT_TYPE_NAME.Caption = "Тип документа";
			DOCUMENT_TYPE_NAME.FieldName = "DOCUMENT_TYPE_NAME";
			DOCUMENT_TYPE_NAME.Name = "DOCUMENT_TYPE_NAME";
			DOCUMENT_TYPE_NAME.Visible = true;
			DOCUMENT_TYPE_NAME.Width = 100;
			OUTCOME_QUANTITY.AppearanceHeader.Options.UseTextOptions = true;
			OUTCOME_QUANTITY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			OUTCOME_QUANTITY.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			OUTCOME_QUANTITY.Caption = "Расход";
			OUTCOME_QUANTITY.DisplayFormat.FormatString = "n2";
			OUTCOME_QUANTITY.DisplayFormat.FormatType = FormatType.Numeric;
			OUTCOME_QUANTITY.FieldName = "OUTCOME_QUANTITY";
			OUTCOME_QUANTITY.Name = "OUTCOME_QUANTITY";
			// The footer shows a count of OUTCOME_QUANTITY values, not a sum.
			OUTCOME_QUANTITY.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "OUTCOME_QUANTITY", "{0}") });
			OUTCOME_QUANTITY.Visible = true;
			OUTCOME_QUANTITY.Width = 120;
			gridBand2.AppearanceHeader.Options.UseTextOptions = true;
			gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand2.Columns.Add(BALANCE_QUANTITY);
			gridBand2.Name = "gridBand2";
			gridBand2.VisibleIndex = 1;
			gridBand2.Width = 120;
			// The fixed yellow back colour is the column default. The draw handler overrides it
			// with green or red for non-zero values and with blue for selected cells.
			BALANCE_QUANTITY.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			BALANCE_QUANTITY.AppearanceCell.Options.UseBackColor = true;
			BALANCE_QUANTITY.AppearanceHeader.BackColor = Color.FromArgb(255, 255, 192);
			BALANCE_QUANTITY.AppearanceHeader.Options.UseBackColor = true;
			BALANCE_QUANTITY.AppearanceHeader.Options.UseTextOptions = true;
			BALANCE_QUANTITY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			BALANCE_QUANTITY.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			BALANCE_QUANTITY.Caption = "Количество";
			BALANCE_QUANTITY.DisplayFormat.FormatString = "n2";
			BALANCE_QUANTITY.DisplayFormat.FormatType = FormatType.Numeric;
			BALANCE_QUANTITY.FieldName = "BALANCE_QUANTITY";
			BALANCE_QUANTITY.Name = "BALANCE_QUANTITY";
			BALANCE_QUANTITY.Visible = true;
			BALANCE_QUANTITY.Width = 120;
			gridBand4.AppearanceHeader.Options.UseTextOptions = true;
			gridBand4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand4.Caption = "Документ";
			gridBand4.Columns.Add(TRANSACTION_DATE);
			gridBand4.Columns.Add(DOCUMENT_NUMBER);
			gridBand4.Columns.Add(EL_DOCUMENT_DATE);
			gridBand4.Columns.Add(INCOME_INVOICE_ID);
			gridBand4.Columns.Add(CHARGE_INVOICE_ID);
			gridBand4.Columns.Add(EL_DOCUMENT_ID);
			gridBand4.Columns.Add(RESERVED_QUANTITY);
			gridBand4.Name = "gridBand4";
			gridBand4.VisibleIndex = 2;
			// Band width 695 is 620 for the six sized columns (120 + 100 + 100 + 100 + 100 + 100)
			// plus 75 left for EL_DOCUMENT_DATE, whose width is not set.
			gridBand4.Width = 695;
			TRANSACTION_DATE.AppearanceHeader.Options.UseTextOptions = true;
			TRANSACTION_DATE.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			TRANSACTION_DATE.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			TRANSACTION_DATE.Caption = "Дата операции";
			TRANSACTION_DATE.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
			TRANSACTION_DATE.DisplayFormat.FormatType = FormatType.DateTime;
			TRANSACTION_DATE.FieldName = "TRANSACTION_DATE";
			// Filtering by display text makes the auto filter row match the formatted yyyy-MM-dd
			// HH:mm string, not the raw DateTime.
			TRANSACTION_DATE.FilterMode = ColumnFilterMode.DisplayText;
			TRANSACTION_DATE.Name = "TRANSACTION_DATE";
			TRANSACTION_DATE.Visible = true;
			TRANSACTION_DATE.Width = 120;
			DOCUMENT_NUMBER.AppearanceHeader.Options.UseTextOptions = true;
			DOCUMENT_NUMBER.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DOCUMENT_NUMBER.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			DOCUMENT_NUMBER.Caption = "Номер документа";
			DOCUMENT_NUMBER.FieldName = "DOCUMENT_NUMBER";
			DOCUMENT_NUMBER.Name = "DOCUMENT_NUMBER";
			DOCUMENT_NUMBER.Visible = true;
			DOCUMENT_NUMBER.Width = 100;
			EL_DOCUMENT_DATE.AppearanceHeader.Options.UseTextOptions = true;
			EL_DOCUMENT_DATE.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			EL_DOCUMENT_DATE.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			EL_DOCUMENT_DATE.Caption = "Дата электронного документа";
			EL_DOCUMENT_DATE.FieldName = "EL_DOCUMENT_DATE";
			EL_DOCUMENT_DATE.Name = "EL_DOCUMENT_DATE";
			EL_DOCUMENT_DATE.Visible = true;
			INCOME_INVOICE_ID.AppearanceHeader.Options.UseTextOptions = true;
			INCOME_INVOICE_ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			INCOME_INVOICE_ID.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			INCOME_INVOICE_ID.Caption = "Приходная накладная";
			INCOME_INVOICE_ID.FieldName = "INCOME_INVOICE_ID";
			INCOME_INVOICE_ID.Name = "INCOME_INVOICE_ID";
			INCOME_INVOICE_ID.Visible = true;
			INCOME_INVOICE_ID.Width = 100;
			CHARGE_INVOICE_ID.AppearanceHeader.Options.UseTextOptions = true;
			CHARGE_INVOICE_ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			CHARGE_INVOICE_ID.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			CHARGE_INVOICE_ID.Caption = "Расходная накладная";
			CHARGE_INVOICE_ID.FieldName = "CHARGE_INVOICE_ID";
			CHARGE_INVOICE_ID.Name = "CHARGE_INVOICE_ID";
			CHARGE_INVOICE_ID.Visible = true;
			CHARGE_INVOICE_ID.Width = 100;
			EL_DOCUMENT_ID.AppearanceHeader.Options.UseTextOptions = true;
			EL_DOCUMENT_ID.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			EL_DOCUMENT_ID.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			EL_DOCUMENT_ID.Caption = "Электронный документ";
			EL_DOCUMENT_ID.FieldName = "EL_DOCUMENT_ID";
			EL_DOCUMENT_ID.Name = "EL_DOCUMENT_ID";
			EL_DOCUMENT_ID.Visible = true;
			EL_DOCUMENT_ID.Width = 100;
			RESERVED_QUANTITY.AppearanceHeader.Options.UseTextOptions = true;
			RESERVED_QUANTITY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			RESERVED_QUANTITY.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
			RESERVED_QUANTITY.Caption = "Резерв";
			RESERVED_QUANTITY.FieldName = "RESERVED_QUANTITY";
			RESERVED_QUANTITY.Name = "RESERVED_QUANTITY";
			RESERVED_QUANTITY.Visible = true;
			RESERVED_QUANTITY.Width = 100;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnOk;
			ClientSize = new Size(917, 467);
			// Docking is laid out in reverse order of adding, so the top and bottom panels take
			// their space first. The grid, added first, then fills what remains.
			Controls.Add(gridControl1);
			Controls.Add(panelControl1);
			Controls.Add(panel1);
			Name = "FProductUldThruHistory";
			ShowIcon = false;
			Text = "История движения товара";
			// Load is hooked here, so the warehouse and product queries run only when the form is
			// first shown, after the constructor has finished.
			Load += FProductUldThruHistory_Load;
			((ISupportInitialize)panel1).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			((ISupportInitialize)deDateEnd.Properties.CalendarTimeProperties).EndInit();
			((ISupportInitialize)deDateEnd.Properties).EndInit();
			((ISupportInitialize)deDateStart.Properties.CalendarTimeProperties).EndInit();
			((ISupportInitialize)deDateStart.Properties).EndInit();
			((ISupportInitialize)lueWarehouse.Properties).EndInit();
			((ISupportInitialize)gridControl1).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			((ISupportInitialize)bandedGridView1).EndInit();
			ResumeLayout(false);
		}
	}
}
