/*
 * Edits one inventory header (check-in and check-out dates plus a warehouse name) and, for the
 * warehouse focused in the left grid, a grid of detail rows that hold locator, user, appearance,
 * percent and locked quantity. Everything is read into the shared DataSet ds. Detail rows are
 * written one at a time as their cells change. Removed rows are queued and deleted only when Save
 * or Confirm runs, inside a transaction that always calls SaveHeader first so that i_ID exists.
 * When the form closes without OK, the rows tied to this session's systemDate and user are cleared
 * through sp_DeleteTemporaryByUser.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Columns;

namespace Minovio_Drarevex
{
    public partial class FManage : PluginInterface.FormPlugin
    {
        #region Variable Section

        /// <summary>
        /// Single DataSet for every table this form fills through DBRes. Tables are addressed by
        /// the name fields below, plus "Users" and "InventoryHeader", so renaming one of those
        /// fields changes which table each grid binds to.
        /// </summary>
        private DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Set once in FManage_Load and then reused. It keys detail rows written before the header
        /// has an id, it is passed to the copy dialog, and it is sent to the cleanup call on close,
        /// so it must stay the same for the whole lifetime of the form.
        /// </summary>
        private DateTime systemDate;
        /// <summary>
        /// Backing field for is_confirmed. Set it through the property so the buttons and grid stay
        /// in step with it.
        /// </summary>
        private bool confirmed;
        /// <summary>
        /// Header id. The value -1 means the header is not saved yet. The caller sets it before the
        /// form loads. SaveHeader replaces it with the new identity, and failure paths put -1 back
        /// for new records.
        /// </summary>
        public int i_ID = -1;
        private string detailsTable = "Details";
        private string lockedTable = "Inventory_Locked";
        private string inventoryTable = "Inventory";
        private string locatorTable = "Locator";
        /// <summary>
        /// Ids of already-saved detail rows removed from the grid. Rows without an id are never
        /// added here. DeleteRemovedDetails turns the list into a single DELETE.
        /// </summary>
        private System.Collections.Generic.List<int> deletedDetailIds = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Cleared while the code itself writes a derived cell (percent or qty_locked), so that
        /// gvInventoryLocked_CellValueChanged does not recompute the cell the user just edited.
        /// </summary>
        private bool handleCellChanges = true;
        /// <summary>
        /// DataView placed into the open locator editor by gvInventoryLocked_ShownEditor and
        /// disposed by gvInventoryLocked_HiddenEditor. It is non-null only while such an editor is
        /// showing.
        /// </summary>
        private DataView filteredView;
        /// <summary>
        /// True only when the form opened with i_ID -1 and no save has yet committed. Every failure
        /// path checks it to reset i_ID to -1, so a retry inserts again instead of updating an id
        /// that was rolled back.
        /// </summary>
        private bool isNewRecord;

        #endregion Variable Section
        #region Constructor

        public FManage()
        {
            InitializeComponent();
            // Form Designer dan image langsung di load
            this.btnSave.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnRefresh.Image");
            this.btnCancel.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnHapus.Image");
            this.btnPrint.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnSchemaCopy.Image");

            this.FormClosed += FManage_FormClosed;
        }

        #endregion Constructor

        /// <summary>
        /// Setting true on a header with i_ID -1 is refused: the field drops back to false and the
        /// UI is left unchanged. Setting false on such a header also leaves the UI unchanged.
        /// Otherwise, true locks the add, delete and save buttons and makes the detail grid
        /// read-only, while false unlocks them, with btnSave following isEditable rather than being
        /// forced on.
        /// </summary>
        public bool is_confirmed
        {
            get { return confirmed; }
            set
            {
                confirmed = value;
                if (confirmed)
                {
                    // A header that was never saved cannot be shown as confirmed.
                    if (i_ID == -1)
                    {
                        confirmed = false;
                        return;
                    }

                    btnConfirm.Text = "&Batal Konfirmasi";
                    btnConfirm.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnNoFinish.Image");
                    lblConfirm.Text = "Sudah Dikonfirmasi";
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    gvMain.OptionsBehavior.Editable = false;
                    btnSave.Enabled = false;
                }
                else
                {
                    if (i_ID == -1) { return; }

                    btnConfirm.Text = "&Konfirmasi...";
                    btnConfirm.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("btnFinish.Image");
                    lblConfirm.Text = "Belum Dikonfirmasi";
                    btnAdd.Enabled = true;
                    btnDelete.Enabled = true;
                    gvMain.OptionsBehavior.Editable = true;
                    btnSave.Enabled = isEditable;
                }
            }
        }

        #region End of Variable Section
        /// <summary>
        /// Reloads the detail grid for the focused warehouse. If no row is focused or its id cannot
        /// be converted, the catch falls back to -1. A new header sends DBNull as the inventory id.
        /// systemDate and UserID are always sent as well, so rows written before the header existed
        /// can still be selected.
        /// </summary>
        private void LoadDetails()
        {
            int l_warehouse_id = -1;
            try
            {
                l_warehouse_id = Convert.ToInt32(gvMaster.GetFocusedDataRow()["id"]);
            }
            catch
            {
                l_warehouse_id = -1;
            }


            if (i_ID > -1)
            {
                DBRes.AddParam(new SqlParameter("@i_inventory_id", SqlDbType.Int)).Value = i_ID;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("@i_inventory_id", SqlDbType.Int)).Value = DBNull.Value;
            }
            DBRes.AddParam(new SqlParameter("@v_systemdate", SqlDbType.DateTime)).Value = systemDate;
            DBRes.AddParam(new SqlParameter("@i_user_id", SqlDbType.Int)).Value = UserID;
            DBRes.AddParam(new SqlParameter("@iWarehouse_ID", SqlDbType.Int)).Value = l_warehouse_id;
            // The fill goes into detailsTable and gcMain is bound again to that table. The grid
            // handlers below index this table through GetDataSourceRowIndex.
            DBRes.Fill(ds, "sp_SelectDetailsByDrarevexAndWarehouseID", detailsTable);
            gcMain.DataSource = ds.Tables[detailsTable];
        }

        /// <summary>
        /// Order matters here. systemDate is set first because LoadDetails and the close cleanup
        /// depend on it. Lookup tables are filled before LoadDetails so the grid editors can
        /// resolve their values. isLoading is cleared last.
        /// </summary>
        private void FManage_Load(object sender, System.EventArgs e)
        {
            systemDate = DateTime.Now;
            DBRes.AddParam(new SqlParameter("@i_inventory_id", SqlDbType.Int)).Value = i_ID;
            DBRes.AddParam(new SqlParameter("@i_user_id", SqlDbType.Int)).Value = UserID;
            // This table is bound to gcDetil, whose view gvMaster is the warehouse list on the
            // left. The focused row of that list drives LoadDetails, SaveDetailRow and the copy
            // and batch dialogs.
            DBRes.Fill(ds, "sp_SelectInventory_LockedByInventoryID", lockedTable);
            gcDetil.DataSource = ds.Tables[lockedTable];
            DBRes.Fill(ds, "sp_SelectInventoryForLookup", inventoryTable);
            gvInventory.DataSource = ds.Tables[inventoryTable];
            DBRes.Fill(ds, "sp_SelectLocatorForLookup", locatorTable);
            gvLocator.DataSource = ds.Tables[locatorTable];
            DBRes.Fill(ds, "sp_GetActiveUser", "Users");
            gvUsersEmployee.DataSource = ds.Tables["Users"];

            // New header: the title is set, confirmation stays off, and the dates default to today
            // and seven days from now.
            if (i_ID == -1)
            {
                Text = "Drarevex_Baru";
                is_confirmed = false;
                isNewRecord = true;
                calCheck_in.EditValue = DateTime.Now;
                calCheck_out.EditValue = DateTime.Now.AddDays(7);
            }
            else
            {
                Text = "Update_Drarevex";
                // Expects at least one row. Rows[0] throws if the procedure returns none.
                // is_confirmed is switched on only when the column's text is exactly "1".
                DBRes.Fill(ds, "EXEC sp_SelectInventoryByID " + i_ID.ToString(), "InventoryHeader");
                DataRow drw = ds.Tables["InventoryHeader"].Rows[0];
                calCheck_in.EditValue = drw["check_in"];
                calCheck_out.EditValue = drw["check_out"];
                txtnote.EditValue = drw["warehouse"];
                if (drw["is_confirmed"].ToString() == "1")
                {
                    is_confirmed = true;
                }
            }

            LoadDetails();
            // Without edit rights the four editing buttons are disabled after loading. This
            // happens after is_confirmed has run, so it overrides anything the setter enabled.
            if (!isEditable)
            {
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnCopyFrom.Enabled = false;
            }

            if (!isBatlah)
            {
                btnConfirm.Enabled = false;
            }

            // Focus changes that fire while the grids are being bound are ignored until this line,
            // which keeps gvMaster_FocusedRowChanged from reloading details early.
            isLoading = false;
        }
        /// <summary>
        /// Any close other than OK, including Cancel and the window's close box, runs the cleanup
        /// procedure for this session's systemDate and user. A SQL error is shown to the user, not
        /// thrown.
        /// </summary>
        private void FManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                SqlCommand cm = new SqlCommand("EXEC sp_DeleteTemporaryByUser @v_systemdate, @i_user_id", Conn);
                cm.Parameters.Add("@v_systemdate", SqlDbType.DateTime).Value = systemDate;
                cm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;
                try
                {
                    cm.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    SetOrShowErrMsg("Gagal menghapus data sementara. " + ex.Message);
                }
                cm.Parameters.Clear();
                cm.Dispose();
            }
        }

        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Skips focus changes raised during FManage_Load.
            if (isLoading) { return; }
            LoadDetails();
        }
        /// <summary>
        /// Filter and sort are cleared so the new row is last and RowCount - 1 is its handle. User
        /// and appearance are copied from the last row, and percent is copied only when the user
        /// value is "1". An empty grid starts with user "1" and appearance 0. The row is written to
        /// the database only after a locator fills inventory_id.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            gvMain.ActiveFilter.Clear();
            gvMain.SortInfo.ClearSorting();
            DataRow drw = ds.Tables[detailsTable].NewRow();
            if (gvMain.RowCount > 0)
            {
                DataRow PrevRow = ds.Tables[detailsTable].Rows[gvMain.GetDataSourceRowIndex(gvMain.RowCount - 1)];
                drw["user_name"] = PrevRow["user_name"];
                drw["inventory_appearance_id"] = PrevRow["inventory_appearance_id"];
                if (drw["user_name"].ToString() == "1")
                {
                    drw["percent"] = PrevRow["percent"];
                }

            }
            else
            {
                drw["user_name"] = "1";
                drw["inventory_appearance_id"] = 0;
            }
            ds.Tables[detailsTable].Rows.Add(drw);
            // Focuses the new row, then visible column 1, the Locator column, and opens its editor
            // so the user can pick a locator right away.
            gvMain.FocusedRowHandle = gvMain.RowCount - 1;
            gvMain.FocusedColumn = gvMain.VisibleColumns[1];
            gvMain.ShowEditor();
        }
        /// <summary>
        /// A row that already has an id is queued in deletedDetailIds for the next Save or Confirm.
        /// A row without an id was never written, so it is only removed from the table. The view
        /// handle is mapped to the table index because filtering or sorting can reorder rows.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (gvMain.FocusedRowHandle >= 0)
            {
                if (!NULL.Contains(gvMain.GetRowCellValue(gvMain.FocusedRowHandle, "id")))
                {
                    deletedDetailIds.Add(Convert.ToInt32(gvMain.GetRowCellValue(gvMain.FocusedRowHandle, "id")));
                }

                ds.Tables[detailsTable].Rows.RemoveAt(gvMain.GetDataSourceRowIndex(gvMain.FocusedRowHandle));
            }
        }
        /// <summary>
        /// The context menu reuses the button handlers. Those handlers never read sender or e, so
        /// passing null is harmless.
        /// </summary>
        private void mnuAdd_Click(object sender, EventArgs e)
        {
            btnAdd_Click(null, null);
        }
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            btnDelete_Click(null, null);
        }

        /// <summary>
        /// Prints the detail grid with the report file named here, on rotated A4 paper.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            ShowPrint(gcMain, "DrarevexWithLocator.rep", System.Drawing.Printing.PaperKind.A4Rotated);
        }

        /// <summary>
        /// Confirming saves the header, applies queued deletions, then runs
        /// sp_DeleteDetailsByInventoryID, sets the flag and closes with OK. Unconfirming only toggles the flag and
        /// leaves the form open. Each helper rolls back on failure, so a false result just returns.
        /// </summary>
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // Each helper rolls back and reports its own error before returning false, except
            // DeleteRemovedDetails, whose message is shown here. After a failure the transaction
            // must not be used again.
            if (!is_confirmed)
            {
                SqlTransaction st = Conn.BeginTransaction();
                if (!SaveHeader(st))
                {
                    return;
                }
                Common_Output co = DeleteRemovedDetails(st);
                if (!co.is_succeeded)
                {
                    SetOrShowErrMsg(co.msg);
                    return;
                }
                if (!ApplyDefaultDetails(st))
                {
                    return;
                }
                if (!ToggleConfirmation(st))
                {
                    return;
                }
                // The commit comes before the UI flags change. Setting DialogResult to OK closes
                // the form and also skips the temporary-row cleanup in FManage_FormClosed.
                st.Commit();
                is_confirmed = true;
                IsDBChanged = true;
                isNewRecord = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Unconfirming runs only the ToggleConfirmation call in its own transaction. The
                // form stays open, and setting is_confirmed to false re-enables editing.
                SqlTransaction st = Conn.BeginTransaction();
                if (!ToggleConfirmation(st))
                {
                    return;
                }
                st.Commit();
                IsDBChanged = true;
                is_confirmed = false;
                isNewRecord = false;
            }
        }

        /// <summary>
        /// Saves the header, then applies queued deletions, then commits. Detail rows are not
        /// written here, because each one was written as its cells changed. OK closes the form
        /// without the temporary cleanup.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SqlTransaction st = Conn.BeginTransaction();
            if (!SaveHeader(st))
            {
                return;
            }
            Common_Output co = DeleteRemovedDetails(st);
            if (!co.is_succeeded)
            {
                SetOrShowErrMsg(co.msg);
                return;
            }
            st.Commit();
            IsDBChanged = true;
            isNewRecord = false;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All three empty-field checks run before any return, so one message lists every problem.
        /// On any failure the transaction is rolled back, so callers just return. On success the
        /// transaction is still open and belongs to the caller.
        /// </summary>
        private bool SaveHeader(SqlTransaction transaction)
        {
            string s = string.Empty;
            if (calCheck_in.Text == string.Empty)
            {
                s += "Check_in kosong.\n";
            }
            if (calCheck_out.Text == string.Empty)
            {
                s += "Check_out kosong.\n";
            }
            if (txtnote.Text.Trim() == string.Empty)
            {
                s += "Nama Gudang Kosong.\n";
            }
            if (s != string.Empty)
            {
                transaction.Rollback();
                if (isNewRecord) { i_ID = -1; }
                SetOrShowErrMsg(s);
                return false;
            }


            SqlCommand cm = new SqlCommand(string.Empty, Conn);
            cm.Transaction = transaction;
            if (i_ID == -1)
            {
                // The insert is followed by SELECT SCOPE_IDENTITY() in the same batch, so
                // ExecuteScalar returns the new header id. Only the insert sends systemDate.
                cm.CommandText = "EXEC [sp_Insertinventory] " +
                             "@dCheck_in," +
                             "@dCheck_out," +
                             "@v_systemdate," +
                             "@i_user_id," +
                             "@txtWarehouse" +
                             ";SELECT SCOPE_IDENTITY() AS is_id";
                cm.Parameters.Add("@v_systemdate", SqlDbType.DateTime).Value = systemDate;
            }
            else
            {
                // The update passes the existing id as a trailing literal argument after the named
                // parameters.
                cm.CommandText = "EXEC [sp_Updateinventory] " +
                            "@dCheck_in," +
                            "@dCheck_out," +
                            "@i_user_id," +
                            "@txtWarehouse,"
                            + i_ID.ToString();
            }

            cm.Parameters.Add("@dCheck_in", SqlDbType.DateTime).Value = calCheck_in.EditValue;
            cm.Parameters.Add("@dCheck_out", SqlDbType.DateTime).Value = calCheck_out.EditValue;
            // The warehouse name is trimmed and passed through ConvertAsciiToUnicode before being
            // sent as NVarChar(500).
            cm.Parameters.Add("@txtWarehouse", SqlDbType.NVarChar, 500).Value = ConvertAsciiToUnicode(txtnote.Text.Trim());
            cm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;
            try
            {
                // Once i_ID is set here, later steps in the same transaction (deletions, defaults,
                // confirmation) use the new id. If any of them fails, isNewRecord resets it to -1.
                if (i_ID == -1)
                {
                    i_ID = Convert.ToInt32(cm.ExecuteScalar());
                }
                else
                {
                    cm.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                transaction.Rollback();
                if (isNewRecord) { i_ID = -1; }
                SetOrShowErrMsg("Gagal menyimpan. " + ex.Message);
                return false;
            }
            cm.Dispose();
            return true;
        }
        /// <summary>
        /// Runs sp_DeleteDetailsByInventoryID for the current header inside the caller's
        /// transaction. On failure it rolls back and, for a new header, resets i_ID.
        /// </summary>
        private bool ApplyDefaultDetails(SqlTransaction transaction)
        {
            SqlCommand cm = new SqlCommand(string.Empty, Conn);
            cm.Transaction = transaction;
            cm.CommandText = "EXEC [sp_DeleteDetailsByInventoryID] " + i_ID.ToString();

            try
            {
                cm.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                transaction.Rollback();
                if (isNewRecord) { i_ID = -1; }
                SetOrShowErrMsg("Gagal default. " + ex.Message);
                return false;
            }
            cm.Dispose();
            return true;
        }
        /// <summary>
        /// Calls sp_ConfirmUnConfirmByInventoryID for i_ID inside the caller's transaction. Both
        /// the confirm branch and the unconfirm branch of btnConfirm_Click use this same call.
        /// </summary>
        private bool ToggleConfirmation(SqlTransaction transaction)
        {
            SqlCommand cm = new SqlCommand("EXEC [sp_ConfirmUnConfirmByInventoryID] " + i_ID.ToString(), Conn);
            cm.Transaction = transaction;
            try
            {
                cm.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                transaction.Rollback();
                if (isNewRecord) { i_ID = -1; }
                SetOrShowErrMsg("Gagal confirm/unconfirm. " + ex.Message);
                return false;
            }
            cm.Dispose();
            return true;
        }
        /// <summary>
        /// Writes a single detail row right away on Conn, with no transaction attached. A row with
        /// no id is inserted and ExecuteScalar's result is stored back into drw["id"], so its next
        /// edit becomes an update. Errors are returned in Common_Output rather than shown, and
        /// IsDBChanged is set whether or not the call succeeded.
        /// </summary>
        private Common_Output SaveDetailRow(DataRow drw)
        {
            Common_Output exc = new Common_Output();
            exc.is_succeeded = true;
            SqlCommand cm = new SqlCommand(string.Empty, Conn);
            if (NULL.Contains(drw["id"]))
            {
                cm.CommandText = "EXEC sp_InsertInventory_Locked @i_inventory_id,@v_systemdate,@iWarehouse_ID,@vInventory_ID,@vUser_Name,@dAppearance,@dPercent,@dQty_Locked,@txtremarks,@i_user_id";
            }
            else
            {
                cm.CommandText = "EXEC sp_UpdateInventory_Locked @iInventory_Locked_ID,@i_inventory_id,@v_systemdate,@iWarehouse_ID,@vInventory_ID,@vUser_Name,@dAppearance,@dPercent,@dQty_Locked,@txtremarks,@i_user_id";
                cm.Parameters.Add("@iInventory_Locked_ID", SqlDbType.Int).Value = drw["id"];
            }
            // Exactly one key is sent. A saved header sends its id with a null systemDate. An
            // unsaved header sends a null id with this session's systemDate.
            if (i_ID > -1)
            {
                cm.Parameters.Add("@i_inventory_id", SqlDbType.Int).Value = i_ID;
                cm.Parameters.Add("@v_systemdate", SqlDbType.DateTime).Value = DBNull.Value;
            }
            else
            {
                cm.Parameters.Add("@i_inventory_id", SqlDbType.Int).Value = DBNull.Value;
                cm.Parameters.Add("@v_systemdate", SqlDbType.DateTime).Value = systemDate;
            }
            // The warehouse id is taken from the row focused in gvMaster at the moment of the
            // save, not from the detail row itself.
            cm.Parameters.Add("@iWarehouse_ID", SqlDbType.Int).Value = gvMaster.GetFocusedDataRow()["id"];
            cm.Parameters.Add("@vInventory_ID", SqlDbType.NVarChar, 50).Value = drw["inventory_id"];
            cm.Parameters.Add("@vUser_Name", SqlDbType.NVarChar, 50).Value = drw["user_name"];
            cm.Parameters.Add("@dAppearance", SqlDbType.Decimal).Value = drw["inventory_appearance_id"];
            cm.Parameters.Add("@dPercent", SqlDbType.Decimal).Value = drw["percent"];
            cm.Parameters.Add("@dQty_Locked", SqlDbType.Decimal).Value = drw["qty_locked"];
            cm.Parameters.Add("@txtremarks", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(drw["remarks"].ToString().Trim());
            cm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;
            
            try
            {
                if (NULL.Contains(drw["id"]))
                {
                    drw["id"] = cm.ExecuteScalar();
                }
                else
                {
                    cm.ExecuteNonQuery();
                }
            }
            catch (SqlException s)
            {
                exc.is_succeeded = false;
                if (isNewRecord) { i_ID = -1; }
                bool duplicated = false;
                // Only the two errcode values listed here produce the duplicate message. It names
                // the row's inventory_id and the warehouse field of the first inventory lookup row
                // with the same locator_id. Every other SQL error gives the generic message with
                // the server text.
                if (s.Data["errcode"] != null)
                {
                    if (s.Data["errcode"].ToString() == "foreignkeyduplicated" || s.Data["errcode"].ToString() == "uniqueindexduplicated")
                    {
                        string value = ds.Tables[inventoryTable].Select("locator_id=" + drw["locator_id"].ToString())[0]["warehouse"].ToString();
                        exc.msg = "Foreign key duplikat pada row fhysical storage (" + drw["inventory_id"].ToString() + ", " + value + ").";
                        duplicated = true;
                    }
                }
                if (!duplicated)
                {
                    exc.msg = "Gagal menyimpan. " + s.Message;
                }
            }
            cm.Parameters.Clear();
            cm.Dispose();
            IsDBChanged = true;
            return exc;
        }
        /// <summary>
        /// Joins the queued ids into an IN list. For example, ids 5 and 9 build ", 5, 9", and
        /// Substring(2) leaves "5, 9". An empty queue sends no command and reports success. The
        /// Inventory_ID filter uses i_ID, so SaveHeader has to run first.
        /// </summary>
        private Common_Output DeleteRemovedDetails(SqlTransaction transaction)
        {
            Common_Output co = new Common_Output();
            co.is_succeeded = true;
            string s = string.Empty;
            foreach (int i in deletedDetailIds)
            {
                s += ", " + i.ToString();
            }
            if (s != string.Empty)
            {
                s = s.Substring(2);
                SqlCommand cm = new SqlCommand("DELETE Inventory_Locked WHERE Inventory_Locked_ID IN (" + s + ")" +
                    " AND Inventory_ID=@iInventory_ID", Conn);
                cm.Transaction = transaction;
                cm.Parameters.Add("@iInventory_ID", SqlDbType.Int).Value = i_ID;
                try
                {
                    cm.ExecuteNonQuery();
                }
                catch (SqlException ss)
                {
                    co.is_succeeded = false;
                    transaction.Rollback();
                    if (isNewRecord) { i_ID = -1; }
                    co.msg = "Gagal menyimpan. " + ss.Message;
                    return co;
                }
            }
            return co;
        }

        /// <summary>
        /// Runs for both grid columns bound to locator_id. Locators in the editor are limited to
        /// those of the focused warehouse plus those with no warehouse. For warehouse 3 the filter
        /// is "warehouse_id=3 OR warehouse_id IS NULL", and with no focused id it uses -1. Only a
        /// DataTable source that has a warehouse_id column is filtered.
        /// </summary>
        private void gvInventoryLocked_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view.FocusedColumn.FieldName == "locator_id" && view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
            {
                DevExpress.XtraEditors.LookUpEdit edit = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
                int i = -1;
                if (!NULL.Contains(gvMaster.GetFocusedDataRow()["id"]))
                {
                    i = Convert.ToInt32(gvMaster.GetFocusedDataRow()["id"]);
                }
                System.Data.DataTable table = edit.Properties.DataSource as System.Data.DataTable;
                if (table.Columns.Contains("warehouse_id"))
                {
                    filteredView = new DataView(table);
                    filteredView.RowFilter = "warehouse_id=" + i.ToString() + " OR warehouse_id IS NULL";
                    edit.Properties.DataSource = filteredView;
                }
            }
        }
        /// <summary>
        /// Disposes the view created in gvInventoryLocked_ShownEditor once the editor closes. The
        /// null check makes repeated calls a no-op.
        /// </summary>
        private void gvInventoryLocked_HiddenEditor(object sender, EventArgs e)
        {
            if (filteredView != null)
            {
                filteredView.Dispose();
                filteredView = null;
            }
        }

        /// <summary>
        /// Keeps qty, percent and qty_locked consistent and then saves the row. Writing qty raises
        /// this event again for qty, which writes qty_locked and raises it again for that column,
        /// which recomputes percent with handling off. Each nested pass that reaches the end saves
        /// the row again.
        /// </summary>
        private void gvInventoryLocked_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!handleCellChanges)
            {
                return;
            }
            DataRow drw = ds.Tables[detailsTable].Rows[gvMain.GetDataSourceRowIndex(e.RowHandle)];
            if (e.Column.FieldName == "locator_id")
            {
                // Clearing the locator also clears qty and inventory_id. That blocks the save at
                // the end until a locator is chosen again.
                if (NULL.Contains(e.Value))
                {
                    gvMain.SetRowCellValue(e.RowHandle, "qty", DBNull.Value);
                    drw["inventory_id"] = DBNull.Value;
                }
                else
                {
                    int i = -1;
                    if (!NULL.Contains(gvMaster.GetFocusedDataRow()["id"]))
                    {
                        i = Convert.ToInt32(gvMaster.GetFocusedDataRow()["id"]);
                    }
                    // Inventory rows are matched by locator and the focused warehouse. The code
                    // below reads drws[0], so it expects at least one match.
                    DataRow[] drws = ds.Tables[inventoryTable].Select("locator_id=" + e.Value.ToString() + " AND " + "warehouse_id=" + i.ToString() + ""); // Dari Inventory
                    // The table-wide Select is a quick pre-check. The loop then skips the edited
                    // row, so only another row with the same locator counts as a duplicate. On a
                    // duplicate the locator is cleared and nothing is saved.
                    if (ds.Tables[detailsTable].Select("locator_id=" + e.Value.ToString()).Length > 0)
                    {
                        for (int ix = 0; ix < gvMain.RowCount; ix++)
                        {
                            if (ix != e.RowHandle && !NULL.Contains(gvMain.GetRowCellValue(ix, "locator_id")) && Convert.ToInt32(gvMain.GetRowCellValue(ix, "locator_id")) == Convert.ToInt32(e.Value))
                            {
                                MessageBox.Show("Fhysical Storage (" + drws[0]["warehouse"].ToString() + ") Telah ada pada grid.");
                                drw["locator_id"] = DBNull.Value;
                                return;
                            }
                        }
                    }

                    // Copies qty and inventory_id from the matched inventory row. The qty write
                    // raises this event for qty, which fills qty_locked.
                    gvMain.SetRowCellValue(e.RowHandle, "qty", drws[0]["qty"]);
                    drw["inventory_id"] = drws[0]["inventory_id"];
                }

            }

            if (e.Column.FieldName == "qty")
            {
                double qty = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["qty"]))
                {
                    qty = Convert.ToDouble(gvMain.GetFocusedDataRow()["qty"]);
                }
                double percent = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["percent"]))
                {
                    percent = Convert.ToDouble(gvMain.GetFocusedDataRow()["percent"]);
                }
                // Locked quantity is the part not covered by percent. For example, qty 200 and
                // percent 25 give (100 - 25) / 100 * 200 = 150. An empty qty or percent counts as
                // 0.
                double qtyLocked = (100d - percent) / 100d * qty;
                gvMain.SetRowCellValue(e.RowHandle, "qty_locked", qtyLocked);
            }

            if (e.Column.FieldName == "percent")
            {
                double qty = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["qty"]))
                {
                    qty = Convert.ToDouble(gvMain.GetFocusedDataRow()["qty"]);
                }
                double percent = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["percent"]))
                {
                    percent = Convert.ToDouble(gvMain.GetFocusedDataRow()["percent"]);
                }
                double qtyLocked = (100d - percent) / 100d * qty;
                // Handling is switched off so that writing qty_locked does not start the
                // qty_locked branch, which would write percent back over the user's entry.
                handleCellChanges = false;
                gvMain.SetRowCellValue(e.RowHandle, "qty_locked", qtyLocked);
                handleCellChanges = true;
            }

            if (e.Column.FieldName == "qty_locked")
            {
                double qty = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["qty"]))
                {
                    qty = Convert.ToDouble(gvMain.GetFocusedDataRow()["qty"]);
                }
                double qtyLocked = 0d;
                if (!NULL.Contains(gvMain.GetFocusedDataRow()["qty_locked"]))
                {
                    qtyLocked = Convert.ToDouble(gvMain.GetFocusedDataRow()["qty_locked"]);
                }
                double percent = 0d;
                if (qty != 0d)
                {
                    // Percent is recomputed from the locked quantity. For example, qty 200 and
                    // qty_locked 150 give (200 - 150) / 200 * 100 = 25. When qty is 0, percent
                    // stays 0 to avoid dividing by zero.
                    percent = (qty - qtyLocked) / qty * 100d;
                }
                handleCellChanges = false;
                gvMain.SetRowCellValue(e.RowHandle, "percent", percent);
                handleCellChanges = true;
            }

            // A row is saved only once both locator_id and inventory_id are set, which is why rows
            // from btnAdd_Click stay unsaved until a locator is chosen.
            if (!NULL.Contains(drw["locator_id"]) && !NULL.Contains(drw["inventory_id"]))
            {
                PluginInterface.FormPlugin.Common_Output er = SaveDetailRow(drw);
                if (!er.is_succeeded)
                {
                    SetOrShowErrMsg(er.msg);
                }
            }
        }

        /// <summary>
        /// In the warehouse list, a row whose islocked value is true gets a light green background.
        /// A null value leaves the default colour.
        /// </summary>
        private void gvInventoryLocked_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!NULL.Contains(gvMaster.GetRowCellValue(e.RowHandle, "islocked")) && Convert.ToBoolean(gvMaster.GetRowCellValue(e.RowHandle, "islocked")))
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Passes the current header id, systemDate and focused warehouse to the copy dialog, and
        /// configures its source-warehouse picker with a query based on that warehouse id. Details
        /// are reloaded only when the dialog returns OK. The dialog is disposed either way.
        /// </summary>
        private void btnCopyFrom_Click(object sender, EventArgs e)
        {
            FCopyFrom copyForm = new FCopyFrom();
            copyForm.Conn = Conn;
            copyForm.drarevex_id = i_ID;
            copyForm.systemdate = systemDate;
            copyForm.warehouse_id = Convert.ToInt32(gvMaster.GetFocusedDataRow()["id"]);
            copyForm.bteFromWH._moduleName = "Gudang";
            copyForm.bteFromWH._sSQL = "EXEC sp_SelectWarehouseForCopy " + gvMaster.GetFocusedDataRow()["id"].ToString();
            copyForm.bteFromWH._sViewValue = "warehouse";
            if (copyForm.ShowDialog() == DialogResult.OK)
            {
                LoadDetails();
            }
            copyForm.Dispose();
        }

        /// <summary>
        /// Filter and sort are cleared before the insert, as in btnAdd_Click. The context's
        /// InsertRows runs under a loading form with the given text, and its AfterInsert runs on
        /// success. The batch dialog is disposed whatever the result.
        /// </summary>
        private void btnBatchInsert_Click(object sender, EventArgs e)
        {
            BatchInsertContext context = new BatchInsertContext();
            context.owner = this;
            context.batchForm = new FProductBatchInsert();
            context.batchForm.Conn = Conn;
            context.batchForm.warehouse_id = Convert.ToInt32(gvMaster.GetFocusedDataRow()["id"]);
            if (context.batchForm.ShowDialog() == DialogResult.OK)
            {
                gvMain.ActiveFilter.Clear();
                gvMain.SortInfo.ClearSorting();
                ShowLoading(new PluginInterface.FLoadingForm.TheProcess(context.InsertRows), new PluginInterface.FLoadingForm.TheActionIfSucceed(context.AfterInsert), "Memproses data...");
            }
            context.batchForm.Dispose();
        }

        private sealed partial class BatchInsertContext
        {
            /// <summary>
            /// Dialog whose result the insert step reads. It is disposed by btnBatchInsert_Click
            /// after the loading form finishes.
            /// </summary>
            public FProductBatchInsert batchForm;
            /// <summary>
            /// Back reference to the form, so the context can reach its grid and data.
            /// </summary>
            public FManage owner;
        }

        #endregion Major Event Handler

        /// <summary>
        /// Releases the components container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. gcDetil, the warehouse list, uses the read-only view gvMaster, and
        /// gcMain shows the details through gvMain. Two detail columns share locator_id: one shows
        /// the locator code through gvLocator and the other shows the name through gvInventory. The
        /// view events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManage));
            this.calCheck_out = new PluginInterface._dateEdit();
            this.calCheck_in = new PluginInterface._dateEdit();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblCheck = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInventory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvLocator = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colLocatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvInventory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoPercent = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colQtyLocked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoQtyLocked = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvUsersEmployee = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppearance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoAppearance = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblConfirm = new DevExpress.XtraEditors.LabelControl();
            this.gcDetil = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoCalc = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repoInventoryCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repoLocatorMaster = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repoCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlDetail = new DevExpress.XtraEditors.PanelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnBatchInsert = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyFrom = new DevExpress.XtraEditors.SimpleButton();
            this.txtnote = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_out.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_out.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_in.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_in.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsersEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoAppearance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInventoryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLocatorMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetail)).BeginInit();
            this.pnlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtnote.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // calCheck_out
            // 
            this.calCheck_out.EditValue = new System.DateTime(2014, 3, 20, 16, 37, 15, 408);
            this.calCheck_out.Location = new System.Drawing.Point(244, 26);
            this.calCheck_out.Name = "calCheck_out";
            this.calCheck_out.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calCheck_out.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.calCheck_out.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.calCheck_out.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.calCheck_out.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.calCheck_out.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.calCheck_out.Properties.Mask.EditMask = "\\d{2}/\\d{2}/\\d{4}";
            this.calCheck_out.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.calCheck_out.Size = new System.Drawing.Size(100, 20);
            this.calCheck_out.TabIndex = 2;
            // 
            // calCheck_in
            // 
            this.calCheck_in.EditValue = new System.DateTime(2014, 3, 20, 16, 37, 15, 386);
            this.calCheck_in.Location = new System.Drawing.Point(108, 26);
            this.calCheck_in.Name = "calCheck_in";
            this.calCheck_in.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calCheck_in.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.calCheck_in.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.calCheck_in.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.calCheck_in.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.calCheck_in.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.calCheck_in.Properties.Mask.EditMask = "\\d{2}/\\d{2}/\\d{4}";
            this.calCheck_in.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.calCheck_in.Size = new System.Drawing.Size(100, 20);
            this.calCheck_in.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(214, 29);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 13);
            this.lblTo.TabIndex = 42;
            this.lblTo.Text = "s/d";
            // 
            // lblCheck
            // 
            this.lblCheck.Location = new System.Drawing.Point(15, 29);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(87, 13);
            this.lblCheck.TabIndex = 41;
            this.lblCheck.Text = "Check In - Out";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(18, 7);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(84, 13);
            this.lblWarehouse.TabIndex = 40;
            this.lblWarehouse.Text = "Nama Gudang";
            // 
            // gcMain
            // 
            this.gcMain.ContextMenuStrip = this.cmsMain;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcMain.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcMain.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gcMain.Location = new System.Drawing.Point(0, 0);
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoQtyLocked,
            this.gvInventory,
            this.gvLocator,
            this.repoPercent,
            this.gvUsersEmployee,
            this.repoAppearance});
            this.gcMain.Size = new System.Drawing.Size(735, 284);
            this.gcMain.TabIndex = 43;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.mnuDelete});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(179, 48);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuAdd.Size = new System.Drawing.Size(178, 22);
            this.mnuAdd.Text = "Tambah Baris";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(178, 22);
            this.mnuDelete.Text = "Hapus Baris";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // gvMain
            // 
            this.gvMain.ColumnPanelRowHeight = 35;
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInventory,
            this.colLocatorCode,
            this.colLocatorName,
            this.colPercent,
            this.colQtyLocked,
            this.colUser,
            this.colQty,
            this.colAppearance,
            this.colRemarks});
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsView.ColumnAutoWidth = false;
            this.gvMain.OptionsView.ShowAutoFilterRow = true;
            this.gvMain.OptionsView.ShowFooter = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.HiddenEditor += new System.EventHandler(this.gvInventoryLocked_HiddenEditor);
            this.gvMain.ShownEditor += new System.EventHandler(this.gvInventoryLocked_ShownEditor);
            this.gvMain.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvInventoryLocked_CellValueChanged);
            // 
            // colInventory
            // 
            this.colInventory.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colInventory.AppearanceCell.Options.UseBackColor = true;
            this.colInventory.AppearanceHeader.Options.UseTextOptions = true;
            this.colInventory.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInventory.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colInventory.Caption = "Inventory";
            this.colInventory.FieldName = "inventory_id";
            this.colInventory.Name = "colInventory";
            this.colInventory.OptionsColumn.AllowEdit = false;
            this.colInventory.Visible = true;
            this.colInventory.VisibleIndex = 0;
            this.colInventory.Width = 100;
            // 
            // colLocatorCode
            // 
            this.colLocatorCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colLocatorCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLocatorCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLocatorCode.Caption = "Locator";
            this.colLocatorCode.ColumnEdit = this.gvLocator;
            this.colLocatorCode.FieldName = "locator_id";
            this.colLocatorCode.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colLocatorCode.Name = "colLocatorCode";
            this.colLocatorCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLocatorCode.Visible = true;
            this.colLocatorCode.VisibleIndex = 1;
            this.colLocatorCode.Width = 100;
            // 
            // gvLocator
            // 
            this.gvLocator.AutoHeight = false;
            this.gvLocator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gvLocator.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("locator_code", 100, "Locator"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("warehouse", 100, "Nama Locator")});
            this.gvLocator.DisplayMember = "locator_code";
            this.gvLocator.Name = "gvLocator";
            this.gvLocator.NullText = "";
            this.gvLocator.PopupWidth = 200;
            this.gvLocator.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.gvLocator.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.gvLocator.ValueMember = "id";
            // 
            // colLocatorName
            // 
            this.colLocatorName.AppearanceHeader.Options.UseTextOptions = true;
            this.colLocatorName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLocatorName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLocatorName.Caption = "Nama Locator";
            this.colLocatorName.ColumnEdit = this.gvInventory;
            this.colLocatorName.FieldName = "locator_id";
            this.colLocatorName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colLocatorName.Name = "colLocatorName";
            this.colLocatorName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLocatorName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "locator_id", "{0:n0}")});
            this.colLocatorName.Visible = true;
            this.colLocatorName.VisibleIndex = 2;
            this.colLocatorName.Width = 100;
            // 
            // gvInventory
            // 
            this.gvInventory.AutoHeight = false;
            this.gvInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gvInventory.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("warehouse", 150, "Nama"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("inventory_id", 100, "Kode")});
            this.gvInventory.DisplayMember = "warehouse";
            this.gvInventory.Name = "gvInventory";
            this.gvInventory.NullText = "";
            this.gvInventory.PopupWidth = 200;
            this.gvInventory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.gvInventory.ValueMember = "id";
            // 
            // colPercent
            // 
            this.colPercent.AppearanceHeader.Options.UseTextOptions = true;
            this.colPercent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPercent.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPercent.Caption = "Persen";
            this.colPercent.ColumnEdit = this.repoPercent;
            this.colPercent.DisplayFormat.FormatString = "n2";
            this.colPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPercent.FieldName = "percent";
            this.colPercent.Name = "colPercent";
            this.colPercent.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPercent.Visible = true;
            this.colPercent.VisibleIndex = 5;
            this.colPercent.Width = 65;
            // 
            // repoPercent
            // 
            this.repoPercent.AutoHeight = false;
            this.repoPercent.DisplayFormat.FormatString = "n2";
            this.repoPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoPercent.EditFormat.FormatString = "n2";
            this.repoPercent.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoPercent.Mask.EditMask = "f2";
            this.repoPercent.Name = "repoPercent";
            this.repoPercent.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // colQtyLocked
            // 
            this.colQtyLocked.AppearanceHeader.Options.UseTextOptions = true;
            this.colQtyLocked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQtyLocked.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colQtyLocked.Caption = "Qty Locked";
            this.colQtyLocked.ColumnEdit = this.repoQtyLocked;
            this.colQtyLocked.DisplayFormat.FormatString = "n0";
            this.colQtyLocked.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQtyLocked.FieldName = "qty_locked";
            this.colQtyLocked.Name = "colQtyLocked";
            this.colQtyLocked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQtyLocked.Visible = true;
            this.colQtyLocked.VisibleIndex = 6;
            this.colQtyLocked.Width = 85;
            // 
            // repoQtyLocked
            // 
            this.repoQtyLocked.AutoHeight = false;
            this.repoQtyLocked.DisplayFormat.FormatString = "n2";
            this.repoQtyLocked.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoQtyLocked.EditFormat.FormatString = "#,##0.00";
            this.repoQtyLocked.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoQtyLocked.Mask.EditMask = "#,##0.00";
            this.repoQtyLocked.Mask.UseMaskAsDisplayFormat = true;
            this.repoQtyLocked.Name = "repoQtyLocked";
            // 
            // colUser
            // 
            this.colUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUser.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colUser.Caption = "User";
            this.colUser.ColumnEdit = this.gvUsersEmployee;
            this.colUser.FieldName = "user_name";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 3;
            this.colUser.Width = 80;
            // 
            // gvUsersEmployee
            // 
            this.gvUsersEmployee.AutoHeight = false;
            this.gvUsersEmployee.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gvUsersEmployee.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("warehouse", "User")});
            this.gvUsersEmployee.DisplayMember = "warehouse";
            this.gvUsersEmployee.Name = "gvUsersEmployee";
            this.gvUsersEmployee.NullText = "";
            this.gvUsersEmployee.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.gvUsersEmployee.ValueMember = "username";
            // 
            // colQty
            // 
            this.colQty.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colQty.AppearanceCell.Options.UseBackColor = true;
            this.colQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colQty.Caption = "Qty";
            this.colQty.DisplayFormat.FormatString = "n0";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 7;
            this.colQty.Width = 85;
            // 
            // colAppearance
            // 
            this.colAppearance.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppearance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppearance.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppearance.Caption = "Appearance";
            this.colAppearance.ColumnEdit = this.repoAppearance;
            this.colAppearance.DisplayFormat.FormatString = "0.##";
            this.colAppearance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAppearance.FieldName = "inventory_appearance_id";
            this.colAppearance.Name = "colAppearance";
            this.colAppearance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAppearance.ToolTip = "Appearance";
            this.colAppearance.Visible = true;
            this.colAppearance.VisibleIndex = 4;
            this.colAppearance.Width = 60;
            // 
            // repoAppearance
            // 
            this.repoAppearance.AutoHeight = false;
            this.repoAppearance.DisplayFormat.FormatString = "0.##";
            this.repoAppearance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repoAppearance.EditFormat.FormatString = "f0";
            this.repoAppearance.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repoAppearance.Mask.EditMask = "f0";
            this.repoAppearance.Name = "repoAppearance";
            this.repoAppearance.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // colRemarks
            // 
            this.colRemarks.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemarks.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemarks.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colRemarks.Caption = "Keterangan";
            this.colRemarks.FieldName = "remarks";
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRemarks.Visible = true;
            this.colRemarks.VisibleIndex = 8;
            this.colRemarks.Width = 180;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(623, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(106, 23);
            this.btnPrint.TabIndex = 53;
            this.btnPrint.Text = "Cetak";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(39, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 23);
            this.btnDelete.TabIndex = 51;
            this.btnDelete.Text = "-";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(25, 23);
            this.btnAdd.TabIndex = 50;
            this.btnAdd.Text = "+";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnConfirm);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.lblConfirm);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 374);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(918, 46);
            this.pnlBottom.TabIndex = 4;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(11, 11);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(98, 23);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "&Konfirmasi...";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(821, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Batal";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(724, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Simpan";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblConfirm
            // 
            this.lblConfirm.Location = new System.Drawing.Point(121, 15);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(50, 13);
            this.lblConfirm.TabIndex = 25;
            this.lblConfirm.Text = "Belum Dikonfirmasi";
            // 
            // gcDetil
            // 
            this.gcDetil.ContextMenuStrip = this.cmsMain;
            this.gcDetil.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcDetil.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcDetil.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDetil.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gcDetil.Location = new System.Drawing.Point(0, 0);
            this.gcDetil.MainView = this.gvMaster;
            this.gcDetil.Name = "gcDetil";
            this.gcDetil.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoCalc,
            this.repoInventoryCode,
            this.repoLocatorMaster,
            this.repoCombo});
            this.gcDetil.Size = new System.Drawing.Size(166, 319);
            this.gcDetil.TabIndex = 56;
            this.gcDetil.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.ColumnPanelRowHeight = 35;
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWarehouse});
            this.gvMaster.GridControl = this.gcDetil;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsBehavior.Editable = false;
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowFooter = true;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            this.gvMaster.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvInventoryLocked_RowCellStyle);
            this.gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMaster_FocusedRowChanged);
            // 
            // colWarehouse
            // 
            this.colWarehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.colWarehouse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarehouse.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colWarehouse.Caption = "Gudang";
            this.colWarehouse.FieldName = "warehouse";
            this.colWarehouse.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "warehouse", "{0:n0}")});
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 0;
            this.colWarehouse.Width = 100;
            // 
            // repoCalc
            // 
            this.repoCalc.AutoHeight = false;
            this.repoCalc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoCalc.DisplayFormat.FormatString = "n0";
            this.repoCalc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoCalc.EditFormat.FormatString = "n0";
            this.repoCalc.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repoCalc.Mask.EditMask = "n0";
            this.repoCalc.Mask.UseMaskAsDisplayFormat = true;
            this.repoCalc.Name = "repoCalc";
            // 
            // repoInventoryCode
            // 
            this.repoInventoryCode.AutoHeight = false;
            this.repoInventoryCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoInventoryCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("inventory_code", 100, "Kode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("warehouse", 100, "Nama")});
            this.repoInventoryCode.DisplayMember = "inventory_code";
            this.repoInventoryCode.Name = "repoInventoryCode";
            this.repoInventoryCode.NullText = "";
            this.repoInventoryCode.PopupWidth = 200;
            this.repoInventoryCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repoInventoryCode.ValueMember = "id";
            // 
            // repoLocatorMaster
            // 
            this.repoLocatorMaster.AutoHeight = false;
            this.repoLocatorMaster.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoLocatorMaster.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("locator_code", 100, "Locator"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("warehouse", 100, "Nama Locator")});
            this.repoLocatorMaster.DisplayMember = "locator_code";
            this.repoLocatorMaster.Name = "repoLocatorMaster";
            this.repoLocatorMaster.NullText = "";
            this.repoLocatorMaster.PopupWidth = 200;
            this.repoLocatorMaster.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repoLocatorMaster.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repoLocatorMaster.ValueMember = "id";
            // 
            // repoCombo
            // 
            this.repoCombo.AutoHeight = false;
            this.repoCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoCombo.Items.AddRange(new object[] {
            "Ya",
            "Tidak"});
            this.repoCombo.Name = "repoCombo";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGrid.Controls.Add(this.splitter);
            this.pnlGrid.Controls.Add(this.pnlDetail);
            this.pnlGrid.Controls.Add(this.gcDetil);
            this.pnlGrid.Location = new System.Drawing.Point(11, 50);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(901, 319);
            this.pnlGrid.TabIndex = 57;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.splitter.Location = new System.Drawing.Point(166, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 319);
            this.splitter.TabIndex = 58;
            this.splitter.TabStop = false;
            // 
            // pnlDetail
            // 
            this.pnlDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDetail.Controls.Add(this.gcMain);
            this.pnlDetail.Controls.Add(this.pnlButtons);
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(166, 0);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(735, 319);
            this.pnlDetail.TabIndex = 57;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnBatchInsert);
            this.pnlButtons.Controls.Add(this.btnCopyFrom);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 284);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(735, 35);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnBatchInsert
            // 
            this.btnBatchInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchInsert.Image")));
            this.btnBatchInsert.Location = new System.Drawing.Point(177, 6);
            this.btnBatchInsert.Name = "btnBatchInsert";
            this.btnBatchInsert.Size = new System.Drawing.Size(217, 23);
            this.btnBatchInsert.TabIndex = 55;
            this.btnBatchInsert.Text = "Tambah Produk Sekaligus";
            this.btnBatchInsert.Click += new System.EventHandler(this.btnBatchInsert_Click);
            // 
            // btnCopyFrom
            // 
            this.btnCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyFrom.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyFrom.Image")));
            this.btnCopyFrom.Location = new System.Drawing.Point(400, 6);
            this.btnCopyFrom.Name = "btnCopyFrom";
            this.btnCopyFrom.Size = new System.Drawing.Size(217, 23);
            this.btnCopyFrom.TabIndex = 54;
            this.btnCopyFrom.Text = "Salin Dari Gudang Lain";
            this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
            // 
            // txtnote
            // 
            this.txtnote.Location = new System.Drawing.Point(108, 4);
            this.txtnote.Name = "txtnote";
            this.txtnote.Size = new System.Drawing.Size(236, 20);
            this.txtnote.TabIndex = 0;
            // 
            // FManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(918, 420);
            this.Controls.Add(this.txtnote);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.calCheck_out);
            this.Controls.Add(this.calCheck_in);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.lblWarehouse);
            this.Name = "FManage";
            this.ShowIcon = false;
            this.Text = "FManage";
            this.Load += new System.EventHandler(this.FManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_out.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_out.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_in.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calCheck_in.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsersEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoAppearance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInventoryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLocatorMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetail)).EndInit();
            this.pnlDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtnote.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private PluginInterface._dateEdit calCheck_out;
        private PluginInterface._dateEdit calCheck_in;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblCheck;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        /// <summary>
        /// Detail grid. Its data is replaced on every LoadDetails call.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private GridColumn colLocatorCode;
        /// <summary>
        /// Repository lookup editor, not a grid view. It maps locator id to locator_code for the
        /// Locator column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gvLocator;
        private GridColumn colLocatorName;
        /// <summary>
        /// Repository lookup editor bound to the inventory table. It shows the warehouse field for
        /// the locator_id column captioned Nama Locator.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gvInventory;
        private GridColumn colPercent;
        private GridColumn colQtyLocked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repoQtyLocked;
        private GridColumn colUser;
        private GridColumn colQty;
        private GridColumn colRemarks;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl lblConfirm;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        /// <summary>
        /// Warehouse list grid. Its data comes from the table filled into lockedTable during load.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcDetil;
        /// <summary>
        /// Read-only view over the warehouse list. Its focused row supplies the warehouse id to
        /// every detail load and save.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private GridColumn colWarehouse;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repoCalc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoInventoryCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoLocatorMaster;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoCombo;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private System.Windows.Forms.Splitter splitter;
        private DevExpress.XtraEditors.PanelControl pnlDetail;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repoPercent;
        private DevExpress.XtraEditors.TextEdit txtnote;
        /// <summary>
        /// User lookup editor. It stores the username column and displays the warehouse column of
        /// the active-user table.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gvUsersEmployee;
        private GridColumn colInventory;
        private DevExpress.XtraEditors.SimpleButton btnCopyFrom;
        private GridColumn colAppearance;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repoAppearance;
        private DevExpress.XtraEditors.SimpleButton btnBatchInsert;
    }
}
