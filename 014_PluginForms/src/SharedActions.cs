/*
 * Prints a sales receipt for the record identified by full_id, and runs the database and dialog
 * steps that must come before the print. ShowPosMoveBarimt chooses a report from the paper width,
 * the receipt kind and the VAT settings. Before any VAT report it calls AskAndSetEBarimtDate,
 * which lets the user pick a receipt date, refuses some past-month dates and writes the chosen
 * date back. On any failure that method rolls back the caller's transaction, if one is given.
 * Other helpers record a cart discount through stored procedures, or query and delete warehouse
 * entries through FormPlugin web API calls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using PluginInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using static PluginInterface.FormPlugin;

namespace PluginForms
{
    /// <summary>
    /// Every member used here is static. Creating an instance gives an object with no state.
    /// </summary>
    public class SharedActions
    {
        public SharedActions()
        {
        }

        /// <summary>
        /// Prints nothing unless papes_size ends up as 76, 56 or 5. When is_regular_barimt is true,
        /// only the non-VAT reports are used and the date dialog is never shown. Any failure is
        /// reported to the user by a message box or SetOrShowErrMsg, and the method returns before
        /// printing.
        /// </summary>
        public static void ShowPosMoveBarimt(string full_id, bool has_vat_customer, bool is_regular_barimt, int papes_size = -1)
        {
            // A value of -1 means the caller gave no width, so the configured printer width is
            // used instead.
            if (papes_size == -1)
            {
                papes_size = DefaultSettings.PrinterPaperWidth;
            }

            DataRow drow;

            // Runs only for a non-regular receipt to a VAT customer on the EBarimtApp API. In that
            // case the buyer's ТТД must be known before printing, and is looked up or asked for
            // here.
            if (has_vat_customer && !is_regular_barimt && DefaultSettings.is_enable_VAT && DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.EBarimtApp)
            {
                string tin = string.Empty;
                string regno = string.Empty;
                // Reads the ТТД and Register columns for this full_id. Only the first returned row
                // is used.
                var da = new SqlDataAdapter(Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug, DBRes.conn);
                da.SelectCommand.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
                var dt = new DataTable();
                try
                {
                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    // A query error ends the call with nothing printed.
                    MessageBox.Show("Умар лавлахад алдаа гарлаа: " + ex.Message);
                    return;
                }
                da.Dispose();
                // No row means there is no buyer record to take the ТТД from. The message tells
                // the user where to enter it, and the method stops.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Төлбөрийн баримтын дэлгэрэнгүй лүү враад хардаг хэсэгнээс мэдээлэл харах баримтыг сонгогод, Хәдәлгәәний ТТД оруулдаг хэсэг дэӯээр ТТД-г оруулна уу");
                    return;
                }
                drow = dt.Rows[0];
                // A null, DBNull or empty value all count as missing, so tin and regno stay empty.
                if (drow["ТТД"] != null && drow["ТТД"] != DBNull.Value && drow["ТТД"].ToString().Length > 0)
                {
                    tin = drow["ТТД"].ToString();
                }
                if (drow["Register"] != null && drow["Register"] != DBNull.Value && drow["Register"].ToString().Length > 0)
                {
                    regno = drow["Register"].ToString();
                }
                // A register number is required, because the lookup dialog below is driven by it.
                if (regno == string.Empty)
                {
                    MessageBox.Show("Та худалдан авагчийн регистрийн дугаарыг оруулна уу!");
                    return;
                }
                if (tin == string.Empty)
                {
                    // The dialog receives the register number in upper case and, on OK, returns
                    // the company ТТД in merchantTin.
                    var fgctt = new FGetComnameFromTatvar();
                    fgctt.regno = regno.ToUpper();
                    if (fgctt.ShowDialog() == DialogResult.OK)
                    {
                        tin = fgctt.merchantTin;

                        fgctt.Dispose();
                        // Stores the looked-up ТТД with the current user's login name and id, so
                        // the next print for this full_id finds it in the query above.
                        var com = new SqlCommand(Electronic.fsql_barimt_org_vat_update_tin, DBRes.conn);
                        com.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
                        com.Parameters.Add("@attribute01", SqlDbType.NVarChar, 50).Value = tin;
                        com.Parameters.Add("@attribute02", SqlDbType.NVarChar, 50).Value = UserLoginName;
                        com.Parameters.Add("@user_id", SqlDbType.Int).Value = UserID;
                        try
                        {
                            com.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // If saving fails, the method stops before printing.
                            MessageBox.Show("Төлбөрийн баримтны хүснэгтэнд дүн хадгалахад алдаа гарлаа: " + ex.Message);
                            com.Parameters.Clear();
                            com.Dispose();
                            return;
                        }
                    }
                    else
                    {
                        // Cancelling the dialog leaves the ТТД unknown, so printing is abandoned.
                        fgctt.Dispose();
                        MessageBox.Show("Та ТТД-тай байгаа бол оруулна уу!");
                        return;
                    }
                }
            }
            if (!is_regular_barimt)
            {
                // Width 76 uses the 75mm reports. A VAT customer gets the organisation report, and
                // the method returns right after it.
                if (papes_size == 76)
                {
                    if (DefaultSettings.is_enable_VAT && has_vat_customer)
                    {
                        // The date step always uses the
                        // barimt_org_vat_khereglegch_mdrh_Resource_ug query pair for this full_id.
                        var rz = AskAndSetEBarimtDate(full_id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
                        if (!rz.is_succeeded)
                        {
                            // An empty msg on failure means the user cancelled the date dialog, so
                            // no error is shown.
                            if (rz.msg != string.Empty)
                            {
                                SetOrShowErrMsg(rz.msg);
                            }

                            return;
                        }
                        ShowPrint(new repTalon75mmVAT_Org()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                        return;
                    }

                    // VAT without a VAT customer still asks for the receipt date, then prints the
                    // plain VAT report.
                    if (DefaultSettings.is_enable_VAT)
                    {
                        var rz = AskAndSetEBarimtDate(full_id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
                        if (!rz.is_succeeded)
                        {
                            if (rz.msg != string.Empty)
                            {
                                SetOrShowErrMsg(rz.msg);
                            }

                            return;
                        }
                        ShowPrint(new repTalon75mmVAT()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                    }
                    else
                    {
                        // With VAT off there is no e-receipt date to set, so the report is printed
                        // directly.
                        ShowPrint(new repTalon75mm()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                    }
                }
                // Width 56 follows the same three cases as 76, but with the 56mm VAT reports.
                if (papes_size == 56)
                {
                    if (DefaultSettings.is_enable_VAT && has_vat_customer)
                    {
                        var rz = AskAndSetEBarimtDate(full_id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
                        if (!rz.is_succeeded)
                        {
                            if (rz.msg != string.Empty)
                            {
                                SetOrShowErrMsg(rz.msg);
                            }

                            return;
                        }
                        ShowPrint(new repTalon56mmVAT_Org()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                        return;
                    }

                    if (DefaultSettings.is_enable_VAT)
                    {
                        var rz = AskAndSetEBarimtDate(full_id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
                        if (!rz.is_succeeded)
                        {
                            if (rz.msg != string.Empty)
                            {
                                SetOrShowErrMsg(rz.msg);
                            }

                            return;
                        }
                        ShowPrint(new repTalon56mmVAT()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                    }
                    else
                    {
                        ShowPrint(new repTalon75mm()
                        {
                            Margins = {
                                Left = DefaultSettings.BarimtMarginLeft,
                                Right = DefaultSettings.BarimtMarginRight
                            },
                            full_id = full_id
                        });
                    }
                }
                // Width 5 prints the A5 report. The date is asked only when VAT is enabled,
                // whether or not the customer is a VAT customer.
                if (papes_size == 5)
                {
                    if (DefaultSettings.is_enable_VAT)
                    {
                        var rz = AskAndSetEBarimtDate(full_id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
                        if (!rz.is_succeeded)
                        {
                            if (rz.msg != string.Empty)
                            {
                                SetOrShowErrMsg(rz.msg);
                            }

                            return;
                        }
                    }

                    ShowPrint(new repZarlagaA5()
                    {
                        full_id = full_id,
                        IsEBarimt = DefaultSettings.is_enable_VAT
                    });
                }
            }
            else
            {
                // Regular receipts skip both the ТТД step and the date step.
                if (papes_size == 76)
                {
                    ShowPrint(new repTalon75mm()
                    {
                        Margins = {
                            Left = DefaultSettings.BarimtMarginLeft,
                            Right = DefaultSettings.BarimtMarginRight
                        },
                        full_id = full_id
                    });
                }
                if (papes_size == 56)
                {
                    ShowPrint(new repTalon75mm()
                    {
                        Margins = {
                            Left = DefaultSettings.BarimtMarginLeft,
                            Right = DefaultSettings.BarimtMarginRight
                        },
                        full_id = full_id
                    });
                }
                if (papes_size == 5)
                {
                    ShowPrint(new repZarlagaA5()
                    {
                        full_id = full_id,
                        IsEBarimt = false
                    });
                }
            }
        }

        /// <summary>
        /// Uses the shared connection without a transaction, so a failure has nothing to roll back.
        /// </summary>
        public static Common_Output AskAndSetEBarimtDate(object full_id, string FromWhere)
        {
            return AskAndSetEBarimtDate(full_id, FromWhere, DBRes.conn, null);
        }

        /// <summary>
        /// Returns is_succeeded false when the check query fails, when the user cancels, when a
        /// past-month date is refused, or when the update fails. In each of these cases tran, when
        /// it is not null, is rolled back, so the caller must not commit it afterwards. The date
        /// already in the database is never overwritten.
        /// </summary>
        public static Common_Output AskAndSetEBarimtDate(object full_id, string FromWhere, SqlConnection conn_Inner, SqlTransaction tran)
        {
            var now = DateTime.Now;

            var output = new Common_Output();
            output.is_succeeded = true;

            var check_table = new DataTable();
            // The initial query text stays in place only when FromWhere matches neither known
            // source. Each of the two sources swaps in its own check query that takes @full_id.
            var check_da = new SqlDataAdapter(Electronic.fsql_check_barimt_date_vat030, conn_Inner);

            if (FromWhere == Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug)
            {
                check_da.SelectCommand.CommandText = Electronic.fsql_check_barimt_org_date;
                check_da.SelectCommand.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
            }
            if (FromWhere == Electronic.barimt_avagch_ust_ajiluulah_mdrh_Resource_ug)
            {
                check_da.SelectCommand.CommandText = Electronic.fsql_check_barimt_avagch_date;
                check_da.SelectCommand.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
            }

            // tran may be null. The command then runs outside any transaction on conn_Inner.
            check_da.SelectCommand.Transaction = tran;

            try
            {
                check_da.Fill(check_table);
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    // Errors from the rollback itself are swallowed, so the caller still gets the
                    // original error message.
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                }
                check_da.SelectCommand.Parameters.Clear();
                output.is_succeeded = false;
                output.msg = "Төлбөрийн баримтны огнооны шалгалтаар харамсалтай нь дараах алдаа гарлаа: " + ex.Message;
                return output;
            }
            check_da.SelectCommand.Parameters.Clear();
            check_da.Dispose();

            // A non-empty on_attribute02 marks the date as already changed once. The call then
            // succeeds without showing the dialog or writing anything, and msg explains why.
            if (check_table.Rows.Count > 0 && !NULL.Contains(check_table.Rows[0]["on_attribute02"]))
            {
                check_table.Dispose();
                output.is_succeeded = true;
                output.msg = "Төлбөрийн баримтын огноо өмнө нь солигддож байсан тул одоо дахин солигдохгүй.";
                return output;
            }

            var ed = new FEBarimtDate();
            // The dialog opens on the current date and time. Cancelling it leaves now unused.
            ed.deDate.EditValue = now;
            if (ed.ShowDialog() == DialogResult.OK)
            {
                now = Convert.ToDateTime(ed.deDate.EditValue);

                // Year*12+Month turns a date into a month count. For example, year Y month 12
                // gives Y*12+12, and year Y+1 month 1 gives Y*12+13, so the chosen date counts as
                // an earlier month. Days within the same month never trigger this check.
                if ((now.Year * 12 + now.Month) < (DateTime.Now.Year * 12 + DateTime.Now.Month) && check_table.Rows.Count > 0)
                {
                    // On the EBarimtApp API an earlier month is refused while on_attribute01 is
                    // empty.
                    if (DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.EBarimtApp && NULL.Contains(check_table.Rows[0]["on_attribute01"]))
                    {
                        if (tran != null)
                        {
                            try
                            {
                                tran.Rollback();
                            }
                            catch
                            {
                            }
                        }
                        check_table.Dispose();
                        output.is_succeeded = false;
                        output.msg = "Сарыг солиход төлбөрийн баримт өмнөх сар төгсөөгүй, татварын төвд бүртгүүлээгүй тул боломжгүй.";
                        return output;
                    }

                    // On the posSystemAPI_030_Proto API the same refusal depends on on_attribute04
                    // instead.
                    if (DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.posSystemAPI_030_Proto && NULL.Contains(check_table.Rows[0]["on_attribute04"]))
                    {
                        if (tran != null)
                        {
                            try
                            {
                                tran.Rollback();
                            }
                            catch
                            {
                            }
                        }
                        check_table.Dispose();
                        output.is_succeeded = false;
                        output.msg = "Сарыг солиход төлбөрийн баримт өмнөх сар төгсөөгүй, татварын төвд бүртгүүлээгүй тул боломжгүй.";
                        return output;
                    }
                }
            }
            else
            {
                // Cancel returns failure with an empty msg, which callers read as a silent abort.
                ed.Dispose();
                if (tran != null)
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                }
                output.is_succeeded = false;
                output.msg = string.Empty;
                return output;
            }
            ed.Dispose();

            // The update joins tran when one is given, so it commits or rolls back together with
            // the caller's other work.
            var com = new SqlCommand(string.Empty, conn_Inner);
            if (tran != null)
            {
                com.Transaction = tran;
            }
            if (FromWhere == Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug)
            {
                com.CommandText = Electronic.fsql_barimt_org_date;
                com.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
            }
            if (FromWhere == Electronic.barimt_avagch_ust_ajiluulah_mdrh_Resource_ug)
            {
                com.CommandText = Electronic.fsql_barimt_avagch_date;
                com.Parameters.Add("@full_id", SqlDbType.NVarChar, 50).Value = full_id;
            }
            // Writes the date picked in the dialog, or the original now when a past-month date was
            // allowed. The user id is saved with it.
            com.Parameters.Add("@new_date", SqlDbType.DateTime).Value = now;
            com.Parameters.Add("@user_id", SqlDbType.Int).Value = UserID;

            try
            {
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                }
                com.Parameters.Clear();
                com.Dispose();
                output.is_succeeded = false;
                output.msg = "Төлбөрийн баримтны огноо хүснэгтэнд дүн хадгалахад алдаа гарлаа: " + ex.Message;
                return output;
            }
            com.Parameters.Clear();
            com.Dispose();

            return output;
        }

        /// <summary>
        /// Reads the cart header through a stored procedure. When bosgo_promotion_wizard_max_id is
        /// set, it stores discount_amount_again_for_couponcode for the cart through a second
        /// procedure. A cart without that id succeeds without writing anything.
        /// </summary>
        public static Common_Output CheckAndUpdateCartBosgo(int cart_id, SqlConnection connInner)
        {
            var output = new Common_Output();
            output.is_succeeded = true;

            var da = new SqlDataAdapter(Electronic.password_orlogo_cart_table_select, connInner);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@cart_id", SqlDbType.Int).Value = cart_id;
            var ds = new DataSet();
            try
            {
                // The header lands in a table named tbl_Cart_Header, which the checks below read
                // by that name.
                da.Fill(ds, "tbl_Cart_Header");
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "\nКомисс ба урамшууллын хүснэгтээс харамсалтай нь дараах алдаа гарлаа: " + ex.Message;
                return output;
            }

            // Only the first header row is used. Both DBNull and null count as "no promotion",
            // which skips the insert.
            if (ds.Tables["tbl_Cart_Header"].Rows.Count > 0 && ds.Tables["tbl_Cart_Header"].Rows[0]["bosgo_promotion_wizard_max_id"] != DBNull.Value && ds.Tables["tbl_Cart_Header"].Rows[0]["bosgo_promotion_wizard_max_id"] != null)
            {
                var dr = ds.Tables["tbl_Cart_Header"].Rows[0];
                var com_Pri = new SqlCommand(Electronic.password_orlogo_kind_max_discount_amount_insert, connInner);
                com_Pri.CommandType = CommandType.StoredProcedure;
                com_Pri.Parameters.Add("@kind_wizard_max_discount_amount", SqlDbType.Decimal).Value = dr["discount_amount_again_for_couponcode"];
                com_Pri.Parameters.Add("@cart_id", SqlDbType.Int).Value = cart_id;
                com_Pri.Parameters.Add("@user_id", SqlDbType.Int).Value = UserID;
                // Records which machine made the change: the computer name and local_macAddress,
                // joined into one text up to 500 characters.
                com_Pri.Parameters.Add("@text01", SqlDbType.NVarChar, 500).Value = "PC: " + SystemInformation.ComputerName + ", MacAddress: " + local_macAddress;
                try
                {
                    com_Pri.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    output.is_succeeded = false;
                    output.msg = "Урамшууллын ээлжин хадгалахад харамсалтай нь алдаа гарлаа: " + ex.Message;
                    return output;
                }
                com_Pri.Dispose();

                // A non-empty msg_After_save is handed back in msg while is_succeeded stays true,
                // so the caller can show it as information.
                if (dr["msg_After_save"] != null && dr["msg_After_save"] != DBNull.Value && dr["msg_After_save"].ToString() != string.Empty)
                {
                    output.msg = dr["msg_After_save"].ToString();
                }
            }

            return output;
        }

        public static Common_Output CreateAccMoveOnForm(string guilgee_type, object full_id, string dugaar, DateTime _date, string note, SqlConnection conn_inner)
        {
            var output = new Common_Output();
            output.is_succeeded = false;
            return output;
        }

        public static Common_Output OpenAccMoveOnForm(string guilgee_type, object full_id, SqlConnection conn_inner)
        {
            var output = new Common_Output();
            output.is_succeeded = false;
            return output;
        }

        public static Common_Output ZeelTuluhAccMoveOnForm(string guilgee_type, object full_id, string dugaar, DateTime guilgee_date, decimal amount_tulult, SqlConnection conn_inner)
        {
            var output = new Common_Output();
            output.is_succeeded = false;
            return output;
        }

        /// <summary>
        /// Asks the web API "sql_select" call is_exist_warehouse for the given regno, db_name and
        /// warehouse_id. It returns true only when the call succeeds and the first cell of
        /// tbl_output converts to true.
        /// </summary>
        public static bool RegisterWarehouseToEmBainuu(string regno, string db_name, int warehouse_id)
        {
            var is_exist = false;
            FormPlugin apis = new FormPlugin();
            var dt = new DataSet();
            apis.webapi_add_sql_param("in_regno", "nvarchar", 50, regno);
            apis.webapi_add_sql_param("in_db_name", "nvarchar", 50, db_name);
            apis.webapi_add_sql_param("in_warehouse_id", "int", 0, warehouse_id);
            // The result is read from the table named tbl_output in dt.
            var apis_output = apis.webapi_dbres_fill_full(dt, "sql_select", false, "is_exist_warehouse", "tbl_output", "new_warehouse");
            if (!apis_output.is_succeeded)
            {
                dt.Tables.Clear();
                dt.Dispose();
                apis.Dispose();
                return is_exist;
            }
            // An empty result or a value matched by NULL.Contains gives false. Otherwise
            // Convert.ToBoolean reads the cell, and it throws if the value cannot be converted.
            if (dt.Tables["tbl_output"].Rows.Count > 0 && !NULL.Contains(dt.Tables["tbl_output"].Rows[0][0]))
            {
                is_exist = Convert.ToBoolean(dt.Tables["tbl_output"].Rows[0][0]);
            }
            else
            {
                is_exist = false;
            }
            dt.Tables.Clear();
            dt.Dispose();
            apis.Dispose();
            return is_exist;
        }

        /// <summary>
        /// Sends the same three parameters to the "sql_delete" call. It returns true exactly when
        /// the web API reports success, and nothing is read back.
        /// </summary>
        public static bool RemoveWarehouseFromEmBainuu(string regno, string db_name, int warehouse_id)
        {
            bool is_succ = false;
            FormPlugin apis = new FormPlugin();
            apis.webapi_add_sql_param("in_regno", "nvarchar", 50, regno);
            apis.webapi_add_sql_param("in_db_name", "nvarchar", 50, db_name);
            apis.webapi_add_sql_param("in_warehouse_id", "int", 0, warehouse_id);
            // This overload takes no DataSet, since the delete has no result rows to fill.
            var output = apis.webapi_dbres_fill_full("sql_delete", "is_exist_warehouse", "new_warehouse");
            if (!output.is_succeeded)
            {
                apis.Dispose();
                return is_succ;
            }
            apis.Dispose();
            return true;
        }
    }
}
