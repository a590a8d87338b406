/*
 * Lets the user add or edit one bagt record in Minovio_Product_Bagts and edit its detail rows in
 * Minovio_Product_stock, shown in a banded grid. i_ID chooses the mode: -1 means add, and any
 * other value is the id being edited. In add mode the timestamp dtBagtInsert, taken in
 * Manage_Load, links the pieces together: LoadTable filters on it, new detail rows are created
 * with it, the header INSERT stores it in tsUpd_d, and a cancelled close deletes by it. Grid edits
 * fill related columns through GridView_CellValueChanged and are saved row by row in Save_Check.
 * The header itself is written only by btnOk_Click, inside a transaction.
 */
using PluginInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Threading;
using System.Data.SqlClient;

namespace Minovio_Product_Bagts
{
    public class Manage : FormPlugin
    {
        /// <summary>
        /// Set once in Manage_Load, which runs before Manage_Shown and therefore before every query
        /// that uses it. In add mode this one value must match in LoadTable,
        /// barButtonAdd_ItemClick, the INSERT's tsUpd_d and the delete in Manage_FormClosed.
        /// </summary>
        DateTime dtBagtInsert;
        /// <summary>
        /// Key code of the last KeyDown in the product-code editor. The KeyPress handler reads it,
        /// and KeyPress fires after KeyDown for the same keystroke.
        /// </summary>
        Keys _key;

        /// <summary>
        /// Name of the DataSet table that the grid is bound to.
        /// </summary>
        string tablename = "Minovio_Product_Bagts";
        /// <summary>
        /// Name of the DataSet table holding the product list for the chosen warehouse. Lookups in
        /// GridView_CellValueChanged search it.
        /// </summary>
        string dettablename = "dettable";

        /// <summary>
        /// Holds the grid table, the product list and "SelectEdit", a scratch table that several
        /// queries refill.
        /// </summary>
        public DataSet ds = new DataSet();

        /// <summary>
        /// While false, GridView_CellValueChanged returns at once. This stops values the handler
        /// writes itself from running their own lookup branches again.
        /// </summary>
        bool cansave = true;
        /// <summary>
        /// Reentry guard shared by the two calc-edit handlers. Each handler sets the other editor's
        /// value, which would otherwise fire the first handler back.
        /// </summary>
        bool allowsave = true;

        /// <summary>
        /// Public, so it is set by the caller before the form is shown. Manage_Shown, LoadTable,
        /// btnOk_Click and Save_Check all branch on it or write it.
        /// </summary>
        public int i_ID = -1;

        public Manage()
        {
            InitializeComponent();
            btnOk.Image = (Image)_static.rm.GetObject("add");
            btnCancel.Image = (Image)_static.rm.GetObject("del");
        }

        #region modal form

        /// <summary>
        /// Subscribed to bteFromWH's _topmost event in Manage_Shown. It only clears this form's
        /// TopMost flag.
        /// </summary>
        void TopMostMethod()
        {
            this.TopMost = false;
        }

        #endregion
        #region LoadTable
        /// <summary>
        /// Parameters are queued on DBRes first and then the stored procedure fills the grid table.
        /// In add mode the procedure gets the timestamp and a null id; in edit mode it gets the id
        /// and a null timestamp. Both modes also pass the active warehouse. After rebinding, focus
        /// goes back to the old row, limited to the last row. Example: the old handle was 5 and the
        /// refill returns 3 rows, so focus moves to handle 2.
        /// </summary>
        public void LoadTable()
        {
            // Read before the refill, because rebinding the DataSource can move focus.
            int oldfocusedrowindex = gridView1.FocusedRowHandle;

            if (i_ID == -1)
            {
                DBRes.AddParam(new SqlParameter("@dtBagtInsert", SqlDbType.DateTime)).Value = dtBagtInsert;
                DBRes.AddParam(new SqlParameter("@id", SqlDbType.Int)).Value = DBNull.Value;
            }
            else
            {
                DBRes.AddParam(new SqlParameter("@dtBagtInsert", SqlDbType.DateTime)).Value = DBNull.Value;
                DBRes.AddParam(new SqlParameter("@id", SqlDbType.Int)).Value = i_ID;
            }

            DBRes.AddParam(new SqlParameter("@Minovio_WH_ID", SqlDbType.Int)).Value = DefaultSettings.active_warehouse_id;
            DBRes.Fill(ds, "_Minovio_Product_Bagts_ViewEditAddSelect", tablename);
            gridControl1.DataSource = ds.Tables[tablename];

            // A handle of -1 means no row had focus, so focus is left as the grid sets it.
            if (oldfocusedrowindex > -1)
            {
                if (gridView1.RowCount > oldfocusedrowindex)
                {
                    gridView1.FocusedRowHandle = oldfocusedrowindex;
                }
                else
                {
                    gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                }
            }
        }
        #endregion

        #region Manage_Load
        /// <summary>
        /// The default range runs from today to today plus seven days. This passes btnOk_Click's
        /// check that the end date is not before the start date.
        /// </summary>
        void Manage_Load(object sender, EventArgs e)
        {
            dtBagtInsert = DateTime.Now;
            dtFromWHBagt_d.EditValue = DateTime.Now;
            dtBeforWHBagt_d.EditValue = DateTime.Now.AddDays(7);
        }
        #endregion

