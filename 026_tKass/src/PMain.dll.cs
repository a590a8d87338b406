/*
 * Shows a cash book for one chosen account on one tab, and a date-ranged register of flows on a
 * second tab, filling both grids from tKass stored procedures into one shared DataSet. At form
 * load the account list is fetched and a default account is picked. After that, any account change
 * or list request clamps the date range to that account's date_begin and date_end and reloads the
 * flow table through LoadFlow. UpdateButtons then enables actions from the focused row,
 * base.isEditable and the account's cashe_id flag. Insert and edit go through the FManageLine
 * dialog, copy runs a database function inside a transaction, and print picks a receipt report by
 * direction and paper width. The inherited isLoading flag is shared by these steps so that focus
 * and value events fired during a reload do not start a second reload or button update.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using PluginForms;
using PluginInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace tKass
{
	public class PMain : FormPlugin
	{
		/// <summary>
		/// Designer container; Dispose releases it together with the components registered in it,
		/// such as both bar managers and the context menu.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraBars.Bar barTools;

		private DevExpress.XtraTab.XtraTabPage tabCash;

		private DevExpress.XtraTab.XtraTabControl tabControl;

		private DevExpress.XtraTab.XtraTabPage tabRegister;

		private DevExpress.XtraBars.BarDockControl registerDockBottom;

		private DevExpress.XtraBars.BarDockControl registerDockLeft;

		private DevExpress.XtraBars.BarDockControl registerDockTop;

		private DevExpress.XtraBars.BarManager registerBarManager;

		private DevExpress.XtraBars.Bar registerMainBar;

		/// <summary>
		/// Start and end of the register tab's range; btnRegisterList and chkOnlyInstance pass them
		/// straight to the register procedure.
		/// </summary>
		private DevExpress.XtraBars.BarEditItem registerDateBegin;

		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repoRegisterDateBegin;

		private DevExpress.XtraBars.BarEditItem registerDateEnd;

		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repoRegisterDateEnd;

		private DevExpress.XtraBars.BarButtonItem btnRegisterList;

		private DevExpress.XtraBars.BarDockControl registerDockRight;

		private DevExpress.XtraGrid.GridControl gridCash;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView viewCash;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashNoDugaar;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashOper;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashDate;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashNote;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashBatlah;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashOrlogo;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashZarlaga;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashTypeLabel;

		private ContextMenuStrip popupCash;

		private ToolStripMenuItem menuEdit;

		private ToolStripMenuItem menuCopy;

		private ToolStripSeparator menuSeparator2;

		private ToolStripMenuItem menuPrint;

		private DevExpress.XtraGrid.GridControl gridRegister;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView viewRegister;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSourceDate;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSourceNote;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSourceOper;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSourceBatlah;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterNoDugaar;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterOrlogo;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterZarlaga;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterTypeLabel;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceDate;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceBeleg;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceNo;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceDateBegin;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceDateEnd;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInstanceOper;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashBalance;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashMtypeName;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterMtypeName;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashStateLabel;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegisterStateLabel;

		private ToolStripSeparator menuSeparator1;

		/// <summary>
		/// Toggling this reruns the register query at once, with only_by_instance taken from its
		/// checked state.
		/// </summary>
		private BarCheckItem chkOnlyInstance;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCashExtraDate;

		private DevExpress.XtraBars.BarDockControl cashDockLeft;

		private DevExpress.XtraBars.BarDockControl cashDockRight;

		private DevExpress.XtraBars.BarDockControl cashDockBottom;

		private DevExpress.XtraBars.BarDockControl cashDockTop;

		private DevExpress.XtraBars.BarManager cashBarManager;

		private DevExpress.XtraBars.Bar cashMainBar;

		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoText;

		/// <summary>
		/// Holds the selected account_id, because repoAccount's ValueMember is account_id while
		/// no_name is what the user sees.
		/// </summary>
		private DevExpress.XtraBars.BarEditItem beAccount;

		private RepositoryItemLookUpEdit repoAccount;

		private BarButtonItem btnInsert;

		private BarButtonItem btnEdit;

		private BarButtonItem btnCopy;

		/// <summary>
		/// Range for the cash tab; beAccount_EditValueChanged keeps it inside the selected
		/// account's own date_begin..date_end.
		/// </summary>
		private BarEditItem beDateFrom;

		private RepositoryItemDateEdit repoDateFrom;

		private BarEditItem beDateTo;

		private RepositoryItemDateEdit repoDateTo;

		private BarButtonItem btnList;

		private RepositoryItemComboBox repoOrderBy;

		private BarButtonItem btnExcel;

		private BarButtonItem btnRegisterPrint;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandInstance;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSource;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandRegisterAmounts;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandRegisterBank;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCashMain;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCashInstance;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCashBank;

		/// <summary>
		/// The one store behind both grids and the account lookup; tables are found by the names
		/// below and by t_line_copy, so renaming a name field changes which table each method
		/// reads.
		/// </summary>
		private DataSet dataSet = new DataSet();

		/// <summary>
		/// Table name under which LoadAccounts stores the account list; UpdateButtons, the insert,
		/// edit and copy handlers and the date clamping all look up the selected account here by
		/// account_id.
		/// </summary>
		private string accountTable = "t_account";

		/// <summary>
		/// Only a DataTable name inside dataSet; LoadFlow names the procedure it calls separately.
		/// </summary>
		private string flowTable = "t_flow.getAll";

		/// <summary>
		/// Only a DataTable name inside dataSet for the register result, not an object that is
		/// queried.
		/// </summary>
		private string registerTable = "dbo.oper_str";

		public PMain()
		{
			// InitializeComponent must run first, since every line below sets properties on
			// controls it creates. Icons are taken from _static.rm by resource key.
			this.InitializeComponent();
			this.btnInsert.Glyph = (Image)_static.rm.GetObject("008c");
			this.btnEdit.Glyph = (Image)_static.rm.GetObject("008g");
			this.btnCopy.Glyph = (Image)_static.rm.GetObject("008d");
			this.btnList.Glyph = (Image)_static.rm.GetObject("008a");
			this.chkOnlyInstance.Glyph = (Image)_static.rm.GetObject("008a");
			this.menuEdit.Image = (Image)_static.rm.GetObject("008g");
			this.menuCopy.Image = (Image)_static.rm.GetObject("008d");
			this.menuPrint.Image = (Image)_static.rm.GetObject("0019");
			this.btnRegisterList.Glyph = (Image)_static.rm.GetObject("008a");
			this.btnExcel.Glyph = (Image)_static.rm.GetObject("007a");
			this.btnRegisterPrint.Glyph = (Image)_static.rm.GetObject("0019");
			// Both views share one cell-style handler and one copy handler, so any change to those
			// handlers affects both tabs.
			this.viewCash.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.View_RowCellStyle);
			this.viewRegister.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.View_RowCellStyle);
			this.viewCash.KeyDown += new KeyEventHandler(this.View_KeyDownCopy);
			this.viewRegister.KeyDown += new KeyEventHandler(this.View_KeyDownCopy);
			this.repoDateFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoDateFrom.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoDateFrom.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoDateFrom.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoDateFrom.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this.repoDateFrom.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
			this.repoDateTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoDateTo.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoDateTo.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoDateTo.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoDateTo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this.repoDateTo.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
			// These settings run after InitializeComponent, so they replace the 12-hour hh pattern
			// the designer gave the register date editors with the 24-hour HH pattern used by the
			// cash editors.
			this.repoRegisterDateBegin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateBegin.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoRegisterDateBegin.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateBegin.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoRegisterDateBegin.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this.repoRegisterDateBegin.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
			this.repoRegisterDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateEnd.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoRegisterDateEnd.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateEnd.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.repoRegisterDateEnd.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this.repoRegisterDateEnd.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
		}

		/// <summary>
		/// Builds clipboard text from a cell-mode multi-selection, with tabs between cells and
		/// newlines between rows, so it pastes into a spreadsheet as a block. Example: row 1 with
		/// cells A and B selected and row 2 with cell C gives "A\tB\nC".
		/// </summary>
		private string GetSelectedCellsText(GridView gridView)
		{
			string text = string.Empty;
			for (int i = 0; i < gridView.SelectedRowsCount; i++)
			{
				int num = gridView.GetSelectedRows()[i];
				string text2 = string.Empty;
				foreach (GridColumn current in gridView.GetSelectedCells(num))
				{
					// A tab goes in front of every cell except the row's first selected cell; that
					// first cell is found by reference comparison with GetSelectedCells(num)[0].
					text2 = text2 + ((current != gridView.GetSelectedCells(num)[0]) ? "\t" : string.Empty) + gridView.GetRowCellDisplayText(num, current);
				}
				text = text + ((text != string.Empty) ? "\n" : string.Empty) + text2;
			}
			return text;
		}

		private void View_KeyDownCopy(object gridView, KeyEventArgs e)
		{
			GridView gridView2 = gridView as GridView;
			// Handles Ctrl+C and Ctrl+Insert, but only when no cell editor is open. Setting
			// Handled stops the grid's own copy from running after this one.
			if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) && !gridView2.IsEditing)
			{
				Clipboard.SetDataObject(this.GetSelectedCellsText(gridView2));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selected cells are painted white on blue. This must return early, or the gray row rule
		/// below would override the selection colour.
		/// </summary>
		private void View_RowCellStyle(object gridView, RowCellStyleEventArgs e)
		{
			GridView gridView2 = gridView as GridView;
			if (gridView2.IsCellSelected(e.RowHandle, e.Column))
			{
				e.Appearance.BackColor = Color.Blue;
				e.Appearance.ForeColor = Color.White;
				return;
			}
			// A row whose cashe_id reads "1" is shaded light gray. The NULL check comes first so
			// that ToString is not called on an empty value.
			if (!FormPlugin.NULL.Contains(gridView2.GetRowCellValue(e.RowHandle, "cashe_id")) && gridView2.GetRowCellValue(e.RowHandle, "cashe_id").ToString() == "1")
			{
				e.Appearance.BackColor = Color.LightGray;
			}
		}

		/// <summary>
		/// With a focused row, Edit is always enabled, and Insert and Copy follow base.isEditable.
		/// Without a row, only Insert can be enabled. The print menu item is never touched here.
		/// </summary>
		private void UpdateButtons()
		{
			if (this.viewCash.FocusedRowHandle >= 0)
			{
				this.btnInsert.Enabled = base.isEditable;
				this.btnEdit.Enabled = true;
				this.btnCopy.Enabled = base.isEditable;
				this.menuEdit.Enabled = true;
				this.menuCopy.Enabled = base.isEditable;
				if (FormPlugin.NULL.Contains(this.beAccount.EditValue))
				{
					return;
				}
				// Accounts whose cashe_id is "1" never allow Insert or Copy, whatever the user's
				// rights. The same test guards btnInsert_ItemClick and limits btnEdit_ItemClick.
				if (this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString())[0]["cashe_id"].ToString().ToLower() == "1")
				{
					this.btnInsert.Enabled = false;
					this.btnCopy.Enabled = false;
					this.menuCopy.Enabled = false;
					return;
				}
			}
			else
			{
				this.btnInsert.Enabled = base.isEditable;
				this.btnEdit.Enabled = false;
				this.btnCopy.Enabled = false;
				this.menuEdit.Enabled = false;
				this.menuCopy.Enabled = false;
			}
		}

		private void LoadFlow()
		{
			// isLoading stays set while the grid is rebound, so that the FocusedRowChanged and
			// EditValueChanged events fired meanwhile do not call UpdateButtons or start another
			// load. Every exit below clears it again.
			this.isLoading = true;
			int value;
			try
			{
				// An account value that cannot be converted to int ends the load silently and
				// leaves the grid as it was.
				value = Convert.ToInt32(this.beAccount.EditValue);
			}
			catch
			{
				this.isLoading = false;
				return;
			}
			// The focused row index is saved before the data source is replaced, so the cursor can
			// be put back near the same position afterwards.
			int focusedRowHandle = this.viewCash.FocusedRowHandle;
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("tKass.t_flow.getAll", base.Conn);
			sqlDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			// Allows the procedure up to 600 seconds, in place of the SqlCommand default of 30.
			sqlDataAdapter.SelectCommand.CommandTimeout = 600;
			sqlDataAdapter.SelectCommand.Parameters.Add("@account_id", SqlDbType.Int).Value = value;
			// An empty date editor is sent as DBNull instead of being left out, so the procedure
			// always receives both @date_begin and @date_end.
			if (!FormPlugin.NULL.Contains(this.beDateFrom.EditValue))
			{
				sqlDataAdapter.SelectCommand.Parameters.Add("@date_begin", SqlDbType.DateTime).Value = this.beDateFrom.EditValue;
			}
			else
			{
				sqlDataAdapter.SelectCommand.Parameters.Add("@date_begin", SqlDbType.DateTime).Value = DBNull.Value;
			}
			if (!FormPlugin.NULL.Contains(this.beDateTo.EditValue))
			{
				sqlDataAdapter.SelectCommand.Parameters.Add("@date_end", SqlDbType.DateTime).Value = this.beDateTo.EditValue;
			}
			else
			{
				sqlDataAdapter.SelectCommand.Parameters.Add("@date_end", SqlDbType.DateTime).Value = DBNull.Value;
			}
			// The cash tab always asks for all flows; only the register tab passes a user-chosen
			// value for this flag.
			sqlDataAdapter.SelectCommand.Parameters.Add("@only_by_instance", SqlDbType.Bit).Value = false;
			DataSet resultSet = new DataSet();
			try
			{
				// On failure the adapter is disposed and the error is shown, and the previously
				// loaded table stays bound.
				sqlDataAdapter.Fill(resultSet);
			}
			catch (Exception ex)
			{
				sqlDataAdapter.SelectCommand.Parameters.Clear();
				sqlDataAdapter.SelectCommand.Dispose();
				sqlDataAdapter.Dispose();
				FormPlugin.SetOrShowErrMsg("Өгөгдлийг database-с уншихад алдаа гарлаа !!!\n" + ex.Message);
				this.isLoading = false;
				return;
			}
			sqlDataAdapter.Dispose();
			resultSet.Tables[0].TableName = this.flowTable;
			// The grid is unbound before the old flow table is removed, so it is never left
			// pointing at a table that is no longer in dataSet.
			this.gridCash.DataSource = null;
			if (this.dataSet.Tables.IndexOf(this.flowTable) >= 0)
			{
				this.dataSet.Tables.Remove(this.flowTable);
			}
			// The result is copied into the shared dataSet, and the temporary DataSet is then
			// cleared and disposed.
			this.dataSet.Tables.Add(resultSet.Tables[this.flowTable].Copy());
			resultSet.Tables.Clear();
			resultSet.Dispose();
			this.gridCash.DataSource = this.dataSet.Tables[this.flowTable];
			// Restores focus, clamped to the new row count. Example: focus was on row 5 and the
			// reload returns 3 rows, so focus goes to row 2. If no row was focused (-1), nothing
			// is set.
			if (focusedRowHandle > -1)
			{
				if (focusedRowHandle < this.viewCash.RowCount)
				{
					this.viewCash.FocusedRowHandle = focusedRowHandle;
				}
				else
				{
					this.viewCash.FocusedRowHandle = this.viewCash.RowCount - 1;
				}
			}
			this.isLoading = false;
		}

		private void LoadAccounts()
		{
			// The active warehouse id is added to FormPlugin.DBRes before Fill, which runs
			// tKass.t_account.getAll_cash and stores the result as accountTable.
			FormPlugin.DBRes.AddParam(new SqlParameter("@warehouse_id", SqlDbType.Int)).Value = FormPlugin.DefaultSettings.active_warehouse_id;
			FormPlugin.DBRes.Fill(this.dataSet, "tKass.t_account.getAll_cash", this.accountTable);
			this.repoAccount.DataSource = this.dataSet.Tables[this.accountTable];
		}

		/// <summary>
		/// Keeps the cash date range inside the selected account's validity period and then
		/// reloads. The account row is found in accountTable by account_id.
		/// </summary>
		private void beAccount_EditValueChanged(object sender, EventArgs e)
		{
			if (FormPlugin.NULL.Contains(this.beAccount.EditValue))
			{
				return;
			}
			DataRow dataRow = this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString())[0];
			if (FormPlugin.NULL.Contains(this.beDateTo.EditValue))
			{
				this.beDateTo.EditValue = DateTime.Now;
			}
			// The end date is pulled back to the account's date_end when it runs past it. An empty
			// end date is first set to now.
			if (Convert.ToDateTime(dataRow["date_end"]) < Convert.ToDateTime(this.beDateTo.EditValue))
			{
				this.beDateTo.EditValue = dataRow["date_end"];
			}
			if (FormPlugin.NULL.Contains(this.beDateFrom.EditValue))
			{
				// An empty start date defaults to the 1st of the month before the end date's
				// month. Example: an end date on the 20th of a month gives a start on the 1st of
				// the previous month.
				DateTime monthAgo = Convert.ToDateTime(this.beDateTo.EditValue).AddMonths(-1);
				this.beDateFrom.EditValue = new DateTime(monthAgo.Year, monthAgo.Month, 1);
			}
			// If the account begins after the start date, or the range is inverted, the start
			// moves to the account's date_begin. If the end is still before the start, the end is
			// reset to now.
			if (Convert.ToDateTime(dataRow["date_begin"]) > Convert.ToDateTime(this.beDateFrom.EditValue) || Convert.ToDateTime(this.beDateTo.EditValue) < Convert.ToDateTime(this.beDateFrom.EditValue))
			{
				this.beDateFrom.EditValue = dataRow["date_begin"];
			}
			if (Convert.ToDateTime(this.beDateTo.EditValue) < Convert.ToDateTime(this.beDateFrom.EditValue))
			{
				this.beDateTo.EditValue = DateTime.Now;
			}
			DateTime dateTime = Convert.ToDateTime(this.beDateTo.EditValue);
			DateTime dateTime2 = Convert.ToDateTime(this.beDateFrom.EditValue);
			// From the 15th of the month onward, the range is shortened to begin on the 1st of the
			// end date's month. Example: end on the 20th and start in the previous month gives a
			// start on the 1st of the end's month; an end on the 10th keeps the previous month.
			if (dateTime.Day > 14 && dateTime2 < new DateTime(dateTime.Year, dateTime.Month, 1))
			{
				this.beDateFrom.EditValue = new DateTime(dateTime.Year, dateTime.Month, 1);
			}
			// While isLoading is set, only the dates are adjusted; the code that set the flag does
			// its own load.
			if (this.isLoading)
			{
				return;
			}
			this.LoadFlow();
			this.UpdateButtons();
		}

		/// <summary>
		/// Refreshes the action buttons for the new row, except during a reload; LoadFlow's caller
		/// calls UpdateButtons itself afterwards.
		/// </summary>
		private void viewCash_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (this.isLoading)
			{
				return;
			}
			this.UpdateButtons();
		}

		private void PMain_Load(object sender, EventArgs e)
		{
			try
			{
				// Called before any data is loaded or any buttons are set.
				base.SetPermissionVars();
				// Both tabs start with the same default range: from the 1st of the previous month
				// up to now.
				this.beDateTo.EditValue = DateTime.Now;
				DateTime monthAgo = Convert.ToDateTime(this.beDateTo.EditValue).AddMonths(-1);
				this.beDateFrom.EditValue = new DateTime(monthAgo.Year, monthAgo.Month, 1);
				this.registerDateEnd.EditValue = DateTime.Now;
				monthAgo = Convert.ToDateTime(this.registerDateEnd.EditValue).AddMonths(-1);
				this.registerDateBegin.EditValue = new DateTime(monthAgo.Year, monthAgo.Month, 1);
				this.LoadAccounts();
				// When any row has main=1, the first row with is_default=1 is chosen, taken from
				// the whole table and not only from the main rows; if none has it, the first main
				// row is chosen. With no main rows, the first row is used. An empty account table
				// throws here, and the catch below shows the error.
				if (this.dataSet.Tables[this.accountTable].Select("main=1").Length != 0)
				{
					if (this.dataSet.Tables[this.accountTable].Select("is_default=1").Length != 0)
					{
						this.beAccount.EditValue = this.dataSet.Tables[this.accountTable].Select("is_default=1")[0]["account_id"];
					}
					else
					{
						this.beAccount.EditValue = this.dataSet.Tables[this.accountTable].Select("main=1")[0]["account_id"];
					}
				}
				else
				{
					this.beAccount.EditValue = this.dataSet.Tables[this.accountTable].Rows[0]["account_id"];
				}
				// Loading is done here explicitly instead of relying on the EditValueChanged
				// handler fired by the assignment above.
				this.LoadFlow();
				this.UpdateButtons();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
			}
			// Runs after both success and failure, so the form never stays in loading mode.
			this.isLoading = false;
		}

		private void btnInsert_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Nothing is inserted without a chosen account. Insert is refused for an account whose
			// cashe_id is "1", before any dialog opens.
			if (FormPlugin.NULL.Contains(this.beAccount.EditValue))
			{
				return;
			}
			if (this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString())[0]["cashe_id"].ToString().ToLower() == "1")
			{
				MessageBox.Show("Касс /кас файл/ биш байна. Одоогоор өөрчлөх боломжгүй.");
				return;
			}
			// The account's account_id_cash and no_name go to the dialog. If the account row is
			// missing or its values cannot be read, nothing happens.
			int instance_id = -1;
			string text = string.Empty;
			try
			{
				DataRow[] array = this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString());
				if (array.Length == 0)
				{
					return;
				}
				instance_id = Convert.ToInt32(array[0]["account_id_cash"]);
				text = array[0]["no_name"].ToString();
			}
			catch
			{
				return;
			}
			FManageLine fManageLine = new FManageLine();
			fManageLine.Conn = base.Conn;
			fManageLine.tbCashName.EditValue = text;
			fManageLine.account_id_cash = instance_id;
			fManageLine.isEditable = base.isEditable;
			fManageLine.isBatlah = base.isBatlah;
			fManageLine.ShowDialog();
			// Only a saved change triggers a reload. The dialog's i_ID is then searched in the
			// flow table's account_id column, which holds the line id, to focus the new row.
			if (fManageLine.IsDBChanged)
			{
				this.LoadFlow();
				base.SetFocusNewRow_OnGrid(this.viewCash, this.dataSet.Tables[this.flowTable], fManageLine.i_ID, "account_id");
				this.UpdateButtons();
			}
			fManageLine.Dispose();
		}

		private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Without a focused row, GetFocusedDataRow gives nothing, the conversion throws, and
			// the handler returns without opening the dialog.
			int lineId = -1;
			int instance_id;
			try
			{
				lineId = Convert.ToInt32(this.viewCash.GetFocusedDataRow()["account_id"]);
			}
			catch
			{
				return;
			}
			instance_id = -1;
			try
			{
				instance_id = Convert.ToInt32(this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString())[0]["account_id_cash"]);
			}
			catch
			{
				return;
			}
			FManageLine fManageLine = new FManageLine();
			fManageLine.Conn = base.Conn;
			fManageLine.i_ID = lineId;
			fManageLine.account_id_cash = instance_id;
			// The dialog opens read-only when the account's cashe_id is "1" or the line already
			// has a batlah_ognoo value; otherwise the user's isEditable and isBatlah rights are
			// passed on.
			if (this.dataSet.Tables[this.accountTable].Select("account_id=" + this.beAccount.EditValue.ToString())[0]["cashe_id"].ToString().ToLower() != "1" && FormPlugin.NULL.Contains(this.viewCash.GetFocusedDataRow()["batlah_ognoo"]))
			{
				fManageLine.isEditable = base.isEditable;
				fManageLine.isBatlah = base.isBatlah;
			}
			else
			{
				fManageLine.isEditable = false;
				fManageLine.isBatlah = false;
			}
			fManageLine.ShowDialog();
			if (fManageLine.IsDBChanged)
			{
				this.LoadFlow();
				base.SetFocusNewRow_OnGrid(this.viewCash, this.dataSet.Tables[this.flowTable], fManageLine.i_ID, "account_id");
				this.UpdateButtons();
			}
			fManageLine.Dispose();
		}

		/// <summary>
		/// Copies the focused line through tKass.f_t_line_CopyToDay, after checking that the line
		/// was not copied before and after asking the user to confirm.
		/// </summary>
		private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			int num = -1;
			try
			{
				num = Convert.ToInt32(this.viewCash.GetFocusedDataRow()["account_id"]);
			}
			catch
			{
				return;
			}
			FormPlugin.DBRes.AddParam(new SqlParameter("@line_id", SqlDbType.Int)).Value = num;
			FormPlugin.DBRes.Fill(this.dataSet, "tKass.t_line.getByInstance", "t_line_copy");
			// A row with a non-empty account_id from t_line.getByInstance means a copy already
			// exists; its no_dugaar is shown and the copy is refused.
			if (this.dataSet.Tables["t_line_copy"].Rows.Count > 0 && !FormPlugin.NULL.Contains(this.dataSet.Tables["t_line_copy"].Rows[0]["account_id"]))
			{
				FormPlugin.SetOrShowErrMsg("Энэхүү гүйлгээг хуулчихсан байна.\nХуулагдсан гүйлгээ:\n" + this.dataSet.Tables["t_line_copy"].Rows[0]["no_dugaar"].ToString() + "\nЭнэхүү гүйлгээг засах боломжгүй!!!");
				return;
			}
			if (MessageBox.Show("Эх гүйлгээг зөвхөн гүйлгээний дугаар, нэг талын утга өөрчилж болно. Хуулж байна уу ???", "A C C O U N T I N G", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// The function is called with a SELECT but through ExecuteNonQuery, so the rows it
			// returns are discarded. BeginTransaction needs base.Conn to be open already.
			SqlCommand sqlCommand = new SqlCommand("select * from tKass.f_t_line_CopyToDay(@line_id,@user_id)", base.Conn);
			sqlCommand.Parameters.Add("@line_id", SqlDbType.Int).Value = num;
			sqlCommand.Parameters.Add("@user_id", SqlDbType.Int).Value = FormPlugin.UserID;
			SqlTransaction sqlTransaction = base.Conn.BeginTransaction();
			sqlCommand.Transaction = sqlTransaction;
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				// A SqlException rolls back, with any rollback error ignored, and is reported.
				// Other exception types are not caught here.
				try
				{
					sqlTransaction.Rollback();
				}
				catch
				{
				}
				sqlCommand.Parameters.Clear();
				sqlCommand.Dispose();
				FormPlugin.SetOrShowErrMsg("Copy гүйлгээнд алдаа гарлаа !!!\n" + ex.Message);
				return;
			}
			sqlCommand.Dispose();
			// Commits only after the call succeeds, then reloads so the new line shows up in the
			// grid.
			sqlTransaction.Commit();
			this.LoadFlow();
			this.UpdateButtons();
		}

		/// <summary>
		/// Null sender and arguments are passed because the edit and copy handlers never read them.
		/// </summary>
		private void menuEdit_Click(object sender, EventArgs e)
		{
			this.btnEdit_ItemClick(null, null);
		}

		private void menuCopy_Click(object sender, EventArgs e)
		{
			this.btnCopy_ItemClick(null, null);
		}

		private void menuPrint_Click(object sender, EventArgs e)
		{
			if (this.viewCash.FocusedRowHandle < 0)
			{
				return;
			}
			DataRow focusedDataRow = this.viewCash.GetFocusedDataRow();
			int line_id = Convert.ToInt32(focusedDataRow["account_id"]);
			bool flag = true;
			int account_id_cash = Convert.ToInt32(focusedDataRow["account_id_cash"]);
			// The printed amount is orlogo plus zarlaga, with empty values counted as 0. The
			// report type depends on zarlaga alone: a nonzero zarlaga prints an expense receipt.
			// Example: orlogo empty and zarlaga 500 prints the zarlaga report for 500.
			decimal d = Convert.ToDecimal(FormPlugin.NULL.Contains(focusedDataRow["orlogo"]) ? (object)0 : focusedDataRow["orlogo"]) + Convert.ToDecimal(FormPlugin.NULL.Contains(focusedDataRow["zarlaga"]) ? (object)0 : focusedDataRow["zarlaga"]);
			if (!FormPlugin.NULL.Contains(focusedDataRow["zarlaga"]) && Convert.ToDecimal(focusedDataRow["zarlaga"]) != 0m)
			{
				flag = false;
			}
			if (flag)
			{
				// The report layout is chosen by the configured paper width, 5, 56 or 76. Any
				// other width prints nothing.
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 5)
				{
					FormPlugin.ShowPrint(new repCashOrlogo
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
				}
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 56)
				{
					FormPlugin.ShowPrint(new repCashOrlogo56
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
				}
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 76)
				{
					FormPlugin.ShowPrint(new repCashOrlogo76
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
					return;
				}
			}
			else
			{
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 5)
				{
					FormPlugin.ShowPrint(new repCashZarlaga
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
				}
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 56)
				{
					FormPlugin.ShowPrint(new repCashZarlaga56
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
				}
				if (FormPlugin.DefaultSettings.PrinterPaperWidth == 76)
				{
					FormPlugin.ShowPrint(new repCashZarlaga76
					{
						line_id = line_id,
						account_id_cash = account_id_cash,
						Dugaar = focusedDataRow["no_dugaar"].ToString(),
						PrintAmount = d,
						Note = focusedDataRow["Note"].ToString().Trim(),
						date = Convert.ToDateTime(focusedDataRow["date"])
					});
				}
			}
		}

		private void btnList_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.LoadFlow();
			this.UpdateButtons();
		}

		/// <summary>
		/// Queries tKass.t_flow.getAll2 with the register range and the checkbox, then rebinds the
		/// register grid to the refreshed table.
		/// </summary>
		private void btnRegisterList_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormPlugin.DBRes.AddParam(new SqlParameter("@date_begin", SqlDbType.DateTime)).Value = this.registerDateBegin.EditValue;
			FormPlugin.DBRes.AddParam(new SqlParameter("@date_end", SqlDbType.DateTime)).Value = this.registerDateEnd.EditValue;
			FormPlugin.DBRes.AddParam(new SqlParameter("@only_by_instance", SqlDbType.Bit)).Value = this.chkOnlyInstance.Checked;
			FormPlugin.DBRes.Fill(this.dataSet, "tKass.t_flow.getAll2", this.registerTable, CommandType.StoredProcedure);
			this.gridRegister.DataSource = this.dataSet.Tables[this.registerTable];
		}

		/// <summary>
		/// Runs the same query as btnRegisterList_ItemClick, so a change to the checkbox refreshes
		/// the register at once.
		/// </summary>
		private void chkOnlyInstance_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			FormPlugin.DBRes.AddParam(new SqlParameter("@date_begin", SqlDbType.DateTime)).Value = this.registerDateBegin.EditValue;
			FormPlugin.DBRes.AddParam(new SqlParameter("@date_end", SqlDbType.DateTime)).Value = this.registerDateEnd.EditValue;
			FormPlugin.DBRes.AddParam(new SqlParameter("@only_by_instance", SqlDbType.Bit)).Value = this.chkOnlyInstance.Checked;
			FormPlugin.DBRes.Fill(this.dataSet, "tKass.t_flow.getAll2", this.registerTable, CommandType.StoredProcedure);
			this.gridRegister.DataSource = this.dataSet.Tables[this.registerTable];
		}

		/// <summary>
		/// A selected cell takes priority. Otherwise a no_dugaar cell holding non-blank text is
		/// shaded pale green; a blank one goes back to the default colour.
		/// </summary>
		private void viewCash_CustomDrawCell(object gridview, RowCellCustomDrawEventArgs e)
		{
			GridView gridView = gridview as GridView;
			if (gridView.IsCellSelected(e.RowHandle, e.Column))
			{
				e.Appearance.BackColor = Color.Blue;
				e.Appearance.ForeColor = Color.White;
				return;
			}
			if (e.Column.FieldName == "no_dugaar")
			{
				if (!FormPlugin.NULL.Contains(e.CellValue) && e.CellValue.ToString().Trim().Length > 0)
				{
					e.Appearance.BackColor = Color.PaleGreen;
					return;
				}
				e.Appearance.BackColor = Color.Empty;
			}
		}

		/// <summary>
		/// Enter opens the focused line, the same as double-click or the Edit button. This view
		/// also has View_KeyDownCopy attached for copying.
		/// </summary>
		private void viewCash_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.btnEdit_ItemClick(null, null);
			}
		}

		/// <summary>
		/// Opens the edit dialog only when _static._MouseCheck accepts the click for viewCash.
		/// </summary>
		private void gridCash_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!_static._MouseCheck(e, this.viewCash))
			{
				return;
			}
			this.btnEdit_ItemClick(null, null);
		}

		private void viewRegister_CustomDrawCell(object gridview, RowCellCustomDrawEventArgs e)
		{
			GridView gridView = gridview as GridView;
			if (gridView.IsCellSelected(e.RowHandle, e.Column))
			{
				e.Appearance.BackColor = Color.Blue;
				e.Appearance.ForeColor = Color.White;
				return;
			}
			if (e.Column.FieldName == "no_dugaar")
			{
				if (!FormPlugin.NULL.Contains(e.CellValue) && e.CellValue.ToString().Trim().Length > 0)
				{
					e.Appearance.BackColor = Color.PaleGreen;
					return;
				}
				e.Appearance.BackColor = Color.Empty;
			}
		}

		/// <summary>
		/// Exports the cash tab's grid through FormPlugin.ToExcel.
		/// </summary>
		private void btnExcel_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormPlugin.ToExcel("РЕГИСТР [Excel]", this.gridCash);
		}

		/// <summary>
		/// Shows a print preview of the register tab's grid.
		/// </summary>
		private void btnRegisterPrint_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormPlugin.ShowPrint(this.gridRegister, "РЕГИСТР3 [Validate preview]");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a tab control with a cash page and a register page. Each page has its
		/// own BarManager whose Form is that page, so each toolbar docks inside its own tab. This
		/// is also where the grid, view, menu, toolbar and Load event handlers are attached; the
		/// handlers shared by both views are added in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridCash = new DevExpress.XtraGrid.GridControl();
			this.popupCash = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.viewCash = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.bandCashMain = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCashDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashNote = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashOper = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashBatlah = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandCashInstance = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCashNoDugaar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashOrlogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashZarlaga = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandCashBank = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colCashTypeLabel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashMtypeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashStateLabel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCashExtraDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.tabCash = new DevExpress.XtraTab.XtraTabPage();
			this.cashDockLeft = new DevExpress.XtraBars.BarDockControl();
			this.cashDockRight = new DevExpress.XtraBars.BarDockControl();
			this.cashDockBottom = new DevExpress.XtraBars.BarDockControl();
			this.cashDockTop = new DevExpress.XtraBars.BarDockControl();
			this.barTools = new DevExpress.XtraBars.Bar();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabRegister = new DevExpress.XtraTab.XtraTabPage();
			this.gridRegister = new DevExpress.XtraGrid.GridControl();
			this.viewRegister = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.bandInstance = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colInstanceDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colInstanceBeleg = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colInstanceNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colInstanceDateBegin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colInstanceDateEnd = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colInstanceOper = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandSource = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colSourceDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSourceNote = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSourceOper = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSourceBatlah = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandRegisterAmounts = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colRegisterNoDugaar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colRegisterOrlogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colRegisterZarlaga = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandRegisterBank = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colRegisterTypeLabel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colRegisterMtypeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colRegisterStateLabel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.registerDockLeft = new DevExpress.XtraBars.BarDockControl();
			this.registerDockRight = new DevExpress.XtraBars.BarDockControl();
			this.registerDockBottom = new DevExpress.XtraBars.BarDockControl();
			this.registerDockTop = new DevExpress.XtraBars.BarDockControl();
			this.registerBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.registerMainBar = new DevExpress.XtraBars.Bar();
			this.registerDateBegin = new DevExpress.XtraBars.BarEditItem();
			this.repoRegisterDateBegin = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.registerDateEnd = new DevExpress.XtraBars.BarEditItem();
			this.repoRegisterDateEnd = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.btnRegisterList = new DevExpress.XtraBars.BarButtonItem();
			this.chkOnlyInstance = new DevExpress.XtraBars.BarCheckItem();
			this.btnRegisterPrint = new DevExpress.XtraBars.BarButtonItem();
			this.cashBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.cashMainBar = new DevExpress.XtraBars.Bar();
			this.beAccount = new DevExpress.XtraBars.BarEditItem();
			this.repoAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
			this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
			this.beDateFrom = new DevExpress.XtraBars.BarEditItem();
			this.repoDateFrom = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.beDateTo = new DevExpress.XtraBars.BarEditItem();
			this.repoDateTo = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.btnList = new DevExpress.XtraBars.BarButtonItem();
			this.btnExcel = new DevExpress.XtraBars.BarButtonItem();
			this.repoText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repoOrderBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			((System.ComponentModel.ISupportInitialize)this.gridCash).BeginInit();
			this.popupCash.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.viewCash).BeginInit();
			this.tabCash.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.tabControl).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabRegister.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridRegister).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.viewRegister).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.registerBarManager).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateBegin).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateBegin.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateEnd).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateEnd.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cashBarManager).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoAccount).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateFrom).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateFrom.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateTo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateTo.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoText).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repoOrderBy).BeginInit();
			base.SuspendLayout();
			this.gridCash.ContextMenuStrip = this.popupCash;
			this.gridCash.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCash.Location = new System.Drawing.Point(0, 22);
			this.gridCash.MainView = this.viewCash;
			this.gridCash.Name = "gc_pMain_Grid";
			this.gridCash.Size = new System.Drawing.Size(972, 497);
			this.gridCash.TabIndex = 5;
			this.gridCash.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.viewCash
			});
			this.gridCash.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridCash_MouseDoubleClick);
			this.popupCash.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.menuEdit,
				this.menuCopy,
				this.menuSeparator2,
				this.menuPrint,
				this.menuSeparator1
			});
			this.popupCash.Name = "bsm_pMAin_POPUP";
			this.popupCash.Size = new System.Drawing.Size(156, 82);
			this.menuEdit.Name = "bsm_pMAin_POPUP_INSERT";
			this.menuEdit.Size = new System.Drawing.Size(155, 22);
			this.menuEdit.Text = "Засах";
			this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
			this.menuCopy.Name = "bsm_pMAin_POPUP_EDIT";
			this.menuCopy.Size = new System.Drawing.Size(155, 22);
			this.menuCopy.Text = "Хуулах";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			this.menuSeparator2.Name = "toolStripSeparator2";
			this.menuSeparator2.Size = new System.Drawing.Size(152, 6);
			this.menuPrint.Name = "bsm_pMAin_POPUP_CopyToDay";
			this.menuPrint.Size = new System.Drawing.Size(155, 22);
			this.menuPrint.Text = "Хэвлэх";
			this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
			this.menuSeparator1.Name = "toolStripSeparator1";
			this.menuSeparator1.Size = new System.Drawing.Size(152, 6);
			this.viewCash.Appearance.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
			this.viewCash.Appearance.EvenRow.Options.UseBackColor = true;
			this.viewCash.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.bandCashMain,
				this.bandCashInstance,
				this.bandCashBank
			});
			this.viewCash.ColumnPanelRowHeight = 35;
			this.viewCash.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
			{
				this.colCashNoDugaar,
				this.colCashOper,
				this.colCashDate,
				this.colCashNote,
				this.colCashBatlah,
				this.colCashOrlogo,
				this.colCashZarlaga,
				this.colCashBalance,
				this.colCashTypeLabel,
				this.colCashMtypeName,
				this.colCashStateLabel,
				this.colCashExtraDate
			});
			this.viewCash.GridControl = this.gridCash;
			this.viewCash.Name = "cbp_pMain_GridView";
			this.viewCash.OptionsBehavior.Editable = false;
			this.viewCash.OptionsPrint.AutoWidth = false;
			this.viewCash.OptionsSelection.MultiSelect = true;
			this.viewCash.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.viewCash.OptionsView.ColumnAutoWidth = false;
			this.viewCash.OptionsView.EnableAppearanceEvenRow = true;
			this.viewCash.OptionsView.ShowAutoFilterRow = true;
			this.viewCash.OptionsView.ShowFooter = true;
			this.viewCash.OptionsView.ShowGroupPanel = false;
			this.viewCash.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewCash_CustomDrawCell);
			this.viewCash.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewCash_FocusedRowChanged);
			this.viewCash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewCash_KeyDown);
			this.bandCashMain.Columns.Add(this.colCashDate);
			this.bandCashMain.Columns.Add(this.colCashNote);
			this.bandCashMain.Columns.Add(this.colCashOper);
			this.bandCashMain.Columns.Add(this.colCashBatlah);
			this.bandCashMain.MinWidth = 20;
			this.bandCashMain.Name = "cb_pMain_Grid_band";
			this.bandCashMain.VisibleIndex = 0;
			this.bandCashMain.Width = 490;
			this.colCashDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashDate.Caption = "Огноо";
			this.colCashDate.DisplayFormat.FormatString = "yyyy-MM-dd";
			this.colCashDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCashDate.FieldName = "date";
			this.colCashDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colCashDate.Name = "cbc_pMain_Grid_date";
			this.colCashDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "date", "Count={0:n0}")
			});
			this.colCashDate.Visible = true;
			this.colCashDate.Width = 110;
			this.colCashNote.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashNote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashNote.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashNote.Caption = "Утга";
			this.colCashNote.FieldName = "Note";
			this.colCashNote.Name = "cbc_pMain_Grid_note";
			this.colCashNote.Visible = true;
			this.colCashNote.Width = 200;
			this.colCashOper.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashOper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashOper.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashOper.Caption = "Оператор";
			this.colCashOper.FieldName = "oper_label";
			this.colCashOper.Name = "cbc_pMain_Grid_oper";
			this.colCashOper.Visible = true;
			this.colCashOper.Width = 100;
			this.colCashBatlah.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashBatlah.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashBatlah.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashBatlah.Caption = "Баталсан";
			this.colCashBatlah.FieldName = "batlah_ognoo";
			this.colCashBatlah.Name = "cbc_pMain_Grid_batlah";
			this.colCashBatlah.Visible = true;
			this.colCashBatlah.Width = 80;
			this.bandCashInstance.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.bandCashInstance.AppearanceHeader.Options.UseFont = true;
			this.bandCashInstance.AppearanceHeader.Options.UseTextOptions = true;
			this.bandCashInstance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandCashInstance.Caption = "Үүсгэгдсэн гүйлгээ";
			this.bandCashInstance.Columns.Add(this.colCashNoDugaar);
			this.bandCashInstance.Columns.Add(this.colCashOrlogo);
			this.bandCashInstance.Columns.Add(this.colCashZarlaga);
			this.bandCashInstance.Columns.Add(this.colCashBalance);
			this.bandCashInstance.MinWidth = 20;
			this.bandCashInstance.Name = "cbb_pMain_Grid_band_Instance";
			this.bandCashInstance.VisibleIndex = 1;
			this.bandCashInstance.Width = 375;
			this.colCashNoDugaar.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashNoDugaar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashNoDugaar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashNoDugaar.Caption = "Дугаар";
			this.colCashNoDugaar.FieldName = "no_dugaar";
			this.colCashNoDugaar.Name = "cbc_pMain_Grid_no_dugaar";
			this.colCashNoDugaar.Visible = true;
			this.colCashOrlogo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.colCashOrlogo.AppearanceCell.Options.UseBackColor = true;
			this.colCashOrlogo.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashOrlogo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashOrlogo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashOrlogo.Caption = "Авлага";
			this.colCashOrlogo.DisplayFormat.FormatString = "c2";
			this.colCashOrlogo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCashOrlogo.FieldName = "orlogo";
			this.colCashOrlogo.Name = "cbc_pMain_Grid_orlogo";
			this.colCashOrlogo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "orlogo", "{0:n2}")
			});
			this.colCashOrlogo.Visible = true;
			this.colCashOrlogo.Width = 100;
			this.colCashZarlaga.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.colCashZarlaga.AppearanceCell.Options.UseBackColor = true;
			this.colCashZarlaga.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashZarlaga.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashZarlaga.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashZarlaga.Caption = "Өглөг";
			this.colCashZarlaga.DisplayFormat.FormatString = "c2";
			this.colCashZarlaga.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCashZarlaga.FieldName = "zarlaga";
			this.colCashZarlaga.Name = "cbc_pMain_Grid_zarlaga";
			this.colCashZarlaga.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "zarlaga", "{0:n2}")
			});
			this.colCashZarlaga.Visible = true;
			this.colCashZarlaga.Width = 100;
			this.colCashBalance.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashBalance.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashBalance.Caption = "Үлдэгдэл";
			this.colCashBalance.DisplayFormat.FormatString = "c2";
			this.colCashBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCashBalance.FieldName = "balance";
			this.colCashBalance.Name = "cbc_pMain_Grid_balance";
			this.colCashBalance.Visible = true;
			this.colCashBalance.Width = 100;
			this.bandCashBank.Columns.Add(this.colCashTypeLabel);
			this.bandCashBank.Columns.Add(this.colCashMtypeName);
			this.bandCashBank.Columns.Add(this.colCashStateLabel);
			this.bandCashBank.Columns.Add(this.colCashExtraDate);
			this.bandCashBank.MinWidth = 20;
			this.bandCashBank.Name = "cbb_pMain_Grid_bank";
			this.bandCashBank.VisibleIndex = 2;
			this.bandCashBank.Width = 510;
			this.colCashTypeLabel.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colCashTypeLabel.AppearanceCell.Options.UseBackColor = true;
			this.colCashTypeLabel.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashTypeLabel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashTypeLabel.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashTypeLabel.Caption = "Төрөл";
			this.colCashTypeLabel.FieldName = "type_label";
			this.colCashTypeLabel.Name = "cbc_pMain_Grid_type_label";
			this.colCashTypeLabel.Visible = true;
			this.colCashTypeLabel.Width = 90;
			this.colCashMtypeName.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colCashMtypeName.AppearanceCell.Options.UseBackColor = true;
			this.colCashMtypeName.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashMtypeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashMtypeName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashMtypeName.Caption = "Подписьчик";
			this.colCashMtypeName.FieldName = "mtype_name";
			this.colCashMtypeName.Name = "cbc_pMain_Grid_mtype_name";
			this.colCashMtypeName.Visible = true;
			this.colCashMtypeName.Width = 200;
			this.colCashStateLabel.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colCashStateLabel.AppearanceCell.Options.UseBackColor = true;
			this.colCashStateLabel.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashStateLabel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashStateLabel.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashStateLabel.Caption = "Төлөв";
			this.colCashStateLabel.FieldName = "state_label";
			this.colCashStateLabel.Name = "cbc_pMain_Grid_state_label";
			this.colCashStateLabel.Visible = true;
			this.colCashStateLabel.Width = 100;
			this.colCashExtraDate.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colCashExtraDate.AppearanceCell.Options.UseBackColor = true;
			this.colCashExtraDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colCashExtraDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCashExtraDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colCashExtraDate.Caption = "Бүртгэсэн огноо";
			this.colCashExtraDate.DisplayFormat.FormatString = "yyyy-MM-dd";
			this.colCashExtraDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCashExtraDate.FieldName = "date_reg";
			this.colCashExtraDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colCashExtraDate.Name = "cbc_pMain_Grid_date_reg";
			this.colCashExtraDate.Visible = true;
			this.colCashExtraDate.Width = 120;
			this.tabCash.Controls.Add(this.gridCash);
			this.tabCash.Controls.Add(this.cashDockLeft);
			this.tabCash.Controls.Add(this.cashDockRight);
			this.tabCash.Controls.Add(this.cashDockBottom);
			this.tabCash.Controls.Add(this.cashDockTop);
			this.tabCash.Name = "cb_pMain_page1";
			this.tabCash.Size = new System.Drawing.Size(972, 519);
			this.tabCash.Text = "Касс";
			this.cashDockLeft.CausesValidation = false;
			this.cashDockLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.cashDockLeft.Location = new System.Drawing.Point(0, 22);
			this.cashDockLeft.Size = new System.Drawing.Size(0, 497);
			this.cashDockRight.CausesValidation = false;
			this.cashDockRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.cashDockRight.Location = new System.Drawing.Point(972, 22);
			this.cashDockRight.Size = new System.Drawing.Size(0, 497);
			this.cashDockBottom.CausesValidation = false;
			this.cashDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cashDockBottom.Location = new System.Drawing.Point(0, 519);
			this.cashDockBottom.Size = new System.Drawing.Size(972, 0);
			this.cashDockTop.CausesValidation = false;
			this.cashDockTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.cashDockTop.Location = new System.Drawing.Point(0, 0);
			this.cashDockTop.Size = new System.Drawing.Size(972, 22);
			this.barTools.BarName = "tools";
			this.barTools.DockCol = 0;
			this.barTools.DockRow = 0;
			this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barTools.FloatSize = new System.Drawing.Size(0, 40);
			this.barTools.OptionsBar.AllowQuickCustomization = false;
			this.barTools.OptionsBar.DisableClose = true;
			this.barTools.OptionsBar.DisableCustomization = true;
			this.barTools.OptionsBar.DrawDragBorder = false;
			this.barTools.OptionsBar.MultiLine = true;
			this.barTools.OptionsBar.UseWholeRow = true;
			this.barTools.Text = "tools";
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "cb_pMain_tab";
			this.tabControl.SelectedTabPage = this.tabCash;
			this.tabControl.Size = new System.Drawing.Size(978, 547);
			this.tabControl.TabIndex = 13;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				this.tabCash,
				this.tabRegister
			});
			this.tabRegister.Controls.Add(this.gridRegister);
			this.tabRegister.Controls.Add(this.registerDockLeft);
			this.tabRegister.Controls.Add(this.registerDockRight);
			this.tabRegister.Controls.Add(this.registerDockBottom);
			this.tabRegister.Controls.Add(this.registerDockTop);
			this.tabRegister.Name = "cb_pMain_page2";
			this.tabRegister.Size = new System.Drawing.Size(972, 519);
			this.tabRegister.Text = "Касс /регистр/";
			this.gridRegister.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRegister.Location = new System.Drawing.Point(0, 22);
			this.gridRegister.MainView = this.viewRegister;
			this.gridRegister.Name = "gc_pMain_Grid2";
			this.gridRegister.Size = new System.Drawing.Size(972, 497);
			this.gridRegister.TabIndex = 43;
			this.gridRegister.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.viewRegister
			});
			this.viewRegister.Appearance.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
			this.viewRegister.Appearance.EvenRow.Options.UseBackColor = true;
			this.viewRegister.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[]
			{
				this.bandInstance,
				this.bandSource,
				this.bandRegisterAmounts,
				this.bandRegisterBank
			});
			this.viewRegister.ColumnPanelRowHeight = 35;
			this.viewRegister.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[]
			{
				this.colInstanceDate,
				this.colInstanceBeleg,
				this.colInstanceNo,
				this.colInstanceDateBegin,
				this.colInstanceDateEnd,
				this.colInstanceOper,
				this.colRegisterNoDugaar,
				this.colSourceOper,
				this.colSourceDate,
				this.colSourceNote,
				this.colSourceBatlah,
				this.colRegisterOrlogo,
				this.colRegisterZarlaga,
				this.colRegisterTypeLabel,
				this.colRegisterMtypeName,
				this.colRegisterStateLabel
			});
			this.viewRegister.GridControl = this.gridRegister;
			this.viewRegister.Name = "cbp_pMain_GridView2";
			this.viewRegister.OptionsBehavior.Editable = false;
			this.viewRegister.OptionsPrint.AutoWidth = false;
			this.viewRegister.OptionsSelection.MultiSelect = true;
			this.viewRegister.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.viewRegister.OptionsView.ColumnAutoWidth = false;
			this.viewRegister.OptionsView.EnableAppearanceEvenRow = true;
			this.viewRegister.OptionsView.ShowAutoFilterRow = true;
			this.viewRegister.OptionsView.ShowFooter = true;
			this.viewRegister.OptionsView.ShowGroupPanel = false;
			this.viewRegister.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewRegister_CustomDrawCell);
			this.bandInstance.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.bandInstance.AppearanceHeader.Options.UseFont = true;
			this.bandInstance.AppearanceHeader.Options.UseTextOptions = true;
			this.bandInstance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandInstance.Caption = "Үүсгэгдсэн гүйлгээ";
			this.bandInstance.Columns.Add(this.colInstanceDate);
			this.bandInstance.Columns.Add(this.colInstanceBeleg);
			this.bandInstance.Columns.Add(this.colInstanceNo);
			this.bandInstance.Columns.Add(this.colInstanceDateBegin);
			this.bandInstance.Columns.Add(this.colInstanceDateEnd);
			this.bandInstance.Columns.Add(this.colInstanceOper);
			this.bandInstance.MinWidth = 20;
			this.bandInstance.Name = "cbb_pMain_Grid2_band_Instance";
			this.bandInstance.VisibleIndex = 0;
			this.bandInstance.Width = 580;
			this.colInstanceDate.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceDate.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceDate.Caption = "Огноо";
			this.colInstanceDate.FieldName = "date";
			this.colInstanceDate.Name = "cbc_pMain_Grid2_date";
			this.colInstanceDate.Visible = true;
			this.colInstanceDate.Width = 70;
			this.colInstanceBeleg.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceBeleg.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceBeleg.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceBeleg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceBeleg.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceBeleg.Caption = "Баримт";
			this.colInstanceBeleg.FieldName = "beleg_dugaar";
			this.colInstanceBeleg.Name = "cbc_pMain_Grid2_beleg_dugaar";
			this.colInstanceBeleg.Visible = true;
			this.colInstanceBeleg.Width = 150;
			this.colInstanceNo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceNo.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceNo.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceNo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceNo.Caption = "Дугаар";
			this.colInstanceNo.FieldName = "no_dugaar";
			this.colInstanceNo.Name = "cbc_pMain_Grid2_no_dugaar";
			this.colInstanceNo.Visible = true;
			this.colInstanceNo.Width = 120;
			this.colInstanceDateBegin.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceDateBegin.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceDateBegin.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceDateBegin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceDateBegin.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceDateBegin.Caption = "Огноо Эхлэх";
			this.colInstanceDateBegin.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.colInstanceDateBegin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colInstanceDateBegin.FieldName = "date_begin";
			this.colInstanceDateBegin.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colInstanceDateBegin.Name = "cbc_pMain_Grid2_zarlaga";
			this.colInstanceDateBegin.Visible = true;
			this.colInstanceDateBegin.Width = 80;
			this.colInstanceDateEnd.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceDateEnd.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceDateEnd.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceDateEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceDateEnd.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceDateEnd.Caption = "Огноо Дуусах";
			this.colInstanceDateEnd.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.colInstanceDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colInstanceDateEnd.FieldName = "date_end";
			this.colInstanceDateEnd.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colInstanceDateEnd.Name = "cbc_pMain_Grid2_orlogo";
			this.colInstanceDateEnd.Visible = true;
			this.colInstanceDateEnd.Width = 80;
			this.colInstanceOper.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.colInstanceOper.AppearanceCell.Options.UseBackColor = true;
			this.colInstanceOper.AppearanceHeader.Options.UseTextOptions = true;
			this.colInstanceOper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colInstanceOper.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInstanceOper.Caption = "Оператор";
			this.colInstanceOper.FieldName = "oper_label";
			this.colInstanceOper.Name = "cbc_pMain_Grid2_oper_label";
			this.colInstanceOper.Visible = true;
			this.colInstanceOper.Width = 80;
			this.bandSource.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.bandSource.AppearanceHeader.Options.UseFont = true;
			this.bandSource.AppearanceHeader.Options.UseTextOptions = true;
			this.bandSource.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandSource.Caption = "Эх гүйлгээний мэдээлэл";
			this.bandSource.Columns.Add(this.colSourceDate);
			this.bandSource.Columns.Add(this.colSourceNote);
			this.bandSource.Columns.Add(this.colSourceOper);
			this.bandSource.Columns.Add(this.colSourceBatlah);
			this.bandSource.MinWidth = 20;
			this.bandSource.Name = "cbb_pMain_Grid2_band_Instance_source";
			this.bandSource.VisibleIndex = 1;
			this.bandSource.Width = 490;
			this.colSourceDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colSourceDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colSourceDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colSourceDate.Caption = "Огноо";
			this.colSourceDate.DisplayFormat.FormatString = "yyyy-MM-dd";
			this.colSourceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSourceDate.FieldName = "date";
			this.colSourceDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			this.colSourceDate.Name = "cbc_pMain_Grid2_date_source";
			this.colSourceDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "date", "Count={0:n0}")
			});
			this.colSourceDate.Visible = true;
			this.colSourceDate.Width = 110;
			this.colSourceNote.AppearanceHeader.Options.UseTextOptions = true;
			this.colSourceNote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colSourceNote.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colSourceNote.Caption = "Тайлбар";
			this.colSourceNote.FieldName = "Note";
			this.colSourceNote.Name = "cbc_pMain_Grid2_Note_source";
			this.colSourceNote.Visible = true;
			this.colSourceNote.Width = 200;
			this.colSourceOper.AppearanceHeader.Options.UseTextOptions = true;
			this.colSourceOper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colSourceOper.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colSourceOper.Caption = "Оператор";
			this.colSourceOper.FieldName = "oper_label";
			this.colSourceOper.Name = "cbc_pMain_Grid_oper_label_source";
			this.colSourceOper.Visible = true;
			this.colSourceOper.Width = 100;
			this.colSourceBatlah.AppearanceHeader.Options.UseTextOptions = true;
			this.colSourceBatlah.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colSourceBatlah.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colSourceBatlah.Caption = "Баталсан";
			this.colSourceBatlah.FieldName = "batlah_ognoo";
			this.colSourceBatlah.Name = "cbc_pMain_Grid2_batlah_ognoo_source";
			this.colSourceBatlah.Visible = true;
			this.colSourceBatlah.Width = 80;
			this.bandRegisterAmounts.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.bandRegisterAmounts.AppearanceHeader.Options.UseFont = true;
			this.bandRegisterAmounts.AppearanceHeader.Options.UseTextOptions = true;
			this.bandRegisterAmounts.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bandRegisterAmounts.Caption = "Гүйлгээ";
			this.bandRegisterAmounts.Columns.Add(this.colRegisterNoDugaar);
			this.bandRegisterAmounts.Columns.Add(this.colRegisterOrlogo);
			this.bandRegisterAmounts.Columns.Add(this.colRegisterZarlaga);
			this.bandRegisterAmounts.MinWidth = 20;
			this.bandRegisterAmounts.Name = "cbb_pMain_Grid2_band1";
			this.bandRegisterAmounts.VisibleIndex = 2;
			this.bandRegisterAmounts.Width = 275;
			this.colRegisterNoDugaar.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterNoDugaar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterNoDugaar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterNoDugaar.Caption = "Дугаар";
			this.colRegisterNoDugaar.FieldName = "no_dugaar";
			this.colRegisterNoDugaar.Name = "cbc_pMain_Grid2_day";
			this.colRegisterNoDugaar.Visible = true;
			this.colRegisterOrlogo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.colRegisterOrlogo.AppearanceCell.Options.UseBackColor = true;
			this.colRegisterOrlogo.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterOrlogo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterOrlogo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterOrlogo.Caption = "Авлага";
			this.colRegisterOrlogo.DisplayFormat.FormatString = "c2";
			this.colRegisterOrlogo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRegisterOrlogo.FieldName = "orlogo";
			this.colRegisterOrlogo.Name = "cbc_pMain_Grid2_DaySum1";
			this.colRegisterOrlogo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "orlogo", "{0:n2}")
			});
			this.colRegisterOrlogo.Visible = true;
			this.colRegisterOrlogo.Width = 100;
			this.colRegisterZarlaga.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.colRegisterZarlaga.AppearanceCell.Options.UseBackColor = true;
			this.colRegisterZarlaga.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterZarlaga.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterZarlaga.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterZarlaga.Caption = "Өглөг";
			this.colRegisterZarlaga.DisplayFormat.FormatString = "c2";
			this.colRegisterZarlaga.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRegisterZarlaga.FieldName = "zarlaga";
			this.colRegisterZarlaga.Name = "cbc_pMain_Grid2_DaySum";
			this.colRegisterZarlaga.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "zarlaga", "{0:n2}")
			});
			this.colRegisterZarlaga.Visible = true;
			this.colRegisterZarlaga.Width = 100;
			this.bandRegisterBank.Columns.Add(this.colRegisterTypeLabel);
			this.bandRegisterBank.Columns.Add(this.colRegisterMtypeName);
			this.bandRegisterBank.Columns.Add(this.colRegisterStateLabel);
			this.bandRegisterBank.MinWidth = 20;
			this.bandRegisterBank.Name = "cbb_pMain_Grid2_bank";
			this.bandRegisterBank.VisibleIndex = 3;
			this.bandRegisterBank.Width = 390;
			this.colRegisterTypeLabel.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colRegisterTypeLabel.AppearanceCell.Options.UseBackColor = true;
			this.colRegisterTypeLabel.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterTypeLabel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterTypeLabel.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterTypeLabel.Caption = "Төрөл";
			this.colRegisterTypeLabel.FieldName = "type_label";
			this.colRegisterTypeLabel.Name = "cbc_pMain_Grid2_type_label";
			this.colRegisterTypeLabel.Visible = true;
			this.colRegisterTypeLabel.Width = 90;
			this.colRegisterMtypeName.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colRegisterMtypeName.AppearanceCell.Options.UseBackColor = true;
			this.colRegisterMtypeName.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterMtypeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterMtypeName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterMtypeName.Caption = "Подписьчик";
			this.colRegisterMtypeName.FieldName = "mtype_name";
			this.colRegisterMtypeName.Name = "cbc_pMain_Grid2_mtype_name";
			this.colRegisterMtypeName.Visible = true;
			this.colRegisterMtypeName.Width = 200;
			this.colRegisterStateLabel.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.colRegisterStateLabel.AppearanceCell.Options.UseBackColor = true;
			this.colRegisterStateLabel.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegisterStateLabel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRegisterStateLabel.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colRegisterStateLabel.Caption = "Төлөв";
			this.colRegisterStateLabel.FieldName = "state_label";
			this.colRegisterStateLabel.Name = "cbc_pMain_Grid2_state_label";
			this.colRegisterStateLabel.Visible = true;
			this.colRegisterStateLabel.Width = 100;
			this.registerDockLeft.CausesValidation = false;
			this.registerDockLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.registerDockLeft.Location = new System.Drawing.Point(0, 22);
			this.registerDockLeft.Size = new System.Drawing.Size(0, 497);
			this.registerDockRight.CausesValidation = false;
			this.registerDockRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.registerDockRight.Location = new System.Drawing.Point(972, 22);
			this.registerDockRight.Size = new System.Drawing.Size(0, 497);
			this.registerDockBottom.CausesValidation = false;
			this.registerDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.registerDockBottom.Location = new System.Drawing.Point(0, 519);
			this.registerDockBottom.Size = new System.Drawing.Size(972, 0);
			this.registerDockTop.CausesValidation = false;
			this.registerDockTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.registerDockTop.Location = new System.Drawing.Point(0, 0);
			this.registerDockTop.Size = new System.Drawing.Size(972, 22);
			this.registerBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
			{
				this.registerMainBar
			});
			this.registerBarManager.DockControls.Add(this.registerDockTop);
			this.registerBarManager.DockControls.Add(this.registerDockBottom);
			this.registerBarManager.DockControls.Add(this.registerDockLeft);
			this.registerBarManager.DockControls.Add(this.registerDockRight);
			this.registerBarManager.Form = this.tabRegister;
			this.registerBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.registerDateBegin,
				this.registerDateEnd,
				this.btnRegisterList,
				this.chkOnlyInstance,
				this.btnRegisterPrint
			});
			this.registerBarManager.MainMenu = this.registerMainBar;
			this.registerBarManager.MaxItemId = 5;
			this.registerBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repoRegisterDateBegin,
				this.repoRegisterDateEnd
			});
			this.registerMainBar.BarName = "Main menu";
			this.registerMainBar.DockCol = 0;
			this.registerMainBar.DockRow = 0;
			this.registerMainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.registerMainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.registerDateBegin),
				new DevExpress.XtraBars.LinkPersistInfo(this.registerDateEnd),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnRegisterList),
				new DevExpress.XtraBars.LinkPersistInfo(this.chkOnlyInstance),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnRegisterPrint)
			});
			this.registerMainBar.OptionsBar.AllowQuickCustomization = false;
			this.registerMainBar.OptionsBar.DisableClose = true;
			this.registerMainBar.OptionsBar.DisableCustomization = true;
			this.registerMainBar.OptionsBar.DrawDragBorder = false;
			this.registerMainBar.OptionsBar.MultiLine = true;
			this.registerMainBar.OptionsBar.UseWholeRow = true;
			this.registerMainBar.Text = "Main menu";
			this.registerDateBegin.Caption = "Огноо Эхлэх";
			this.registerDateBegin.Edit = this.repoRegisterDateBegin;
			this.registerDateBegin.EditWidth = 340;
			this.registerDateBegin.Id = 0;
			this.registerDateBegin.ItemAppearance.Normal.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.registerDateBegin.ItemAppearance.Normal.Options.UseFont = true;
			this.registerDateBegin.Name = "cbe_pMain_DateBegin";
			this.registerDateBegin.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.repoRegisterDateBegin.AutoHeight = false;
			this.repoRegisterDateBegin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repoRegisterDateBegin.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repoRegisterDateBegin.DisplayFormat.FormatString = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateBegin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateBegin.EditFormat.FormatString = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateBegin.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateBegin.Mask.EditMask = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateBegin.Name = "cbre_pMain_DateBegin";
			this.registerDateEnd.Edit = this.repoRegisterDateEnd;
			this.registerDateEnd.EditWidth = 100;
			this.registerDateEnd.Id = 1;
			this.registerDateEnd.Name = "cbe_pMain_DateEnd";
			this.repoRegisterDateEnd.AutoHeight = false;
			this.repoRegisterDateEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repoRegisterDateEnd.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repoRegisterDateEnd.DisplayFormat.FormatString = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateEnd.EditFormat.FormatString = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateEnd.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repoRegisterDateEnd.Mask.EditMask = "yyyy-MM-dd hh:mm:ss";
			this.repoRegisterDateEnd.Name = "cbre_pMain_DateEnd";
			this.btnRegisterList.Caption = "Жагсаалт";
			this.btnRegisterList.Id = 2;
			this.btnRegisterList.Name = "cbbc_pMain_List";
			this.btnRegisterList.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnRegisterList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRegisterList_ItemClick);
			this.chkOnlyInstance.Caption = "Зөвхөн үүссэн гүйлгээ";
			this.chkOnlyInstance.Id = 3;
			this.chkOnlyInstance.Name = "cbc_pMain_Only";
			this.chkOnlyInstance.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.chkOnlyInstance.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkOnlyInstance_CheckedChanged);
			this.btnRegisterPrint.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnRegisterPrint.Caption = "Print";
			this.btnRegisterPrint.Id = 4;
			this.btnRegisterPrint.Name = "cbbe_pMain_register_print";
			this.btnRegisterPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRegisterPrint_ItemClick);
			this.cashBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[]
			{
				this.cashMainBar
			});
			this.cashBarManager.DockControls.Add(this.cashDockTop);
			this.cashBarManager.DockControls.Add(this.cashDockBottom);
			this.cashBarManager.DockControls.Add(this.cashDockLeft);
			this.cashBarManager.DockControls.Add(this.cashDockRight);
			this.cashBarManager.Form = this.tabCash;
			this.cashBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.beAccount,
				this.btnInsert,
				this.btnEdit,
				this.btnCopy,
				this.beDateFrom,
				this.beDateTo,
				this.btnList,
				this.btnExcel
			});
			this.cashBarManager.MainMenu = this.cashMainBar;
			this.cashBarManager.MaxItemId = 17;
			this.cashBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repoText,
				this.repoAccount,
				this.repoDateFrom,
				this.repoDateTo,
				this.repoOrderBy
			});
			this.cashMainBar.BarName = "Main menu";
			this.cashMainBar.DockCol = 0;
			this.cashMainBar.DockRow = 0;
			this.cashMainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.cashMainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.beAccount),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
				new DevExpress.XtraBars.LinkPersistInfo(this.beDateFrom, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.beDateTo),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnList),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnExcel)
			});
			this.cashMainBar.OptionsBar.AllowQuickCustomization = false;
			this.cashMainBar.OptionsBar.DisableClose = true;
			this.cashMainBar.OptionsBar.DisableCustomization = true;
			this.cashMainBar.OptionsBar.DrawDragBorder = false;
			this.cashMainBar.OptionsBar.MultiLine = true;
			this.cashMainBar.OptionsBar.UseWholeRow = true;
			this.cashMainBar.Text = "Main menu";
			this.beAccount.Caption = "Касс";
			this.beAccount.Edit = this.repoAccount;
			this.beAccount.EditWidth = 180;
			this.beAccount.Id = 1;
			this.beAccount.ItemAppearance.Normal.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.beAccount.ItemAppearance.Normal.Options.UseFont = true;
			this.beAccount.Name = "bme_pMain_account";
			this.beAccount.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.beAccount.EditValueChanged += new System.EventHandler(this.beAccount_EditValueChanged);
			this.repoAccount.AutoHeight = false;
			this.repoAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repoAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("no_name", 80, "Доллар/төгрөг мөн эсэх"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", 150, "Товч утга"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("dollar", 30, "Дол"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("batlah_ognoo", 60, "Баталсан"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("date_begin", "Date begin", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd HH:mm:ss", true, DevExpress.Utils.HorzAlignment.Default),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("date_end", "Date end", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd HH:mm:ss", true, DevExpress.Utils.HorzAlignment.Default)
			});
			this.repoAccount.DisplayMember = "no_name";
			this.repoAccount.Name = "clue_pMain_account";
			this.repoAccount.NullText = "";
			this.repoAccount.PopupWidth = 480;
			this.repoAccount.ValueMember = "account_id";
			this.btnInsert.Caption = "Нэмэх";
			this.btnInsert.Id = 2;
			this.btnInsert.Name = "bbe_pMain_insert";
			this.btnInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsert_ItemClick);
			this.btnEdit.Caption = "Засах";
			this.btnEdit.Id = 3;
			this.btnEdit.Name = "bbe_pMain_update";
			this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
			this.btnCopy.Caption = "Хуулах";
			this.btnCopy.Id = 4;
			this.btnCopy.Name = "bbe_pMain_delete";
			this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
			this.beDateFrom.Caption = "Хэзээнээс";
			this.beDateFrom.Edit = this.repoDateFrom;
			this.beDateFrom.EditWidth = 210;
			this.beDateFrom.Id = 8;
			this.beDateFrom.ItemAppearance.Normal.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.beDateFrom.ItemAppearance.Normal.Options.UseFont = true;
			this.beDateFrom.Name = "date_begin";
			this.beDateFrom.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.repoDateFrom.AutoHeight = false;
			this.repoDateFrom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repoDateFrom.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repoDateFrom.Name = "cbre_pMain_DateFrom";
			this.beDateTo.Caption = "Хэзээ хүртэл";
			this.beDateTo.Edit = this.repoDateTo;
			this.beDateTo.EditWidth = 115;
			this.beDateTo.Id = 9;
			this.beDateTo.Name = "date_end";
			this.beDateTo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.repoDateTo.AutoHeight = false;
			this.repoDateTo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repoDateTo.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repoDateTo.Name = "cbre_pMain_DateTo";
			this.btnList.Caption = "Жагсаалт";
			this.btnList.Id = 10;
			this.btnList.ItemAppearance.Normal.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold);
			this.btnList.ItemAppearance.Normal.Options.UseFont = true;
			this.btnList.Name = "cbbc_pMain_List";
			this.btnList.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.btnList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnList_ItemClick);
			this.btnExcel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.btnExcel.Caption = "Excel";
			this.btnExcel.Id = 15;
			this.btnExcel.Name = "cbbe_pMain_excel";
			this.btnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExcel_ItemClick);
			this.repoText.AutoHeight = false;
			this.repoText.Name = "bre_pMain_text";
			this.repoOrderBy.AutoHeight = false;
			this.repoOrderBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repoOrderBy.Items.AddRange(new object[]
			{
				"Үйлдсэн өдрөөр",
				"Огнооны дагуу"
			});
			this.repoOrderBy.Name = "rie_pMain_order_by";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(978, 547);
			base.Controls.Add(this.tabControl);
			base.Name = "Tkass_pMain";
			this.ShowIcon = false;
			this.Text = "Касс - Данс";
			base.Load += new System.EventHandler(this.PMain_Load);
			((System.ComponentModel.ISupportInitialize)this.gridCash).EndInit();
			this.popupCash.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.viewCash).EndInit();
			this.tabCash.ResumeLayout(false);
			this.tabCash.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.tabControl).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabRegister.ResumeLayout(false);
			this.tabRegister.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridRegister).EndInit();
			((System.ComponentModel.ISupportInitialize)this.viewRegister).EndInit();
			((System.ComponentModel.ISupportInitialize)this.registerBarManager).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateBegin.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateBegin).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateEnd.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoRegisterDateEnd).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cashBarManager).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoAccount).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateFrom.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateFrom).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateTo.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoDateTo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoText).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repoOrderBy).EndInit();
			base.ResumeLayout(false);
		}
	}
}
