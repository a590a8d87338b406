/*
 * A dialog that registers a product group and its product, or links barcodes to an existing group.
 * On load it fills the shared DataSet `DS` with lookups for types, units, destination warehouses
 * and products. It also reads whether the warehouse in `warehouse_id` is flagged for invoices, and
 * that flag decides which fields show. Enter moves focus along a fixed path: type, group number,
 * name, barcode, then either series, date and quantity or the discount editor, then price, and
 * Enter on price saves. `btnOK_Click` validates and runs every write on `Conn` in one transaction,
 * committing only after all steps succeed. Leaving the group number field fills the form from a
 * matching product row and locks it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;

namespace PluginForms
{
    public partial class FCreateProduct : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Shared store for every lookup the form reads. Tables are kept by name, so a later Fill
        /// into the same name replaces what earlier code read from that table.
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// Id of the product row whose GROUP_NUM equals the entered group number. Staying at -1 is
        /// what makes the save insert a new group and product instead of only relinking barcodes.
        /// </summary>
        public int i_ID = -1;

        /// <summary>
        /// Set once during load from the warehouse query. It hides or shows the series and date
        /// fields, chooses where Enter on the barcode goes, and adds the group update before
        /// commit.
        /// </summary>
        bool is_for_n4e = false;
        /// <summary>
        /// Public so the caller can set it before the form loads. Every warehouse-dependent query
        /// concatenates or binds this value, so -1 matches no warehouse row.
        /// </summary>
        public int warehouse_id = -1;
        /// <summary>
        /// Name of the DS table behind `lupGroup`, refilled by `lupGroup_ButtonClick` when a type
        /// is added.
        /// </summary>
        private string TableGroup = "TABLE_GROUP";
        /// <summary>
        /// Name of the DS table that group-number lookups search by GROUP_NUM, by `pr_code_id` and
        /// for group details.
        /// </summary>
        private string TableProduct = "TABLE_PRODUCT";

        public FCreateProduct()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handler for the `_topmost` event of `btnGroupEdit`, wired in load; it only clears
        /// TopMost on this form.
        /// </summary>
        private void Enabled_true()
        {
            this.TopMost = false;
        }

        /// <summary>
        /// Order matters here: permissions come first because `isEditable` is read at the end, and
        /// `warehouse_id` must already be set because three queries depend on it.
        /// </summary>
        private void FCreateProduct_Load(object sender, EventArgs e)
        {
            // Loads the permission state for this form; its result is read through `isEditable`
            // below and in `btnOK_Click`.
            SetPermissionVars("EFC59D17-9202-4F84-995F-39B7F0FA0839");

            // Group-ийн жагсаалт
            PluginInterface.FormPlugin.DBRes.Fill(DS, "select * from V_TABLE_GROUP order by GROUP_NAME", TableGroup);
            // Binds the type list; the designer sets NAME as the shown column and ID as the value
            // that the save writes as PRODUCT_TYPE_ID.
            lupGroup.Properties.DataSource = DS.Tables[TableGroup];

            // lupUnit
            PluginInterface.FormPlugin.DBRes.Fill(DS,
                "select ID = ID, NAME = UNIT_NAME from TABLE_UNIT order by UNIT_NAME",
                "TABLE_UNIT");
            // The query renames UNIT_NAME to NAME, so the `lupUnit` column bound to NAME shows the
            // unit name and ID is saved as UNIT_ID.
            lupUnit.Properties.DataSource = DS.Tables["TABLE_UNIT"];

            // The query returns a single cell, 1 when the current warehouse has
            // IS_BEING_USED_FOR_INVOICE = 1 and 0 otherwise. For example, warehouse_id 7 with that
            // flag set gives 1.
            PluginInterface.FormPlugin.DBRes.Fill(DS, "select case when COUNT(*)>0 then 1 else 0 end from TABLE_WAREHOUSE where IS_BEING_USED_FOR_INVOICE = 1 and ID = " + warehouse_id.ToString(), "IS_BEING_USED_FOR_INVOICE");
            // The guard covers an empty result and a first cell that fails the NULL check; in
            // either case `is_for_n4e` keeps false.
            if (DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows.Count > 0 && !NULL.Contains(DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows[0][0]))
            {
                // Converts the 1 or 0 cell to true or false.
                is_for_n4e = Convert.ToBoolean(DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows[0][0]);
            }

            // Fills the same table name with a stored procedure result; its first cell, when there
            // is one, becomes the starting group number text.
            PluginInterface.FormPlugin.DBRes.Fill(DS, "api_pr_get_count_not_used_barcode", "IS_BEING_USED_FOR_INVOICE", CommandType.StoredProcedure);

            if (DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows.Count > 0 && !NULL.Contains(DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows[0][0]))
            {
                // Only prefills the field; `tbGroupNum_Leave` does not run here, so the form is
                // not filled from a matching group until focus leaves the field.
                tbGroupNum.EditValue = DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows[0][0].ToString();
            }

            // -> Агуулах нэмэхэд
            FillDestinationWarehouseDataSource();
            // -> Агуулах нэмэхэд

            btnGroupEdit._moduleName = "FM_PRODUCT";
            // Query and shown column used by the `_btnEdit` editor for its product type list.
            btnGroupEdit._sSQL = "select ID,CODE,NAME from FVIEW_PRODUCTTYPE order by NAME";
            btnGroupEdit._sViewValue = "NAME";
            // The handler clears TopMost on this form whenever the editor raises `_topmost`.
            btnGroupEdit._topmost += new PluginInterface._btnEdit.topmost(Enabled_true);

            // Preselects the type row marked IS_DEFAULT = 1.
            try
            {
                // If the editor has no table or no default row, the indexing throws, and the empty
                // catch leaves `_choosed_id` at the designer value -1. The save then stops at its
                // type check.
                btnGroupEdit._choosed_id = Convert.ToInt32(btnGroupEdit.ds.Tables[0].Select("IS_DEFAULT = 1")[0]["ID"]);
            }
            catch
            {

            }
      
            // Binds @p1 to the warehouse id just before the product table fill that follows.
            PluginInterface.FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@p1", SqlDbType.Int)).Value = warehouse_id;
            // Fills the product table that later group-number lookups read, including
            // `btnOK_Click`, `FillGroupInfo` and the merge button.
            PluginInterface.FormPlugin.DBRes.Fill(DS, "V_TABLE_PRODUCT_forCombo", TableProduct);

            // Starting values: price 0, the no-VAT radio checked, and the hidden quantity field at
            // 1, which meets the save rule that this value is at least 1.
            tbTransferPrice.Value = 0;
            rbTransferPriceNoVAT.Checked = true;
            tbServerProductID.Value = 1M;
            // Puts focus on the type lookup, the first stop in the Enter chain.
            lupGroup.Select();

            // For a warehouse without the invoice flag, the series and date inputs and their
            // labels are hidden; Enter on the barcode then skips them.
            if (!is_for_n4e)
            {
                labelControl13.Visible = false;
                tbSeriesNumber.Visible = false;
                lblImportedDate.Visible = false;
                dtpImportedDate.Visible = false;
            }

            // A barcode already present at load, as set by the caller through the public field, is
            // locked so the dialog saves exactly that code.
            if (tbBarCode.Text.Trim() != string.Empty)
            {
                tbBarCode.Properties.ReadOnly = true;
            }

            // A name already present at load is locked in the same way.
            if (tbName.Text.Trim() != string.Empty)
            {
                tbName.Properties.ReadOnly = true;
            }

            // The wholesale check box stays hidden unless the company supplier flag is set. Its
            // value is still written by `UpdateProductType` on every save, and the designer
            // default is checked.
            if (PluginInterface.FormPlugin.com_is_supplier)
            {
                chbIsWholeSaler.Visible = true;
            }

            // Without edit permission the save button is disabled. `btnOK_Click` checks the same
            // flag again, because Enter on price or remark calls it directly.
            if (!isEditable)
            {
                btnOK.Enabled = false;
            }

            isLoading = false;
        }

        /// <summary>
        /// Runs in three stages. First it validates fields, then it checks the database for
        /// duplicates, and then it writes everything in one transaction. Any failure shows a
        /// message and returns without setting DialogResult, so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!isEditable)
                return;

            // The field checks run in this order, and the first failure stops the save: barcode,
            // type, name, price above 0, `lupGroup` selection, group number, then hidden quantity
            // at least 1. For example, a price of 0 stops at the price message even if later
            // fields are empty too.
            if (tbBarCode.Text.Trim().Length == 0)
            {
                SetOrShowErrMsg(@"""Бар код""-ыг оруулна уу");
                return;
            }

            // -1 is the unselected value, from the designer or from the catch in load when no
            // default type exists.
            if (btnGroupEdit._choosed_id == -1)
            {
                SetOrShowErrMsg(@"""Төрөл""-ийг оруулна уу");
                return;
            }

            if (tbName.Text.Trim().Length == 0)
            {
                SetOrShowErrMsg(@"""Барааны нэр""-ийг оруулна уу");
                return;
            }

            // `tbTransferPrice` has the n2 mask, so 0.00 and negative amounts are rejected here.
            if (tbTransferPrice.Value <= 0)
            {
                SetOrShowErrMsg(@"""Шилжүүлгийн үнэ""-ийг оруулна уу");
                return;
            }

            if (NULL.Contains(lupGroup.EditValue))
            {
                SetOrShowErrMsg(@"""Хэмжих нэгж""-ийг оруулна уу");
                return;
            }

            if (tbGroupNum.Text.Trim().Length == 0)
            {
                SetOrShowErrMsg(@"""Бүлгийн дугаар""-ийг оруулна уу");
                return;
            }

            // Checks the hidden `tbServerProductID` field, which load sets to 1 and
            // `FillGroupInfo` copies from PRODUCT_QTY.
            if (tbServerProductID.Value < 1)
            {
                SetOrShowErrMsg(@"""Нэгж дэх тоо Хэмжээ""-ийг зөв оруулна уу");
                return;
            }

            // tbBarCode-ийг шалгана

            string[] bar_codes;

            // The field can hold several barcodes separated by commas.
            char _char_space = ',';

            // For example, "111, 222" splits into "111" and " 222", and each part is trimmed
            // before use, giving "111" and "222".
            bar_codes = tbBarCode.Text.Trim().Split(_char_space);

            // Stops at the first barcode already stored in TABLE_PRODUCT and names it in the
            // message; no write has run yet, so nothing needs undoing.
            foreach (string bc in bar_codes)
            {
                // Each barcode goes through `ConvertAsciiToUnicode` before binding, the same
                // conversion used when the barcode is written later, so the check and the write
                // compare the same text.
                PluginInterface.FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@pBAR_CODE", SqlDbType.NVarChar, 200)).Value = ConvertAsciiToUnicode(bc.Trim());

                PluginInterface.FormPlugin.DBRes.Fill(DS, "select 1 from TABLE_PRODUCT where BAR_CODE = @pBAR_CODE", "IS_BEING_USED_FOR_INVOICE");

                if (DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows.Count > 0)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg(ConvertAsciiToUnicode(bc.Trim()) + @" бар код Бараа материалын таблицд бүртгэлтэй байна.");
                    return;
                }
            }

            // Rejects a group number that already exists in TABLE_GROUP. This check runs once,
            // after every barcode has passed.
            PluginInterface.FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@pGROUP_NUM", SqlDbType.NVarChar, 200)).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());
            PluginInterface.FormPlugin.DBRes.Fill(DS, "select 1 from TABLE_GROUP where GROUP_NUM = @pGROUP_NUM", "IS_BEING_USED_FOR_INVOICE");
            if (DS.Tables["IS_BEING_USED_FOR_INVOICE"].Rows.Count > 0)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg(ConvertAsciiToUnicode(tbGroupNum.Text.Trim()) + @" бүлгийн дугаар Бүлгийн таблицд бүртгэлтэй байна.");
                return;
            }

            // Looks for a product row in the loaded product table with this group number. The
            // group number is placed inside quotes in the filter expression.
            try
            {
                // When no row matches, indexing [0] throws and the empty catch leaves `i_ID`
                // unchanged.
                i_ID = Convert.ToInt32(DS.Tables[TableProduct].Select("GROUP_NUM = '" + tbGroupNum.Text.Trim() + "'")[0]["ID"]);
            }
            catch
            {

            }

            // All later writes share this command and this transaction, so a failed step can roll
            // back every earlier insert.
            SqlCommand cmdInsert = new System.Data.SqlClient.SqlCommand(string.Empty, Conn);
            SqlTransaction tr = Conn.BeginTransaction();
            cmdInsert.Transaction = tr;

            // Chech group

            if (i_ID == -1)
            {
                // Inserts the group. The group name comes from the product name field, and
                // START_PRODUCT_ID comes from the `btnGroupEdit` selection.
                cmdInsert.CommandText = "insert into TABLE_GROUP(GROUP_NUM, PRODUCT_TYPE_ID, GROUP_NAME, START_PRODUCT_ID, ADD_INFO, PRODUCT_QTY, INSERT_USER, INSERT_USER_TERMINAL) " +
                                           "values(@pGROUP_NUM, @pPRODUCT_TYPE_ID, @pGROUP_NAME, @pSTART_PRODUCT_ID, @pADD_INFO, @pPRODUCT_QTY, @pINSERT_USER, @pINSERT_USER_TERMINAL); " +
                                           "select SCOPE_IDENTITY();";
                // The command was just created, so its parameter list is already empty here;
                // clearing still matters before each later step.
                cmdInsert.Parameters.Clear();
                cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());
                cmdInsert.Parameters.Add("@pGROUP_NAME", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbName.Text.Trim());
                // PRODUCT_TYPE_ID takes the id selected in `lupGroup`, which validation required.
                cmdInsert.Parameters.Add("@pPRODUCT_TYPE_ID", SqlDbType.Int).Value = lupGroup.EditValue;
                cmdInsert.Parameters.Add("@pSTART_PRODUCT_ID", SqlDbType.Int).Value = btnGroupEdit._choosed_id;
                cmdInsert.Parameters.Add("@pADD_INFO", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbRemark.Text.Trim());
                // PRODUCT_QTY takes the hidden quantity field, which is at least 1 after
                // validation.
                cmdInsert.Parameters.Add("@pPRODUCT_QTY", SqlDbType.Decimal).Value = tbServerProductID.Value;

                if (!NULL.Contains(lupDistinationWarehouse.EditValue))
                {
                    cmdInsert.Parameters.Add("@SET_TO_WAREHOUSE_ID", SqlDbType.Int).Value = lupDistinationWarehouse.EditValue;
                }
                else
                {
                    cmdInsert.Parameters.Add("@SET_TO_WAREHOUSE_ID", SqlDbType.Int).Value = DBNull.Value;
                }

                cmdInsert.Parameters.Add("@pINSERT_USER", SqlDbType.Int).Value = UserID;
                // Builds an audit text from the machine name and `local_macAddress`, for example
                // "COMPUTER: PC01; MAC: <address>.".
                cmdInsert.Parameters.Add("@pINSERT_USER_TERMINAL", SqlDbType.NVarChar, 500).Value = "COMPUTER: " + System.Windows.Forms.SystemInformation.ComputerName + "; MAC: " + local_macAddress + ".";

                // A failed insert rolls back the whole transaction. The empty catch around
                // Rollback keeps the error message from being replaced if the rollback also
                // throws.
                try
                {
                    cmdInsert.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {

                    }

                    // An exception text naming the IX_TABLE_GROUP3 index gets the duplicate group
                    // number message; any other error shows the raw exception text.
                    if (ex.Message.Contains("IX_TABLE_GROUP3"))
                    {
                        SetOrShowErrMsg(@"""Бүлгийн дугаар"" давхардсан байна.");
                    }
                    else
                    {
                        SetOrShowErrMsg(@"""Бүлэг"" нэмэхэд алдаа гарлаа." + ex.Message);
                    }
                    return;
                }

                cmdInsert.Parameters.Clear();
                // Inserts the product row under the same group number, inside the same transaction
                // as the group insert above.
                cmdInsert.CommandText = "insert into TABLE_PRODUCT(GROUP_NUM, MIN_PRICE, IS_WHOLESALER, QUANTITY_PER_UNIT, UNIT_ID, INSERT_USER, INSERT_USER_TERMINAL) " +
                        "values(@pGROUP_NUM, @pMIN_PRICE, @pIS_WHOLESALER, @pQUANTITY_PER_UNIT, @pUNIT_ID, @pINSERT_USER, @pINSERT_USER_TERMINAL)";
                cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());
                cmdInsert.Parameters.Add("@pMIN_PRICE", SqlDbType.Decimal).Value = tbTransferPrice.Value;
                // IS_WHOLESALER takes the state of the with-VAT radio button.
                cmdInsert.Parameters.Add("@pIS_WHOLESALER", SqlDbType.Bit).Value = rbTransferPriceVAT.Checked;
                cmdInsert.Parameters.Add("@pINSERT_USER", SqlDbType.Int).Value = UserID;

                // Quantity per unit and unit become DB NULL when their editors fail the NULL
                // check, for example after the Delete button clears `lupUnit`.
                if (!NULL.Contains(tbQuantityPerUnit.Value))
                {
                    cmdInsert.Parameters.Add("@pQUANTITY_PER_UNIT", SqlDbType.Decimal).Value = tbQuantityPerUnit.Value;
                }
                else
                {
                    cmdInsert.Parameters.Add("@pQUANTITY_PER_UNIT", SqlDbType.Decimal).Value = DBNull.Value;
                }

                if (!NULL.Contains(lupUnit.EditValue))
                {
                    cmdInsert.Parameters.Add("@pUNIT_ID", SqlDbType.Int).Value = lupUnit.EditValue;
                }
                else
                {
                    cmdInsert.Parameters.Add("@pUNIT_ID", SqlDbType.Int).Value = DBNull.Value;
                }

                cmdInsert.Parameters.Add("@pINSERT_USER_TERMINAL", SqlDbType.NVarChar, 500).Value = "COMPUTER: " + System.Windows.Forms.SystemInformation.ComputerName + "; MAC: " + local_macAddress + ".";

                try
                {
                    cmdInsert.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {

                    }

                    if (ex.Message.Contains("IX_TABLE_GROUP3"))
                    {
                        SetOrShowErrMsg(@"""Бүлгийн дугаар"" давхардсан байна.");
                    }
                    else
                    {
                        SetOrShowErrMsg("Бараа материал нэмэхэд алдаа гарлаа." + ex.Message);
                    }
                    return;
                }

                cmdInsert.Parameters.Clear();
                // Copies PRODUCT_TYPE_ID from the group onto every product row with this group
                // number. It runs in the same transaction, so it sees the group inserted above
                // before the commit.
                cmdInsert.CommandText = "update TABLE_PRODUCT set PRODUCT_TYPE_ID = (select PRODUCT_TYPE_ID from TABLE_GROUP where GROUP_NUM = @pGROUP_NUM) where GROUP_NUM = @pGROUP_NUM";
                cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());

                try
                {
                    cmdInsert.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {

                    }

                    if (ex.Message.Contains("IX_TABLE_GROUP3"))
                    {
                        SetOrShowErrMsg(@"""Бүлгийн дугаар"" давхардсан байна.");
                    }
                    else
                    {
                        SetOrShowErrMsg("Бараа материал төрөл шинэчилэхэд алдаа гарлаа!" + ex.Message);
                    }
                    return;
                }
            }

            // This runs whether or not a new group was inserted: each listed barcode is linked to
            // the group number. One command text is reused, and its parameters are reset for each
            // barcode.
            cmdInsert.CommandText = "update TABLE_PRODUCT set GROUP_NUM = @pGROUP_NUM where BAR_CODE = @pBAR_CODE";
            // Splits the barcode text again on the same comma, so "111, 222" runs two updates.
            foreach (string bc2 in tbBarCode.Text.Trim().Split(_char_space))
            {
                cmdInsert.Parameters.Clear();

                cmdInsert.Parameters.Add("@pBAR_CODE", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(bc2.Trim());
                cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());

                try
                {
                    cmdInsert.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {

                    }

                    // The message names the barcode whose update failed; any earlier successful
                    // updates are undone by the rollback.
                    SetOrShowErrMsg(ConvertAsciiToUnicode(bc2.Trim()) + @" бар кодын бараа материалын бүлэг шинэчилэхэд алдаа гарлаа." + ex.Message);
                    return;
                }
            }

            // Runs only for warehouses with the invoice flag, and it writes the fields that are
            // visible only for those warehouses.
            if (is_for_n4e)
            {
                cmdInsert.Parameters.Clear();
                cmdInsert.CommandText = "update TABLE_GROUP set AVG_BUYING_PRICE_NO_VAT = @pAVG_BUYING_PRICE_NO_VAT, SERIES_NUMBER = @SERIES_NUMBER, IMPORTED_DATE = @IMPORTED_DATE where GROUP_NUM = @pGROUP_NUM";
                cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(tbGroupNum.Text.Trim());

                if (!NULL.Contains(tbQuantityPerUnit.Value))
                {
                    // AVG_BUYING_PRICE_NO_VAT takes the `tbQuantityPerUnit` value.
                    cmdInsert.Parameters.Add("@pAVG_BUYING_PRICE_NO_VAT", SqlDbType.Decimal).Value = tbQuantityPerUnit.Value;
                }
                else
                {
                    cmdInsert.Parameters.Add("@pAVG_BUYING_PRICE_NO_VAT", SqlDbType.Decimal).Value = DBNull.Value;
                }

                // Both tests must pass, so a series number of only spaces is saved as NULL.
                if (!NULL.Contains(tbSeriesNumber.EditValue) && tbSeriesNumber.Text.Trim().Length > 0)
                {
                    cmdInsert.Parameters.Add("@SERIES_NUMBER", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(tbSeriesNumber.Text.Trim());
                }
                else
                {
                    cmdInsert.Parameters.Add("@SERIES_NUMBER", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                }


                if (!NULL.Contains(dtpImportedDate.EditValue))
                {
                    cmdInsert.Parameters.Add("@IMPORTED_DATE", SqlDbType.DateTime).Value = dtpImportedDate.EditValue;
                }
                else
                {
                    cmdInsert.Parameters.Add("@IMPORTED_DATE", SqlDbType.DateTime).Value = DBNull.Value;
                }

                try
                {
                    cmdInsert.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    try
                    {
                        tr.Rollback();
                    }
                    catch
                    {

                    }

                    if (ex.Message.Contains("IX_TABLE_GROUP3"))
                    {
                        SetOrShowErrMsg(@"""Бүлгийн дугаар"" давхардсан байна.");
                    }
                    else
                    {
                        SetOrShowErrMsg("Бараа материал маягтанд оруулсан тоо хэмжээг хэвлэхэд алдаа гарлаа." + ex.Message);
                    }
                    return;
                }
            }

            // The wholesale flag update runs inside the same transaction, just before Commit; on
            // its failure it has rolled back and shown the error.
            if (!UpdateProductType(tr))
            {
                return;
            }

            // Commit happens only after every step above, including `UpdateProductType`, has
            // succeeded.
            tr.Commit();
            cmdInsert.Dispose();

            // Setting DialogResult closes the dialog when it was shown modally, with OK reported
            // to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the wholesale check box into IS_WHOLE_SALE for the group, using the caller's
        /// transaction. It returns false after rolling back and showing a message, and true on
        /// success.
        /// </summary>
        private bool UpdateProductType(SqlTransaction tr)
        {
            SqlCommand cmdInsert = new System.Data.SqlClient.SqlCommand(string.Empty, Conn);
            cmdInsert.Transaction = tr;

            cmdInsert.CommandText = "UPDATE TABLE_GROUP SET IS_WHOLE_SALE = @pIS_WHOLESALER where GROUP_NUM = @pGROUP_NUM";
            // Unlike the other writes, the group number is bound here without
            // `ConvertAsciiToUnicode`.
            cmdInsert.Parameters.Add("@pGROUP_NUM", SqlDbType.NVarChar, 200).Value = tbGroupNum.Text.Trim();
            cmdInsert.Parameters.Add("@pIS_WHOLESALER", SqlDbType.Bit).Value = chbIsWholeSaler.Checked;

            try
            {
                cmdInsert.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                try
                {
                    tr.Rollback();
                }
                catch
                {

                }
                PluginInterface.FormPlugin.SetOrShowErrMsg(@"Барааны бүлгийн үнэ шинэчлэх явцад алдаа гарлаа." + ex.Message);
                return false;
            }

            cmdInsert.Parameters.Clear();
            cmdInsert.Dispose();
            return true;
        }

        /// <summary>
        /// Enter on the name moves to the barcode field and selects its text.
        /// </summary>
        private void tbProductName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbBarCode.Select();
                tbBarCode.SelectAll();
            }
        }

        /// <summary>
        /// Holds the key code from the latest KeyDown in the barcode field. KeyDown fires before
        /// KeyPress, so `tbBarCode_KeyPress` reads the code of the key being typed.
        /// </summary>
        Keys tbBarCode_lastkeypress = Keys.None;

        private void tbBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is recorded so that the KeyPress that follows is not treated as a digit.
                tbBarCode_lastkeypress = Keys.Return;

                // The focus target follows the same flag as the field visibility set at load:
                // series number when visible, otherwise the discount editor.
                if (is_for_n4e)
                {
                    tbSeriesNumber.Select();
                    tbSeriesNumber.SelectAll();
                }
                else
                {
                    btnGroupEdit.Select();
                    btnGroupEdit.SelectAll();
                }
            }
            else
            {
                tbBarCode_lastkeypress = e.KeyCode;
            }
        }

        /// <summary>
        /// Replaces the typed character with the digit printed on the top-row key, whatever
        /// keyboard layout or shift state is active. For example, KeyDown D5 followed by any
        /// character stores '5'. Numpad keys are not in the D0 to D9 range and pass through
        /// unchanged.
        /// </summary>
        private void tbBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbBarCode_lastkeypress >= Keys.D0 && tbBarCode_lastkeypress <= Keys.D9)
            {
                switch (tbBarCode_lastkeypress)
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
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Enter on the discount editor moves to the price field.
        /// </summary>
        private void btnEditMember_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbTransferPrice.Select();
                tbTransferPrice.SelectAll();
            }
        }

        /// <summary>
        /// Enter on the price field saves directly, passing null sender and args, which
        /// `btnOK_Click` does not read.
        /// </summary>
        private void tbTransferPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Enter in the remark box also saves, so the remark box cannot take a line break from
        /// Enter.
        /// </summary>
        private void tbRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Enter on the type lookup moves to the group number field.
        /// </summary>
        private void lupGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbGroupNum.Select();
                tbGroupNum.SelectAll();
            }
        }

        /// <summary>
        /// Only the Ellipsis button opens the type module; the combo button keeps its normal
        /// dropdown behaviour.
        /// </summary>
        private void lupGroup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Ellipsis)
                return;

            object[] dearr = new object[2];
            // An empty selection (null) converts to 0 before it is passed to the module with the
            // user id.
            dearr[0] = Convert.ToInt32(lupGroup.EditValue);
            dearr[1] = UserID;

            // The module returns a result list, read here as [0] a type id and [1] a refresh flag.
            // A null result means no type was added, and a message is shown.
            object[] topModal = ShowModule("FM_PRODUCTTYPE", dearr).resultList;

            if (topModal == null)
            {
                SetOrShowErrMsg("Төрөл нэмээгүй байна.");
                return;
            }

            // With at least two items, a true flag reloads the type list, and a positive id
            // selects that type. An id of 0 or below leaves the selection as it was.
            if (topModal.Length > 1)
            {
                if (!NULL.Contains(topModal[1]))
                {
                    if (Convert.ToBoolean(topModal[1]))
                    {
                        // The reload reads the tree view into the same DS table name and rebinds
                        // it, so the new type appears in the list.
                        PluginInterface.FormPlugin.DBRes.Fill(DS, "select a.ID, a.NAME from V_TABLE_PRODUCT_TYPE_M_TREE a order by NAME", TableGroup);
                        lupGroup.Properties.DataSource = DS.Tables[TableGroup];
                    }
                }

                if (!NULL.Contains(topModal[0]))
                {
                    if (Convert.ToInt32(topModal[0]) > 0)
                    {
                        lupGroup.EditValue = topModal[0];
                    }
                }
            }
        }

        /// <summary>
        /// Enter on the group number moves to the name field. Leaving the field also runs
        /// `FillGroupInfo`.
        /// </summary>
        private void tbGroupNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbName.Select();
                tbName.SelectAll();
            }
        }

        /// <summary>
        /// Opens the group module for the group whose number is typed, or with -1 when the number
        /// is not in the product table. Its result can refresh the product table and switch the
        /// form to the returned group.
        /// </summary>
        private void btnMergerConfirmationDocument_Click(object sender, EventArgs e)
        {
            int _id = -1;

            try
            {
                _id = Convert.ToInt32(DS.Tables[TableProduct].Select("GROUP_NUM = '" + tbGroupNum.Text.Trim() + "'")[0]["ID"]);
            }
            catch
            {

            }

            object[] dearr = new object[2];
            dearr[0] = _id;
            dearr[1] = UserID;

            // As with the type module, a null result shows a message; otherwise [0] is the
            // returned id and [1] the refresh flag.
            object[] topModal = ShowModule("FM_GROUP", dearr).resultList;

            if (topModal == null)
            {
                SetOrShowErrMsg("Дефолт бүлэг оруулаагүй байна.");
                return;
            }

            if (topModal.Length > 1)
            {
                if (!NULL.Contains(topModal[1]))
                {
                    if (Convert.ToBoolean(topModal[1]))
                    {
                        // The refresh uses the same @p1 warehouse binding as the load, then
                        // refills the product table before the returned id is matched.
                        PluginInterface.FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@p1", SqlDbType.Int)).Value = warehouse_id;
                        PluginInterface.FormPlugin.DBRes.Fill(DS, "gri_warehous_productgroup_id", TableProduct);
                    }
                }

                if (!NULL.Contains(topModal[0]))
                {
                    if (Convert.ToInt32(topModal[0]) > 0)
                    {
                        // The returned id is matched on pr_code_id in the refreshed product table.
                        // If there is no match, the group number is left as it was.
                        DataRow[] _found = DS.Tables[TableProduct].Select("pr_code_id = " + topModal[0].ToString());
                        if (_found.Length > 0)
                        {
                            string _cStr = _found[0]["GROUP_NUM"].ToString();
                            tbGroupNum.Text = _cStr;
                            // Writing Text does not raise Leave, so the form is filled here
                            // explicitly.
                            FillGroupInfo();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Keeps the form consistent with the typed group number. A row found in the product table
        /// copies its values into the editors and locks them; when no row is found, those editors
        /// are unlocked again.
        /// </summary>
        private void FillGroupInfo()
        {
            int id = -1;
            DataRow _dr = null;

            // A missing row or table throws, and the empty catch leaves `id` at -1, which selects
            // the unlock branch.
            try
            {
                _dr = DS.Tables[TableProduct].Select("GROUP_NUM = '" + tbGroupNum.Text.Trim() + "'")[0];
                id = Convert.ToInt32(_dr["ID"]);
            }
            catch
            {

            }

            if (id > -1)
            {
                lupGroup.EditValue = _dr["PRODUCT_TYPE_ID"];
                tbName.Text = _dr["NAME"].ToString();
                tbQuantityPerUnit.EditValue = _dr["QUANTITY_PER_UNIT"];

                // START_PRODUCT_ID is copied only when it passes the NULL check; otherwise the
                // earlier discount selection stays.
                if (!NULL.Contains(_dr["START_PRODUCT_ID"]))
                {
                    btnGroupEdit._choosed_id = Convert.ToInt32(_dr["START_PRODUCT_ID"]);
                }

                tbTransferPrice.EditValue = _dr["MIN_PRICE"];

                if (!NULL.Contains(_dr["IS_WHOLESALER"]))
                {
                    // A true IS_WHOLESALER checks the with-VAT radio, and the radio pair then
                    // unchecks the other button. A false value only unchecks this button.
                    rbTransferPriceVAT.Checked = Convert.ToBoolean(_dr["IS_WHOLESALER"]);
                }

                tbServerProductID.EditValue = _dr["PRODUCT_QTY"];

                tbRemark.EditValue = _dr["ADD_INFO"];

                // Locks the copied fields, so a save for an existing group cannot change the group
                // data shown.
                lupGroup.Properties.ReadOnly = true;
                tbName.Properties.ReadOnly = true;
                tbQuantityPerUnit.Properties.ReadOnly = true;
                btnGroupEdit.Properties.ReadOnly = true;
                tbTransferPrice.Properties.ReadOnly = true;
                rbTransferPriceVAT.Enabled = false;
                rbTransferPriceNoVAT.Enabled = false;
                tbServerProductID.Properties.ReadOnly = true;
                tbRemark.Properties.ReadOnly = true;
            }
            else
            {
                lupGroup.Properties.ReadOnly = false;
                tbQuantityPerUnit.Properties.ReadOnly = false;
                btnGroupEdit.Properties.ReadOnly = false;
                tbTransferPrice.Properties.ReadOnly = false;
                rbTransferPriceVAT.Enabled = true;
                rbTransferPriceNoVAT.Enabled = true;
                tbServerProductID.Properties.ReadOnly = false;
                tbRemark.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// Runs the lookup every time focus leaves the group number, including when nothing was
        /// changed.
        /// </summary>
        private void tbGroupNum_Leave(object sender, EventArgs e)
        {
            FillGroupInfo();
        }

        /// <summary>
        /// Enter on the series number moves to the imported date.
        /// </summary>
        private void tbSeriesNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dtpImportedDate.Select();
                dtpImportedDate.SelectAll();
            }
        }

        /// <summary>
        /// Enter on the date moves to the quantity per unit field.
        /// </summary>
        private void dtpImportedDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbQuantityPerUnit.Select();
                tbQuantityPerUnit.SelectAll();
            }
        }

        /// <summary>
        /// Enter on quantity per unit moves to the discount editor; the price field comes next in
        /// the chain.
        /// </summary>
        private void tbQuantityPerUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGroupEdit.Select();
            }
        }

        /// <summary>
        /// This button never changes data; it only shows a fixed message.
        /// </summary>
        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            SetOrShowErrMsg("<<Төвлөрүүлж нэгтгэсэн баримтын дугаар>> талбарт оруулах тоо шинэ БМ дээр БОЛОН ОЛОН БОЛ олноор оруулах боломжгүй.");
        }

        /// <summary>
        /// Lists active warehouses other than the current one, ordered by ID. The concatenated
        /// `warehouse_id` excludes the current warehouse.
        /// </summary>
        void FillDestinationWarehouseDataSource()
        {
            PluginInterface.FormPlugin.DBRes.Fill(DS,
                "select ID, WAREHOUSE_NAME from TABLE_WAREHOUSE where IS_NONACTIVE = 0 and ID <> " + warehouse_id.ToString() + " ORDER by ID",
                "TABLE_DESTINATION_WAREHOUSE");
            lupDistinationWarehouse.Properties.DataSource = DS.Tables["TABLE_DESTINATION_WAREHOUSE"];
        }

        /// <summary>
        /// The Delete button clears the warehouse to DBNull, so the group insert binds DB NULL for
        /// it.
        /// </summary>
        private void lupDistinationWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                lupDistinationWarehouse.EditValue = DBNull.Value;
            }
        }

        /// <summary>
        /// The Delete button clears the unit, so the product insert binds DB NULL for UNIT_ID.
        /// </summary>
        private void lupUnit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                lupUnit.EditValue = null;
            }
        }

        /// <summary>
        /// Opens a suggestion dialog on the same connection. A confirmed choice overwrites the
        /// name, barcode and remark with the trimmed values from the chosen row, and the dialog is
        /// disposed either way.
        /// </summary>
        private void hintUpdateConfirmationDocument_Click(object sender, EventArgs e)
        {
            FXYP_Druginfo_Suggest suggest = new FXYP_Druginfo_Suggest();
            suggest.Conn = Conn;
            suggest.is_for_ehnii_uld = false;

            if (suggest.ShowDialog() == DialogResult.OK)
            {
                DataRow chosen = suggest.chosen_row;
                // Writing Text here bypasses the read-only state set at load, so a locked barcode
                // or name can still be replaced this way.
                tbName.Text = chosen["PRODUCT_NAME"].ToString().Trim();
                tbBarCode.Text = chosen["BAR_CODE"].ToString().Trim();
                tbRemark.Text = chosen["ADD_INFO"].ToString().Trim();
            }

            suggest.Dispose();
        }
    }
}