        #region Manage_Shown
        /// <summary>
        /// Sets up the warehouse picker, loads the header fields for the current mode, fills the
        /// grid, and then recomputes the percentage. If the base class reports the form as not
        /// editable, the save, add and delete buttons are disabled.
        /// </summary>
        void Manage_Shown(object sender, EventArgs e)
        {
            bteFromWH._moduleName = "Minovio_WH";
            bteFromWH._sSQL = "SELECT [id],[Name] FROM [Minovio_WH] WHERE isnull([isDeleted],0)=0";
            bteFromWH._sViewValue = "Name";
            // Shown fires once per display of the form, so this handler is attached once per
            // display.
            bteFromWH._topmost += new _btnEdit.topmost(TopMostMethod);
            bteFromWH._choosed_id = DefaultSettings.active_warehouse_id;

            if (i_ID == -1)
            {
                Text = " : افزودن باگت";

                // Add mode only. The first cell of the "_MAX" result becomes the suggested bagt
                // number, unless the result is empty or that cell is one of NULL's values.
                DBRes.Fill(ds, "_MAX", "SelectEdit", CommandType.StoredProcedure);
                if (ds.Tables["SelectEdit"].Rows.Count > 0 &&
                        !NULL.Contains(ds.Tables["SelectEdit"].Rows[0][0]))
                {
                    textEdit_BagtNumber.EditValue = ds.Tables["SelectEdit"].Rows[0][0].ToString();
                }
            }
            else
            {
                Text = ": ویرایش باگت";

                // Edit mode reads the stored header by id and copies each field into its editor.
                DBRes.Fill(ds, "SELECT [PrdbagtNumber],[cmntDsd],[LowestCost],[ToBagtFin_d],[dtFromWHBagt_d],[tsUpd_d] FROM [Minovio_Product_Bagts] WHERE id = " + i_ID.ToString(), "SelectEdit");
                textEdit_BagtNumber.EditValue = ds.Tables["SelectEdit"].Rows[0]["PrdbagtNumber"];
                txteditDesc.EditValue = ds.Tables["SelectEdit"].Rows[0]["cmntDsd"];
                // Setting this value fires calcEdit_SumCost_EditValueChanged through the wiring in
                // InitializeComponent. At that point the grid is not loaded yet, which is why the
                // handler is called again after LoadTable.
                calcEdit_LowestCost.EditValue =ds.Tables["SelectEdit"].Rows[0]["LowestCost"];
                dtFromWHBagt_d.EditValue = ds.Tables["SelectEdit"].Rows[0]["dtFromWHBagt_d"];
                dtBeforWHBagt_d.EditValue = ds.Tables["SelectEdit"].Rows[0]["ToBagtFin_d"];
            }

            LoadTable();
            // Recomputes the percentage from the loaded LowestCost and the grid's total_price sum,
            // now that the grid has rows.
            calcEdit_SumCost_EditValueChanged(null, null);

            if (!isEditable)
            {
                btnOk.Enabled = false;
                btnAdd.Enabled = false;
                btnDel.Enabled = false;
            }
        }
        #endregion

        #region Manage_FormClosed
        /// <summary>
        /// Posts any pending cell edit, moves focus to the bagt number box, and pauses 100 ms.
        /// Then, only when an add is cancelled, it deletes header rows whose tsUpd_d equals this
        /// form's timestamp. A SqlException from the delete is shown in a message box and the form
        /// still closes.
        /// </summary>
        void Manage_FormClosed(object sender, FormClosedEventArgs e)
        {
            gridView1.PostEditor();
            textEdit_BagtNumber.Select();
            textEdit_BagtNumber.SelectAll();
            Thread.Sleep(100);

            if (this.DialogResult == DialogResult.Cancel && i_ID == -1)
            {
                SqlCommand cmd = new SqlCommand("DELETE [Minovio_Product_Bagts] WHERE [tsUpd_d] = @dtBagtInsert", Conn);
                cmd.Parameters.Add("@dtBagtInsert", SqlDbType.DateTime).Value = dtBagtInsert;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
        }
        #endregion
        #region btnOk_Click
        /// <summary>
        /// Collects every validation message into one string so that all problems are shown
        /// together. It then runs either the INSERT or the UPDATE inside a transaction. The
        /// transaction is rolled back on a SqlException and committed on success.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            #region Input Data Validation

            string s1 = string.Empty;

            if (txteditDesc.Text.Trim() == string.Empty)
                s1 += "توضیحاتی درج نشده است\r\n";
            if (textEdit_BagtNumber.Text.Trim() == string.Empty)
                s1 += "شماره باگت درج نشده است\r\n";
            // Compares the DateTime values of the two date editors: the end date must not be
            // earlier than the start date.
            if (dtBeforWHBagt_d.DateTime < dtFromWHBagt_d.DateTime)
                s1 += "تاریخ ارسال باگت نمیتواند قبل از تاریخ دسترس باشد\r\n";

            if (s1 != string.Empty)
            {
                SetOrShowErrMsg(s1);
                return;
            }

            #endregion

            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            SqlTransaction trans = Conn.BeginTransaction();
            cmd.Transaction = trans;

            if (i_ID == -1)
            {
                // The INSERT stores dtBagtInsert in tsUpd_d. LoadTable and the cancel-time delete
                // find this record in add mode by that value.
                cmd.CommandText = @"INSERT INTO Minovio_Product_Bagts(PrdbagtNumber,cmntDsd,LowestCost,ToBagtFin_d,
                                dtFromWHBagt_d,tsUpd_d) 
								VALUES (@PrdbagtNumber,@cmntDsd,@LowestCost,@ToBagtFin_d,
                                @dtFromWHBagt_d,@dtBagtInsert)";
                cmd.Parameters.Add("@dtBagtInsert", SqlDbType.DateTime).Value = dtBagtInsert;
            }
            else
            {
                cmd.CommandText = @"UPDATE Minovio_Product_Bagts 
									SET PrdbagtNumber = @PrdbagtNumber,
                                    cmntDsd = @cmntDsd,
                                    LowestCost = @LowestCost,
                                    ToBagtFin_d = @ToBagtFin_d,
                                    dtFromWHBagt_d = @dtFromWHBagt_d
                                    WHERE id=@id";
            }

