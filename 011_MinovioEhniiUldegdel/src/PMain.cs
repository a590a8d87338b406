/*
 * Edits the opening-balance lines of one MEmchilgeeReport per active warehouse. PMain_Load finds
 * the warehouse's report with the highest ID, or inserts a type-1000 report, keeps its ID in
 * full_id, and binds that report's MEmchilgeeReportDet lines to the grid. Lookup tables for units,
 * drug forms, categories and drugs are cached in the shared DataSet DS and copied into the grid's
 * combo editors. Cell edits mark the form dirty and recompute derived totals. SaveData then writes
 * only the focused row, in one transaction: lookup inserts, DrugSegment, DrugPrice, DrugInfo, the
 * detail line and, when enabled, StockMove. Pending edits are saved before adding, creating or
 * confirming and on close, and is_confirmed locks or unlocks editing around the confirmation run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Minovio_EhniiUldegdel
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Drug list returned by the suggest dialog in btnAdd_Click. A copy is stored after the
        /// first dialog and handed, as a further copy, to each later one. It is cleared and
        /// disposed when the form closes.
        /// </summary>
        public System.Data.DataTable dt_xyr_druginfo;

        #region Private variables
        /// <summary>
        /// Backing field for is_confirmed. Always set it through the property, because the setter
        /// also switches the confirm button, the enabled buttons and the grid's editable state.
        /// </summary>
        bool _is_confirmed;
        /// <summary>
        /// Dirty flag for the focused row, read and written through the two is_row_changed
        /// overloads. Every CellValueChanged sets it, and only a SaveData that reaches its commit
        /// clears it. A failed save therefore leaves it set, so the next action or the form close
        /// tries again.
        /// </summary>
        bool is_need_save;
        /// <summary>
        /// Holds the COUNT of confirmed type-1000 reports read at the end of PMain_Load.
        /// btn_openexcelform_button refuses to open the Excel reader when this value is above 10.
        /// </summary>
        int tailbar_emch_gkh_tulburId_eesee_awah;
        /// <summary>
        /// Set in PMain_Load from the active warehouse's user_other_privileges row. When it is
        /// true, btnAdd_Click and the Ctrl+N menu item show an error and add nothing.
        /// </summary>
        bool is_add_locked;
        /// <summary>
        /// Key code from the last KeyDown in the DrugName combo editor. voidNumbersType reads it
        /// during the KeyPress that follows.
        /// </summary>
        Keys deb_key;
        /// <summary>
        /// Single DataSet that holds every table this form loads, addressed by the name fields
        /// below. The scratch table "special_table" is reused by many queries with different column
        /// sets, so code reads it right after filling it.
        /// </summary>
        DataSet DS = new DataSet();
        /// <summary>
        /// Name of the table bound to the grid: the MEmchilgeeReportDet lines whose
        /// MEmchilgeeReportID equals full_id.
        /// </summary>
        string ex_table_name = "ex_table";
        /// <summary>
        /// Cache of DrugUnit rows. SaveData uses it to turn a typed unit name into its ID.
        /// </summary>
        string unit_table_name = "unit_table";
        /// <summary>
        /// Cache of this warehouse's DrugInfo rows joined with their category, filled by
        /// Load_EX_TABLE. SaveData and the Code lookup in gridView_CellValueChanged search it by
        /// Code.
        /// </summary>
        string druginfo_table_name = "druginfo_table";
        /// <summary>
        /// Cache of DrugFormType rows. SaveData matches names against it, and the Code lookup uses
        /// it to turn a form ID back into a name.
        /// </summary>
        string drugformtype_table_name = "drugform_type";
        /// <summary>
        /// Cache of DrugCategory rows. SaveData matches the potoloh_ner cell against it by name.
        /// </summary>
        string category_table_name = "druginfo_category";
        string status_table_name = "status_table";
        /// <summary>
        /// ID of the MEmchilgeeReport being edited, kept as text. It is empty until PMain_Load
        /// resolves it, and while it is empty the is_confirmed setter changes no control.
        /// </summary>
        string full_id = string.Empty;
        /// <summary>
        /// Cleared by btnAdd_Click while it appends a prepared row. During that time
        /// gridView_CellValueChanged only marks the form dirty and skips its Code lookup, so the
        /// lookup does not overwrite the values just copied from the chosen drug.
        /// </summary>
        bool is_cell_change_handled = true;
        #endregion Private variables

        public PMain()
        {
            InitializeComponent();
            // This is a static DevExpress switch, so it affects every grid in the process, not
            // only this form's grid.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            // Images are fetched from the shared resource manager by key.
            // ResourceManager.GetObject returns null for an unknown key, and the button then shows
            // no image.
            btnAdd.Image = (Image)PluginInterface._static.rm.GetObject("menu_16x16");
            btnConfirm.Image = (Image)PluginInterface._static.rm.GetObject("selectall");
            btnOpenExcelReader.Image = (Image)PluginInterface._static.rm.GetObject("newproduct");
            btnPrint.Image = (Image)PluginInterface._static.rm.GetObject("searchTable");
            btnHelp.Image = (Image)PluginInterface._static.rm.GetObject("pictures");
            // Attaches stop_mouse_scroll to the combo editors, so turning the wheel over an open
            // cell does not step through that combo's items.
            RepositoryItemComboBox1.MouseWheel += new MouseEventHandler(stop_mouse_scroll);
            RepositoryItemComboBox_code.MouseWheel += new MouseEventHandler(stop_mouse_scroll);
            RepositoryItemComboBox_drugname.MouseWheel += new MouseEventHandler(stop_mouse_scroll);
            RepositoryItemComboBox_name.MouseWheel += new MouseEventHandler(stop_mouse_scroll);
            RepositoryItem_category.MouseWheel += new MouseEventHandler(stop_mouse_scroll);
        }


        /// <summary>
        /// Setting true locks the form: the confirm button turns into the cancel action, the add,
        /// create, delete and Excel buttons are disabled, and the grid and date become read-only.
        /// Setting false restores these according to isEditable. While full_id is empty, true is
        /// reset to false and neither branch touches any control, so the property only has an
        /// effect after PMain_Load has resolved full_id.
        /// </summary>
        public bool is_confirmed
        {
            get
            {
                return _is_confirmed;
            }
            set
            {
                _is_confirmed = value;
                if (_is_confirmed)
                {
                    // No report yet: the confirmed state is refused, so the getter returns false
                    // afterwards.
                    if (full_id == string.Empty)
                    {
                        _is_confirmed = false;
                        return;
                    }
                    // Caption, image and label now describe the cancel action. The next
                    // btnConfirm_Click that ends with is_processed false sets the property back to
                    // false.
                    btnConfirm.Text = "&Цуцлах";
                    btnConfirm.Image = (Image)PluginInterface._static.rm.GetObject("warning");
                    labelControl15.Text = "Цэвэрлэнэ үү";
                    btnCreate.Enabled = false;
                    btnDelete.Enabled = false;
                    btnOpenExcelReader.Enabled = false;
                    btnAdd.Enabled = false;
                    gridView1.OptionsBehavior.Editable = false;
                    dateEdit1.Properties.ReadOnly = true;
                }
                else
                {
                    if (full_id == string.Empty)
                    {
                        return;
                    }
                    btnConfirm.Text = "&Төсөл үүсгэх";
                    btnConfirm.Image = (Image)PluginInterface._static.rm.GetObject("selectall");
                    labelControl15.Text = "Баталгаажуулна уу";
                    // Unlocking restores only what the user's permissions allow. For a user
                    // without edit rights the buttons stay disabled and the grid stays read-only.
                    btnCreate.Enabled = isEditable;
                    btnDelete.Enabled = isEditable;
                    btnOpenExcelReader.Enabled = isEditable;
                    btnAdd.Enabled = isEditable;
                    gridView1.OptionsBehavior.Editable = isEditable;
                    dateEdit1.Properties.ReadOnly = !isEditable;
                }
            }
        }


        /// <summary>
        /// Getter half of the dirty flag. The overload that takes a bool is the setter.
        /// </summary>
        private bool is_row_changed()
        {
            return is_need_save;
        }

        private void is_row_changed(bool value)
        {
            is_need_save = value;
        }


        /// <summary>
        /// The order of steps matters. Permissions, lookup caches and full_id must exist before
        /// is_confirmed is set, because the setter does nothing without full_id. They must also
        /// exist before the grid is bound, because SaveData and the Code lookup read the caches.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            // Provisional value. Loading later replaces it with the report's stored ExReceiptDate.
            dateEdit1.EditValue = System.DateTime.Now;

            #region Permission
            // Loads this user's rights for the form key. A role of "admin", compared without case,
            // then receives every right whatever was loaded.
            SetPermissionVars("Form_56");
            if (UserRole.ToLower() == "admin")
            {
                isEditable = true;
                isBatlah = true;
                isDeletable = true;
                isPrintable = true;
            }
            #endregion

            DBRes.Fill(DS, "SELECT [ID],[Name] FROM [dbo].[DrugStatus] ORDER BY [ID]", status_table_name);

            DBRes.Fill(DS, "SELECT [ID],[Name] FROM [dbo].[DrugUnit] ORDER BY [ID]", unit_table_name);
            // Unit names fill the Unit combo in ID order. SaveData later matches a typed unit back
            // to its ID through this same table.
            foreach (DataRow r in DS.Tables[unit_table_name].Rows)
            {
                RepositoryItemComboBox_unit.Items.Add(r["Name"].ToString());
            }

            // Feeds the look-up in the top panel. The designer sets its ValueMember to ID and its
            // DisplayMember to Name.
            DBRes.Fill(DS, "SELECT [ID], [Name], [StartDate], [OnExpire] FROM [dbo].[PatientType] ORDER BY [ID]", "PatientType");
            lookUpEdit1.Properties.DataSource = DS.Tables["PatientType"];
            // Preselects the row with ID 1001 when it exists. This raises
            // lookUpEdit1_EditValueChanged, which makes the normativ and last_year_price columns
            // editable before it reaches its isLoading check.
            if (DS.Tables["PatientType"].Select("[ID] = 1001").Length > 0)
            {
                lookUpEdit1.EditValue = DS.Tables["PatientType"].Select("[ID] = 1001")[0]["ID"];
            }

            // Loads this warehouse's drugs before the name and code combos are filled from them,
            // in the same row order.
            Load_EX_TABLE();
            foreach (DataRow r in DS.Tables[druginfo_table_name].Rows)
            {
                RepositoryItemComboBox_name.Items.Add(r["Name"].ToString());
                RepositoryItemComboBox_code.Items.Add(r["Code"].ToString());
            }

            // Drug forms are sorted by name. SaveData matches a typed form against this table by
            // exact Name and inserts a new form when nothing matches.
            DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugFormType] ORDER BY [Name]", drugformtype_table_name);
            foreach (DataRow r in DS.Tables[drugformtype_table_name].Rows)
            {
                RepositoryItemComboBox1.Items.Add(r["Name"].ToString());
            }

            DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugCategory] ORDER BY [Name]", category_table_name);
            foreach (DataRow r in DS.Tables[category_table_name].Rows)
            {
                RepositoryItem_category.Items.Add(r["Name"].ToString());
            }

            // Looks for the warehouse's report with the highest ID, of any type. The
            // @active_warehouse_id parameter is registered just before the query that names it.
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("active_warehouse_id", SqlDbType.Int)).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT TOP (1) [ID] FROM [dbo].[MEmchilgeeReport] WHERE [warehouse_id] = @active_warehouse_id ORDER BY ID DESC;", "special_table");
            // Reuse the report found, or else create a type-1000 report for this warehouse and
            // take its new identity.
            if (DS.Tables["special_table"].Rows.Count > 0 && !NULL.Contains(DS.Tables["special_table"].Rows[0][0]))
            {
                full_id = DS.Tables["special_table"].Rows[0][0].ToString();
            }
            else
            {
                // The batch ends with SELECT SCOPE_IDENTITY(), so ExecuteScalar returns the new
                // report's ID, which becomes full_id.
                SqlCommand cmd_upd = new SqlCommand("INSERT INTO [dbo].[MEmchilgeeReport]([type], [DateTimeSystem], [OperatorID], [warehouse_id]) " +
                    "VALUES(1000, @CurrentDateTime, @InputOperatorID, @active_warehouse_id); SELECT SCOPE_IDENTITY();", Conn);
                cmd_upd.Parameters.Add("CurrentDateTime", SqlDbType.DateTime).Value = this.ReviseDateTime(System.DateTime.Now, System.DateTime.Now, true);
                cmd_upd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
                cmd_upd.Parameters.Add("active_warehouse_id", SqlDbType.Int).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
                // If the insert fails, loading stops here: full_id stays empty, the grid is not
                // bound and isLoading is not cleared.
                try
                {
                    full_id = cmd_upd.ExecuteScalar().ToString();
                }
                catch (SqlException msg)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("Гүйлгээний дугаарлалтад алдаа гарлаа.\n" + msg.Message);
                    return;
                }
                cmd_upd.Dispose();
            }

            // Reads the report's date and confirmation flag. The filter also requires type 1000,
            // and Rows[0] is read without a check, so the report found above must have that type.
            // A report inserted above is given type 1000.
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("full_id", SqlDbType.NVarChar, 100)).Value = full_id;
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ExReceiptDate] AS Date, [isConfirmed] FROM [dbo].[MEmchilgeeReport] WHERE [type] = 1000 AND [ID] = @full_id", "special_table");
            dateEdit1.EditValue = DS.Tables["special_table"].Rows[0][0];

            // The flag is compared as text, so only the value 1 locks the form. Other values, such
            // as 2 or 3 written by the Update_ methods, leave it editable.
            if (DS.Tables["special_table"].Rows[0]["isConfirmed"].ToString() == "1")
            {
                is_confirmed = true;
            }

            // With the sale-price setting off, the Energiin_negj_une_buh column is hidden.
            // SaveData checks both the setting and this column's visibility before it saves that
            // price, and saves NULL otherwise.
            if (!PluginInterface.FormPlugin.DefaultSettings.is_use_sale_price_unit)
            {
                gridView1.Columns["Energiin_negj_une_buh"].Visible = false;
            }

            RefreshDataGrid();

            // Counts confirmed type-1000 reports with no warehouse filter.
            // btn_openexcelform_button compares the result with 10.
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT COUNT(1) FROM [dbo].[MEmchilgeeReport] WHERE [type] = 1000 AND [isConfirmed] = 1", "special_table");
            if (DS.Tables["special_table"].Rows.Count > 0 && !NULL.Contains(DS.Tables["special_table"].Rows[0][0]))
            {
                tailbar_emch_gkh_tulburId_eesee_awah = Convert.ToInt32(DS.Tables["special_table"].Rows[0][0]);
            }

            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("active_warehouse_id", SqlDbType.Int)).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
            // Only the first privilege row of the active warehouse is read. A true status locks
            // adding from the drug list.
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [status] FROM [dbo].[user_other_privileges] WHERE [warehouse_id] = @active_warehouse_id", "privilege_table");
            if (DS.Tables["privilege_table"].Rows.Count > 0 && !NULL.Contains(DS.Tables["privilege_table"].Rows[0]["status"]) && Convert.ToBoolean(DS.Tables["privilege_table"].Rows[0]["status"]))
            {
                is_add_locked = true;
            }

            // Cleared last. The date and look-up EditValueChanged handlers test isLoading, so they
            // write to the report only for changes made after loading.
            isLoading = false;
        }

        private void PMain_Shown(object sender, EventArgs e)
        {
            // Hides the add-from-list button when Check_IsAll_Delguur returns true, then gives it
            // focus.
            if (PluginInterface.FormPlugin.Check_IsAll_Delguur())
            {
                btnAdd.Visible = false;
            }
            btnAdd.Select();
        }


        /// <summary>
        /// Saves the focused row if it was edited and not yet saved. SaveData's result is not
        /// checked: the caches are cleared and disposed whatever it returns, and any error stays in
        /// the row's Error_msg.
        /// </summary>
        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (is_row_changed())
            {
                SaveData();
            }
            DS.Tables.Clear();
            DS.Dispose();
            if (dt_xyr_druginfo != null)
            {
                dt_xyr_druginfo.Rows.Clear();
                dt_xyr_druginfo.Dispose();
            }
        }


        /// <summary>
        /// Refills the grid table with the detail lines of full_id and binds the grid to it. It is
        /// called at the end of loading, after an Excel import that changed data, and after the
        /// look-up changes.
        /// </summary>
        private void RefreshDataGrid()
        {
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("full_id", SqlDbType.NVarChar, 100)).Value = full_id;
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT * FROM [dbo].[MEmchilgeeReportDet] WHERE [MEmchilgeeReportID] = @full_id;", ex_table_name);
            gridControl1.DataSource = DS.Tables[ex_table_name];
        }

        /// <summary>
        /// Loads DrugInfo joined with DrugCategory for the active warehouse, ordered by name.
        /// SaveData reloads it after adding a drug, and the import handler reloads it after
        /// changes. It returns whatever DBRes.Fill returns.
        /// </summary>
        private bool Load_EX_TABLE()
        {
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("active_warehouse_id", SqlDbType.Int)).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
            return PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT * FROM [dbo].[DrugInfo] JOIN [dbo].[DrugCategory] ON ([dbo].[DrugInfo].[category_id] = [dbo].[DrugCategory].[ID]) WHERE [dbo].[DrugInfo].[warehouse_id] = @active_warehouse_id ORDER BY [dbo].[DrugInfo].[Name]", druginfo_table_name);
        }

        /// <summary>
        /// Saves any pending row first, so the confirmation run works on stored data. process.Run
        /// is then executed under the loading form.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            ConfirmProcess process = new ConfirmProcess();
            process.form = this;
            if (is_row_changed())
            {
                SaveData();
            }
            // Reset before each run. Afterwards btnConfirm_Click reads it to decide whether to
            // flip the confirmed state.
            process.is_processed = false;
            PluginInterface.FormPlugin.ShowLoading(new PluginInterface.FLoadingForm.TheProcess(process.Run));
            // If is_processed is still false after the run, the state flips: an unconfirmed form
            // becomes confirmed, and a confirmed one becomes unconfirmed. If it is true,
            // is_confirmed is left as it was.
            if (!process.is_processed)
            {
                if (!is_confirmed)
                {
                    is_confirmed = true;
                    return;
                }
                is_confirmed = false;
            }
        }

        /// <summary>
        /// Writes only the focused grid row. It returns false without touching the database when no
        /// row is focused or validation fails. Every database failure rolls the transaction back,
        /// puts the reason in the row's Error_msg and returns false, leaving the dirty flag set. It
        /// returns true only after the commit.
        /// </summary>
        private bool SaveData()
        {
            // Pushes the value from an open cell editor into the row first, so validation sees
            // what the user just typed.
            gridView1.PostEditor();
            DataRow focused_row;
            // A negative handle is not a data row (a group, new-item or auto-filter row, or no
            // focus), so there is nothing to save.
            if (gridView1.FocusedRowHandle >= 0)
            {
                focused_row = gridView1.GetFocusedDataRow();
            }
            else
            {
                return false;
            }

            // Messages are collected so the user sees every problem of the row at once. They go
            // into Error_msg, which include_unit_only_npp paints red.
            string error_msg = string.Empty;

            // DrugName, Name and Code count as empty when they contain only spaces.
            if (focused_row["DrugName"].ToString().Trim().Length == 0)
            {
                error_msg += "Барааны нэр хоосон байна\n";
            }
            if (focused_row["Name"].ToString().Trim().Length == 0)
            {
                error_msg += "Барааны код хоосон байна\n";
            }

            // Price and Dun may be left blank, but if filled they must be numeric. Quantity must
            // be present and numeric.
            if (focused_row["Price"].ToString().Trim().Length != 0 && !PluginInterface.FormPlugin.MiniFunc.isFloat(focused_row["Price"].ToString().Trim()))
            {
                error_msg += "Үнэ зөвхөн тоо байх ёстой\n";
            }
            if (focused_row["Quantity"].ToString().Trim().Length == 0 || !PluginInterface.FormPlugin.MiniFunc.isFloat(focused_row["Quantity"].ToString().Trim()))
            {
                error_msg += "Тоо хэмжээний санлал буруу байна\n";
            }
            if (focused_row["Dun"].ToString().Trim().Length != 0 && !PluginInterface.FormPlugin.MiniFunc.isFloat(focused_row["Dun"].ToString().Trim()))
            {
                error_msg += "Дүн буруу байна\n";
            }
            // A blank value or one below 1 fails here. The range check further down also rejects
            // values above 10000, so an accepted value lies between 1 and 10000.
            if (focused_row["suljee_negj_hemjee"].ToString().Trim().Length == 0 || Convert.ToDecimal(focused_row["suljee_negj_hemjee"]) < 1)
            {
                error_msg += "Нэгж багтаамж буруу байна\n";
            }
            if (focused_row["Code"].ToString().Trim().Length == 0)
            {
                error_msg += "Ангилал хоосон байна\n";
            }

            // A start date without an end date is rejected. An end date on its own is accepted.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["OnFrom"]) && PluginInterface.FormPlugin.NULL.Contains(focused_row["OnExpire"]))
            {
                error_msg += "Хүчинтэй хугацааны дуусах огноо хоосон байна\n";
            }

            // An end date that does not convert, or that falls before the year 2000, is rejected.
            // For example, 1999-12-31 fails and 2000-01-01 passes.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["OnExpire"]))
            {
                try
                {
                    DateTime check_date = Convert.ToDateTime(focused_row["OnExpire"]);
                    if (check_date.Year < 2000)
                    {
                        error_msg += "Хүчинтэй хугацааны дуусах огноо буруу байна\n";
                    }
                }
                catch
                {
                    error_msg += "Хүчинтэй хугацааны дуусах огноо буруу байна\n";
                }
            }

            // normativ may be empty but must not be negative.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["normativ"]) && Convert.ToDecimal(focused_row["normativ"]) < 0)
            {
                error_msg += "Цувралын дугаар 0 за дээш байх ёстой\n";
            }

            // When filled, last_year_price must be at least 0 and, if Quantity is filled, no
            // greater than Quantity. For example, with Quantity 10 a value of 12 is rejected and
            // 10 is accepted.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["last_year_price"]))
            {
                if (Convert.ToDecimal(focused_row["last_year_price"]) < 0 || (!PluginInterface.FormPlugin.NULL.Contains(focused_row["Quantity"]) && Convert.ToDecimal(focused_row["last_year_price"]) > Convert.ToDecimal(focused_row["Quantity"])))
                {
                    error_msg += "Борлуулах үнэ буруу байна\n";
                }
            }

            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["suljee_negj_hemjee"]))
            {
                if (Convert.ToDecimal(focused_row["suljee_negj_hemjee"]) < 0 || (Convert.ToDecimal(focused_row["suljee_negj_hemjee"]) > 10000))
                {
                    error_msg += "Үйлдвэрээс барааг бөөнөөр нь өгөхдөө эсвэл сул өгөхдөө нэгжээс хэд ширхэг өгөх тоо буруу байна\n";
                }
            }

            // A failed validation writes nothing and leaves the row dirty. No transaction has been
            // opened yet, so there is nothing to roll back.
            if (error_msg != string.Empty)
            {
                focused_row["Error_msg"] = error_msg;
                return false;
            }

            // Every write below shares this command and one transaction on the form's connection.
            // Each step clears the parameters before adding its own, because the steps reuse
            // parameter names.
            SqlCommand cmd_upd = new SqlCommand(string.Empty, this.Conn);
            SqlTransaction tran; tran = this.Conn.BeginTransaction(); cmd_upd.Transaction = tran;

            int focused_row_ID = -1;
            int temp_druginfo_drugformtype_id = -1;
            int temp_druginfo_category_id = -1;
            int temp_druginfo_unit_id = -1;
            // The trimmed DrugName cell, split on commas further down, supplies the DrugSegment
            // entries and the detail line's SegmentID.
            string temp_insert_new_category_text = ConvertAsciiToUnicode(focused_row["DrugName"].ToString().Trim());
            // medstatusid carries the DrugInfo ID. When it is empty, the DrugInfo step later
            // inserts a new drug instead of updating one.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["medstatusid"]))
            {
                focused_row_ID = Convert.ToInt32(focused_row["medstatusid"]);
            }
            // An empty DrugFormType falls back to the placeholder name that new rows get, so every
            // saved drug receives a form ID.
            string temp_druginfo_category_name_text = "< ТАНИХГҮЙ >";
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["DrugFormType"]) && focused_row["DrugFormType"].ToString().Trim().Length > 0)
            {
                temp_druginfo_category_name_text = ConvertAsciiToUnicode(focused_row["DrugFormType"].ToString().Trim());
            }
            // Exact name match against the cached form table. Single quotes are doubled for the
            // DataTable filter syntax, so a name like O'Neil matches as written.
            DataRow[] tmp_dr = DS.Tables[drugformtype_table_name].Select("Name = '" + temp_druginfo_category_name_text.Replace("'", "''") + "'");
            if (tmp_dr.Length != 0)
            {
                temp_druginfo_drugformtype_id = Convert.ToInt32(tmp_dr[0]["ID"]);
            }
            else
            {
                // Unknown form: it is inserted inside the transaction. The cache is then refilled
                // with the same connection and transaction, so the new row is visible to later
                // lookups, and the name is added to the form combo.
                cmd_upd.Parameters.Clear();
                cmd_upd.Parameters.Add("Name", SqlDbType.NVarChar, 200).Value = temp_druginfo_category_name_text;
                cmd_upd.CommandText = "INSERT INTO [dbo].[DrugFormType]([Name]) VALUES(@Name); SELECT SCOPE_IDENTITY()";
                try
                {
                    temp_druginfo_drugformtype_id = Convert.ToInt32(cmd_upd.ExecuteScalar());
                }
                catch (SqlException msg)
                {
                    tran.Rollback();
                    focused_row["Error_msg"] = "Бараанд зориулагдсан ангилал нэмэхэд алдаа гарлаа\n" + msg.Message;
                    return false;
                }
                PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugFormType] ORDER BY [Name]", drugformtype_table_name, CommandType.Text, false, Conn, tran);
                RepositoryItemComboBox1.Items.Add(temp_druginfo_category_name_text);
            }

            // The category is optional. When potoloh_ner is blank, category_id stays -1 and
            // DrugInfo receives NULL.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["potoloh_ner"]) && focused_row["potoloh_ner"].ToString().Trim().Length > 0)
            {
                tmp_dr = DS.Tables[category_table_name].Select("Name = '" + ConvertAsciiToUnicode(focused_row["potoloh_ner"].ToString().Trim()).Replace("'", "''") + "'");
                if (tmp_dr.Length != 0)
                {
                    temp_druginfo_category_id = Convert.ToInt32(tmp_dr[0]["ID"]);
                }
                else
                {
                    // Unknown category: inserted and cached the same way as a new drug form.
                    cmd_upd.Parameters.Clear();
                    cmd_upd.Parameters.Add("Name", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(focused_row["potoloh_ner"].ToString().Trim());
                    cmd_upd.CommandText = "INSERT INTO [dbo].[DrugCategory]([Name]) VALUES(@Name); SELECT SCOPE_IDENTITY()";
                    try
                    {
                        temp_druginfo_category_id = Convert.ToInt32(cmd_upd.ExecuteScalar());
                    }
                    catch (SqlException msg)
                    {
                        tran.Rollback();
                        focused_row["Error_msg"] = "Эмийн бүлэглэлийн мэдээлэл хадгалахад алдаа гарлаа\n" + msg.Message;
                        return false;
                    }
                    PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugCategory] ORDER BY [Name]", category_table_name, CommandType.Text, false, Conn, tran);
                    RepositoryItem_category.Items.Add(ConvertAsciiToUnicode(focused_row["potoloh_ner"].ToString().Trim()));
                }
            }

            // A blank unit takes the ID of the DrugUnit row named with the placeholder text. That
            // row must exist, because element [0] of the Select result is read directly.
            if (focused_row["Unit"].ToString().Trim() == string.Empty)
            {
                temp_druginfo_unit_id = Convert.ToInt32(DS.Tables[unit_table_name].Select("Name = '< ТАНИХГҮЙ >'")[0]["ID"]);
            }
            else
            {
                // Otherwise the typed unit is matched by name, and inserted and cached when it is
                // new, as with drug forms.
                tmp_dr = DS.Tables[unit_table_name].Select("Name = '" + ConvertAsciiToUnicode(focused_row["Unit"].ToString().Trim()).Replace("'", "''") + "'");
                if (tmp_dr.Length != 0)
                {
                    temp_druginfo_unit_id = Convert.ToInt32(tmp_dr[0]["ID"]);
                }
                else
                {
                    cmd_upd.Parameters.Clear();
                    cmd_upd.Parameters.Add("Name", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(focused_row["Unit"].ToString().Trim());
                    cmd_upd.CommandText = "INSERT INTO [dbo].[DrugUnit]([Name]) VALUES(@Name); SELECT SCOPE_IDENTITY()";
                    try
                    {
                        temp_druginfo_unit_id = Convert.ToInt32(cmd_upd.ExecuteScalar());
                    }
                    catch (SqlException msg)
                    {
                        tran.Rollback();
                        focused_row["Error_msg"] = "Эмийн бүлэглэлийн мэдээлэл хадгалахад алдаа гарлаа\n" + msg.Message;
                        return false;
                    }
                    PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID],[Name] FROM [dbo].[DrugUnit] ORDER BY [ID]", unit_table_name, CommandType.Text, false, Conn, tran);
                    RepositoryItemComboBox_unit.Items.Add(ConvertAsciiToUnicode(focused_row["Unit"].ToString().Trim()));
                }
            }

            // Each comma-separated part of DrugName becomes a DrugSegment row for the Code, unless
            // that pair already exists. The first part is kept as the detail line's SegmentID. For
            // example, "A1, B2" gives segments "A1" and "B2" and SegmentID "A1".
            string medx_segment_id_text = string.Empty;
            cmd_upd.CommandText = "IF NOT EXISTS (SELECT 1 FROM [dbo].[DrugSegment] WHERE [Code] = @Code AND [SegmentID] = @SegmentID) " +
                                  "INSERT INTO [dbo].[DrugSegment]([Code], [SegmentID]) VALUES(@Code, @SegmentID)";
            foreach (string segment in temp_insert_new_category_text.Split(','))
            {
                if (medx_segment_id_text == string.Empty)
                {
                    medx_segment_id_text = segment.Trim();
                }
                cmd_upd.Parameters.Clear();
                cmd_upd.Parameters.Add("Code", SqlDbType.NVarChar, 200).Value = focused_row["Code"];
                cmd_upd.Parameters.Add("SegmentID", SqlDbType.NVarChar, 200).Value = segment.Trim();
                try
                {
                    cmd_upd.ExecuteNonQuery();
                }
                catch (SqlException msg)
                {
                    tran.Rollback();
                    // A primary-key violation is reported as a duplicated barcode and names the
                    // segment. Any other error shows the server message.
                    if (msg.Message.Contains("PRIMARY KEY "))
                    {
                        focused_row["Error_msg"] = "Баркод [" + segment + "] ижилдсэн байна. Эдгээерээс аль нэг нь давхар дефект бараа";
                    }
                    else
                    {
                        focused_row["Error_msg"] = "Бараа нэмэхэд алдаа гарлаа" + msg.Message;
                    }
                    return false;
                }
            }

            cmd_upd.Parameters.Clear();

            // Looks up the DrugPrice row for this Code in the active warehouse. Conn and tran are
            // passed so the query runs inside the open transaction and sees rows written above.
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("Code", SqlDbType.NVarChar)).Value = focused_row["Code"];
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("active_warehouse_id", SqlDbType.Int)).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
            PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT ID, Code FROM [dbo].[DrugPrice] WHERE [Code] = @Code AND [warehouse_id] = @active_warehouse_id", "special_table", CommandType.Text, false, Conn, tran);
            // An existing price row is updated by its ID. Otherwise a new row is inserted for the
            // Code.
            if (DS.Tables["special_table"].Rows.Count > 0)
            {
                cmd_upd.CommandText = "UPDATE [dbo].[DrugPrice] SET [UnitID] = @UnitID,[Info] = @Info, [Price] = @LastPrice, [EditOperatorID] = @InputOperatorID, [Description] = @Description WHERE [ID] = @ID";
                cmd_upd.Parameters.Add("ID", SqlDbType.Int).Value = DS.Tables["special_table"].Rows[0]["ID"];
            }
            else
            {
                cmd_upd.CommandText = "INSERT INTO [dbo].[DrugPrice]([Code], [UnitID], [Info], [Price], [InputOperatorID], [Description]) " +
                                        " VALUES(@Code, @UnitID, @Info, @LastPrice, @InputOperatorID, @Description)";
                cmd_upd.Parameters.Add("Code", SqlDbType.NVarChar, 50).Value = focused_row["Code"];
            }

            // Column mapping for DrugPrice: [UnitID] receives the row's Quantity, [Price] receives
            // Dun, and [Info] receives the sale-price column or NULL.
            cmd_upd.Parameters.Add("UnitID", SqlDbType.Decimal).Value = focused_row["Quantity"];

            // The sale price is saved only when the setting is on, the column is visible and the
            // cell is filled. In any other case NULL is saved.
            if (PluginInterface.FormPlugin.DefaultSettings.is_use_sale_price_unit && gridView1.Columns["Energiin_negj_une_buh"].Visible && !PluginInterface.FormPlugin.NULL.Contains(focused_row["Energiin_negj_une_buh"]))
            {
                cmd_upd.Parameters.Add("Info", SqlDbType.Decimal).Value = focused_row["Energiin_negj_une_buh"];
            }
            else
            {
                cmd_upd.Parameters.Add("Info", SqlDbType.Decimal).Value = DBNull.Value;
            }

            cmd_upd.Parameters.Add("LastPrice", SqlDbType.Decimal).Value = focused_row["Dun"];

            cmd_upd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
            // The description records the machine name and the MAC address of the computer making
            // the change.
            cmd_upd.Parameters.Add("Description", SqlDbType.NVarChar, 500).Value = "[Керягч=" + SystemInformation.ComputerName +
                                                                                "][MAC=" + PluginInterface.FormPlugin.local_macAddress + "]";
            try
            {
                cmd_upd.ExecuteNonQuery();
            }
            catch (SqlException msg)
            {
                tran.Rollback();
                if (msg.Message.Contains("DUPLICATE"))
                {
                    focused_row["Error_msg"] = "Бараа ижилдсэн байна";
                }
                else
                {
                    focused_row["Error_msg"] = "Бараа нэмэхэд алдаа гарлаа" + msg.Message;
                }
                return false;
            }
            // Copies the saved values into the cached DrugInfo row. A later Code lookup in
            // gridView_CellValueChanged then fills Quantity, the sale price and Dun, taken from
            // LastPrice, with these values.
            DataRow[] dr = DS.Tables[druginfo_table_name].Select("Code = '" + focused_row["Code"].ToString().Replace("'", "''") + "'");
            if (dr.Length != 0)
            {
                dr[0]["Quantity"] = focused_row["Quantity"];
                if (PluginInterface.FormPlugin.DefaultSettings.is_use_sale_price_unit && gridView1.Columns["Energiin_negj_une_buh"].Visible && !PluginInterface.FormPlugin.NULL.Contains(focused_row["Energiin_negj_une_buh"]))
                {
                    dr[0]["Energiin_negj_une_buh"] = focused_row["Energiin_negj_une_buh"];
                }
                else
                {
                    dr[0]["Energiin_negj_une_buh"] = DBNull.Value;
                }
                dr[0]["LastPrice"] = focused_row["Dun"];
            }

            cmd_upd.Parameters.Clear();
            // -1 when medstatusid was null or btnAdd_Click found no drug for the code. Any other
            // value takes the UPDATE path keyed on that ID.
            if (focused_row_ID == -1)
            {
                // The insert ends with SELECT SCOPE_IDENTITY(), which ExecuteScalar below returns
                // as the new DrugInfo ID.
                cmd_upd.CommandText =
                    "INSERT INTO [dbo].[DrugInfo](" +
                        "[DrugFormType],[Name],[Company],[Code],[unit_id],[suljee_negj_hemjee]," +
                        "[category_id],[DateLotNo],[Number],[PriceMethodID],[InputOperatorID],[Description]) " +
                    "VALUES(" +
                        "@DrugFormType, @Name, @Company, @Code, @ExAttributeID, @suljee_negj_hemjee," +
                        "@category_id, @DateLotNo, @Number, @PriceMethodID, @InputOperatorID, @Description); " +
                        "SELECT SCOPE_IDENTITY();";
            }
            else
            {
                cmd_upd.CommandText =
                    "UPDATE [dbo].[DrugInfo] SET " +
                        "[DrugFormType] = @DrugFormType, [Name] = @Name, [Company] = @Company, [Code] = @Code," +
                        "[unit_id] = @ExAttributeID, [suljee_negj_hemjee] = @suljee_negj_hemjee, [category_id] = @category_id," +
                        "[DateLotNo] = @DateLotNo, [Number] = @Number, [PriceMethodID] = @PriceMethodID," +
                        "[EditOperatorID] = @InputOperatorID, [Description] = @Description WHERE [ID] = @RowID";
                cmd_upd.Parameters.Add("RowID", SqlDbType.Int).Value = focused_row_ID;
            }
            // These are the IDs resolved above. The form ID is always set, while unit and category
            // are sent as NULL if they are still -1.
            cmd_upd.Parameters.Add("DrugFormType", SqlDbType.Int).Value = temp_druginfo_drugformtype_id;
            cmd_upd.Parameters.Add("Name", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(focused_row["Name"].ToString().Trim());
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["Company"]) && focused_row["Company"].ToString().Trim() != string.Empty)
            {
                cmd_upd.Parameters.Add("Company", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(focused_row["Company"].ToString().Trim());
            }
            else
            {
                cmd_upd.Parameters.Add("Company", SqlDbType.NVarChar, 200).Value = DBNull.Value;
            }
            cmd_upd.Parameters.Add("Code", SqlDbType.NVarChar, 200).Value = focused_row["Code"];
            if (temp_druginfo_unit_id == -1)
            {
                cmd_upd.Parameters.Add("ExAttributeID", SqlDbType.Int).Value = DBNull.Value;
            }
            else
            {
                cmd_upd.Parameters.Add("ExAttributeID", SqlDbType.Int).Value = temp_druginfo_unit_id;
            }
            cmd_upd.Parameters.Add("suljee_negj_hemjee", SqlDbType.Decimal).Value = focused_row["suljee_negj_hemjee"];
            if (temp_druginfo_category_id > -1)
            {
                cmd_upd.Parameters.Add("category_id", SqlDbType.Int).Value = temp_druginfo_category_id;
            }
            else
            {
                cmd_upd.Parameters.Add("category_id", SqlDbType.Int).Value = DBNull.Value;
            }
            // Number is cut to 100 characters to fit the NVarChar(100) parameter. For example, a
            // 120-character value keeps its first 100 characters.
            cmd_upd.Parameters.Add("DateLotNo", SqlDbType.NVarChar, 300).Value = ConvertAsciiToUnicode(focused_row["DateLotNo"].ToString().Trim());
            String temp_string_Number = ConvertAsciiToUnicode(focused_row["Number"].ToString().Trim());
            if (temp_string_Number.Length > 100)
                temp_string_Number = temp_string_Number.Substring(0, 100);
            cmd_upd.Parameters.Add("Number", SqlDbType.NVarChar, 100).Value = temp_string_Number;

            // PriceMethodID comes from the picker's MethodOfPayID, which btnAdd_Click stores in
            // the row. btn_create_button does not set it.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["temp_druginfo_patienttype"]))
            {
                cmd_upd.Parameters.Add("PriceMethodID", SqlDbType.Int).Value = focused_row["temp_druginfo_patienttype"];
            }
            else
            {
                cmd_upd.Parameters.Add("PriceMethodID", SqlDbType.Int).Value = DBNull.Value;
            }
            cmd_upd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
            cmd_upd.Parameters.Add("Description", SqlDbType.NVarChar, 500).Value =
                                                                                    "[Керягч=" + SystemInformation.ComputerName +
                                                                                   "][MAC=" + PluginInterface.FormPlugin.local_macAddress + "]";

            // Set when a drug is inserted, or when an update brings a name the combo lacks. It
            // triggers a reload of the drug cache after the commit.
            bool is_need_refresh = false;
            try
            {
                if (focused_row_ID == -1)
                {
                    focused_row_ID = Convert.ToInt32(cmd_upd.ExecuteScalar());
                    // Adds the saved name to the name combo if it is not listed yet.
                    if (RepositoryItemComboBox_name.Items.IndexOf(ConvertAsciiToUnicode(focused_row["Name"].ToString().Trim())) < 0)
                    {
                        RepositoryItemComboBox_name.Items.Add(ConvertAsciiToUnicode(focused_row["Name"].ToString().Trim()));
                    }
                    is_need_refresh = true;
                }
                else
                {
                    cmd_upd.ExecuteNonQuery();
                    if (RepositoryItemComboBox_name.Items.IndexOf(ConvertAsciiToUnicode(focused_row["Name"].ToString().Trim())) < 0)
                    {
                        RepositoryItemComboBox_name.Items.Add(ConvertAsciiToUnicode(focused_row["Name"].ToString().Trim()));
                        is_need_refresh = true;
                    }
                }
                if (RepositoryItemComboBox_code.Items.IndexOf(focused_row["Code"].ToString().Trim()) < 0)
                {
                    RepositoryItemComboBox_code.Items.Add(focused_row["Code"].ToString().Trim());
                }
                // The drug ID is written back to the row, so the next save of this row updates
                // DrugInfo instead of inserting it again.
                focused_row["medstatusid"] = focused_row_ID;
            }
            catch (SqlException msg)
            {
                tran.Rollback();
                focused_row["Error_msg"] = "Эмнэлгээс гаргах мөрийн мэдээлэл хадгалах үед алдаа гарлаа\n" + msg.Message;
                return false;
            }

            cmd_upd.Parameters.Clear();
            // An empty row ID means the line is not yet in MEmchilgeeReportDet, so it is inserted
            // and its new identity returned. Otherwise the existing line is updated, matched by
            // both its ID and this report.
            if (PluginInterface.FormPlugin.NULL.Contains(focused_row["ID"]))
            {
                cmd_upd.CommandText =
                        "INSERT INTO [dbo].[MEmchilgeeReportDet]" +
                            "([MEmchilgeeReportID], [DrugCode], [SegmentID], [Price], [Dun], [Quantity], [InputOperatorID], [OnFrom], [ExDate])" +
                        " VALUES" +
                            "(@full_id, @Code, @SegmentID, @Price, @Dun, @UnitID, @InputOperatorID, @OnFrom, @OnExpire);" +
                        " SELECT SCOPE_IDENTITY();";
            }
            else
            {
                cmd_upd.CommandText =
                        "UPDATE [dbo].[MEmchilgeeReportDet] SET" +
                            " [DrugCode] = @Code, [SegmentID] = @SegmentID, [Price] = @Price, [Dun] = @Dun, [Quantity] = @UnitID," +
                            " [EditOperatorID] = @InputOperatorID, [OnFrom] = @OnFrom, [ExDate] = @OnExpire" +
                        " WHERE [ID] = @ID AND [MEmchilgeeReportID] = @full_id";
                cmd_upd.Parameters.Add("ID", SqlDbType.Int).Value = focused_row["ID"];
            }

            cmd_upd.Parameters.Add("full_id", SqlDbType.VarChar, 20).Value = full_id;
            cmd_upd.Parameters.Add("Code", SqlDbType.NVarChar, 200).Value = focused_row["Code"];
            cmd_upd.Parameters.Add("SegmentID", SqlDbType.NVarChar, 200).Value = medx_segment_id_text;
            // A blank Price or Dun is stored as 0 rather than NULL.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["Price"]) && focused_row["Price"].ToString().Trim().Length > 0)
            {
                cmd_upd.Parameters.Add("Price", SqlDbType.Decimal).Value = focused_row["Price"];
            }
            else
            {
                cmd_upd.Parameters.Add("Price", SqlDbType.Decimal).Value = 0;
            }
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["Dun"]) && focused_row["Dun"].ToString().Trim().Length > 0)
            {
                cmd_upd.Parameters.Add("Dun", SqlDbType.Decimal).Value = focused_row["Dun"];
            }
            else
            {
                cmd_upd.Parameters.Add("Dun", SqlDbType.Decimal).Value = 0;
            }
            // The row's Quantity is stored in the detail's [Quantity] column through the @UnitID
            // parameter.
            cmd_upd.Parameters.Add("UnitID", SqlDbType.Decimal).Value = focused_row["Quantity"];
            cmd_upd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
            // OnFrom is passed as text and OnExpire as a date. Blank values of either are stored
            // as NULL.
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["OnFrom"]) && focused_row["OnFrom"].ToString().Trim().Length > 0)
            {
                cmd_upd.Parameters.Add("OnFrom", SqlDbType.NVarChar, 200).Value = focused_row["OnFrom"];
            }
            else
            {
                cmd_upd.Parameters.Add("OnFrom", SqlDbType.NVarChar, 200).Value = DBNull.Value;
            }
            if (!PluginInterface.FormPlugin.NULL.Contains(focused_row["OnExpire"]) && focused_row["OnExpire"].ToString().Trim().Length > 0)
            {
                cmd_upd.Parameters.Add("OnExpire", SqlDbType.DateTime).Value = focused_row["OnExpire"];
            }
            else
            {
                cmd_upd.Parameters.Add("OnExpire", SqlDbType.DateTime).Value = DBNull.Value;
            }
            try
            {
                if (PluginInterface.FormPlugin.NULL.Contains(focused_row["ID"]))
                {
                    // The new line's ID is stored, so include_unit_only_npp stops painting the row
                    // as unsaved and later saves update it. Error_msg_bagc shows that the line was
                    // added.
                    focused_row["ID"] = cmd_upd.ExecuteScalar();
                    focused_row["Error_msg_bagc"] = "Багц нэмэгдлээ";
                }
                else
                {
                    cmd_upd.ExecuteNonQuery();
                }
            }
            catch (SqlException msg)
            {
                // Rollback can itself throw when the server has already ended the transaction. Its
                // error is ignored so that the SQL error is the one reported.
                try { tran.Rollback(); } catch { }
                focused_row["Error_msg"] = "Багцыг хадгалахад алдаа гарлаа\n" + msg.Message;
                return false;
            }

            // A StockMove row is written only when the Normativ band is visible and the look-up
            // holds a positive ID. Each save that meets these conditions inserts another row with
            // normativ, Quantity as ehniiUldegdel, and last_year_price.
            if (bandNormativ.Visible && !NULL.Contains(lookUpEdit1.EditValue) && Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                cmd_upd.Parameters.Clear();
                cmd_upd.CommandText = "INSERT INTO [dbo].[StockMove]([drug_code], [normativ], [ehniiUldegdel], [last_year_price], [warehouse_id], " +
                        "[DateTimeSystem], [OperatorID]) VALUES(@Code, @normativ, @ehniiUldegdel, @last_year_price, @active_warehouse_id, " +
                        "GETDATE(), @InputOperatorID);";
                cmd_upd.Parameters.Add("Code", SqlDbType.NVarChar, 200).Value = focused_row["Code"];
                cmd_upd.Parameters.Add("normativ", SqlDbType.Decimal).Value = focused_row["normativ"];
                cmd_upd.Parameters.Add("ehniiUldegdel", SqlDbType.Decimal).Value = focused_row["Quantity"];
                cmd_upd.Parameters.Add("last_year_price", SqlDbType.Decimal).Value = focused_row["last_year_price"];
                cmd_upd.Parameters.Add("active_warehouse_id", SqlDbType.Int).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
                cmd_upd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
                try
                {
                    cmd_upd.ExecuteNonQuery();
                }
                catch (SqlException msg)
                {
                    try { tran.Rollback(); } catch { }
                    focused_row["Error_msg"] = "Тулбар хадгалахад алдаа гарлаа\n" + msg.Message;
                    return false;
                }
            }

            // After the commit the dirty flag is cleared and IsDBChanged is raised. Error_msg is
            // also cleared, so the row loses its red style.
            tran.Commit();
            is_row_changed(false);
            IsDBChanged = true;
            focused_row["Error_msg"] = null;
            // Reloads the drug cache so a newly inserted drug can be found by its Code. The combos
            // are not rebuilt here, since they were updated item by item above.
            if (is_need_refresh)
            {
                Load_EX_TABLE();
            }
            return true;
        }

        /// <summary>
        /// Sets the report's Type to 1000 inside the caller's transaction, which must already be
        /// open on Conn. On failure it rolls that transaction back, shows the error and returns
        /// false.
        /// </summary>
        bool Update_WriteOffDocType(SqlTransaction tran)
        {
            SqlCommand v_cmd = new SqlCommand(string.Empty, this.Conn);
            v_cmd.Transaction = tran;
            v_cmd.CommandText = "UPDATE [dbo].[MEmchilgeeReport] SET [Type]=1000, [EditOperatorID] = @InputOperatorID WHERE [ID]= @full_id";
            v_cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 200).Value = full_id;
            v_cmd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = UserID;

            try { v_cmd.ExecuteNonQuery(); }
            catch (SqlException msg)
            {
                try { tran.Rollback(); }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg("Эмнэлгийн үлдэгдлийн төрлийг [активгүй] болгож чадсангүй алдаа гарлаа!\n" + msg.Message);
                return false;
            }
            v_cmd.Dispose();

            return true;
        }

        /// <summary>
        /// Sets isConfirmed to 3 inside the caller's transaction. On failure it rolls back, shows
        /// the error and returns false, like Update_WriteOffDocType.
        /// </summary>
        private bool Update_EmchilgeeReport(SqlTransaction tran)
        {
            SqlCommand cmd = new SqlCommand("UPDATE [dbo].[MEmchilgeeReport] SET [isConfirmed] = 3, [EditOperatorID] = @InputOperatorID WHERE [ID] = @full_id", this.Conn);
            cmd.Transaction = tran;
            cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 200).Value = full_id;
            cmd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = UserID;
            try { cmd.ExecuteNonQuery(); }
            catch (SqlException msg)
            {
                try { tran.Rollback(); }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg("Үлдэгдэл хадгалахад алдаа гарлаа!\n" + msg.Message);
                return false;
            }
            cmd.Dispose();

            return true;
        }

        /// <summary>
        /// Sets isConfirmed to 1. A transaction from the caller whose Connection is still set (not
        /// yet committed or rolled back) is joined, and committing is left to the caller. With null
        /// or a finished transaction, the method starts and commits its own. A failure rolls back
        /// whichever transaction is in use, including the caller's.
        /// </summary>
        private bool Update_EhniiUldegdel_SatusToAdmin(SqlTransaction tran)
        {
            bool local_tran = false;
            if (tran != null && tran.Connection != null)
            {
                local_tran = true;
            }
            if (!local_tran)
            {
                tran = this.Conn.BeginTransaction();
            }
            SqlCommand cmd = new SqlCommand(string.Empty, this.Conn);
            cmd.Transaction = tran;
            cmd.CommandText = "UPDATE [dbo].[MEmchilgeeReport] SET [isConfirmed] = 1, [EditOperatorID] = @InputOperatorID WHERE [ID] = @full_id";
            cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 200).Value = full_id;
            cmd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = UserID;

            try { cmd.ExecuteNonQuery(); }
            catch (SqlException msg)
            {
                try { tran.Rollback(); }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg("Эмнэлгийн үлдэгдлийг ӨНГӨ хадгалахад алдаа гарлаа!\n" + msg.Message);
                return false;
            }
            cmd.Dispose();

            if (!local_tran)
            {
                tran.Commit();
            }
            return true;
        }

        /// <summary>
        /// Same pattern as Update_EhniiUldegdel_SatusToAdmin, but writes isConfirmed = 2.
        /// </summary>
        private bool Update_EhniiUldegdel_SatusToClient(SqlTransaction tran)
        {
            bool local_tran = false;
            if (tran != null && tran.Connection != null)
            {
                local_tran = true;
            }
            if (!local_tran)
            {
                tran = this.Conn.BeginTransaction();
            }
            SqlCommand cmd = new SqlCommand("UPDATE [dbo].[MEmchilgeeReport] SET [isConfirmed] = 2, [EditOperatorID] = @InputOperatorID WHERE [ID] = @full_id", this.Conn);
            cmd.Transaction = tran;
            cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 200).Value = full_id;
            cmd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = UserID;

            try { cmd.ExecuteNonQuery(); }
            catch (SqlException msg)
            {
                try { tran.Rollback(); }
                catch { }
                PluginInterface.FormPlugin.SetOrShowErrMsg("Эмнэлгийн үлдэгдэл хадгалахад алдаа гарлаа!\n" + msg.Message);
                return false;
            }
            cmd.Dispose();

            if (!local_tran)
            {
                tran.Commit();
            }
            return true;
        }


        /// <summary>
        /// Adds a row from the drug picker. Pending edits are saved first. If the picker closes
        /// with OK, its chosen row becomes a new grid row with defaults and focus moves to the
        /// row's first cell for editing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (is_add_locked)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg("Энэ үйлдлийг хийх эрх байхгүй байна.");
                return;
            }
            if (is_row_changed())
            {
                SaveData();
            }
            // The picker is set for opening-balance use, and any cached list is passed in as a
            // DataTable copy, so the picker cannot change this form's table.
            PluginForms.FXYP_Druginfo_Suggest chForm = new PluginForms.FXYP_Druginfo_Suggest();
            chForm.is_for_ehnii_uld = true;
            if (dt_xyr_druginfo != null)
            {
                chForm.dt_xyr_druginfo = dt_xyr_druginfo.Copy();
            }

            if (chForm.ShowDialog() == DialogResult.OK)
            {
                // Filters and sorting are cleared so the appended row is the last visible row,
                // which the focus step below relies on.
                gridView1.ActiveFilter.Clear();
                gridView1.ClearSorting();

                DataRow newRow;
                string temp_string_for_med_status;
                string temp_med_status_id;
                string temp_druginfo_name;
                int temp_latest_id = -1;
                // The chosen drug's Code keys both the history query and the new row.
                temp_med_status_id = chForm.chosen_row["Code"].ToString().Trim();

                // The drug id of this code's latest line in a type-1000 report, or -1 for a new code,
                // which the save then inserts into DrugInfo.
                SqlDataAdapter v_adapter = new SqlDataAdapter("SELECT ISNULL(MAX(MEmchilgeeReportDet.medstatusid),-1) " +
                        "FROM [dbo].[MEmchilgeeReportDet] " +
                        "INNER JOIN [MEmchilgeeReport] ON(MEmchilgeeReport.ID=MEmchilgeeReportDet.MEmchilgeeReportID) " +
                        "WHERE MEmchilgeeReport.type=1000 " +
                        "AND (MEmchilgeeReportDet.DrugCode = @Code); ", Conn);
                v_adapter.SelectCommand.Parameters.Add("Code", SqlDbType.NVarChar, 200).Value = temp_med_status_id;
                // The scratch table is removed first. Filling an existing table would keep its old
                // columns and rows, and [0][0] must be the MAX just queried.
                if (DS.Tables.IndexOf("special_table") >= 0)
                {
                    DS.Tables.Remove("special_table");
                }
                try
                {
                    v_adapter.Fill(DS, "special_table");
                }
                catch (Exception msg)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("" + temp_med_status_id + @"] ононоор сүүлийн үлдэгдэл хайж дүн аваад сүлжээтэй асаагаад дахиж оролдоод үзээрэй" + "\n" + msg.Message);
                    return;
                }
                // A missing or NULL result keeps -1.
                if (DS.Tables["special_table"].Rows.Count > 0 && !NULL.Contains(DS.Tables["special_table"].Rows[0][0]))
                {
                    temp_latest_id = Convert.ToInt32(DS.Tables["special_table"].Rows[0][0]);
                }

                // Dosage goes into Number, cut to 100 characters, and is appended to the
                // international name. For example, name "X" and dosage "5 mg" give Name "X 5 mg".
                // An empty dosage leaves the name alone.
                temp_string_for_med_status = ConvertAsciiToUnicode(chForm.chosen_row["Dosage"].ToString().Trim());
                if (temp_string_for_med_status.Length > 100)
                    temp_string_for_med_status = temp_string_for_med_status.Substring(0, 100);

                temp_druginfo_name = ConvertAsciiToUnicode(chForm.chosen_row["DrugInterName"].ToString().Trim());
                if (temp_string_for_med_status != string.Empty)
                {
                    temp_druginfo_name = temp_druginfo_name + " " + temp_string_for_med_status;
                }

                newRow = DS.Tables[ex_table_name].NewRow();
                // -1 when no earlier line exists, which makes SaveData insert a new DrugInfo row
                // for this code.
                newRow["medstatusid"] = temp_latest_id;
                newRow["Code"] = temp_med_status_id;
                newRow["DrugName"] = chForm.chosen_row["BarCode"];
                newRow["Name"] = temp_druginfo_name;
                newRow["Company"] = chForm.chosen_row["Company"];
                // The defaults pass SaveData's checks: unit capacity 1, normativ 0 and the
                // placeholder form name.
                newRow["Unit"] = "ширхэг";
                newRow["potoloh_ner"] = chForm.chosen_row["BagsIent"];
                newRow["DrugFormType"] = "< ТАНИХГҮЙ >";
                newRow["OnExpire"] = chForm.chosen_row["OnExpire"];
                newRow["DateLotNo"] = chForm.chosen_row["DateLotNo"];
                newRow["Number"] = temp_string_for_med_status;
                newRow["suljee_negj_hemjee"] = 1;
                newRow["normativ"] = 0;
                newRow["temp_druginfo_patienttype"] = chForm.chosen_row["MethodOfPayID"];

                is_cell_change_handled = false;
                DS.Tables[ex_table_name].Rows.Add(newRow);
                is_cell_change_handled = true;

                // RowCount - 1 is the appended row because filtering and sorting were cleared
                // above. Opening the editor starts input there.
                gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                gridView1.FocusedColumn = gridView1.VisibleColumns[0];
                gridView1.ShowEditor();
            }

            // The picker's list is stored only the first time. Later calls pass the stored copy
            // back in.
            if (dt_xyr_druginfo == null && chForm.dt_xyr_druginfo != null)
            {
                dt_xyr_druginfo = chForm.dt_xyr_druginfo.Copy();
            }
            chForm.Dispose();
        }

        /// <summary>
        /// Adds a blank row for manual entry with the same defaults as btnAdd_Click, except for the
        /// Unit text and the missing picker fields. The row is written only when a later save runs
        /// while it is focused.
        /// </summary>
        private void btn_create_button(object sender, EventArgs e)
        {
            if (is_row_changed())
            {
                SaveData();
            }
            gridView1.ActiveFilter.Clear();
            gridView1.ClearSorting();

            DataRow newRow = DS.Tables[ex_table_name].NewRow();
            newRow["Unit"] = "Үйлдвэрлэсэн";
            newRow["DrugFormType"] = "< ТАНИХГҮЙ >";
            newRow["suljee_negj_hemjee"] = 1;
            newRow["normativ"] = 0;
            DS.Tables[ex_table_name].Rows.Add(newRow);

            gridView1.FocusedRowHandle = gridView1.RowCount - 1;
            gridView1.FocusedColumn = gridView1.VisibleColumns[0];
            gridView1.ShowEditor();
        }

        /// <summary>
        /// The context-menu item (Ctrl+N) follows the same path as the add-from-list button,
        /// including the privilege check.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// Deletes the focused row. A row without an ID exists only in the grid table and is simply
        /// removed. A saved row is deleted from MEmchilgeeReportDet first and removed locally only
        /// if that succeeds.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedDataRow() == null)
            {
                return;
            }
            if (NULL.Contains(gridView1.GetFocusedDataRow()["ID"]))
            {
                // Grid handles differ from DataTable indexes when the view is sorted or filtered,
                // so the handle is mapped to its source index before removal.
                DS.Tables[ex_table_name].Rows.RemoveAt(gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle));
                // Keeps focus inside the shorter list. For example, deleting the last of 5 rows
                // leaves 4, and focus moves to handle 3.
                if (gridView1.FocusedRowHandle >= gridView1.RowCount - 1)
                {
                    gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                }
            }
            else
            {
                int temp_row_id = -1;
                if (gridView1.FocusedRowHandle >= 0)
                {
                    temp_row_id = Convert.ToInt32(gridView1.GetFocusedDataRow()["ID"]);
                }
                else
                {
                    return;
                }
                // The delete runs outside any transaction and removes only the detail line.
                // DrugInfo, DrugPrice and DrugSegment rows written by SaveData stay.
                SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[MEmchilgeeReportDet] WHERE (ID = @ID)", Conn);
                cmd.Parameters.Add("ID", SqlDbType.Int).Value = temp_row_id;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException msg)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("Эмнэлгээс гаргах мөрийн мэдээлэл устгахад алдаа гарлаа\n" + msg.Message);
                    return;
                }
                cmd.Dispose();

                DS.Tables[ex_table_name].Rows.RemoveAt(gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle));
                if (gridView1.FocusedRowHandle >= gridView1.RowCount - 1)
                {
                    gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Opens the Excel import for this report. When the import reports database changes, the
        /// lookup caches are refilled, their combos are rebuilt, and the grid is reloaded.
        /// </summary>
        private void btn_openexcelform_button(object sender, EventArgs e)
        {
            // Blocked when the count loaded in PMain_Load is above 10. A count of exactly 10 still
            // opens the reader.
            if (tailbar_emch_gkh_tulburId_eesee_awah > 10)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg("Энэ үлдэгдэлд 10 ба түүнээс илүү тулбар мэдээгээ хүргүүлсэн байна. Энэ үлдэгдлийг ЯАРАЛТАЙ болгон хувиргаж чадахгүй. Интерфэйс зассны дараа боломжтой болгоно.");
                return;
            }
            FReadExcel chForm = new FReadExcel();
            // The import works on this form's connection and report ID and receives the form's
            // edit right.
            chForm.Conn = this.Conn;
            chForm.full_id = full_id;
            chForm.isEditable = isEditable;
            chForm.ShowDialog();
            if (chForm.IsDBChanged)
            {
                // The caches are refreshed in order: units, drugs, forms and categories, then the
                // grid.
                RepositoryItemComboBox_unit.Items.Clear();
                PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID],[Name] FROM [dbo].[DrugUnit] ORDER BY [ID]", unit_table_name);
                foreach (DataRow r in DS.Tables[unit_table_name].Rows)
                {
                    RepositoryItemComboBox_unit.Items.Add(r["Name"].ToString());
                }

                Load_EX_TABLE();
                RepositoryItemComboBox_name.Items.Clear();
                foreach (DataRow r in DS.Tables[druginfo_table_name].Rows)
                {
                    RepositoryItemComboBox_name.Items.Add(r["Name"].ToString());
                    RepositoryItemComboBox_code.Items.Add(r["Code"].ToString());
                }

                RepositoryItemComboBox1.Items.Clear();
                PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugFormType] ORDER BY [Name]", drugformtype_table_name);
                foreach (DataRow r in DS.Tables[drugformtype_table_name].Rows)
                {
                    RepositoryItemComboBox1.Items.Add(r["Name"].ToString());
                }

                RepositoryItem_category.Items.Clear();
                PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT [ID], [Name] FROM [dbo].[DrugCategory] ORDER BY [Name]", category_table_name);
                foreach (DataRow r in DS.Tables[category_table_name].Rows)
                {
                    RepositoryItem_category.Items.Add(r["Name"].ToString());
                }
                RefreshDataGrid();
            }
            chForm.Dispose();
        }

        /// <summary>
        /// Each RowUpdated raised by the grid calls SaveData, which saves the focused row.
        /// </summary>
        private void OnMEmchilgeeReportDet_Updated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Marks the form dirty for any cell change, then keeps derived values in step. A Code that
        /// matches a cached drug copies that drug's details into the row. Price, Quantity and Dun
        /// changes recompute Info_dun = Price × Quantity, FactPrice = Price × Dun, and their
        /// difference. A last_year_price change recomputes Info2_dun.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            is_row_changed(true);
            // The dirty flag is set even while the lookup is suspended, so a row appended by
            // btnAdd_Click is still saved later.
            if (!is_cell_change_handled)
            {
                return;
            }
            DataRow[] drl;
            if (e.Column.FieldName == "Code")
            {
                // An empty code, or one that is not in the drug cache, leaves the row unchanged.
                if (NULL.Contains(e.Value) || e.Value.ToString().Trim() == string.Empty)
                {
                    return;
                }

                drl = DS.Tables[druginfo_table_name].Select("Code = '" + ConvertAsciiToUnicode(e.Value.ToString().Trim()).Replace("'", "''") + "'");
                if (drl.Length == 0)
                {
                    return;
                }
                // medstatusid is set directly in the source row, so SaveData updates this existing
                // drug instead of inserting a new one.
                DS.Tables[ex_table_name].Rows[gridView1.GetDataSourceRowIndex(e.RowHandle)]["medstatusid"] = drl[0]["ID"];
                // The drug's form ID is turned back into a name through the form cache. That ID
                // must exist there, because element [0] of the Select result is read directly.
                gridView1.SetRowCellValue(e.RowHandle, "DrugFormType", DS.Tables[drugformtype_table_name].Select("ID = " + drl[0]["DrugFormType"])[0]["Name"]);

                // DrugName is copied only when it is still empty, so a typed value is kept. This
                // emptiness test reads the focused row.
                if (gridView1.GetFocusedDataRow()["DrugName"].ToString().Trim() == string.Empty)
                {
                    gridView1.SetRowCellValue(e.RowHandle, "DrugName", drl[0]["DrugName"]);
                }
                // Each SetRowCellValue raises CellValueChanged again, so setting Quantity and Dun
                // here reruns the total calculations below for this row.
                gridView1.SetRowCellValue(e.RowHandle, "Name", drl[0]["Name"]);
                gridView1.SetRowCellValue(e.RowHandle, "Quantity", drl[0]["Quantity"]);
                gridView1.SetRowCellValue(e.RowHandle, "Energiin_negj_une_buh", drl[0]["Energiin_negj_une_buh"]);
                gridView1.SetRowCellValue(e.RowHandle, "Dun", drl[0]["LastPrice"]);
                gridView1.SetRowCellValue(e.RowHandle, "Unit", drl[0]["Unit"]);
                gridView1.SetRowCellValue(e.RowHandle, "suljee_negj_hemjee", drl[0]["suljee_negj_hemjee"]);
                gridView1.SetRowCellValue(e.RowHandle, "potoloh_ner", drl[0]["potoloh_ner"]);
                gridView1.SetRowCellValue(e.RowHandle, "Company", drl[0]["Company"]);
                gridView1.SetRowCellValue(e.RowHandle, "Number", drl[0]["Number"]);
                gridView1.SetRowCellValue(e.RowHandle, "DateLotNo", drl[0]["DateLotNo"]);

                // If a line with the same Code in the grid table already has a Dun, that Dun
                // replaces the cached LastPrice. The matching line can be the row being edited
                // itself.
                DataRow[] drl2 = DS.Tables[ex_table_name].Select("Code = '" + ConvertAsciiToUnicode(e.Value.ToString().Trim()).Replace("'", "''") + "'");
                if (drl2.Length != 0 && !NULL.Contains(drl2[0]["Dun"]))
                {
                    gridView1.SetRowCellValue(e.RowHandle, "Dun", drl2[0]["Dun"]);
                }
            }
            if (e.Column.FieldName == "Price")
            {
                // Null cells count as 0. For example, Price 2, Quantity 10 and Dun 7 give Info_dun
                // 20, FactPrice 14 and tolbor_butsaaj_usgwal_buusan_uldegdel 6.
                double dec_Tj = 0;
                double dec_Unee = 0;
                double dec_Dun = 0;
                if (!NULL.Contains(e.Value))
                {
                    dec_Tj = Convert.ToDouble(e.Value);
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Quantity")))
                {
                    dec_Unee = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Quantity"));
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Dun")))
                {
                    dec_Dun = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Dun"));
                }
                gridView1.SetRowCellValue(e.RowHandle, "Info_dun", dec_Tj * dec_Unee);
                gridView1.SetRowCellValue(e.RowHandle, "FactPrice", dec_Tj * dec_Dun);
                gridView1.SetRowCellValue(e.RowHandle, "tolbor_butsaaj_usgwal_buusan_uldegdel", dec_Tj * dec_Unee - dec_Tj * dec_Dun);
            }
            // The same three totals, recomputed when Quantity changes. The new Quantity comes from
            // e.Value and the other two values from the row.
            if (e.Column.FieldName == "Quantity")
            {
                double dec_Tj = 0;
                double dec_Unee = 0;
                double dec_Dun = 0;
                if (!NULL.Contains(e.Value))
                {
                    dec_Unee = Convert.ToDouble(e.Value);
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Price")))
                {
                    dec_Tj = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Price"));
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Dun")))
                {
                    dec_Dun = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Dun"));
                }
                gridView1.SetRowCellValue(e.RowHandle, "Info_dun", dec_Tj * dec_Unee);
                gridView1.SetRowCellValue(e.RowHandle, "FactPrice", dec_Tj * dec_Dun);
                gridView1.SetRowCellValue(e.RowHandle, "tolbor_butsaaj_usgwal_buusan_uldegdel", dec_Tj * dec_Unee - dec_Tj * dec_Dun);
            }
            // The same three totals, recomputed when Dun changes.
            if (e.Column.FieldName == "Dun")
            {
                double dec_Tj = 0;
                double dec_Unee = 0;
                double dec_Dun = 0;
                if (!NULL.Contains(e.Value))
                {
                    dec_Dun = Convert.ToDouble(e.Value);
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Price")))
                {
                    dec_Tj = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Price"));
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Quantity")))
                {
                    dec_Unee = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Quantity"));
                }
                gridView1.SetRowCellValue(e.RowHandle, "Info_dun", dec_Tj * dec_Unee);
                gridView1.SetRowCellValue(e.RowHandle, "FactPrice", dec_Tj * dec_Dun);
                gridView1.SetRowCellValue(e.RowHandle, "tolbor_butsaaj_usgwal_buusan_uldegdel", dec_Tj * dec_Unee - dec_Tj * dec_Dun);
            }
            // Info2_dun = Price × last_year_price. For example, Price 2 and last_year_price 5 give
            // 10. It is recomputed only here, not when Price changes.
            if (e.Column.FieldName == "last_year_price")
            {
                double dec_Tj = 0;
                double dec_Last = 0;
                if (!NULL.Contains(e.Value))
                {
                    dec_Last = Convert.ToDouble(e.Value);
                }
                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Price")))
                {
                    dec_Tj = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Price"));
                }
                gridView1.SetRowCellValue(e.RowHandle, "Info2_dun", dec_Tj * dec_Last);
            }
        }

        /// <summary>
        /// Pressing Enter in a DrugFormType cell that has a value jumps to the first empty required
        /// cell, in the order Code, DrugName, Name, Price, Quantity, Dun, Unit, and opens its
        /// editor. Pressing Enter in DrugName moves to Name.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (gridView1.FocusedColumn.FieldName == "DrugFormType")
                {
                    bool is_filled = false;
                    if (!NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "DrugFormType")) && gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "DrugFormType").ToString().Trim() != string.Empty)
                    {
                        is_filled = true;
                    }
                    if (is_filled)
                    {
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Code")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Code").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Code"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "DrugName")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "DrugName").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["DrugName"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Name")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Name").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Name"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Price")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Price").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Price"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Quantity")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Quantity").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Quantity"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Dun")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Dun").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Dun"];
                            gridView1.ShowEditor();
                            return;
                        }
                        if (NULL.Contains(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Unit")) || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Unit").ToString().Trim() == string.Empty)
                        {
                            gridView1.FocusedColumn = gridView1.Columns["Unit"];
                            gridView1.ShowEditor();
                            return;
                        }
                    }
                }

                if (gridView1.FocusedColumn.FieldName == "DrugName")
                {
                    gridView1.FocusedColumn = gridView1.Columns["Name"];
                    gridView1.ShowEditor();
                }
            }
        }

        /// <summary>
        /// Row colouring: rows with an Error_msg are red with white text, and rows without a
        /// database ID (not saved yet) are light yellow. An error takes precedence over the unsaved
        /// colour. Negative handles keep the default style.
        /// </summary>
        private void include_unit_only_npp(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "Error_msg")) && view.GetRowCellValue(e.RowHandle, "Error_msg").ToString().Trim() != string.Empty)
            {
                e.Appearance.BackColor = System.Drawing.Color.Red;
                e.Appearance.ForeColor = Color.White;
                e.HighPriority = true;
            }
            else if (NULL.Contains(view.GetRowCellValue(e.RowHandle, "ID")))
            {
                e.Appearance.BackColor = Color.LightYellow;
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Arrow keys close the editor, so the value is posted and the grid moves to the next cell.
        /// The handlers below do the same for their own editors.
        /// </summary>
        private void calcEditPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        private void calcEditQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        private void calcEditDun_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        private void calcEditSuljee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        /// <summary>
        /// Same arrow-key handling for a normativ calc editor.
        /// </summary>
        private void calcEditNormativ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        private void calcEditLastYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }

        /// <summary>
        /// Writes the chosen date into the report's ExReceiptDate and sets OperatorID to the
        /// current user. Nothing is written while loading, when the value does not convert, or when
        /// its year is before 2000. A cleared editor converts to DateTime.MinValue (year 1), so it
        /// writes nothing either.
        /// </summary>
        private void OnEndDatePotoloh(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            DateTime temp_dt;
            try
            {
                temp_dt = Convert.ToDateTime(dateEdit1.EditValue);
            }
            catch { return; }
            if (!NULL.Contains(temp_dt) && temp_dt.Year < 2000)
            {
                return;
            }
            SqlCommand cmd = new SqlCommand("UPDATE [dbo].[MEmchilgeeReport] SET [OperatorID] = @InputOperatorID, [ExReceiptDate] = @date WHERE [ID] = @full_id", Conn);
            cmd.Parameters.Add("InputOperatorID", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
            cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 100).Value = this.full_id;
            cmd.Parameters.Add("date", SqlDbType.DateTime).Value = temp_dt;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException msg)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg("Огноо хадгалахад алдаа\n" + msg.Message);
                return;
            }
            cmd.Dispose();
        }

        private void RepositoryItemComboBox_drugname_KeyDown(object sender, KeyEventArgs e)
        {
            // Remembers the physical key for voidNumbersType, which runs in the KeyPress that
            // follows.
            deb_key = e.KeyCode;
        }

        /// <summary>
        /// For the top-row digit keys D0–D9 (key codes 48–57), the typed character is replaced by
        /// the digit itself, whatever the keyboard layout produced. For example, Keys.D3 (51) makes
        /// the editor receive '3'. Numpad digits have other key codes and pass through unchanged.
        /// </summary>
        private void voidNumbersType(object sender, KeyPressEventArgs e)
        {
            if ((int)deb_key >= 48 && (int)deb_key <= 57)
            {
                switch (deb_key)
                {
                    case Keys.D0:
                        e.KeyChar = '0';
                        break;
                    case Keys.D1:
                        e.KeyChar = '1';
                        break;
                    case Keys.D2:
                        e.KeyChar = '2';
                        break;
                    case Keys.D3:
                        e.KeyChar = '3';
                        break;
                    case Keys.D4:
                        e.KeyChar = '4';
                        break;
                    case Keys.D5:
                        e.KeyChar = '5';
                        break;
                    case Keys.D6:
                        e.KeyChar = '6';
                        break;
                    case Keys.D7:
                        e.KeyChar = '7';
                        break;
                    case Keys.D8:
                        e.KeyChar = '8';
                        break;
                    case Keys.D9:
                        e.KeyChar = '9';
                        break;
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ShowPrint(gridControl1, "Үлдэгдэл");
        }

        /// <summary>
        /// The checkbox only shows or hides the look-up. lookUpEdit1_EditValueChanged makes it
        /// read-only while a positive ID is selected, so it cannot be unticked then.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                lookUpEdit1.Visible = true;
            }
            else
            {
                lookUpEdit1.Visible = false;
            }
        }

        /// <summary>
        /// A positive selection ticks and locks the checkbox and makes normativ and last_year_price
        /// editable. An empty or non-positive one reverses that. After loading, the choice is also
        /// stored in the report's tailbar_emch_gkh_tulburId_eesee_awah column (NULL when nothing is
        /// chosen), and the grid is reloaded.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!NULL.Contains(lookUpEdit1.EditValue) && Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                if (!checkEdit1.Checked)
                {
                    checkEdit1.Checked = true;
                }
                checkEdit1.Properties.ReadOnly = true;
                gridView1.Columns["normativ"].OptionsColumn.AllowEdit = true;
                gridView1.Columns["last_year_price"].OptionsColumn.AllowEdit = true;
            }
            else
            {
                checkEdit1.Properties.ReadOnly = false;
                gridView1.Columns["normativ"].OptionsColumn.AllowEdit = false;
                gridView1.Columns["last_year_price"].OptionsColumn.AllowEdit = false;
            }

            if (isLoading)
            {
                return;
            }
            // The update matches both full_id and the active warehouse.
            SqlCommand cmd = new SqlCommand("UPDATE [dbo].[MEmchilgeeReport] SET [tailbar_emch_gkh_tulburId_eesee_awah] = @ID WHERE [ID] = @full_id AND [warehouse_id] = @warehouse_id", Conn);
            if (!NULL.Contains(lookUpEdit1.EditValue) && Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                cmd.Parameters.Add("ID", SqlDbType.Int).Value = lookUpEdit1.EditValue;
            }
            else
            {
                cmd.Parameters.Add("ID", SqlDbType.Int).Value = DBNull.Value;
            }
            cmd.Parameters.Add("full_id", SqlDbType.NVarChar, 100).Value = full_id;
            cmd.Parameters.Add("warehouse_id", SqlDbType.Int).Value = PluginInterface.FormPlugin.DefaultSettings.active_warehouse_id;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException msg)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg(msg.Message);
                return;
            }
            cmd.Dispose();
            // The open editor is posted before the grid table is refilled from the database.
            this.gridView1.PostEditor();
            RefreshDataGrid();
        }

        /// <summary>
        /// The cast requires the event args to be HandledMouseEventArgs. Setting Handled stops the
        /// combo from changing its value on the wheel.
        /// </summary>
        private void stop_mouse_scroll(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's auto-filter row. Filters typed there are cleared by the
            // create action, and by the add action when the picker returns OK.
            this.gridView1.OptionsView.ShowAutoFilterRow = checkEdit2.Checked;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OpenUserManuals();
        }

        private sealed partial class ConfirmProcess
        {
            /// <summary>
            /// btnConfirm_Click sets this to the current form before passing Run to ShowLoading.
            /// </summary>
            public PMain form;
            /// <summary>
            /// Reset to false before each run. btnConfirm_Click flips is_confirmed only when this
            /// is still false afterwards.
            /// </summary>
            public bool is_processed;
        }
    }
}
