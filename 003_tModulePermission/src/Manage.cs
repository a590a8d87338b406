/*
 * Edits one master record, identified by i_ID, in a modal DevExpress dialog. The record holds an
 * account and a service picked from lookups, a set of flag checkboxes, a number field and a grid
 * of detail rows, and all of it is saved in one SQL transaction. FormLoad fills the lookups, reads
 * the stored record when i_ID is not -1, and chooses the grid mode. chIsFromTo switches the grid
 * between per-value rows and from/to range rows, and FillPermissionData reloads it. SaveData
 * validates the input and calls SaveModulePermissionMaster, then either SaveValues or
 * SaveFromAndToValues. Each helper rolls the transaction back itself on failure. Load, grid and
 * save code share the ds tables, i_ID and RemoveedCB.
 */
using DevExpress.XtraEditors.Controls;
using PluginInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace tModulePermission
{
    public class Manage : FormPlugin
    {
        /// <summary>
        /// Set to true only by FormLoad when the form opens with i_ID at -1. The catch blocks use
        /// it to put i_ID back to -1 after a rollback has undone an insert.
        /// </summary>
        private bool isNew;
        private IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit chkRejectAccept;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewValue;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colOption1;
        private DevExpress.XtraGrid.Columns.GridColumn colOption2;
        private DevExpress.XtraGrid.Columns.GridColumn colFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLookUpValue;
        private DevExpress.XtraGrid.Columns.GridColumn colTo;
        public DevExpress.XtraEditors.CheckEdit chIsFromTo;
        private DevExpress.XtraEditors.LookUpEdit lkAccounts;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lktbService;
        private DevExpress.XtraEditors.SimpleButton btnadd;
        private DevExpress.XtraEditors.SimpleButton btndel;
        private DevExpress.XtraEditors.CheckEdit chkAcceptLevel1;
        private DevExpress.XtraEditors.CheckEdit chkAcceptLevel2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkRequestEdit;
        private DevExpress.XtraEditors.CalcEdit spTestPeriod;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnAddEditTest;
        private DevExpress.XtraEditors.CheckEdit chkAcceptReq;
        private DevExpress.XtraEditors.CheckEdit ceIsShowCost;
        private DevExpress.XtraEditors.CheckEdit ceIsHideIndirectCost;
        private DevExpress.XtraEditors.CheckEdit ceIsAssignAccount;
        private DevExpress.XtraEditors.CheckEdit cbIsEditAssignAccount;

        /// <summary>
        /// Holds every table this form loads: the lookup lists, a scratch table that several reads
        /// reuse, and the SubItem table bound to the grid. The loading, editing and saving code all
        /// read and write these same tables.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// A value of -1 means a new record. Any other value is the key of an existing record and
        /// must be set before the form loads. SaveModulePermissionMaster replaces -1 with the key
        /// returned by the insert, so the detail saves after it use the new key.
        /// </summary>
        public int i_ID = -1;
        /// <summary>
        /// Name of the DataSet table that FillPermissionData fills and that the grid, the
        /// add/delete buttons and both detail savers work on.
        /// </summary>
        string SubItem = StringTable.Get(-421816355);
        /// <summary>
        /// Keys of stored range rows deleted in the grid. They stay pending until
        /// SaveFromAndToValues applies them, and the list is cleared only after that save succeeds.
        /// </summary>
        List<int> RemoveedCB = new List<int>();

        public Manage()
        {
            // InitializeComponent must run before the button images are assigned, because the
            // buttons do not exist until it has created them.
            InitializeComponent();
            btnSave.Image = (System.Drawing.Image)_static.rm.GetObject(StringTable.Get(-421817865));
            btnCancel.Image = (System.Drawing.Image)_static.rm.GetObject(StringTable.Get(-421817860));
        }

        private void UI_FormClosed()
        {
            this.TopMost = false;
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // Loads the list behind repLookUpValue, which both the from and to grid columns use as
            // their editor.
            DBRes.Fill(ds, StringTable.Get(-421816372), StringTable.Get(-421816629));
            repLookUpValue.DataSource = ds.Tables[StringTable.Get(-421816629)];

            DBRes.Fill(ds, StringTable.Get(-421817873), StringTable.Get(-421817962));
            lkAccounts.Properties.DataSource = ds.Tables[StringTable.Get(-421817962)];

            // A new record starts with no stored data. Only the title, isNew and a zero value in
            // spTestPeriod are set.
            if (i_ID == -1)
            {
                this.Text = StringTable.Get(-421816649);
                isNew = true;
                spTestPeriod.Value = 0;
            }
            else
            {
                this.Text = StringTable.Get(-421816690);

                // Reads the stored record into the scratch table. If no row comes back, Rows[0]
                // throws IndexOutOfRangeException.
                DBRes.Fill(ds, StringTable.Get(-421816745) + i_ID.ToString(), StringTable.Get(-421816831));
                // The account is set before the service because assigning lkAccounts fires
                // FilterMainService, which fills lktbService's list. Setting the service then
                // fires lkTestTypeMaster_EditValueChanged, which may set chIsFromTo.
                lkAccounts.EditValue = ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421817170)];
                lktbService.EditValue = ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421816819)];

                // Each flag is copied only when NULL.Contains does not match the stored value, so
                // a stored null leaves the checkbox at its designer default.
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815810)]))
                    chkAcceptLevel1.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815810)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815827)]))
                    chkAcceptLevel2.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815827)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815842)]))
                    chkRejectAccept.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815842)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815888)]))
                    chkRequestEdit.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815888)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815896)]))
                    chkAcceptReq.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815896)]);
                spTestPeriod.EditValue = ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815929)];
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815940)]))
                    ceIsShowCost.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815940)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815975)]))
                    ceIsAssignAccount.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421815975)]);
                if (!NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421816009)]))
                    cbIsEditAssignAccount.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421816009)]);

                // Reads the stored detail rows. When any exist, the mode is taken from them and
                // overrides whatever the service lookup handler set. A match for the string-table
                // filter means per-value mode, otherwise range mode. The mode is then locked so it
                // cannot change while detail rows exist.
                DBRes.Fill(ds, StringTable.Get(-421816020) + i_ID.ToString(), StringTable.Get(-421816831));
                if (ds.Tables[StringTable.Get(-421816831)].Rows.Count > 0)
                {
                    if (ds.Tables[StringTable.Get(-421816831)].Select(StringTable.Get(-421816103)).Length > 0)
                        chIsFromTo.Checked = false;
                    else
                        chIsFromTo.Checked = true;
                    chIsFromTo.Enabled = false;
                }

                // The account and service pair cannot change on an existing record. For that
                // reason SaveData checks the pair for duplicates only when i_ID is -1.
                lkAccounts.Properties.ReadOnly = true;
                lktbService.Properties.ReadOnly = true;

                DBRes.Fill(ds, StringTable.Get(-421816134) + i_ID.ToString(), StringTable.Get(-421816831));
                // This flag is read by its own query and is applied only when a row came back and
                // its value is not matched by NULL.Contains.
                if (ds.Tables[StringTable.Get(-421816831)].Rows.Count > 0 && !NULL.Contains(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421816220)]))
                    ceIsHideIndirectCost.Checked = Convert.ToBoolean(ds.Tables[StringTable.Get(-421816831)].Rows[0][StringTable.Get(-421816220)]);
            }

            // Called here explicitly because chIsFromTo may have been set while isLoading was
            // still set. In that case chIsFromTo_CheckedChanged returned early without reloading
            // the grid.
            FillPermissionData();
            if (!isEditable)
                btnSave.Enabled = false;

            // From here on, changes to chIsFromTo reload the grid through
            // chIsFromTo_CheckedChanged.
            isLoading = false;
        }

        /// <summary>
        /// Refills the SubItem table for i_ID, using one of two queries chosen by chIsFromTo, and
        /// rebinds the grid. Per-value mode shows the name and allowed columns and hides from/to
        /// and the add/delete buttons. Range mode does the reverse. In both modes the two option
        /// columns keep their designer visibility.
        /// </summary>
        private void FillPermissionData()
        {
            if (!chIsFromTo.Checked)
            {
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421816228), SqlDbType.Int)).Value = i_ID;
                DBRes.Fill(ds, StringTable.Get(-421816246), SubItem);
                gridControl.DataSource = ds.Tables[SubItem];

                gridViewValue.Columns[StringTable.Get(-421815541)].Visible = true;
                gridViewValue.Columns[StringTable.Get(-421815568)].Visible = true;
                gridViewValue.Columns[StringTable.Get(-421815541)].VisibleIndex = 0;
                gridViewValue.Columns[StringTable.Get(-421815568)].VisibleIndex = 1;

                gridViewValue.Columns[StringTable.Get(-421815577)].Visible = false;
                gridViewValue.Columns[StringTable.Get(-421815585)].Visible = false;

                btnadd.Visible = false;
                btndel.Visible = false;
            }
            else
            {
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421816228), SqlDbType.Int)).Value = i_ID;
                DBRes.Fill(ds, StringTable.Get(-421815631), SubItem);
                gridControl.DataSource = ds.Tables[SubItem];

                gridViewValue.Columns[StringTable.Get(-421815541)].Visible = false;
                gridViewValue.Columns[StringTable.Get(-421815568)].Visible = false;
                gridViewValue.Columns[StringTable.Get(-421815577)].Visible = true;
                gridViewValue.Columns[StringTable.Get(-421815585)].Visible = true;
                gridViewValue.Columns[StringTable.Get(-421815577)].VisibleIndex = 0;
                gridViewValue.Columns[StringTable.Get(-421815585)].VisibleIndex = 1;

                btnadd.Visible = true;
                btndel.Visible = true;
            }
        }

        /// <summary>
        /// Writes the master row, as an insert when i_ID is -1 and as an update otherwise. It then
        /// runs a second statement that stores ceIsHideIndirectCost. Both statements run on the
        /// caller's transaction. On a SqlException it rolls back, restores i_ID for a new record,
        /// shows the error and returns false. The caller must not touch Trns after a false result.
        /// </summary>
        private bool SaveModulePermissionMaster(SqlTransaction Trns)
        {
            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            cmd.Transaction = Trns;

            if (i_ID == -1)
            {
                cmd.CommandText = StringTable.Get(-421814840);
            }
            else
            {
                cmd.CommandText = StringTable.Get(-421815169) + i_ID.ToString();
            }

            // The lookup values are passed as they are. SaveData has already rejected empty values
            // before it opened the transaction.
            cmd.Parameters.Add(StringTable.Get(-421814478), SqlDbType.Int).Value = lkAccounts.EditValue;
            cmd.Parameters.Add(StringTable.Get(-421814468), SqlDbType.Int).Value = lktbService.EditValue;
            cmd.Parameters.Add(StringTable.Get(-421814484), SqlDbType.Bit).Value = chkAcceptLevel1.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814526), SqlDbType.Bit).Value = chkAcceptLevel2.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814542), SqlDbType.Bit).Value = chkRejectAccept.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814549), SqlDbType.Bit).Value = chkRequestEdit.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814590), SqlDbType.Bit).Value = chkAcceptReq.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814600), SqlDbType.Int).Value = spTestPeriod.Value;
            cmd.Parameters.Add(StringTable.Get(-421814636), SqlDbType.Bit).Value = ceIsShowCost.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814672), SqlDbType.Bit).Value = ceIsAssignAccount.Checked;
            cmd.Parameters.Add(StringTable.Get(-421814675), SqlDbType.Bit).Value = cbIsEditAssignAccount.Checked;

            try
            {
                if (i_ID == -1)
                {
                    // For an insert, the first column of the first row returned becomes the new
                    // i_ID. The detail savers then write rows under that key inside the same
                    // transaction.
                    i_ID = Convert.ToInt32(cmd.ExecuteScalar());
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The rollback also undoes an insert whose key was already stored in i_ID, so i_ID
                // is set back to -1 for a new record. The next Save then inserts again instead of
                // updating a row that no longer exists.
                Trns.Rollback();
                if (isNew)
                    i_ID = -1;
                SetOrShowErrMsg(StringTable.Get(-421814711) + ex.Message);
                return false;
            }

            // The same command and transaction are reused, so the parameters of the master
            // statement must be cleared first.
            cmd.Parameters.Clear();
            cmd.CommandText = StringTable.Get(-421814784);
            cmd.Parameters.Add(StringTable.Get(-421816228), SqlDbType.Int).Value = i_ID;
            cmd.Parameters.Add(StringTable.Get(-421822162), SqlDbType.Bit).Value = ceIsHideIndirectCost.Checked;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                Trns.Rollback();

                if (isNew)
                    i_ID = -1;
                SetOrShowErrMsg(StringTable.Get(-421814711) + ex.Message);
                return false;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            return true;
        }

        /// <summary>
        /// Saves the per-value grid rows. It first runs one statement keyed by i_ID, then sends one
        /// command for each row of SubItem. Every failure rolls back the whole transaction,
        /// including the master row, and returns false.
        /// </summary>
        private bool SaveValues(SqlTransaction Trns)
        {
            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            cmd.Transaction = Trns;

            cmd.CommandText = StringTable.Get(-421822180) + i_ID.ToString();

            try
            {
                cmd.ExecuteNonQuery();

            }
            catch (SqlException ex)
            {
                Trns.Rollback();
                if (isNew)
                    i_ID = -1;
                MessageBox.Show(ex.Message);
                return false;
            }

            foreach (DataRow dr in ds.Tables[SubItem].Rows)
            {
                cmd.Parameters.Clear();

                // The row's state picks the command. Example: allowed, option1 and option2 all
                // false gives the first command. Allowed true with an empty key gives the second.
                // Allowed true with a stored key gives the third. The same five parameters are
                // bound in every case.
                if (!Convert.ToBoolean(dr[StringTable.Get(-421815568)]) && !Convert.ToBoolean(dr[StringTable.Get(-421822308)]) && !Convert.ToBoolean(dr[StringTable.Get(-421822350)]))
                {
                    cmd.CommandText = StringTable.Get(-421822363);
                }
                else
                {
                    if (NULL.Contains(dr[StringTable.Get(-421822408)]))
                    {
                        cmd.CommandText = StringTable.Get(-421822425);
                    }
                    else
                    {
                        cmd.CommandText = StringTable.Get(-421821558);
                    }
                }

                // On the path for rows without a key, this parameter still receives the row's null
                // key value.
                cmd.Parameters.Add(StringTable.Get(-421816228), SqlDbType.Int).Value = dr[StringTable.Get(-421822408)];
                cmd.Parameters.Add(StringTable.Get(-421821702), SqlDbType.Int).Value = i_ID;
                cmd.Parameters.Add(StringTable.Get(-421821715), SqlDbType.Int).Value = dr[StringTable.Get(-421821759)];
                cmd.Parameters.Add(StringTable.Get(-421821770), SqlDbType.Bit).Value = dr[StringTable.Get(-421822308)];
                cmd.Parameters.Add(StringTable.Get(-421821781), SqlDbType.Bit).Value = dr[StringTable.Get(-421822350)];
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Trns.Rollback();
                    if (isNew)
                        i_ID = -1;
                    // When the error text contains the string-table fragment, a fixed message is
                    // shown in place of the raw database error.
                    if (ex.Message.Contains(StringTable.Get(-421821795)))
                    {
                        MessageBox.Show(StringTable.Get(-421821838));
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                    return false;
                }
            }

            cmd.Dispose();
            return true;
        }

        /// <summary>
        /// Saves the range grid rows in four steps. It rejects any row whose from equals its to,
        /// runs the statement keyed by i_ID, applies the keys queued in RemoveedCB, then inserts or
        /// updates each remaining row. Every failure rolls back the master changes too and returns
        /// false.
        /// </summary>
        private bool SaveFromAndToValues(SqlTransaction Trns)
        {
            string mes = string.Empty;
            foreach (DataRow dr in ds.Tables[SubItem].Rows)
            {
                // A row added with btnadd and never filled in has from and to both at -1. Since -1
                // equals -1, it is rejected here. The loop stops at the first equal pair, so the
                // message is added only once.
                if (Convert.ToInt32(dr[StringTable.Get(-421815577)]) == Convert.ToInt32(dr[StringTable.Get(-421815585)]))
                {
                    mes += StringTable.Get(-421821923);
                    break;
                }
            }
            if (mes != string.Empty)
            {
                Trns.Rollback();
                if (isNew)
                    i_ID = -1;
                MessageBox.Show(mes);
                return false;
            }
            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            cmd.Transaction = Trns;

            cmd.CommandText = StringTable.Get(-421821036) + i_ID.ToString();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                Trns.Rollback();
                if (isNew)
                    i_ID = -1;
                MessageBox.Show(ex.Message);
                return false;
            }

            string HasDefs = string.Empty;

            // Joins the queued keys, each preceded by the same string-table piece. Example: keys 5
            // and 9 give piece+"5"+piece+"9". The first two characters are then cut off, and the
            // two other string-table pieces are wrapped around the result.
            foreach (int i in RemoveedCB)
            {
                HasDefs = HasDefs + StringTable.Get(-421821134) + i.ToString();
            }

            if (HasDefs != string.Empty)
            {
                HasDefs = HasDefs.Substring(2);
                cmd.CommandText = StringTable.Get(-421821127) + HasDefs + StringTable.Get(-421821171);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    Trns.Rollback();
                    if (isNew)
                        i_ID = -1;
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }

            foreach (DataRow dr in ds.Tables[SubItem].Rows)
            {
                cmd.Parameters.Clear();

                // A row with no stored key takes the first command, which binds no key parameter.
                // A stored row takes the second command, which binds its key.
                if (NULL.Contains(dr[StringTable.Get(-421822408)]))
                {
                    cmd.CommandText = StringTable.Get(-421821195);
                }
                else
                {
                    cmd.CommandText = StringTable.Get(-421821370);
                    cmd.Parameters.Add(StringTable.Get(-421816228), SqlDbType.Int).Value = dr[StringTable.Get(-421822408)];
                }

                cmd.Parameters.Add(StringTable.Get(-421821702), SqlDbType.Int).Value = i_ID;
                // A value of -1, or anything below it, is the placeholder btnadd puts in a new row
                // and is sent as DBNull. The equality check above has already rejected rows where
                // both sides are -1.
                if (Convert.ToInt32(dr[StringTable.Get(-421815577)]) > -1)
                    cmd.Parameters.Add(StringTable.Get(-421820513), SqlDbType.Int).Value = dr[StringTable.Get(-421815577)];
                else
                    cmd.Parameters.Add(StringTable.Get(-421820513), SqlDbType.Int).Value = DBNull.Value;

                if (Convert.ToInt32(dr[StringTable.Get(-421815585)]) > -1)
                    cmd.Parameters.Add(StringTable.Get(-421820554), SqlDbType.Int).Value = dr[StringTable.Get(-421815585)];
                else
                    cmd.Parameters.Add(StringTable.Get(-421820554), SqlDbType.Int).Value = DBNull.Value;
                cmd.Parameters.Add(StringTable.Get(-421821770), SqlDbType.Bit).Value = dr[StringTable.Get(-421822308)];
                cmd.Parameters.Add(StringTable.Get(-421821781), SqlDbType.Bit).Value = dr[StringTable.Get(-421822350)];
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Trns.Rollback();
                    if (isNew)
                        i_ID = -1;
                    if (ex.Message.Contains(StringTable.Get(-421821795)))
                    {
                        MessageBox.Show(StringTable.Get(-421820561));
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                    return false;
                }

            }

            // Cleared only after every statement succeeds. After a rollback the queued keys stay
            // in the list and are applied again by the next save.
            RemoveedCB.Clear();

            return true;
        }

        private void SaveData(object sender, EventArgs e)
        {
            // Commits any cell still open in the grid editor to the SubItem table. Without this,
            // the value being typed would be left out of the save.
            gridViewValue.PostEditor();
            string str = string.Empty;
            // Both missing-value messages are collected first, so one combined error is shown.
            if (NULL.Contains(lkAccounts.EditValue))
            {
                str += StringTable.Get(-421820700);
            }
            if (NULL.Contains(lktbService.EditValue))
            {
                str += StringTable.Get(-421820775);
            }
            if (str != string.Empty)
            {
                SetOrShowErrMsg(str);
                return;
            }
            // Any row returned means this account and service pair already exists. The first
            // column of that row is shown in the message. This check runs only for a new record,
            // because the pair is read-only when editing, and before the transaction is opened.
            if (i_ID == -1)
                DBRes.Fill(ds, StringTable.Get(-421820842) + Convert.ToInt32(lkAccounts.EditValue).ToString() + StringTable.Get(-421820010) + Convert.ToInt32(lktbService.EditValue).ToString(), StringTable.Get(-421816831));
            // The i_ID test is repeated because, for an existing record, the scratch table still
            // holds rows from FormLoad. Those rows must not be taken as a duplicate.
            if (i_ID == -1 && ds.Tables[StringTable.Get(-421816831)].Rows.Count > 0)
            {
                SetOrShowErrMsg(ds.Tables[StringTable.Get(-421816831)].Rows[0][0].ToString() + StringTable.Get(-421820056));
                return;
            }
            // The transaction is opened only after every check passes. Each helper rolls it back
            // itself on failure, so SaveData simply returns when a helper reports false.
            SqlTransaction Trns = Conn.BeginTransaction();
            if (!SaveModulePermissionMaster(Trns))
            {
                return;
            }

            if (!chIsFromTo.Checked)
            {
                if (!SaveValues(Trns))
                    return;
            }
            else
            {
                if (!SaveFromAndToValues(Trns))
                    return;
            }

            // The commit is reached only when the master save and the detail save chosen by the
            // mode both succeed.
            Trns.Commit();

            IsDBChanged = true;
            // Setting DialogResult closes the modal dialog with OK, and IsDBChanged is set just
            // before that.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps each row's flags consistent in per-value mode. Checking either option marks the
        /// row allowed. Unchecking allowed clears both options, in either mode.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == StringTable.Get(-421822308) || e.Column.FieldName == StringTable.Get(-421822350))
            {
                if (!chIsFromTo.Checked && Convert.ToBoolean(e.Value))
                {
                    // SetRowCellValue raises this handler again for the allowed column, but with
                    // true, so the unchecking branch below does not run.
                    gridViewValue.SetRowCellValue(e.RowHandle, StringTable.Get(-421815568), true);
                }
            }
            if (e.Column.FieldName == StringTable.Get(-421815568) && Convert.ToBoolean(e.Value) == false)
            {
                // These calls raise the handler again for the option columns. Their new value is
                // false, so the row is not marked allowed again.
                gridViewValue.SetRowCellValue(e.RowHandle, StringTable.Get(-421822308), false);
                gridViewValue.SetRowCellValue(e.RowHandle, StringTable.Get(-421822350), false);
                if (!chIsFromTo.Checked)
                {
                    // The filter is built from the focused row's value and run over SubItem. If
                    // any row matches, the mode switch stays disabled, otherwise it is enabled
                    // again.
                    if (ds.Tables[SubItem].Select(StringTable.Get(-421820301) + gridViewValue.GetFocusedDataRow()[StringTable.Get(-421821759)].ToString()).Length > 0)
                    {
                        chIsFromTo.Enabled = false;
                    }
                    else
                    {
                        chIsFromTo.Enabled = true;
                    }
                }
            }
        }

        private void chIsFromTo_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while loading, because FormLoad calls FillPermissionData itself after it has
            // set the mode.
            if (isLoading)
                return;
            // The add and delete buttons are enabled only in range mode. The grid is reloaded with
            // the query and columns for the new mode.
            btnadd.Enabled = chIsFromTo.Checked;
            btndel.Enabled = chIsFromTo.Checked;
            FillPermissionData();
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // New range rows start with from and to at -1, the placeholder that
            // SaveFromAndToValues sends as DBNull, and with both options false.
            DataRow drNew = ds.Tables[SubItem].NewRow();
            drNew[StringTable.Get(-421815577)] = -1;
            drNew[StringTable.Get(-421815585)] = -1;
            drNew[StringTable.Get(-421822308)] = false;
            drNew[StringTable.Get(-421822350)] = false;
            ds.Tables[SubItem].Rows.Add(drNew);
            // Focuses the new last row and opens the editor in its first visible column, so the
            // user can pick the from value straight away.
            gridViewValue.FocusedRowHandle = gridViewValue.RowCount - 1;
            gridViewValue.FocusedColumn = gridViewValue.VisibleColumns[0];
            gridViewValue.ShowEditor();
            // While unsaved range rows exist, the mode cannot be switched.
            chIsFromTo.Enabled = false;
        }

        private void btndel_Click(object sender, EventArgs e)
        {
            if (gridViewValue.FocusedRowHandle >= 0)
            {
                // Only rows with a stored key need a confirmation and a queued database delete. A
                // row added in this session is removed at once.
                if (!NULL.Contains(gridViewValue.GetRowCellValue(gridViewValue.FocusedRowHandle, StringTable.Get(-421822408))))
                {
                    if (MessageBox.Show(StringTable.Get(-421820325), StringTable.Get(-421820392), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    RemoveedCB.Add(Convert.ToInt32(gridViewValue.GetRowCellValue(gridViewValue.FocusedRowHandle, StringTable.Get(-421822408))));
                }

                // The view's row handle is mapped to the index in the data table, because the
                // grid's row order may differ from the table's.
                ds.Tables[SubItem].Rows.RemoveAt(gridViewValue.GetDataSourceRowIndex(gridViewValue.FocusedRowHandle));

                // Once the table is empty, the mode may be switched again.
                if (ds.Tables[SubItem].Rows.Count == 0)
                    chIsFromTo.Enabled = true;
            }
        }

        private void btnAddEditTest_Click(object sender, EventArgs e)
        {
            // Shows one fixed string-table message and does nothing else.
            MessageBox.Show(StringTable.Get(-421819407));
        }

        /// <summary>
        /// Refills the service lookup whenever the account changes, including when FormLoad assigns
        /// the account. The account and i_ID are each sent as DBNull when missing or new.
        /// </summary>
        private void FilterMainService(object sender, EventArgs e)
        {
            if (!NULL.Contains(lkAccounts.EditValue))
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421814478), SqlDbType.Int)).Value = lkAccounts.EditValue;
            else
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421814478), SqlDbType.Int)).Value = DBNull.Value;
            if (i_ID > -1)
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421819727), SqlDbType.Int)).Value = i_ID;
            else
                DBRes.AddParam(new SqlParameter(StringTable.Get(-421819727), SqlDbType.Int)).Value = DBNull.Value;
            DBRes.Fill(ds, StringTable.Get(-421819715), StringTable.Get(-421818882));
            lktbService.Properties.DataSource = ds.Tables[StringTable.Get(-421818882)];
        }

        private void lkTestTypeMaster_EditValueChanged(object sender, EventArgs e)
        {
            bool NonMetrics = false;
            bool Decimal = false;
            // Both columns are read only when the first one is not matched by NULL.Contains. With
            // no service selected, both stay false.
            if (!NULL.Contains(lktbService.GetColumnValue(StringTable.Get(-421818898))))
            {
                NonMetrics = Convert.ToBoolean(lktbService.GetColumnValue(StringTable.Get(-421818898)));
                Decimal = Convert.ToBoolean(lktbService.GetColumnValue(StringTable.Get(-421818944)));
            }

            // When the service's first flag is false, the label, mode switch, grid and add/delete
            // buttons are all hidden.
            labelControl3.Visible = NonMetrics;

            chIsFromTo.Visible = NonMetrics;
            gridControl.Visible = NonMetrics;
            btnadd.Visible = NonMetrics;
            btndel.Visible = NonMetrics;
            // When visible, the mode follows the service's second flag, and that change reaches
            // chIsFromTo_CheckedChanged.
            if (chIsFromTo.Visible)
                chIsFromTo.Checked = Decimal;
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the events. Save click goes to SaveData and
        /// grid cell edits go to gridView_CellValueChanged. The account and service edits go to
        /// FilterMainService and lkTestTypeMaster_EditValueChanged, and Load goes to FormLoad.
        /// chIsFromTo is read-only, so only code changes the mode. colFrom and colTo share
        /// repLookUpValue, whose data source FormLoad assigns.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.chkRejectAccept = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repLookUpValue = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colOption1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOption2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chIsFromTo = new DevExpress.XtraEditors.CheckEdit();
            this.lkAccounts = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lktbService = new DevExpress.XtraEditors.LookUpEdit();
            this.btnadd = new DevExpress.XtraEditors.SimpleButton();
            this.btndel = new DevExpress.XtraEditors.SimpleButton();
            this.chkAcceptLevel1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkAcceptLevel2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkRequestEdit = new DevExpress.XtraEditors.CheckEdit();
            this.spTestPeriod = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddEditTest = new DevExpress.XtraEditors.SimpleButton();
            this.chkAcceptReq = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsShowCost = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsHideIndirectCost = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsAssignAccount = new DevExpress.XtraEditors.CheckEdit();
            this.cbIsEditAssignAccount = new DevExpress.XtraEditors.CheckEdit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.chkRejectAccept.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((ISupportInitialize)(this.repLookUpValue)).BeginInit();
            ((ISupportInitialize)(this.repCheck)).BeginInit();
            ((ISupportInitialize)(this.chIsFromTo.Properties)).BeginInit();
            ((ISupportInitialize)(this.lkAccounts.Properties)).BeginInit();
            ((ISupportInitialize)(this.lktbService.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkAcceptLevel1.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkAcceptLevel2.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkRequestEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.spTestPeriod.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkAcceptReq.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceIsShowCost.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceIsHideIndirectCost.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceIsAssignAccount.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbIsEditAssignAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnSave);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 410);
            this.panelControl1.Name = StringTable.Get(-421817052);
            this.panelControl1.Size = new System.Drawing.Size(753, 46);
            this.panelControl1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(652, 11);
            this.btnCancel.Name = StringTable.Get(-421817064);
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = StringTable.Get(-421817079);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(555, 11);
            this.btnSave.Name = StringTable.Get(-421817096);
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = StringTable.Get(-421818973);
            this.btnSave.Click += new EventHandler(this.SaveData);
            // 
            // chkRejectAccept
            // 
            this.chkRejectAccept.Location = new System.Drawing.Point(38, 143);
            this.chkRejectAccept.Name = StringTable.Get(-421818988);
            this.chkRejectAccept.Properties.Caption = StringTable.Get(-421818993);
            this.chkRejectAccept.Size = new System.Drawing.Size(198, 19);
            this.chkRejectAccept.TabIndex = 4;
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(298, 77);
            this.gridControl.MainView = this.gridViewValue;
            this.gridControl.Name = StringTable.Get(-421819058);
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCheck,
            this.repLookUpValue});
            this.gridControl.Size = new System.Drawing.Size(445, 288);
            this.gridControl.TabIndex = 7;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue});
            // 
            // gridViewValue
            // 
            this.gridViewValue.ColumnPanelRowHeight = 35;
            this.gridViewValue.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colFrom,
            this.colTo,
            this.colAllowed,
            this.colOption1,
            this.colOption2});
            this.gridViewValue.GridControl = this.gridControl;
            this.gridViewValue.Name = StringTable.Get(-421819079);
            this.gridViewValue.OptionsView.ColumnAutoWidth = false;
            this.gridViewValue.OptionsView.ShowGroupPanel = false;
            this.gridViewValue.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colName.Caption = StringTable.Get(-421819100);
            this.colName.FieldName = StringTable.Get(-421815541);
            this.colName.Name = StringTable.Get(-421819123);
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 100;
            // 
            // colFrom
            // 
            this.colFrom.AppearanceHeader.Options.UseTextOptions = true;
            this.colFrom.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFrom.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFrom.Caption = StringTable.Get(-421819165);
            this.colFrom.ColumnEdit = this.repLookUpValue;
            this.colFrom.FieldName = StringTable.Get(-421815577);
            this.colFrom.Name = StringTable.Get(-421819178);
            this.colFrom.Visible = true;
            this.colFrom.VisibleIndex = 1;
            this.colFrom.Width = 100;
            // 
            // repLookUpValue
            // 
            this.repLookUpValue.AutoHeight = false;
            this.repLookUpValue.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repLookUpValue.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.Get(-421815541), StringTable.Get(-421819100))});
            this.repLookUpValue.DisplayMember = StringTable.Get(-421815541);
            this.repLookUpValue.Name = StringTable.Get(-421816629);
            this.repLookUpValue.NullText = string.Empty;
            this.repLookUpValue.ValueMember = StringTable.Get(-421822408);
            // 
            // colTo
            // 
            this.colTo.AppearanceHeader.Options.UseTextOptions = true;
            this.colTo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colTo.Caption = StringTable.Get(-421819196);
            this.colTo.ColumnEdit = this.repLookUpValue;
            this.colTo.FieldName = StringTable.Get(-421815585);
            this.colTo.Name = StringTable.Get(-421819207);
            this.colTo.Visible = true;
            this.colTo.VisibleIndex = 2;
            this.colTo.Width = 100;
            // 
            // colAllowed
            // 
            this.colAllowed.AppearanceHeader.Options.UseTextOptions = true;
            this.colAllowed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAllowed.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAllowed.Caption = StringTable.Get(-421819217);
            this.colAllowed.ColumnEdit = this.repCheck;
            this.colAllowed.FieldName = StringTable.Get(-421815568);
            this.colAllowed.Name = StringTable.Get(-421819250);
            this.colAllowed.Visible = true;
            this.colAllowed.VisibleIndex = 3;
            // 
            // repCheck
            // 
            this.repCheck.AutoHeight = false;
            this.repCheck.Name = StringTable.Get(-421819268);
            // 
            // colOption1
            // 
            this.colOption1.AppearanceHeader.Options.UseTextOptions = true;
            this.colOption1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOption1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOption1.Caption = StringTable.Get(-421819299);
            this.colOption1.ColumnEdit = this.repCheck;
            this.colOption1.FieldName = StringTable.Get(-421822308);
            this.colOption1.Name = StringTable.Get(-421819330);
            this.colOption1.Visible = true;
            this.colOption1.VisibleIndex = 4;
            // 
            // colOption2
            // 
            this.colOption2.AppearanceHeader.Options.UseTextOptions = true;
            this.colOption2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOption2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOption2.Caption = StringTable.Get(-421819348);
            this.colOption2.ColumnEdit = this.repCheck;
            this.colOption2.FieldName = StringTable.Get(-421822350);
            this.colOption2.Name = StringTable.Get(-421818383);
            this.colOption2.Visible = true;
            this.colOption2.VisibleIndex = 5;
            // 
            // chIsFromTo
            // 
            this.chIsFromTo.Location = new System.Drawing.Point(297, 51);
            this.chIsFromTo.Name = StringTable.Get(-421818393);
            this.chIsFromTo.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsFromTo.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsFromTo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.chIsFromTo.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsFromTo.Properties.Caption = StringTable.Get(-421818410);
            this.chIsFromTo.Properties.ReadOnly = true;
            this.chIsFromTo.Size = new System.Drawing.Size(224, 19);
            this.chIsFromTo.TabIndex = 5;
            this.chIsFromTo.CheckedChanged += new EventHandler(this.chIsFromTo_CheckedChanged);
            // 
            // lkAccounts
            // 
            this.lkAccounts.Location = new System.Drawing.Point(126, 29);
            this.lkAccounts.Name = StringTable.Get(-421817962);
            this.lkAccounts.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lkAccounts.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.Get(-421817138), StringTable.Get(-421817153))});
            this.lkAccounts.Properties.DisplayMember = StringTable.Get(-421817138);
            this.lkAccounts.Properties.NullText = string.Empty;
            this.lkAccounts.Properties.ValueMember = StringTable.Get(-421817170);
            this.lkAccounts.Size = new System.Drawing.Size(152, 20);
            this.lkAccounts.TabIndex = 0;
            this.lkAccounts.EditValueChanged += new EventHandler(this.FilterMainService);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 32);
            this.labelControl1.Name = StringTable.Get(-421817191);
            this.labelControl1.Size = new System.Drawing.Size(104, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = StringTable.Get(-421818495);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(74, 58);
            this.labelControl2.Name = StringTable.Get(-421817244);
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = StringTable.Get(-421818542);
            // 
            // lktbService
            // 
            this.lktbService.Location = new System.Drawing.Point(126, 55);
            this.lktbService.Name = StringTable.Get(-421818882);
            this.lktbService.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lktbService.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.Get(-421818549), StringTable.Get(-421818561))});
            this.lktbService.Properties.DisplayMember = StringTable.Get(-421818549);
            this.lktbService.Properties.NullText = string.Empty;
            this.lktbService.Properties.ValueMember = StringTable.Get(-421816819);
            this.lktbService.Size = new System.Drawing.Size(152, 20);
            this.lktbService.TabIndex = 1;
            this.lktbService.EditValueChanged += new EventHandler(this.lkTestTypeMaster_EditValueChanged);
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(298, 371);
            this.btnadd.Name = StringTable.Get(-421818580);
            this.btnadd.Size = new System.Drawing.Size(26, 23);
            this.btnadd.TabIndex = 21;
            this.btnadd.Text = StringTable.Get(-421818595);
            this.btnadd.Click += new EventHandler(this.btnadd_Click);
            // 
            // btndel
            // 
            this.btndel.Location = new System.Drawing.Point(330, 371);
            this.btndel.Name = StringTable.Get(-421818619);
            this.btndel.Size = new System.Drawing.Size(26, 23);
            this.btndel.TabIndex = 22;
            this.btndel.Text = StringTable.Get(-421818629);
            this.btndel.Click += new EventHandler(this.btndel_Click);
            // 
            // chkAcceptLevel1
            // 
            this.chkAcceptLevel1.Location = new System.Drawing.Point(38, 93);
            this.chkAcceptLevel1.Name = StringTable.Get(-421818653);
            this.chkAcceptLevel1.Properties.Caption = StringTable.Get(-421818672);
            this.chkAcceptLevel1.Size = new System.Drawing.Size(224, 19);
            this.chkAcceptLevel1.TabIndex = 2;
            // 
            // chkAcceptLevel2
            // 
            this.chkAcceptLevel2.Location = new System.Drawing.Point(38, 118);
            this.chkAcceptLevel2.Name = StringTable.Get(-421818747);
            this.chkAcceptLevel2.Properties.Caption = StringTable.Get(-421818764);
            this.chkAcceptLevel2.Size = new System.Drawing.Size(224, 19);
            this.chkAcceptLevel2.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(298, 6);
            this.labelControl3.Name = StringTable.Get(-421818819);
            this.labelControl3.Size = new System.Drawing.Size(445, 39);
            this.labelControl3.TabIndex = 23;
            this.labelControl3.Text = StringTable.Get(-421818836);
            // 
            // chkRequestEdit
            // 
            this.chkRequestEdit.Location = new System.Drawing.Point(38, 168);
            this.chkRequestEdit.Name = StringTable.Get(-421809889);
            this.chkRequestEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.chkRequestEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkRequestEdit.Properties.Caption = StringTable.Get(-421809936);
            this.chkRequestEdit.Size = new System.Drawing.Size(240, 30);
            this.chkRequestEdit.TabIndex = 24;
            // 
            // spTestPeriod
            // 
            this.spTestPeriod.Location = new System.Drawing.Point(207, 204);
            this.spTestPeriod.Name = StringTable.Get(-421810035);
            this.spTestPeriod.Properties.DisplayFormat.FormatString = StringTable.Get(-421810069);
            this.spTestPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spTestPeriod.Properties.EditFormat.FormatString = StringTable.Get(-421810069);
            this.spTestPeriod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spTestPeriod.Properties.Mask.EditMask = StringTable.Get(-421810069);
            this.spTestPeriod.Properties.ShowDropDown = ShowDropDown.Never;
            this.spTestPeriod.Size = new System.Drawing.Size(39, 20);
            this.spTestPeriod.TabIndex = 25;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(52, 207);
            this.labelControl4.Name = StringTable.Get(-421810094);
            this.labelControl4.Size = new System.Drawing.Size(149, 13);
            this.labelControl4.TabIndex = 26;
            this.labelControl4.Text = StringTable.Get(-421810106);
            // 
            // btnAddEditTest
            // 
            this.btnAddEditTest.Location = new System.Drawing.Point(252, 202);
            this.btnAddEditTest.Name = StringTable.Get(-421810169);
            this.btnAddEditTest.Size = new System.Drawing.Size(26, 23);
            this.btnAddEditTest.TabIndex = 27;
            this.btnAddEditTest.Text = StringTable.Get(-421809183);
            this.btnAddEditTest.Click += new EventHandler(this.btnAddEditTest_Click);
            // 
            // chkAcceptReq
            // 
            this.chkAcceptReq.Location = new System.Drawing.Point(38, 235);
            this.chkAcceptReq.Name = StringTable.Get(-421809175);
            this.chkAcceptReq.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAcceptReq.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkAcceptReq.Properties.Caption = StringTable.Get(-421809215);
            this.chkAcceptReq.Size = new System.Drawing.Size(240, 30);
            this.chkAcceptReq.TabIndex = 28;
            // 
            // ceIsShowCost
            // 
            this.ceIsShowCost.Location = new System.Drawing.Point(38, 271);
            this.ceIsShowCost.Name = StringTable.Get(-421809284);
            this.ceIsShowCost.Properties.Appearance.Options.UseTextOptions = true;
            this.ceIsShowCost.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ceIsShowCost.Properties.Caption = StringTable.Get(-421809318);
            this.ceIsShowCost.Size = new System.Drawing.Size(240, 30);
            this.ceIsShowCost.TabIndex = 30;
            // 
            // ceIsHideIndirectCost
            // 
            this.ceIsHideIndirectCost.Location = new System.Drawing.Point(38, 307);
            this.ceIsHideIndirectCost.Name = StringTable.Get(-421809449);
            this.ceIsHideIndirectCost.Properties.Appearance.Options.UseTextOptions = true;
            this.ceIsHideIndirectCost.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ceIsHideIndirectCost.Properties.Caption = StringTable.Get(-421809457);
            this.ceIsHideIndirectCost.Size = new System.Drawing.Size(240, 30);
            this.ceIsHideIndirectCost.TabIndex = 31;
            this.ceIsHideIndirectCost.ToolTip = StringTable.Get(-421809554);
            // 
            // ceIsAssignAccount
            // 
            this.ceIsAssignAccount.Location = new System.Drawing.Point(38, 343);
            this.ceIsAssignAccount.Name = StringTable.Get(-421808665);
            this.ceIsAssignAccount.Properties.Appearance.Options.UseTextOptions = true;
            this.ceIsAssignAccount.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ceIsAssignAccount.Properties.Caption = StringTable.Get(-421808674);
            this.ceIsAssignAccount.Size = new System.Drawing.Size(240, 19);
            this.ceIsAssignAccount.TabIndex = 32;
            // 
            // cbIsEditAssignAccount
            // 
            this.cbIsEditAssignAccount.Location = new System.Drawing.Point(38, 368);
            this.cbIsEditAssignAccount.Name = StringTable.Get(-421808737);
            this.cbIsEditAssignAccount.Properties.Appearance.Options.UseTextOptions = true;
            this.cbIsEditAssignAccount.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cbIsEditAssignAccount.Properties.Caption = StringTable.Get(-421808780);
            this.cbIsEditAssignAccount.Size = new System.Drawing.Size(240, 30);
            this.cbIsEditAssignAccount.TabIndex = 33;
            // 
            // Manage
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(753, 456);
            this.Controls.Add(this.cbIsEditAssignAccount);
            this.Controls.Add(this.ceIsAssignAccount);
            this.Controls.Add(this.ceIsHideIndirectCost);
            this.Controls.Add(this.ceIsShowCost);
            this.Controls.Add(this.chkAcceptReq);
            this.Controls.Add(this.btnAddEditTest);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.spTestPeriod);
            this.Controls.Add(this.chkRequestEdit);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.chkAcceptLevel2);
            this.Controls.Add(this.chkAcceptLevel1);
            this.Controls.Add(this.btndel);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lktbService);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkAccounts);
            this.Controls.Add(this.chIsFromTo);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.chkRejectAccept);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = StringTable.Get(-421808885);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormLoad);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.chkRejectAccept.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridViewValue)).EndInit();
            ((ISupportInitialize)(this.repLookUpValue)).EndInit();
            ((ISupportInitialize)(this.repCheck)).EndInit();
            ((ISupportInitialize)(this.chIsFromTo.Properties)).EndInit();
            ((ISupportInitialize)(this.lkAccounts.Properties)).EndInit();
            ((ISupportInitialize)(this.lktbService.Properties)).EndInit();
            ((ISupportInitialize)(this.chkAcceptLevel1.Properties)).EndInit();
            ((ISupportInitialize)(this.chkAcceptLevel2.Properties)).EndInit();
            ((ISupportInitialize)(this.chkRequestEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.spTestPeriod.Properties)).EndInit();
            ((ISupportInitialize)(this.chkAcceptReq.Properties)).EndInit();
            ((ISupportInitialize)(this.ceIsShowCost.Properties)).EndInit();
            ((ISupportInitialize)(this.ceIsHideIndirectCost.Properties)).EndInit();
            ((ISupportInitialize)(this.ceIsAssignAccount.Properties)).EndInit();
            ((ISupportInitialize)(this.cbIsEditAssignAccount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