            // Added in both modes, but only the UPDATE text refers to @id.
            cmd.Parameters.Add("@id", SqlDbType.Int).Value = i_ID;
            cmd.Parameters.Add("@PrdbagtNumber", SqlDbType.NVarChar, 200).Value = textEdit_BagtNumber.Text.Trim();
            cmd.Parameters.Add("@LowestCost", SqlDbType.Decimal).Value = calcEdit_LowestCost.Value;
            // The trimmed description goes through ConvertAsciiToUnicode before it is stored.
            cmd.Parameters.Add("@cmntDsd", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(txteditDesc.Text.Trim());
            cmd.Parameters.Add("@dtFromWHBagt_d", SqlDbType.DateTime).Value = dtFromWHBagt_d.EditValue;
            cmd.Parameters.Add("@ToBagtFin_d", SqlDbType.DateTime).Value = dtBeforWHBagt_d.EditValue;
            
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // The rollback comes first. A message that contains the constraint name UQ_PrdBagt
                // gets its own duplicate-number text, and any other SqlException shows its raw
                // message. The return keeps the form open.
                trans.Rollback();
                if (ex.Message.Contains("UQ_PrdBagt"))
                {
                    SetOrShowErrMsg("این باگت قبلا درج شده است");
                }
                else
                {
                    SetOrShowErrMsg("خطا در ثبت اطلاعات\r\n" + ex.Message);
                }
                return;
            }

            cmd.Dispose();

            trans.Commit();

            // Setting DialogResult to OK closes the modal form. Manage_FormClosed then skips the
            // cancel-time delete because the result is not Cancel.
            IsDBChanged = true;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Save_Check
        /// <summary>
        /// Validates the focused grid row and writes it to Minovio_Product_stock. Returns false after
        /// showing the message if validation or the update fails.
        /// </summary>
        bool Save_Check()
        {

            // Commits the open cell editor into the DataRow so the checks below see the value the
            // user just typed.
            gridView1.PostEditor();

            DataRow dr = gridView1.GetFocusedDataRow();

            string s1 = string.Empty;

            // Quantity must be non-empty and must pass MiniFunc.isFloat. Product_Name must be
            // non-empty.
            if (dr["Quantity"].ToString().Trim().Length == 0 || !MiniFunc.isFloat(dr["Quantity"].ToString().Trim()))
                s1 += "مقدار باید عددی درج شود\r\n";

            if (dr["Product_Name"].ToString().Trim().Length == 0)
                s1 += "پرداخت اصلی درج نشده است\r\n";

            if (s1 != string.Empty)
            {
                SetOrShowErrMsg(s1);
                return false;
            }


            SqlCommand sqlCom = new SqlCommand(string.Empty, Conn);
            // Updates the stock row identified by the grid row's id, linking it to this bagt
            // through i_ID and storing its product name and quantity.
            sqlCom.CommandText = @"UPDATE
								Minovio_Product_stock
								SET PrdbagtNumber_ID = @Minovio_Product_Bagts_ID,
                                [Product_Name] = @Product_Name,
								quantity = @quantity
								WHERE id = @id";

            sqlCom.Parameters.Add("@Minovio_Product_Bagts_ID", SqlDbType.Int).Value = i_ID;
            sqlCom.Parameters.Add("@id", SqlDbType.Int).Value = dr["id"];
            sqlCom.Parameters.Add("@Product_Name", SqlDbType.NVarChar, 200).Value = dr["Product_Name"];
            sqlCom.Parameters.Add("@quantity", SqlDbType.Float).Value = dr["Quantity"];
            
            try
            {
                sqlCom.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // On failure the command is disposed and the message shown, and false is returned.
                // The caller's row stays as edited in the DataTable.
                sqlCom.Dispose();
                SetOrShowErrMsg("خطا در دخیره سازی جزئیات باگت\r\n" + ex.Message);
                return false;
            }
            sqlCom.Dispose();
            
            return true;
        }
        #endregion

        #region repositoryItemCalcEdit1_KeyDown
        /// <summary>
        /// Any arrow key closes the active quantity editor, so arrow keys end the cell edit just as
        /// Enter does.
        /// </summary>
        void repositoryItemCalcEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                gridView1.CloseEditor();
            }
        }
        #endregion
        #region gridView_KeyDown
        /// <summary>
        /// Pressing Enter in any of the three product columns jumps straight to Quantity and opens
        /// its editor.
        /// </summary>
        void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (gridView1.FocusedColumn.FieldName == "Product_Code" ||
                    gridView1.FocusedColumn.FieldName == "PrdID" ||
                    gridView1.FocusedColumn.FieldName == "Product_Name")
                {
                    gridView1.FocusedColumn = gridView1.Columns["Quantity"];
                    gridView1.ShowEditor();
                }
            }
        }
        #endregion

        #region gridView_RowUpdated
        /// <summary>
        /// Saves each row as soon as the grid commits it, then recomputes the percentage against
        /// the new total_price sum.
        /// </summary>
        void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            Save_Check();
            calcEdit_SumCost_EditValueChanged(null, null);
        }
        #endregion

        #region GridView_CellValueChanged
        /// <summary>
        /// Each branch matches a single FieldName, so only one branch runs per change. Writes to
        /// Product_Code and Product_Name are made with cansave false, so their own lookups do not
        /// run again. Other writes are made with cansave true. When one of those writes sets price,
        /// the handler runs again for the price branch and recomputes total_price. Negative row
        /// handles, such as the auto-filter row, are skipped.
        /// </summary>
        void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!cansave)
                return;

            if (e.RowHandle < 0)
                return;

            // PrdID is looked up by id in the local product list. On a match, code, remaining
            // quantity, name, price and used quantity are copied into the row. With no match, or
            // an empty value, only Product_Code is cleared.
            if (e.Column.FieldName == "PrdID")
            {
                if (!NULL.Contains(e.Value) && e.Value.ToString().Trim() != string.Empty)
                {
                    DataRow[] dr = ds.Tables[dettablename].Select("id = " + e.Value.ToString());
                    if (dr.Length != 0)
                    {
                        cansave = false;
                        gridView1.SetRowCellValue(e.RowHandle, "Product_Code", dr[0]["Code"]);
                        cansave = true;

                        gridView1.SetRowCellValue(e.RowHandle, "quantity_remain", dr[0]["quantity_remain"]);
                        cansave = false;
                        gridView1.SetRowCellValue(e.RowHandle, "Product_Name", dr[0]["Product_Name"]);
                        cansave = true;
                        gridView1.SetRowCellValue(e.RowHandle, "Name", dr[0]["Name"]);
                        gridView1.SetRowCellValue(e.RowHandle, "price", dr[0]["price"]);
                        gridView1.SetRowCellValue(e.RowHandle, "quantity_use", dr[0]["quantity_use"]);
                    }
                    else
                    {
                        cansave = false;
                        gridView1.SetRowCellValue(e.RowHandle, "Product_Code", null);
                        cansave = true;
                    }
                }
                else
                {
                    cansave = false;
                    gridView1.SetRowCellValue(e.RowHandle, "Product_Code", null);
                    cansave = true;
                }
            }
            // The typed text is matched with '%text%' against the local list, with single quotes
            // doubled for the filter syntax. The first matching row wins. For example, "ab"
            // matches both "cab" and "abc", and the one listed first in the table is used. When
            // nothing matches, the row is left unchanged.
            if (e.Column.FieldName == "Product_Name")
            {
                if (!NULL.Contains(e.Value) && e.Value.ToString().Trim() != string.Empty)
                {
                    DataRow[] dr = ds.Tables[dettablename].Select("Product_Name like '%" + ConvertAsciiToUnicode(e.Value.ToString().Trim()).Replace("'", "''") + "%'");
                    if (dr.Length != 0)
                    {
                        cansave = false;
                        gridView1.SetRowCellValue(e.RowHandle, "PrdID", dr[0]["id"]);
                        // A product code is filled in only when the focused row has no code yet. A
                        // code typed earlier is kept.
                        if (gridView1.GetFocusedDataRow()["Product_Code"].ToString().Trim() == string.Empty)
                            gridView1.SetRowCellValue(e.RowHandle, "Product_Code", dr[0]["Code"]);

                        cansave = true;

                        gridView1.SetRowCellValue(e.RowHandle, "quantity_remain", dr[0]["quantity_remain"]);
                        gridView1.SetRowCellValue(e.RowHandle, "Name", dr[0]["Name"]);
                        gridView1.SetRowCellValue(e.RowHandle, "price", dr[0]["price"]);
                        gridView1.SetRowCellValue(e.RowHandle, "quantity_use", dr[0]["quantity_use"]);
                    }
                }
                else
                {
                    cansave = false;
                    gridView1.SetRowCellValue(e.RowHandle, "Product_Code", null);
                    cansave = true;
                }
            }

            // A product code is resolved by the server for the active warehouse rather than from
            // the local list. Only the first returned row is used.
            if (e.Column.FieldName == "Product_Code" &&
                !NULL.Contains(e.Value) &&
                e.Value.ToString().Trim() != string.Empty)
            {
                DBRes.AddParam(new SqlParameter("@Product_Code", SqlDbType.NVarChar, 200)).Value = e.Value.ToString().Trim();
                DBRes.AddParam(new SqlParameter("@Minovio_WH_ID", SqlDbType.Int)).Value = DefaultSettings.active_warehouse_id;
                DBRes.Fill(ds, "_Minovio_Product_Bagts_PrdBagt_Details_Select", "SelectEdit");
                if (ds.Tables["SelectEdit"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["SelectEdit"].Rows[0];

                    cansave = false;
                    gridView1.SetRowCellValue(e.RowHandle, "PrdID", dr["id"]);
                    cansave = true;

                    gridView1.SetRowCellValue(e.RowHandle, "quantity_remain", dr["quantity_remain"]);
                    cansave = false;
                    gridView1.SetRowCellValue(e.RowHandle, "Product_Name", dr["Product_Name"]);
                    cansave = true;
                    gridView1.SetRowCellValue(e.RowHandle, "Name", dr["Name"]);
                    gridView1.SetRowCellValue(e.RowHandle, "price", dr["price"]);
                    gridView1.SetRowCellValue(e.RowHandle, "quantity_use", dr["quantity_use"]);
                }
            }

            // total_price = Quantity × price, where a NULL value counts as 0. Example: Quantity
            // 2.5 and price 1200 give 3000.
            if (e.Column.FieldName == "Quantity")
            {
                double quantity = 0;
                double price = 0;

                if (!NULL.Contains(e.Value))
                {
                    quantity = Convert.ToDouble(e.Value);
                }

                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "price")))
                {
                    price = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "price"));
                }

                gridView1.SetRowCellValue(e.RowHandle, "total_price", quantity * price);
            }

            // The price column is not user-editable, so this branch runs when one of the lookup
            // branches above writes price. Example: price 1500 with Quantity 4 gives total_price
            // 6000.
            if (e.Column.FieldName == "price")
            {
                double quantity = 0;
                double price = 0;

                if (!NULL.Contains(e.Value))
                {
                    price = Convert.ToDouble(e.Value);
                }

                if (!NULL.Contains(gridView1.GetRowCellValue(e.RowHandle, "Quantity")))
                {
                    quantity = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Quantity"));
                }

                gridView1.SetRowCellValue(e.RowHandle, "total_price", quantity * price);
            }
        }
        #endregion

        #region repositoryItemProduct_KeyDown
        void repositoryItemProduct_KeyDown(object sender, KeyEventArgs e)
        {
            _key = e.KeyCode;
        }
        #endregion
        #region repositoryItemTextEdit1_KeyPress
        /// <summary>
        /// For top-row digit keys (D0–D9) the character is replaced with the ASCII digit of the
        /// physical key, whatever character the input language produced. NumPad keys fall outside
        /// this range and are left alone.
        /// </summary>
        void repositoryItemTextEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_key >= Keys.D0 && _key <= Keys.D9)
            {
                switch (_key)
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
        #endregion

        #region barButtonAdd_ItemClick
        /// <summary>
        /// Saves the focused row first. It then clears the filter and sorting so that the appended
        /// row is the last visible handle, as the focus step below assumes. The stored procedure
        /// creates the detail row for this timestamp and returns its id, and the local row is added
        /// with only that id set.
        /// </summary>
        void barButtonAdd_ItemClick(object sender, EventArgs e)
        {
            gridView1.PostEditor();

            if (gridView1.RowCount > 0 && gridView1.FocusedRowHandle >= 0)
            {
                Save_Check();
            }

            #region CleahFilter - SortBy

            gridView1.ActiveFilter.Clear();
            gridView1.ClearSorting();

            #endregion

            int newid = -1;

            SqlCommand cmd = new SqlCommand(@"_Minovio_Product_Bagts_Product_ViewEditAdd_NewPrdBagtDetails", Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@dtBagtInsert", SqlDbType.DateTime).Value = dtBagtInsert;

            try
            {
                newid = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg("خطا در اضافه نمودن پرداخت اصلی جدید باگت\r\n" + ex.Message);
                return;
            }

            cmd.Dispose();

            DataRow dr = ds.Tables[tablename].NewRow();
            dr["id"] = newid;
            ds.Tables[tablename].Rows.Add(dr);
            gridView1.FocusedRowHandle = gridView1.RowCount - 1;
            gridView1.FocusedColumn = gridView1.VisibleColumns[0];
            gridView1.ShowEditor();
        }
        #endregion
        #region barButtonDel_ItemClick
        /// <summary>
        /// Deletes the focused detail row on the server first and removes it locally only if that
        /// succeeds. The local removal uses GetDataSourceRowIndex because row handles differ from
        /// DataTable positions when the view is filtered or sorted. Afterwards focus is limited to
        /// the last row and the percentage is recomputed.
        /// </summary>
        void barButtonDel_ItemClick(object sender, EventArgs e)
        {
            int id = -1;
            if (gridView1.FocusedRowHandle >= 0)
            {
                id = Convert.ToInt32(gridView1.GetFocusedDataRow()["id"]);
            }
            else
                return;

            SqlCommand cmd = new SqlCommand("_Minovio_Product_Bagts_PrdBagt_Details_DeleteRow " + id.ToString(), Conn);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg("خطا در حذف پرداخت اصلی باگت\r\n" + ex.Message);
                return;
            }

            cmd.Dispose();

            ds.Tables[tablename].Rows.RemoveAt(gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle));

            if (gridView1.FocusedRowHandle >= gridView1.RowCount - 1)
            {
                gridView1.FocusedRowHandle = gridView1.RowCount - 1;
            }
            calcEdit_SumCost_EditValueChanged(null, null);
        }
        #endregion

        #region btnAdd_Click
        /// <summary>
        /// Wired to the Ctrl+N context-menu item. btnAdd calls barButtonAdd_ItemClick directly.
        /// </summary>
        void btnAdd_Click(object sender, EventArgs e)
        {
            barButtonAdd_ItemClick(null, null);
        }
        #endregion

        #region calcEdit_SumCost_EditValueChanged
        /// <summary>
        /// Also wired to calcEdit_LowestCost's EditValueChanged. The percentage is LowestCost ÷
        /// total_price sum × 100. Example: 250 over a sum of 1000 gives 25. A zero sum gives 0
        /// instead of dividing. While allowsave is false, the percent editor's own handler does
        /// nothing, so it cannot write LowestCost back.
        /// </summary>
        void calcEdit_SumCost_EditValueChanged(object sender, EventArgs e)
        {
            if (!allowsave)
                return;

            Decimal SumCost = Convert.ToDecimal(gridView1.Columns["total_price"].SummaryItem.SummaryValue);

            allowsave = false;
            if (SumCost != decimal.Zero)
            {
                calcEdit_PercentOfSalePrice.Value = (calcEdit_LowestCost.Value / SumCost) * 100;
            }
            else
                calcEdit_PercentOfSalePrice.Value = decimal.Zero;
            allowsave = true;
        }
        #endregion
        #region calcEdit_PercentOfSalePrice_EditValueChanged
        /// <summary>
        /// The reverse calculation: LowestCost = sum × percent ÷ 100. Example: a sum of 1000 at 30
        /// gives 300. The allowsave guard keeps the LowestCost handler from recomputing the
        /// percentage in turn.
        /// </summary>
        void calcEdit_PercentOfSalePrice_EditValueChanged(object sender, EventArgs e)
        {
            if (!allowsave)
                return;

            Decimal SumCost = Convert.ToDecimal(gridView1.Columns["total_price"].SummaryItem.SummaryValue);

            allowsave = false;
            calcEdit_LowestCost.Value = (SumCost * calcEdit_PercentOfSalePrice.Value) / 100;
            allowsave = true;
        }
        #endregion

        #region bteFromWH_valuechanged
        /// <summary>
        /// Runs when the warehouse picker's value changes. It reloads the product list for the
        /// chosen warehouse, binds it to the PrdID lookup editor, and adds each product name to the
        /// Product_Name combo items.
        /// </summary>
        void bteFromWH_valuechanged(object[] param)
        {
            DBRes.AddParam(new SqlParameter("@Minovio_WH_ID", SqlDbType.Int)).Value = bteFromWH._choosed_id;
            DBRes.Fill(ds, "_Minovio_Product_Bagts_Prd_Details_Select_PrdID", dettablename);

            repositoryItemPrd.DataSource = ds.Tables[dettablename];


            foreach (DataRow dr in ds.Tables[dettablename].Rows)
            {
                repositoryItemAllCitys.Items.Add(dr["Product_Name"].ToString());
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when it exists, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. btnOk is the AcceptButton and btnCancel, whose
        /// DialogResult is Cancel, is the CancelButton, so Esc ends in the cancel path of
        /// Manage_FormClosed. The Quantity and total_price columns carry Sum summaries, and the
        /// calc handlers read the total_price sum.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Product_Code = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemProduct = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn_PrdID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPrd = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn_Product_Name = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemAllCitys = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_quantity_remain = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Name = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_quantity_use = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Quantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.gridColumn_MainCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Coefficient = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_BagtNumber = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txteditDesc = new DevExpress.XtraEditors.TextEdit();
            this.calcEdit_LowestCost = new DevExpress.XtraEditors.CalcEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_PercentOfSalePrice = new DevExpress.XtraEditors.CalcEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.bteFromWH = new PluginInterface._btnEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.dtBeforWHBagt_d = new DevExpress.XtraEditors.DateEdit();
            this.dtFromWHBagt_d = new DevExpress.XtraEditors.DateEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.mnunewrow = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAllCitys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BagtNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_LowestCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_PercentOfSalePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteFromWH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeforWHBagt_d.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeforWHBagt_d.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromWHBagt_d.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromWHBagt_d.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.btnDel);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 399);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(902, 40);
            this.panel2.TabIndex = 4;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(39, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(24, 23);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = ".";
            this.btnDel.Click += new System.EventHandler(this.barButtonDel_ItemClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(803, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(9, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = ".";
            this.btnAdd.Click += new System.EventHandler(this.barButtonAdd_ItemClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(706, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(91, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تایید باگت";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 65);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1,
            this.repositoryItemPrd,
            this.repositoryItemProduct,
            this.repositoryItemAllCitys});
            this.gridControl1.Size = new System.Drawing.Size(902, 334);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4});
            this.gridView1.ColumnPanelRowHeight = 50;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn_quantity_remain,
            this.gridColumn_Product_Name,
            this.gridColumn_Name,
            this.gridColumn_quantity_use,
            this.gridColumn_Quantity,
            this.gridColumn_MainCost,
            this.gridColumn_Coefficient,
            this.gridColumn_Product_Code,
            this.gridColumn_PrdID});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_CellValueChanged);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "مشخصات محصول";
            this.gridBand1.Columns.Add(this.gridColumn_Product_Code);
            this.gridBand1.Columns.Add(this.gridColumn_PrdID);
            this.gridBand1.Columns.Add(this.gridColumn_Product_Name);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 300;
            // 
            // gridColumn_Product_Code
            // 
            this.gridColumn_Product_Code.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn_Product_Code.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_Product_Code.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Product_Code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Product_Code.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Product_Code.Caption = "نام محصول";
            this.gridColumn_Product_Code.ColumnEdit = this.repositoryItemProduct;
            this.gridColumn_Product_Code.FieldName = "Product_Code";
            this.gridColumn_Product_Code.Name = "gridColumn_Product_Code";
            this.gridColumn_Product_Code.OptionsColumn.AllowMove = false;
            this.gridColumn_Product_Code.Visible = true;
            this.gridColumn_Product_Code.Width = 100;
            // 
            // repositoryItemProduct
            // 
            this.repositoryItemProduct.AutoComplete = false;
            this.repositoryItemProduct.AutoHeight = false;
            this.repositoryItemProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemProduct.Name = "repositoryItemProduct";
            this.repositoryItemProduct.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemProduct_KeyDown);
            this.repositoryItemProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repositoryItemTextEdit1_KeyPress);
            // 
            // gridColumn_PrdID
            // 
            this.gridColumn_PrdID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn_PrdID.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_PrdID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_PrdID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_PrdID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_PrdID.Caption = "کد محصول";
            this.gridColumn_PrdID.ColumnEdit = this.repositoryItemPrd;
            this.gridColumn_PrdID.FieldName = "PrdID";
            this.gridColumn_PrdID.Name = "gridColumn_PrdID";
            this.gridColumn_PrdID.OptionsColumn.AllowMove = false;
            this.gridColumn_PrdID.Visible = true;
            this.gridColumn_PrdID.Width = 120;
            // 
            // repositoryItemPrd
            // 
            this.repositoryItemPrd.AutoHeight = false;
            this.repositoryItemPrd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPrd.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 120, "نام محصول"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 100, "تامین کننده")});
            this.repositoryItemPrd.DisplayMember = "Name";
            this.repositoryItemPrd.Name = "repositoryItemPrd";
            this.repositoryItemPrd.NullText = "";
            this.repositoryItemPrd.PopupWidth = 220;
            this.repositoryItemPrd.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemPrd.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemPrd.ValueMember = "id";
            // 
            // gridColumn_Product_Name
            // 
            this.gridColumn_Product_Name.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn_Product_Name.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_Product_Name.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Product_Name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Product_Name.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Product_Name.Caption = "شماره انبار";
            this.gridColumn_Product_Name.ColumnEdit = this.repositoryItemAllCitys;
            this.gridColumn_Product_Name.FieldName = "Product_Name";
            this.gridColumn_Product_Name.Name = "gridColumn_Product_Name";
            this.gridColumn_Product_Name.OptionsColumn.AllowMove = false;
            this.gridColumn_Product_Name.Visible = true;
            this.gridColumn_Product_Name.Width = 80;
            // 
            // repositoryItemAllCitys
            // 
            this.repositoryItemAllCitys.AutoHeight = false;
            this.repositoryItemAllCitys.Name = "repositoryItemAllCitys";
            this.repositoryItemAllCitys.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand2.AppearanceHeader.Options.UseFont = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "تعداد موجودی و مجموع قیمت موجودی";
            this.gridBand2.Columns.Add(this.gridColumn_quantity_remain);
            this.gridBand2.Columns.Add(this.gridColumn_Name);
            this.gridBand2.Columns.Add(this.gridColumn_quantity_use);
            this.gridBand2.Columns.Add(this.gridColumn_Quantity);
            this.gridBand2.Columns.Add(this.gridColumn_MainCost);
            this.gridBand2.Columns.Add(this.gridColumn_Coefficient);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 555;
            // 
            // gridColumn_quantity_remain
            // 
            this.gridColumn_quantity_remain.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn_quantity_remain.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_quantity_remain.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_quantity_remain.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_quantity_remain.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_quantity_remain.Caption = "مانده";
            this.gridColumn_quantity_remain.FieldName = "quantity_remain";
            this.gridColumn_quantity_remain.Name = "gridColumn_quantity_remain";
            this.gridColumn_quantity_remain.OptionsColumn.AllowEdit = false;
            this.gridColumn_quantity_remain.OptionsColumn.AllowMove = false;
            this.gridColumn_quantity_remain.Visible = true;
            this.gridColumn_quantity_remain.Width = 100;
            // 
            // gridColumn_Name
            // 
            this.gridColumn_Name.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn_Name.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_Name.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Name.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Name.Caption = "نام";
            this.gridColumn_Name.FieldName = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            this.gridColumn_Name.OptionsColumn.AllowMove = false;
            this.gridColumn_Name.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Name", "{0}")});
            this.gridColumn_Name.Visible = true;
            this.gridColumn_Name.Width = 150;
            // 
            // gridColumn_quantity_use
            // 
            this.gridColumn_quantity_use.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn_quantity_use.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_quantity_use.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_quantity_use.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_quantity_use.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_quantity_use.Caption = "در باگت قبلی";
            this.gridColumn_quantity_use.FieldName = "quantity_use";
            this.gridColumn_quantity_use.Name = "gridColumn_quantity_use";
            this.gridColumn_quantity_use.OptionsColumn.AllowMove = false;
            this.gridColumn_quantity_use.Visible = true;
            this.gridColumn_quantity_use.Width = 45;
            // 
            // gridColumn_Quantity
            // 
            this.gridColumn_Quantity.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Quantity.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Quantity.Caption = "باگت فعلی";
            this.gridColumn_Quantity.ColumnEdit = this.repositoryItemCalcEdit1;
            this.gridColumn_Quantity.DisplayFormat.FormatString = "0.00";
            this.gridColumn_Quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantity.FieldName = "Quantity";
            this.gridColumn_Quantity.Name = "gridColumn_Quantity";
            this.gridColumn_Quantity.OptionsColumn.AllowMove = false;
            this.gridColumn_Quantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0}")});
            this.gridColumn_Quantity.Visible = true;
            this.gridColumn_Quantity.Width = 80;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "0.00";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "0.00";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Mask.EditMask = "0.00";
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            this.repositoryItemCalcEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemCalcEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemCalcEdit1_KeyDown);
            // 
            // gridColumn_MainCost
            // 
            this.gridColumn_MainCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn_MainCost.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_MainCost.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_MainCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_MainCost.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_MainCost.Caption = "بهای واحد(ریال)";
            this.gridColumn_MainCost.DisplayFormat.FormatString = "N0";
            this.gridColumn_MainCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_MainCost.FieldName = "price";
            this.gridColumn_MainCost.Name = "gridColumn_MainCost";
            this.gridColumn_MainCost.OptionsColumn.AllowEdit = false;
            this.gridColumn_MainCost.OptionsColumn.AllowMove = false;
            this.gridColumn_MainCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_MainCost.Visible = true;
            this.gridColumn_MainCost.Width = 80;
            // 
            // gridColumn_Coefficient
            // 
            this.gridColumn_Coefficient.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn_Coefficient.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn_Coefficient.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Coefficient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Coefficient.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Coefficient.Caption = "خالص قیمت(ریال)";
            this.gridColumn_Coefficient.DisplayFormat.FormatString = "N0";
            this.gridColumn_Coefficient.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Coefficient.FieldName = "total_price";
            this.gridColumn_Coefficient.Name = "gridColumn_Coefficient";
            this.gridColumn_Coefficient.OptionsColumn.AllowEdit = false;
            this.gridColumn_Coefficient.OptionsColumn.AllowMove = false;
            this.gridColumn_Coefficient.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Coefficient.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_price", "{0:c0}")});
            this.gridColumn_Coefficient.Visible = true;
            this.gridColumn_Coefficient.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "مشخصات باگت";
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Visible = false;
            this.gridBand3.VisibleIndex = -1;
            this.gridBand3.Width = 300;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "تاریخ بدهی";
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Visible = false;
            this.gridBand4.VisibleIndex = -1;
            this.gridBand4.Width = 330;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(34, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "شماره یادداشت در سیستم";
            // 
            // textEdit_BagtNumber
            // 
            this.textEdit_BagtNumber.Location = new System.Drawing.Point(133, 10);
            this.textEdit_BagtNumber.Name = "textEdit_BagtNumber";
            this.textEdit_BagtNumber.Size = new System.Drawing.Size(87, 20);
            this.textEdit_BagtNumber.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(234, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "شماره یادداشت";
            // 
            // txteditDesc
            // 
            this.txteditDesc.Location = new System.Drawing.Point(314, 10);
            this.txteditDesc.Name = "txteditDesc";
            this.txteditDesc.Size = new System.Drawing.Size(226, 20);
            this.txteditDesc.TabIndex = 1;
            // 
            // calcEdit_LowestCost
            // 
            this.calcEdit_LowestCost.Location = new System.Drawing.Point(407, 36);
            this.calcEdit_LowestCost.Name = "calcEdit_LowestCost";
            this.calcEdit_LowestCost.Properties.DisplayFormat.FormatString = "######0";
            this.calcEdit_LowestCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEdit_LowestCost.Properties.EditFormat.FormatString = "######0";
            this.calcEdit_LowestCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEdit_LowestCost.Properties.Mask.EditMask = "######0";
            this.calcEdit_LowestCost.Properties.NullText = "0";
            this.calcEdit_LowestCost.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcEdit_LowestCost.Size = new System.Drawing.Size(84, 20);
            this.calcEdit_LowestCost.TabIndex = 2;
            this.calcEdit_LowestCost.EditValueChanged += new System.EventHandler(this.calcEdit_SumCost_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(344, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "مجموع مبالغ";
            // 
            // calcEdit_PercentOfSalePrice
            // 
            this.calcEdit_PercentOfSalePrice.Location = new System.Drawing.Point(497, 36);
            this.calcEdit_PercentOfSalePrice.Name = "calcEdit_PercentOfSalePrice";
            this.calcEdit_PercentOfSalePrice.Properties.DisplayFormat.FormatString = "######0";
            this.calcEdit_PercentOfSalePrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEdit_PercentOfSalePrice.Properties.EditFormat.FormatString = "######0";
            this.calcEdit_PercentOfSalePrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcEdit_PercentOfSalePrice.Properties.Mask.EditMask = "######0";
            this.calcEdit_PercentOfSalePrice.Properties.NullText = "0";
            this.calcEdit_PercentOfSalePrice.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcEdit_PercentOfSalePrice.Size = new System.Drawing.Size(43, 20);
            this.calcEdit_PercentOfSalePrice.TabIndex = 3;
            this.calcEdit_PercentOfSalePrice.EditValueChanged += new System.EventHandler(this.calcEdit_PercentOfSalePrice_EditValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(546, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "٪";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.bteFromWH);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dtBeforWHBagt_d);
            this.panel1.Controls.Add(this.dtFromWHBagt_d);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.textEdit_BagtNumber);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.calcEdit_PercentOfSalePrice);
            this.panel1.Controls.Add(this.txteditDesc);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.calcEdit_LowestCost);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 65);
            this.panel1.TabIndex = 0;
            // 
            // bteFromWH
            // 
            this.bteFromWH._choosed_id = -1;
            this.bteFromWH._moduleName = "";
            this.bteFromWH._sSQL = "";
            this.bteFromWH._sViewValue = "";
            this.bteFromWH._user_id = -1;
            this.bteFromWH.IsForBarcode = false;
            this.bteFromWH.Location = new System.Drawing.Point(572, 36);
            this.bteFromWH.Name = "btneditWH";
            this.bteFromWH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.bteFromWH.Properties.NullText = "";
            this.bteFromWH.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.bteFromWH.Properties.ShowHeader = false;
            this.bteFromWH.Size = new System.Drawing.Size(207, 20);
            this.bteFromWH.TabIndex = 73;
            this.bteFromWH._valuechanged += new PluginInterface._btnEdit.valuechanged(this.bteFromWH_valuechanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(572, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(175, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "انبار دریافت کننده باگت در یک کارخانه";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(229, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(4, 13);
            this.label5.TabIndex = 72;
            this.label5.Text = ".";
            // 
            // dtBeforWHBagt_d
            // 
            this.dtBeforWHBagt_d.EditValue = null;
            this.dtBeforWHBagt_d.Location = new System.Drawing.Point(239, 36);
            this.dtBeforWHBagt_d.Name = "dtBeforWHBagt_d";
            this.dtBeforWHBagt_d.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeforWHBagt_d.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtBeforWHBagt_d.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtBeforWHBagt_d.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBeforWHBagt_d.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtBeforWHBagt_d.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBeforWHBagt_d.Properties.Mask.EditMask = @"\d{4}/\d{1,2}/\d{1,2}";
            this.dtBeforWHBagt_d.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dtBeforWHBagt_d.Size = new System.Drawing.Size(90, 20);
            this.dtBeforWHBagt_d.TabIndex = 5;
            // 
            // dtFromWHBagt_d
            // 
            this.dtFromWHBagt_d.EditValue = null;
            this.dtFromWHBagt_d.Location = new System.Drawing.Point(133, 36);
            this.dtFromWHBagt_d.Name = "dtFromWHBagt_d";
            this.dtFromWHBagt_d.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFromWHBagt_d.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFromWHBagt_d.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtFromWHBagt_d.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFromWHBagt_d.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtFromWHBagt_d.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFromWHBagt_d.Properties.Mask.EditMask = @"\d{4}/\d{1,2}/\d{1,2}";
            this.dtFromWHBagt_d.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dtFromWHBagt_d.Size = new System.Drawing.Size(90, 20);
            this.dtFromWHBagt_d.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(22, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 71;
            this.label7.Text = "تاریخ دسترس به باگت";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnunewrow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 26);
            // 
            // mnunewrow
            // 
            this.mnunewrow.Name = "mnunewrow";
            this.mnunewrow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnunewrow.Size = new System.Drawing.Size(178, 22);
            this.mnunewrow.Text = "خط جدید";
            this.mnunewrow.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // Manage
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(902, 439);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.Name = "Manage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "افزودن/ویرایش";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Manage_FormClosed);
            this.Load += new System.EventHandler(this.Manage_Load);
            this.Shown += new System.EventHandler(this.Manage_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAllCitys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BagtNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_LowestCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_PercentOfSalePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteFromWH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeforWHBagt_d.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeforWHBagt_d.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromWHBagt_d.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromWHBagt_d.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null unless the designer adds components. Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit textEdit_BagtNumber;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit txteditDesc;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.CalcEdit calcEdit_PercentOfSalePrice;
        private DevExpress.XtraEditors.LabelControl label3;
        /// <summary>
        /// Its EditValueChanged is handled by calcEdit_SumCost_EditValueChanged, not by a handler
        /// named after this control.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcEdit_LowestCost;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Product_Code;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemProduct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_PrdID;
        /// <summary>
        /// Its DataSource is set in bteFromWH_valuechanged. It shows Name and stores id into the
        /// PrdID column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemPrd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_quantity_remain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Product_Name;
        /// <summary>
        /// Editor for the Product_Name column. Its items are the product names added in
        /// bteFromWH_valuechanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemAllCitys;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Name;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Quantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_MainCost;
        /// <summary>
        /// Bound to total_price. Its Sum summary is the total both percentage handlers divide or
        /// multiply by.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Coefficient;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_quantity_use;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraEditors.PanelControl panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnunewrow;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.DateEdit dtBeforWHBagt_d;
        private DevExpress.XtraEditors.DateEdit dtFromWHBagt_d;
        private DevExpress.XtraEditors.LabelControl label7;
        /// <summary>
        /// Warehouse picker configured in Manage_Shown. Its _valuechanged event reloads the product
        /// list used by the grid lookups.
        /// </summary>
        public PluginInterface._btnEdit bteFromWH;
        private DevExpress.XtraEditors.LabelControl label6;
    }
}
