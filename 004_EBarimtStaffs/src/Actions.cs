/*
 * Passes the host application's VAT receipt calls through to the PosAPI3_Staffs layer, the local
 * tax POS service and the remote authority endpoints. Each public entry checks
 * FormPlugin.DefaultSettings.posapi_Version, and only POSAPI_3X does real work. PUT_VAT reads the
 * move from SQL and checks the customer registration against posapi2_regno_TIN. It then gets a
 * data-station token through GetDistrictCodeFromRD, EMD_Login and its fallback, hands off to
 * PosAPI3_Staffs, and copies the results back through Convert_VatData and Convert_VatDataResult.
 * Static fields carry state across calls: the last results, the cached token cp, the one-way flag
 * cr, and lazily created HttpClients, of which cs keeps cookies and any bearer header a merchant
 * call sets. The Api3_ helpers call the local service's /info, /exchanger and /statusinfo paths,
 * run a three-request login for a token, and query or start the Windows service named by
 * LocalServiceName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using System.Data;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web;
using EMD_Staffs;

namespace EBarimt_Staffs
{
    public partial class Actions
    {
        public Actions()
        {

        }

        /// <summary>
        /// Backing stores for vatData and vatDataResult. They hold the converted results of the
        /// latest PUT_VAT or PUT_VAT_Offline. Because they are static, every caller in the process
        /// sees the same last bill until the next call clears them.
        /// </summary>
        private static VatData cl = null;
        private static VatDataResult cm = null;

        /// <summary>
        /// Backing store for posNo_3. Its setter also copies the value into
        /// PosAPI3_Staffs.Actions.posNo, so the two stay equal only while all writes go through
        /// posNo_3.
        /// </summary>
        private static string cn = string.Empty;

        /// <summary>
        /// PUT_VAT_Inner reads this together with posapi2_regno_TIN. When both are non-empty and
        /// the TIN differs from the active warehouse merchant TIN, the bill is refused before any
        /// token or service call.
        /// </summary>
        public static string posapi2_regno = string.Empty;

        public static string posapi2_regno_TIN = string.Empty;

        public static bool is_vat_disabled_by_dravonix = false;

        /// <summary>
        /// Name of the Windows service that Api3_CheckApiServiceIsRunning and Api3_StartApiService
        /// look up and quote in their messages. It is a public mutable field, so a caller can point
        /// both methods at another service name at run time.
        /// </summary>
        public static string LocalServiceName = "TaxE-BarimtPOSAPI3";

        /// <summary>
        /// HttpClient used only by EMD_Login. It is created on first use with redirects and cookies
        /// off and a 60-second timeout, then reused for the life of the process. Its bearer header
        /// is rewritten on every login call.
        /// </summary>
        private static System.Net.Http.HttpClient co = null;

        /// <summary>
        /// Token cache filled by EMD_Login or EMD_Login_from_Dravonix2 and read by
        /// GetDistrictCodeFromRD. GetDistrictCodeFromRD reuses it until 100 seconds before
        /// loaded_date plus expires_in.
        /// </summary>
        private static EMD_Token cp = null;
        /// <summary>
        /// HttpClient used only by EMD_Login_from_Dravonix2, with the same timeout and handler
        /// settings as co. Unlike co, its bearer header is set once and replaced only after a 401
        /// refresh.
        /// </summary>
        private static System.Net.Http.HttpClient cq = null;

        /// <summary>
        /// cr turns true after the first successful direct EMD_Login and never goes back to false.
        /// While it is false, a failed login falls back to EMD_Login_from_Dravonix2.
        /// </summary>
        private static bool cr = false;

        /// <summary>
        /// Shared cookie-keeping HttpClient for every Api3_ call except Api3_CreateService.
        /// Redirects are left at the handler default, and Api3_Get_Token's code lookup depends on
        /// that. A bearer header set by a merchant call stays in DefaultRequestHeaders for all
        /// later requests on this client.
        /// </summary>
        private static System.Net.Http.HttpClient cs = null;


        /// <summary>
        /// Setting null also clears PosAPI3_Staffs.Actions.vatData when 3X is selected.
        /// PUT_VAT_Inner relies on this so it cannot mirror a previous bill back at its end. A
        /// non-null value is stored only here.
        /// </summary>
        public static VatData vatData
        {
            get
            {
                return cl;
            }
            set
            {
                cl = value;
                if (value == null)
                {
                    if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
                    {
                        PosAPI3_Staffs.Actions.vatData = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same pairing as vatData: null clears the PosAPI3_Staffs copy under 3X, while a non-null
        /// value stays local.
        /// </summary>
        public static VatDataResult vatDataResult
        {
            get
            {
                return cm;
            }
            set
            {
                cm = value;
                if (value == null)
                {
                    if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
                    {
                        PosAPI3_Staffs.Actions.vatDataResult = null;
                    }
                }
            }
        }

        /// <summary>
        /// Every assignment, including an empty string, is pushed to PosAPI3_Staffs.Actions.posNo
        /// right away.
        /// </summary>
        public static string posNo_3
        {
            get
            {
                return cn;
            }
            set
            {
                cn = value;
                PosAPI3_Staffs.Actions.posNo = cn;
            }
        }

        /// <summary>
        /// Shorthand that treats the bill as coming from source "SALE_INV".
        /// </summary>
        public static VAT_Common_Output ReturnBill(string ret_full_id, SqlConnection connInner, SqlTransaction tran)
        {
            return ReturnBill(ret_full_id, connInner, tran, "SALE_INV");
        }

        /// <summary>
        /// Returns null for any version other than POSAPI_3X, so callers must check for null before
        /// reading the output. Under 3X the three result fields of Delete_VAT are copied into this
        /// layer's output type.
        /// </summary>
        public static VAT_Common_Output ReturnBill(string ret_full_id, SqlConnection connInner, SqlTransaction tran, string FromWhere)
        {
            VAT_Common_Output rt3_return = null;

            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                PosAPI3_Staffs.VAT_Common_Output rt_3 = PosAPI3_Staffs.Actions.Delete_VAT(ret_full_id, connInner, tran, FromWhere);
                rt3_return = new VAT_Common_Output(rt_3.is_succeeded, rt_3.status_code, rt_3.msg);
            }

            return rt3_return;
        }

        /// <summary>
        /// Deletes a receipt by its receipt id and date directly, without reading the database.
        /// </summary>
        public static VAT_Common_Output ReturnBill_ByDDTD(string _ddtd, object _date)
        {
            return ReturnBill_ByDDTD_Inner(_ddtd, _date);
        }

        /// <summary>
        /// Unlike ReturnBill, this path does not check posapi_Version and always calls the PosAPI3
        /// delete service.
        /// </summary>
        private static VAT_Common_Output ReturnBill_ByDDTD_Inner(string _ddtd, object _date)
        {
            PosAPI3_Staffs.Delete_Receipt_Body receipt_body = new PosAPI3_Staffs.Delete_Receipt_Body();

            receipt_body.id = _ddtd;
            // The pattern formats only values that support format strings, such as DateTime. A
            // string passes through unchanged, and null becomes an empty string.
            receipt_body.date = string.Format(@"{0:yyyy-MM-dd HH:mm:ss}", _date);

            PosAPI3_Staffs.VAT_Common_Output rt_ = PosAPI3_Staffs.Actions.DeleteReceiptToService(JsonConvert.SerializeObject(receipt_body));

            VAT_Common_Output rt3_return = new VAT_Common_Output();
            rt3_return.is_succeeded = rt_.is_succeeded;
            rt3_return.status_code = rt_.status_code;
            rt3_return.msg = rt_.msg;

            return rt3_return;
        }

        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran)
        {
            // Shorthand overload. Omitted arguments default to no return bill, source
            // "SALE_INV", empty suffix, no JSON capture and no access token.
            return PUT_VAT(full_id, connInner, tran, string.Empty, "SALE_INV", string.Empty, false, string.Empty);
        }

        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID)
        {
            return PUT_VAT(full_id, connInner, tran, returnBillID, "SALE_INV", string.Empty, false, string.Empty);
        }

        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID,
            string from_where)
        {
            return PUT_VAT(full_id, connInner, tran, returnBillID, from_where, string.Empty, false, string.Empty);
        }

        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID,
            string from_where, string suffix_num)
        {
            return PUT_VAT(full_id, connInner, tran, returnBillID, from_where, suffix_num, false, string.Empty);
        }

        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID,
            string from_where, string suffix_num, bool is_get_json)
        {
            return PUT_VAT(full_id, connInner, tran, returnBillID, from_where, suffix_num, is_get_json, string.Empty);
        }

        /// <summary>
        /// The full overload only forwards to PUT_VAT_Inner. The shorter overloads above fill its
        /// defaults.
        /// </summary>
        public static VAT_Common_Output PUT_VAT(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID,
            string from_where, string suffix_num, bool is_get_json, string emd_access_token)
        {
            return PUT_VAT_Inner(full_id, connInner, tran, returnBillID, from_where, suffix_num, is_get_json, emd_access_token);
        }

        /// <summary>
        /// Sends one bill. It clears the last results, reads the move row inside the caller's
        /// transaction, applies the registration check, obtains or reuses a data-station token, and
        /// then calls PosAPI3_Staffs.Actions.PUT_VAT. A version other than none or POSAPI_3X skips
        /// both blocks and returns null.
        /// </summary>
        private static VAT_Common_Output PUT_VAT_Inner(string full_id,
            SqlConnection connInner, SqlTransaction tran,
            string returnBillID,
            string from_where, string suffix_num, bool is_get_json,
            string emd_access_token
            )
        {
            VAT_Common_Output vatOutput = null;

            // With no version chosen, the method still clears the last results so callers cannot
            // read a stale bill, and then reports failure.
            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.none)
            {
                vatData = null;
                vatDataResult = null;

                vatOutput = new VAT_Common_Output();
                vatOutput.is_succeeded = false;
                vatOutput.msg = "PosAPI3_хувилбар сонгоогүй байна. Үйлчитгээний нөхцлөөс судална уу.";

                return vatOutput;
            }

            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                // Clearing through the properties also clears the PosAPI3_Staffs copies. Without
                // it, a failed send could leave the previous bill's data to be mirrored at the end
                // of this method.
                vatData = null;
                vatDataResult = null;

                // Binding tran lets the read run inside the caller's open transaction and see its
                // uncommitted rows. SqlClient requires this when the connection has a pending
                // local transaction.
                SqlDataAdapter adapter = new SqlDataAdapter(string.Empty, connInner);
                adapter.SelectCommand.Transaction = tran;

                // Source "SALE_INV" finds the move by baka_hd_row_id and keeps only rows not
                // yet marked non-VAT and not yet sent. Its customer columns are blank, so
                // GetDistrictCodeFromRD returns at once and no data-station login happens. Any
                // positive total_vat gives the tin type 'VAT'.
                if (from_where == "SALE_INV")
                {
                    adapter.SelectCommand.CommandText = "select top 1 h.move_id,h.store_out,h.store_out_no, baka_hd_row_id=@ddtd, warehouse_merchantTin='',cust_regno='',cust_regno_TIN='', " +
                            "tin_type_of_cust_regno=case when h.total_vat>0 then 'VAT' else 'NOT_VAT' end  "
                            + "from [Hawb_mn_orderMove] h "
                            + "where h.store_out=0 and h.baka_hd_row_id=@ddtd and isnull(h.noat,0)=0 and isnull(h.is_dturuul_ub_send,0)=0";
                }
                else
                {
                    // The inner joins require both a Warehouse row and a
                    // Hawb_mn_orderMove_Vat_BillData row. A move missing either one yields no rows
                    // and ends in the "not found" failure below. Only this query returns
                    // writer_id, which EMD_Login needs.
                    adapter.SelectCommand.CommandText = "select h.move_id,h.store_out,h.store_out_no,warehouse_merchantTin=w.regNum, fb.cust_regno,fb.cust_regno_TIN,fb.tin_type_of_cust_regno,fb.writer_id from [Hawb_mn_orderMove] h "
                            + " inner join Warehouse w on h.warehouse_id=w.id "
                            + " inner join Hawb_mn_orderMove_Vat_BillData fb on h.move_id=fb.move_id "
                            + "where h.store_out=0 and h.move_id=@ddtd ";
                }
                // The same nvarchar(50) parameter serves both queries. For SALE_INV it matches
                // baka_hd_row_id, otherwise move_id.
                adapter.SelectCommand.Parameters.Add("@ddtd", SqlDbType.NVarChar, 50).Value = full_id;

                DataTable dt = new DataTable();

                try
                {
                    // Only SqlException is turned into a failed output. Any other exception from
                    // Fill propagates to the caller.
                    adapter.Fill(dt);
                }
                catch (SqlException ex)
                {
                    vatOutput = new VAT_Common_Output();
                    vatOutput.is_succeeded = false;
                    vatOutput.msg = "ddtd займär хайхад алдаа гарав: " + ex.Message;
                    return vatOutput;
                }

                // An empty result fails here. Later steps read only Rows[0], so extra rows from
                // the non-SALE_INV query are ignored.
                if (dt.Rows.Count == 0)
                {
                    vatOutput = new VAT_Common_Output();
                    vatOutput.is_succeeded = false;
                    vatOutput.msg = "БК үүсгэхэд ddtd суурь өгөгдөл олдсонгүй";
                    return vatOutput;
                }

                // Example: posapi2_regno_TIN "A" with an active merchant TIN "B" refuses the bill.
                // If either posapi2 field is empty, or the TINs match, the check is skipped.
                if (Actions.posapi2_regno != string.Empty && Actions.posapi2_regno_TIN != string.Empty
                    && Actions.posapi2_regno_TIN != FormPlugin.DefaultSettings.active_warehouse_merchantTin)
                {
                    vatOutput = new VAT_Common_Output();
                    vatOutput.is_succeeded = false;

                    // When the move carries a customer TIN, its BillData row is marked non-VAT
                    // (is_noat=1), the stored VatData and VatDataResult are cleared, and the
                    // current user is recorded. The output is a failure either way.
                    if (dt.Rows[0]["cust_regno_TIN"] != DBNull.Value && dt.Rows[0]["cust_regno_TIN"].ToString() != string.Empty)
                    {
                        vatOutput.msg = Actions.posapi2_regno + " is_noat_VAT=0 PosAPI2 Хэрэглэгчийн регистр вэ? регистр.(" + Actions.posapi2_regno_TIN
                                + "). БК үүсгэж байгаа байгууллагын регистрийн №=" + FormPlugin.DefaultSettings.active_warehouse_merchantTin
                                + ". Энэ ДДТД-р БАРИМТ үүсгэхийг зөвшөөрөхгүй байна.";

                        // The update targets move_id, so in the SALE_INV path, where full_id is a
                        // baka_hd_row_id, it matches only if the two values coincide.
                        SqlCommand cmdy = new SqlCommand(@"update Hawb_mn_orderMove_Vat_BillData set rd_total_distribute=0,merchantOnOp=0,is_custom_token_used=0,
                                                                noBill_confirmed_by=1,
                                                                noBill_confirmed_date=getdate(),
                                                                non_vat_bill_reason=N'Хэрэглэгчтэй тохиролцож албан бус байдлаар NOAT-н БК олгоё - ДХТТ-НД төлөвлөгөө гаргах Software-р сонгогдсон Регистрийн дугаар PosAPI2 Хэрэглэгчтэй таарахгүй',
                                                                is_noat=1, VatDataResult=null,VatData=null
                                                                , is_noat_confirmed_by=@is_noat_confirmed_by,is_noat_confirmed_date=getdate()
                                where move_id=@ddtd;", connInner);
                        cmdy.Parameters.Add("@ddtd", SqlDbType.NVarChar, 50).Value = full_id;
                        cmdy.Parameters.Add("@is_noat_confirmed_by", SqlDbType.Int).Value = FormPlugin.UserID;

                        try
                        {
                            cmdy.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            // A failed update replaces the refusal message with the SQL error. The
                            // method still returns the failure below.
                            vatOutput.msg = "update хэр (is_noat_VAT=0 үед PosAPI2 Хэрэглэгчтэй регистрээ шалгах) алдаа үүсэв: " + ex.Message;
                        }

                        cmdy.Parameters.Clear();
                        cmdy.Dispose();
                    }
                    else
                    {
                        // Without a customer TIN nothing is written. Only the mismatch message is
                        // returned.
                        vatOutput.msg = Actions.posapi2_regno + " PosAPI2 Хэрэглэгч сонгогдсон, регистр.(" + Actions.posapi2_regno_TIN
                                + "). БК үүсгэж байгаа байгууллагын регистрийн №=" + FormPlugin.DefaultSettings.active_warehouse_merchantTin;
                    }

                    // This return ends the bill here, so no token is fetched and PosAPI3 is never
                    // called for it.
                    return vatOutput;
                }

                // Reads cust_regno, cust_regno_TIN and writer_id from the first row. It may log
                // in, add or delete an exchanger entry, and it returns the token in data.
                VAT_Common_Output locationRt = GetDistrictCodeFromRD(dt.Rows[0], emd_access_token);

                if (locationRt.is_succeeded == false)
                {
                    vatOutput = new VAT_Common_Output();
                    vatOutput.is_succeeded = false;
                    vatOutput.msg = locationRt.msg;
                    return vatOutput;
                }

                // A token found by the lookup replaces an empty caller token. A token the caller
                // supplied is never overridden. FormPlugin.NULL filters null-like values before
                // ToString is called.
                if (emd_access_token == string.Empty
                    && !FormPlugin.NULL.Contains(locationRt.data) && locationRt.data.ToString() != string.Empty)
                {
                    emd_access_token = locationRt.data.ToString();
                }

                // PosAPI3_Staffs repeats the lookup by full_id and from_where inside the same
                // transaction, and it builds and sends the bill.
                PosAPI3_Staffs.VAT_Common_Output rt_3 = PosAPI3_Staffs.Actions.PUT_VAT(full_id, connInner, tran, returnBillID, from_where, is_get_json, emd_access_token);
                vatOutput = new VAT_Common_Output(rt_3.is_succeeded, rt_3.status_code, rt_3.msg);

                // Results are mirrored only when PosAPI3 produced them. Otherwise both stay null
                // from the clearing at the top of this block.
                if (PosAPI3_Staffs.Actions.vatDataResult != null) { vatDataResult = Convert_VatDataResult(PosAPI3_Staffs.Actions.vatDataResult); }
                if (PosAPI3_Staffs.Actions.vatData != null) { vatData = Convert_VatData(PosAPI3_Staffs.Actions.vatData); }

            }
            return vatOutput;
        }

        /// <summary>
        /// Offline variant: the caller supplies the move row and its lines, and there is no SQL
        /// read, registration check or token step. Versions other than POSAPI_3X return null.
        /// </summary>
        public static VAT_Common_Output PUT_VAT_Offline(DataRow row_move, List<DataRow> row_lines)
        {
            VAT_Common_Output vatOutput = null;

            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                vatData = null;
                vatDataResult = null;

                PosAPI3_Staffs.VAT_Common_Output rt_3 = PosAPI3_Staffs.Actions.PUT_VAT_Offline(row_move, row_lines);
                vatOutput = new VAT_Common_Output(rt_3.is_succeeded, rt_3.status_code, rt_3.msg);

                if (PosAPI3_Staffs.Actions.vatDataResult != null) { vatDataResult = Convert_VatDataResult(PosAPI3_Staffs.Actions.vatDataResult); }
                if (PosAPI3_Staffs.Actions.vatData != null) { vatData = Convert_VatData(PosAPI3_Staffs.Actions.vatData); }
            }

            return vatOutput;
        }

        /// <summary>
        /// Returns success with the token to use in data. It can log in to the data station and can
        /// add or remove the local service's exchanger entry. Two sources decide whether a token is
        /// needed: a customer TIN on the row (is_from_settings) and an existing exchanger entry on
        /// the service (is_from_posapi).
        /// </summary>
        private static VAT_Common_Output GetDistrictCodeFromRD(DataRow row, string access_token)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = true;
            result.msg = string.Empty;

            // No customer registration means no data-station work. The result succeeds with data
            // left unset, so PUT_VAT_Inner keeps whatever token it was given.
            if (FormPlugin.NULL.Contains(row["cust_regno"]) || row["cust_regno"].ToString() == string.Empty)
            {
                return result;
            }

            // A non-empty cust_regno_TIN on the row counts as the token requirement coming from
            // the bill data.
            bool is_from_settings = false;
            if (!FormPlugin.NULL.Contains(row["cust_regno_TIN"])
                && row["cust_regno_TIN"].ToString() != string.Empty)
            {
                is_from_settings = true;
            }

            bool is_from_posapi = false;
            // The exchanger list is fetched on every call that reaches here, even when a token was
            // passed in. A failed or non-2xx fetch returns null and counts as no entry.
            List<PosAPI3_ExchangeURL> exchangeurl = Api3_GetExchangeURLs(FormPlugin.DefaultSettings.posapi3_URL_base);
            if (exchangeurl != null && exchangeurl.Count > 0)
            {
                is_from_posapi = true;
            }

            bool is_activated_rd_data_station = false;

            // A login is attempted only when no token was passed and at least one source asks for
            // it. With a caller token, the exchanger step below can still run.
            if (access_token == string.Empty && (is_from_posapi || is_from_settings))
            {
                is_activated_rd_data_station = true;
            }

            if (is_activated_rd_data_station)
            {
                // Example: expires_in 3600 loaded at time T means the cached token is reused until
                // T+3500 seconds. After that a fresh login is made.
                if (cp != null && DateTime.Now <= cp.loaded_date.AddSeconds(cp.expires_in - 100))
                {
                    access_token = cp.access_token;
                }
                else
                {
                    // On success EMD_Login, or its fallback, has replaced cp, so the new token is
                    // read from cp.
                    EMD_Common_Output login_result = EMD_Login(row["cust_regno"].ToString(), row["writer_id"].ToString());
                    if (login_result.is_succeeded)
                    {
                        access_token = cp.access_token;
                    }
                    else
                    {
                        // When the bill data demands a token, a failed login fails the whole bill
                        // with the login message.
                        if (is_from_settings)
                        {
                            result.is_succeeded = false;
                            result.msg = login_result.msg;
                            return result;
                        }

                        // When only the service's exchanger entry asked for a token, a failed
                        // login removes that entry instead. If the removal succeeds, the method
                        // carries on and returns success with an empty token.
                        if (!is_from_settings && is_from_posapi)
                        {
                            VAT_Common_Output delete_result = Api3_DeleteExchangeURL(FormPlugin.DefaultSettings.posapi3_URL_base);

                            if (!delete_result.is_succeeded)
                            {
                                result.is_succeeded = false;
                                result.msg = delete_result.msg;
                                return result;
                            }
                        }
                    }
                }
            }

            // With a token in hand and a customer TIN but no exchanger entry yet, the entry is
            // registered on the local service so it can reach the data station.
            if (access_token != string.Empty && is_from_settings
                && !is_from_posapi)
            {
                VAT_Common_Output url_add = Api3_CreateExchangeURL(FormPlugin.DefaultSettings.posapi3_URL_base);

                if (!url_add.is_succeeded)
                {
                    result.is_succeeded = false;
                    result.msg = url_add.msg;
                    return result;
                }
            }

            // data may be an empty string when no login was needed or the exchanger fallback was
            // taken.
            result.data = access_token;

            return result;
        }

        public static SendData_Output SendData()
        {
            return _SendData(FormPlugin.DefaultSettings.posapi_Version);
        }

        public static SendData_Output SendData(FormPlugin.DefaultSettings.POSAPI_VERSION _version)
        {
            return _SendData(_version);
        }

        /// <summary>
        /// Only POSAPI_3X calls the service. Any other version returns success false with message
        /// and errorCode unset.
        /// </summary>
        public static SendData_Output _SendData(FormPlugin.DefaultSettings.POSAPI_VERSION _version)
        {
            SendData_Output output = new SendData_Output();
            output.success = false;

            if (_version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                PosAPI3_Staffs.VAT_Common_Output result = PosAPI3_Staffs.Actions.SendData();
                output.success = result.is_succeeded;
                output.message = result.msg;
                output.errorCode = result.status_code;
            }

            return output;
        }

        /// <summary>
        /// billId and sub_receipt_id both take the first sub-receipt's id, while billId_bagts takes
        /// the batch id. An empty or null receipt list gives empty strings.
        /// </summary>
        private static VatDataResult Convert_VatDataResult(PosAPI3_Staffs.Vat3_ResultBagts _3_ResultBagts)
        {
            VatDataResult result = new VatDataResult();

            if (_3_ResultBagts.receipts != null && _3_ResultBagts.receipts.Count > 0)
            {
                result.billId = _3_ResultBagts.receipts[0].id;
            }
            else
            {
                result.billId = string.Empty;
            }

            result.billId_bagts = _3_ResultBagts.id;

            if (_3_ResultBagts.receipts != null && _3_ResultBagts.receipts.Count > 0)
            {
                result.sub_receipt_id = _3_ResultBagts.receipts[0].id;
            }
            else
            {
                result.sub_receipt_id = string.Empty;
            }

            if (_3_ResultBagts.lottery != null)
            {
                result.lottery = _3_ResultBagts.lottery;
            }
            else
            {
                result.lottery = string.Empty;
            }

            result.message = _3_ResultBagts.message;
            result.qrData = _3_ResultBagts.qrData;
            result.date = _3_ResultBagts.date;

            // The status match ignores case, so "SUCCESS" and "Success" both count. Any other
            // value gives success false.
            if (_3_ResultBagts.status.ToLower() == "success")
            {
                result.success = true;
            }
            else
            {
                result.success = false;
            }

            return result;
        }

        /// <summary>
        /// Copies the batch header fields. inactiveId, the id of the receipt being replaced,
        /// becomes returnBillId.
        /// </summary>
        private static VatData Convert_VatData(PosAPI3_Staffs.Vat3_Bagts _3_Bagts)
        {
            VatData result = new VatData();

            result.districtCode = _3_Bagts.districtCode;
            result.posNo = _3_Bagts.posNo;
            result.reportMonth = _3_Bagts.reportMonth;
            result.returnBillId = _3_Bagts.inactiveId;

            // The nd_ fields are filled only when _nd_receipt_number is non-empty.
            // nd_json_to_send_first then holds the whole batch serialized, and nd_cust_regno holds
            // the first receipt's buyerId when that receipt has data.
            if (_3_Bagts._nd_receipt_number != string.Empty)
            {
                result.nd_receipt_number = _3_Bagts._nd_receipt_number;

                if (_3_Bagts.receipts != null && _3_Bagts.receipts.Count > 0 && _3_Bagts.receipts[0].data != null)
                {
                    result.nd_cust_regno = _3_Bagts.receipts[0].data.buyerId.ToString();
                }

                result.nd_json_to_send_first = JsonConvert.SerializeObject(_3_Bagts);
            }

            return result;
        }

        public static API_Info API_getInformation()
        {
            return API_getInformation_Inner(FormPlugin.DefaultSettings.posapi_Version);
        }


        public static API_Info API_getInformation(FormPlugin.DefaultSettings.POSAPI_VERSION posapi_version)
        {
            return API_getInformation_Inner(posapi_version);
        }

        /// <summary>
        /// Builds service information for the chosen version. Under 3X a failed info call triggers
        /// a service check and, if the service is stopped, one start attempt and one retry.
        /// PosAPI3's posNo is refreshed from a successful answer.
        /// </summary>
        private static API_Info API_getInformation_Inner(FormPlugin.DefaultSettings.POSAPI_VERSION posapi_version)
        {
            API_Info result = null;

            // With no version set, the result reports success but carries only the advice message,
            // in both errmsg and json.
            if (posapi_version == FormPlugin.DefaultSettings.POSAPI_VERSION.none)
            {
                result = new API_Info();
                result.is_succeeded = true;
                result.errmsg = "PosAPI хувилбараа тохируулж өгөөгүй байна.";
                result.json = result.errmsg;
                return result;
            }

            if (posapi_version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                PosAPI3_Staffs.Service_Info info = null;

                // An exception from the first info call is returned as a failure at once, without
                // trying the service recovery below.
                try
                {
                    info = PosAPI3_Staffs.Actions.GetAPI_Info();
                }
                catch (Exception ex)
                {
                    result = new API_Info();
                    result.is_succeeded = false;
                    result.errmsg = "GetAPI_Info алдаа гарав: " + ex.Message;
                    result.json = result.errmsg;

                    return result;
                }

                // An unsuccessful answer, as opposed to an exception, leads to the recovery path.
                // result starts as a failure and becomes success only if a start request and a
                // retry both work.
                if (!info.is_succeeded)
                {
                    result = new API_Info();
                    result.is_succeeded = false;

                    // An error while checking the service status is returned as it is, with no
                    // start attempt.
                    VAT_Common_Output rtis3_running = Api3_CheckApiServiceIsRunning();
                    if (!rtis3_running.is_succeeded)
                    {
                        result.errmsg = rtis3_running.msg;
                    }
                    else if (rtis3_running.bool_result == false)
                    {
                        // The thread blocks for 5 seconds before asking the service to start, so a
                        // caller on the UI thread freezes for at least that long.
                        System.Threading.Thread.Sleep(5000);
                        VAT_Common_Output start_3 = Api3_StartApiService();
                        if (!start_3.is_succeeded)
                        {
                            result.errmsg = LocalServiceName + " үйлчилгээ HTTP-хүсэлт timeout болсон байна"
                                + " Нэмэлтээр Үйлчилгээ эхлүүлэх оролдлого хийж үзсэн боловч амжилt болсонгүй. " + start_3.msg + ". OS->Services програмаас өөрөө идэвхижүүлнэ үү.";
                        }
                        else
                        {
                            // Api3_StartApiService reports success once a start was requested,
                            // without waiting for the service to run, so the retry below can still
                            // fail.
                            result.is_succeeded = true;
                            result.errmsg = string.Empty;
                            info = null;

                            try
                            {
                                info = PosAPI3_Staffs.Actions.GetAPI_Info();
                            }
                            catch (Exception ex)
                            {
                                result.is_succeeded = false;
                                result.errmsg = "GetAPI_Info алдаа гарав: " + ex.Message;
                            }

                            // A non-null failed retry passes its errmsg through. A retry that
                            // threw leaves info null and result already failed.
                            if (info != null && !info.is_succeeded)
                            {
                                result.is_succeeded = false;
                                result.errmsg = info.errmsg;
                            }
                        }
                    }

                    // When the service was already running but info still failed, is_succeeded
                    // stays false, so the method returns here with errmsg and json unset.
                    if (!result.is_succeeded)
                    {
                        result.json = result.errmsg;
                        return result;
                    }
                }

                result = new API_Info();
                result.is_succeeded = true;

                // A serialize and deserialize round trip makes a separate copy, so blanking
                // paymentTypes and appInfo shortens the JSON shown without changing info, which is
                // still read below.
                PosAPI3_Staffs.Service_Info info_copy2 = JsonConvert.DeserializeObject<PosAPI3_Staffs.Service_Info>(JsonConvert.SerializeObject(info));

                if (info_copy2.paymentTypes != null)
                {
                    info_copy2.paymentTypes = null;
                }

                if (info_copy2.appInfo != null)
                {
                    info_copy2.appInfo = null;
                }

                result.json = JsonConvert.SerializeObject(info_copy2, Formatting.Indented);

                // branchNo is the fixed string "3.0" on this path. registerNo comes from
                // FormPlugin.com_regno rather than from the service answer.
                result.branchNo = "3.0";
                result.errmsg = info.errmsg;
                result.posId = info.posId;
                result.registerNo = FormPlugin.com_regno.ToString();

                result.extraInfo = new API_InfoExtra();
                result.extraInfo.countLottery = info.leftLotteries;
                result.extraInfo.lastSentDate = info.lastSentDate;
                result.extraInfo.posVersion = info.version;

                // A successful info call overwrites PosAPI3's posNo directly, without going
                // through posNo_3, so cn is not updated.
                PosAPI3_Staffs.Actions.posNo = info.posNo;
            }

            return result;
        }

        /// <summary>
        /// Runs API_getInformation first, with its network calls and possible service start, then
        /// returns true only when no version is set and registerNo equals one of six fixed values.
        /// </summary>
        public static bool IsTestAPI()
        {
            API_Info rt = API_getInformation();

            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.none)
            {
                string rt_registerNo = rt.registerNo;
                if (rt_registerNo == "5791197" || rt_registerNo == "1732175" || rt_registerNo == "9625758" || rt_registerNo == "2888488" || rt_registerNo == "3115976" || rt_registerNo == "5295369")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Logs in to the data-station service with the customer registration number and writer id.
        /// On success, cp holds the token stamped with the local load time. Until a direct login
        /// has succeeded once (cr false), any failure is retried through EMD_Login_from_Dravonix2, and
        /// that result replaces this one. After that, failures are returned as they are.
        /// </summary>
        private static EMD_Common_Output EMD_Login(string cust_regno, string writer_id)
        {
            EMD_Common_Output output = new EMD_Common_Output();
            output.is_succeeded = true;

            // Created once and reused. The timeout of 60 seconds bounds each login request.
            if (co == null)
            {
                co = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                co.Timeout = TimeSpan.FromSeconds(60);
            }

            // The bearer header is rewritten on every call because co's default headers are shared
            // by all its requests.
            co.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "YOUR_EMD_API_TOKEN");

            var values = new Dictionary<string, string>
            {
                {  "grant_type", "application/json"  }
            };

            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this also forces TLS
                // 1.2 on every other .NET Framework connection opened afterwards.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The base URL comes from HostSettings under TaxAuthority.DataStationURL, with the
                // literal as its second argument. The registration number and writer id travel as
                // query parameters, and .Result blocks the calling thread until the response or
                // the timeout.
                System.Net.Http.HttpResponseMessage rt = co.PostAsync(HostSettings.Get("TaxAuthority.DataStationURL", "https://emd.tatvar.mn") + @"/api/login?username=" + cust_regno + @"&password=" + writer_id, new System.Net.Http.FormUrlEncodedContent(values)).Result;

                // A non-2xx status throws HttpRequestException, which the first catch turns into a
                // message.
                rt.EnsureSuccessStatusCode();

                // cp is replaced only after a 2xx response, and the local load time is stamped so
                // GetDistrictCodeFromRD can work out when it expires.
                cp = null;
                cp = Newtonsoft.Json.JsonConvert.DeserializeObject<EMD_Token>(rt.Content.ReadAsStringAsync().Result);

                cp.loaded_date = DateTime.Now;
                cp.is_from_dravonix = false;
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                string rt_msg_ex = string.Empty;
                if (ex.InnerException != null)
                {
                    rt_msg_ex = ex.InnerException.Message;
                }

                // Credential rejections are told apart from other HTTP failures only by the text
                // of the exception message.
                if (ex.Message.Contains("Unauthorized") || ex.Message.Contains("400 (Bad Request)"))
                {
                    output.msg = "Регистр: " + ex.Message + (rt_msg_ex == string.Empty ? string.Empty : (" - Дэлгэрэнгүй: " + rt_msg_ex));
                }
                else
                {
                    output.msg = "emd-tatvar-mn=" + ex.Message + (rt_msg_ex == string.Empty ? string.Empty : (" - Дэлгэрэнгүй: " + rt_msg_ex));
                }

                output.is_succeeded = false;
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;

                bool is_timeout = false;

                // HttpClient reports its own timeout as a TaskCanceledException whose token was
                // never cancelled. That case, a TimeoutException inner exception, or "timeout" in
                // the inner message all mark is_timeout.
                if (ex is TaskCanceledException)
                {
                    System.Threading.CancellationToken rt_token = (ex as TaskCanceledException).CancellationToken;
                    if ((ex as TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                    {
                        //Would mean that a timeout occured
                        is_timeout = true;
                    }
                }

                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                {
                    is_timeout = true;
                }

                string rt_msg_ex = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("timeout"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        rt_msg_ex = ex.InnerException.ToString();
                    }
                }

                output.msg = "HTTP Request хүсэлт гаргаад алдаа гарлаа: "
                        + (is_timeout ? "HTTP Request хүсэлт timeout болсон байна" : string.Empty) + " Системийн алдаа: " + ex.Message
                        + (rt_msg_ex != string.Empty ? " - Дэлгэрэнгүй: " + rt_msg_ex : string.Empty);
            }

            // The check reads whatever cp holds, including a token left by an earlier successful
            // login when this request failed.
            if (cp != null && cp.access_token.Trim() == string.Empty)
            {
                output.is_succeeded = false;
                output.msg = "HTTP хүсэлт-access_token буцаагүй байна";
            }

            // While no direct login has ever succeeded, a failure is retried through
            // EMD_Login_from_Dravonix2, and that output is returned in place of this one.
            if (output.is_succeeded == false)
            {
                if (cr == false)
                {
                    output = EMD_Login_from_Dravonix2(cust_regno, writer_id);
                }
            }
            else if (cr == false)
            {
                cr = true;
            }

            return output;
        }



        /// <summary>
        /// This is an alternative login through FormPlugin.dravonix_webapi_url, using
        /// FormPlugin.dravonix_token as the bearer. It needs a non-empty dravonix_token, and an invalid
        /// one is renewed first. On success it fills cp and sets is_from_dravonix to true.
        /// </summary>
        private static EMD_Common_Output EMD_Login_from_Dravonix2(string cust_regno, string writer_id)
        {
            EMD_Common_Output output = new EMD_Common_Output();
            output.is_succeeded = true;

            // Without a stored dravonix_token the fallback gives up at once and makes no HTTP
            // request.
            if (FormPlugin.dravonix_token == string.Empty)
            {
                output.is_succeeded = false;
                output.msg = "Дата станц дуудах програмд авах токен олдсонгүй.";
                return output;
            }

            // An invalid token is renewed through FormPlugin.GetDravonixSuulgatsToken. Only a
            // failure of that call stops the method here.
            if (!FormPlugin.IsTokenValid(FormPlugin.dravonix_token))
            {
                FormPlugin.Common_Output dravonixToken = FormPlugin.GetDravonixSuulgatsToken();
                if (!dravonixToken.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = "Дата станц дуудах программ суулгсан эсэхээ шалгана уу. " + dravonixToken.msg;
                    return output;
                }
            }

            // Created once with the same settings as co, and kept separate so the two bearer
            // headers never mix.
            if (cq == null)
            {
                cq = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                cq.Timeout = TimeSpan.FromSeconds(60);
            }

            // The header is set only while none is present. After that, a changed dravonix_token
            // reaches cq only through the 401 handling below.
            if (cq.DefaultRequestHeaders.Authorization == null
                && FormPlugin.dravonix_token != string.Empty)
            {
                cq.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
            }

            FormPlugin.Common_Output rtswitch;

            // Up to three POSTs. Only a 401 that carries a WWW-Authenticate header, followed by a
            // successful token renewal, moves to the next attempt. Every other outcome returns or
            // leaves the loop after one try.
            int total_try = 3;

            // The login body is built by string concatenation with the registration number as
            // userName, the writer id as password and a fixed op code.
            string rediss_json_input = "{\"userName\":\"" + cust_regno + "\", \"password\":\"" + writer_id + "\",\"op\":\"S8365\"}";
            string json_rt = string.Empty;
            for (int i = 0; i < total_try; i++)
            {

                // Reset at the start of each try so a 401 from the previous attempt does not mark
                // the new one as failed.
                output.is_succeeded = true;

                try
                {
                    System.Net.Http.StringContent stringContent = new System.Net.Http.StringContent(rediss_json_input, Encoding.UTF8, "application/json");
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    System.Net.Http.HttpResponseMessage webResponse = cq.PostAsync(FormPlugin.dravonix_webapi_url + "posapi3/login", stringContent).Result;
                    json_rt = webResponse.Content.ReadAsStringAsync().Result;

                    // json_rt was read before this check, so an error body is already available
                    // for the message below.
                    if (!webResponse.IsSuccessStatusCode)
                    {
                        output.is_succeeded = false;
                        output.status_code = (int)(webResponse.StatusCode);

                        // Example: 401 with WWW-Authenticate at i=0, renewal succeeds, so the loop
                        // continues. The same at i=1 continues again. At i=2 the message is set
                        // and returned, which makes three requests in all.
                        if (webResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            if (webResponse.ToString().IndexOf("[WWW-Authenticate:") >= 0)
                            {
                                //we use/handle only WWW-Authenticate rsponse from WebApi
                                rtswitch = FormPlugin.GetDravonixSuulgatsToken();
                                if (rtswitch.is_succeeded)
                                {
                                    cq.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
                                    if (i < (total_try - 1))
                                    {
                                        continue;
                                    }

                                    output.msg = "StatusCode:" + (int)(webResponse.StatusCode) + ", Баталгаажаагүй байна. сервертэй холболтоо шалгаад дахин оролдно уу.";
                                }
                                else
                                {
                                    output.msg = "StatusCode:" + (int)(webResponse.StatusCode) + ", Баталгаажаагүй байна. сервертэй холболтоо шалгаад дахин оролдно уу. " + rtswitch.msg;
                                }
                            }
                            else
                            {
                                output.msg = "StatusCode:" + (int)(webResponse.StatusCode) + ", Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + webResponse.ReasonPhrase;
                            }
                        }
                        else
                        {
                            // The body is cut to at most 350 characters so a large error page does
                            // not flood the message.
                            output.msg = "StatusCode:" + (int)(webResponse.StatusCode) + ", Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + json_rt.Substring(0, json_rt.Length > 350 ? 350 : json_rt.Length);
                        }

                        return output;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a timeout, ends the loop at once without further
                    // attempts.
                    output.is_succeeded = false;

                    bool is_timeout = false;

                    if (ex is TaskCanceledException)
                    {
                        System.Threading.CancellationToken rt_token = (ex as TaskCanceledException).CancellationToken;
                        if ((ex as TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                        {
                            //Would mean that a timeout occured
                            is_timeout = true;
                        }
                    }

                    if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    {
                        is_timeout = true;
                    }

                    string rt_msg_ex = string.Empty;
                    if (ex.InnerException != null)
                    {
                        if (ex.InnerException.Message.Contains("timeout"))
                        {
                            is_timeout = true;
                        }
                        else
                        {
                            rt_msg_ex = ex.InnerException.Message;
                        }
                    }

                    output.msg = "Msg: HTTP Request хүсэлт гаргаад алдаа гарлаа: "
                            + (is_timeout ? "HTTP Request хүсэлт timeout болсон байна" : string.Empty) + " Системийн алдаа: " + ex.Message
                            + (rt_msg_ex != string.Empty ? " - Дэлгэрэнгүй: " + rt_msg_ex : string.Empty);

                    return output;
                }

                // Reached only after a 2xx response, so a successful first attempt makes a single
                // request.
                break;
            }

            try
            {
                // The whole response body becomes the output, so the server's own is_succeeded,
                // msg and token decide the result from here on.
                output = JsonConvert.DeserializeObject<EMD_Common_Output>(json_rt);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "API-с json утга буцсан боловч серверт deserialize хийхэд алдаа гарлаа. " + ex.Message;
                return output;
            }

            if (output.is_succeeded)
            {
                try
                {
                    // cp takes the server's loaded_date rather than local time, so
                    // GetDistrictCodeFromRD works out the expiry from the server's clock.
                    // is_from_dravonix marks where the token came from.
                    cp = new EMD_Token();

                    cp.access_token = output.token.access_token;
                    cp.expires_in = output.token.expires_in;
                    cp.loaded_date = output.token.loaded_date;
                    cp.refresh_token = output.token.refresh_token;
                    cp.scope = output.token.scope;
                    cp.token_type = output.token.token_type;
                    cp.is_from_dravonix = true;
                }
                catch (Exception ex)
                {
                    output.is_succeeded = false;
                    output.msg = "cp хувьсагчид оноход алдаа гарлаа. " + ex.Message;
                    return output;
                }
            }

            return output;
        }

        public static int Api3_CheckExits(string url_base)
        {
            return Api3_CheckExits_Inner(url_base);
        }

        /// <summary>
        /// Returns the HTTP status code of GET /info, for example 200 when the service answers. Any
        /// exception, such as a refused connection, gives 0.
        /// </summary>
        private static int Api3_CheckExits_Inner(string url_base)
        {
            int result = 0;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                // Disposing the Task only ends its handle. The client cs stays open for later
                // calls.
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(url_base + @"/info"))
                {
                    result = (int)response.Result.StatusCode;
                }
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        public static PosAPI3_ServiceInfo Api3_GetServiceInfo(string url_base)
        {
            return Api3_GetServiceInfo_Inner(url_base);
        }

        /// <summary>
        /// Fetches /info and deserializes it. On a non-2xx status or an exception, the returned
        /// object carries is_succeeded false and errmsg.
        /// </summary>
        private static PosAPI3_ServiceInfo Api3_GetServiceInfo_Inner(string url_base)
        {
            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            PosAPI3_ServiceInfo result = new PosAPI3_ServiceInfo();

            try
            {
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(url_base + @"/info"))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;
                    string contents = rt.Content.ReadAsStringAsync().Result;

                    // On success the deserialized object replaces the initial one, and
                    // is_succeeded is set afterwards, so a body without that field still reads as
                    // success.
                    if (rt.IsSuccessStatusCode)
                    {
                        result = JsonConvert.DeserializeObject<PosAPI3_ServiceInfo>(contents);
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.errmsg = "StatusCodeщ202, Сервертэй холбогдож Service мэдээлэл авахад асуудал гарлаа. Дэлгэрэнгүй: " + contents;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.errmsg = "StatusCodeщ202, Сервертэй холбогдож Service мэдээлэл авахад асуудал гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static VAT_Common_Output Api3_SendData(string url_base)
        {
            return Api3_SendData_Inner(url_base);
        }

        /// <summary>
        /// Asks the local service to send its stored data by a GET on /statusinfo. Success means
        /// only a 2xx status, and the body of a successful response is not read.
        /// </summary>
        private static VAT_Common_Output Api3_SendData_Inner(string url_base)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                // Failure messages include the response body or the exception text.
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(url_base + @"/statusinfo"))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;

                    if (rt.IsSuccessStatusCode)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = @"Huvilbar3: /statusinfo Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + rt.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = @"Huvilbar3: /statusinfo Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static List<PosAPI3_ExchangeURL> Api3_GetExchangeURLs(string url_base)
        {
            return Api3_GetExchangeURLs_Inner(url_base);
        }

        /// <summary>
        /// Returns the local service's exchanger entries. A non-2xx status or any exception gives
        /// null, and an empty JSON array gives an empty list. GetDistrictCodeFromRD treats both
        /// null and empty as no entry.
        /// </summary>
        private static List<PosAPI3_ExchangeURL> Api3_GetExchangeURLs_Inner(string url_base)
        {
            List<PosAPI3_ExchangeURL> rt1 = null;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(url_base + @"/exchanger"))
                {
                    System.Net.Http.HttpResponseMessage _rt = response.Result;

                    // The body is deserialized only on a 2xx status.
                    if (_rt.IsSuccessStatusCode)
                    {
                        rt1 = JsonConvert.DeserializeObject<List<PosAPI3_ExchangeURL>>(_rt.Content.ReadAsStringAsync().Result);
                    }
                }
            }
            catch
            {
                // Any failure, including bad JSON, collapses to null, so callers cannot tell an
                // unreachable service from a missing list.
                rt1 = null;
            }

            return rt1;
        }

        public static VAT_Common_Output Api3_CreateExchangeURL(string url_base)
        {
            return Api3_CreateExchangeURL_Inner(url_base);
        }

        /// <summary>
        /// Registers one fixed exchanger entry on the local service with a POST to /exchanger.
        /// Success means a 2xx status.
        /// </summary>
        private static VAT_Common_Output Api3_CreateExchangeURL_Inner(string url_base)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            // The entry is built in code with order 1, status Active, type TAXPAYER and a 30000
            // timeout, so repeated calls send an identical body.
            PosAPI3_ExchangeURL exchangeUrl = new PosAPI3_ExchangeURL();
            exchangeUrl.order = 1;
            exchangeUrl.name = "EbarimtDataStation - Taxpayer";
            exchangeUrl.status = "Active";
            exchangeUrl.type = "TAXPAYER";
            exchangeUrl.exchangeUrl = "https://dtap.tax.gov.mn/data_station/sendApi";
            exchangeUrl.timeOut = 30000;

            var _exchange = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(exchangeUrl), System.Text.Encoding.UTF8, "application/json");

            try
            {
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.PostAsync(new Uri(url_base + @"/exchanger"), _exchange))
                {
                    System.Net.Http.HttpResponseMessage rt1 = response.Result;
                    if (rt1.IsSuccessStatusCode)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = "@/exchanger Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + rt1.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "@/exchanger Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static VAT_Common_Output Api3_DeleteExchangeURL(string url_base)
        {
            return Api3_DeleteExchangeURL_Inner(url_base);
        }

        /// <summary>
        /// Removes the exchanger entry at path /exchanger/1 with a DELETE. Success means a 2xx
        /// status.
        /// </summary>
        private static VAT_Common_Output Api3_DeleteExchangeURL_Inner(string url_base)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                // The id in the path is fixed, so this never targets an entry with any other id.
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.DeleteAsync(new Uri(url_base + @"/exchanger/1")))
                {
                    System.Net.Http.HttpResponseMessage rt2 = response.Result;
                    if (rt2.IsSuccessStatusCode)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = @"@/exchanger/delete Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + rt2.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = @"@/exchanger/delete Сервертэй холбогдоод алдаа гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static VAT_Common_Output Api3_CheckEmiinsanBox(string url_base)
        {
            return Api3_CheckEmiinsanBox_Inner(url_base);
        }

        /// <summary>
        /// Reads /info like Api3_GetServiceInfo, then returns the isMedicine flag from its
        /// condition block in bool_result. A failed read returns is_succeeded false with the info
        /// error.
        /// </summary>
        private static VAT_Common_Output Api3_CheckEmiinsanBox_Inner(string url_base)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            PosAPI3_ServiceInfo info = new PosAPI3_ServiceInfo();

            try
            {
                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(url_base + @"/info"))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;
                    string contents = rt.Content.ReadAsStringAsync().Result;

                    if (rt.IsSuccessStatusCode)
                    {
                        info = JsonConvert.DeserializeObject<PosAPI3_ServiceInfo>(contents);
                        info.is_succeeded = true;
                    }
                    else
                    {
                        info.is_succeeded = false;
                        info.errmsg = "StatusCodeщ202, Сервертэй холбогдож Service мэдээлэл авахад асуудал гарлаа. Дэлгэрэнгүй: " + contents;
                    }
                }
            }
            catch (Exception ex)
            {
                info.is_succeeded = false;
                info.errmsg = "StatusCodeщ202, Сервертэй холбогдож Service мэдээлэл авахад асуудал гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            if (!info.is_succeeded)
            {
                result.is_succeeded = false;
                result.msg = info.errmsg;
            }
            else
            {
                result.is_succeeded = true;
                // bool_result is set only on success. Callers must check is_succeeded before
                // reading it.
                result.bool_result = info.condition.isMedicine;
            }

            return result;
        }

        public static VAT_Common_Output Api3_SetEmiinsanBox(string url_base, bool check_state)
        {
            return Api3_SetEmiinsanBox_Inner(url_base, check_state);
        }

        /// <summary>
        /// Sets the isMedicine flag by POSTing a bare JSON boolean to /info. Success means a 2xx
        /// status.
        /// </summary>
        private static VAT_Common_Output Api3_SetEmiinsanBox_Inner(string url_base, bool check_state)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            Task<System.Net.Http.HttpResponseMessage> response;

            // check_state is sent as the JSON literal true or false, not as an object.
            string rt_json_in = "false";
            if (check_state == true)
            {
                rt_json_in = "true";
            }

            var is_medicine = new System.Net.Http.StringContent(rt_json_in, System.Text.Encoding.UTF8, "application/json");
            try
            {
                using (response = cs.PostAsync(new Uri(url_base + @"/info"), is_medicine))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;
                    if (rt.IsSuccessStatusCode)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = "@/info-POST Сервертэй холбогдоод алдаа гарлаа: " + rt.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "@/info-POST Сервертэй холбогдоод алдаа гарлаа: " + ex.Message;
            }

            // Every failure gets the requested state and the restart advice appended after the
            // error detail.
            if (!result.is_succeeded)
            {
                result.msg = result.msg + " Үйлдэл хийх гэсэн утга ньч:" + check_state.ToString() + @" Хэрэв нэмэлтээр сонголт хийж ажиллуулах шаардлагатай бол Сонгоогүй
                                                    V1 хувилбар дээр ажилладаг Эмнэлэг эсэхдээ өөрчлөлт оруулаад ПОСAPI-г сервисээ restart хийж асаана.";
            }

            return result;
        }

        public static VAT_Common_Output Api3_Get_Token(string full_url_base, string username, string password)
        {
            return Api3_Get_Token_Inner(full_url_base, username, password);
        }

        /// <summary>
        /// Gets a token through three requests on cs, whose cookies carry the login session between
        /// them. The first request reads a state value, the second posts the credentials, and the
        /// third trades the returned code for a token that is pulled from the response text.
        /// </summary>
        private static VAT_Common_Output Api3_Get_Token_Inner(string full_url_base, string username, string password)
        {
            string authority = full_url_base.Substring(7, full_url_base.Substring(7).IndexOf(':'));

            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = true;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            string path;

            // 1st request : get encoding in state
            path = HostSettings.Get("TaxAuthority.PosAuthURL", @"http://" + authority) + @"/login/oauth2/authorization/itc_dan";
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            System.Net.Http.HttpResponseMessage response = null;

            try
            {
                response = cs.GetAsync(new Uri(path)).Result;
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Auth Server IP-г файл дотор зөв байршуулсан эсэхээ шалгана уу: " + ex.Message;
                return result;
            }

            string response_contents = response.Content.ReadAsStringAsync().Result;
            // The match runs before the status check. On a 2xx response, the text after "state="
            // up to the next double quote, with %3D turned back into "=", becomes the whole URL
            // for the next request.
            Match challengeMatch = Regex.Match(response_contents, @"state=([^""]+)", System.Text.RegularExpressions
                .RegexOptions.IgnoreCase);

            // If nothing matched, path becomes empty and new Uri throws inside the next try, which
            // gives failure message 2.
            if (response.IsSuccessStatusCode)
                path = challengeMatch.Groups[1].Value.Replace(@"%3D", @"=");
            else
            {
                result.is_succeeded = false;
                result.msg = "1 Auth Server-рүү хүсэлт явуулахад алдаа гарлаа." + response_contents;
                return result;
            }

            // 2nd request : login form filling using state from above
            var values = new Dictionary<string, string>
            {
                {@"login_username", username},
                {@"login_password", password},
                {@"completeSelfService", string.Empty},
                {@"Login","Нэвтрэх"}
            };

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                // cs follows redirects, so the response's RequestMessage reflects the final URL
                // after the login form posts back.
                response = cs.PostAsync(new Uri(path), new System.Net.Http.FormUrlEncodedContent(values)).Result;
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "2 Auth-Server-рүү POSTpackage хүсэлт явуулахад алдаа гарлаа." + ex.Message;
                return result;
            }

            if (!response.IsSuccessStatusCode)
            {
                result.is_succeeded = false;
                result.msg = "3 Auth-Server-рүү POSTpackage хүсэлт явуулахад алдаа гарлаа: " + response.Content.ReadAsStringAsync().Result;
                return result;
            }

            // 3rd request : authorization code in callback after login successful
            string authorization_code = HttpUtility.ParseQueryString((new Uri(response.RequestMessage.RequestUri.ToString()
                .Replace(@"#!/postlogin;", @""))).Query).Get(@"code");
            // The code is read from the query of the final request URL after the "#!/postlogin;"
            // fragment marker is removed. An empty or missing code stops the flow.
            if (string.IsNullOrEmpty(authorization_code))
            {
                result.is_succeeded = false;
                result.msg = "authorization_code хоосон ирлээ.";
                return result;
            }

            // The token URL comes from HostSettings under TaxAuthority.ItcAuthURL, with the
            // literal as its second argument.
            path = HostSettings.Get("TaxAuthority.ItcAuthURL", @"https://auth.itc.gov.mn") + @"/auth/login/oauth2/code/itc_dan";

            // redirect_uri repeats the service authority on port 7080, so it must match what the
            // authorization server issued the code for.
            var values2 = new Dictionary<string, string>
            {
                {@"code", authorization_code},
                {@"client_id", "zat"},
                {@"grant_type", "authorization_code"},
                {@"redirect_uri", "http://" + authority + ":7080/login/oauth2/code/itc_dan"}
            };

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                response = cs.PostAsync(new Uri(path), new System.Net.Http.FormUrlEncodedContent(values2)).Result;
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "4 Auth-Server-рүү POSTpackage хүсэлт явуулахад алдаа гарлаа." + ex.Message;
                return result;
            }

            response_contents = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                result.is_succeeded = false;
                result.msg = "5 Auth-Server-рүү POSTpackage хүсэлт явуулахад алдаа гарлаа: " + response_contents;
                return result;
            }

            // The token is the 0x-prefixed text between "#!/myAuth/" and the next semicolon.
            Match statusMatch = Regex.Match(response_contents, @"#!/myAuth/(0x.*?);", System.Text.RegularExpressions
                .RegexOptions.IgnoreCase);

            // With no match, Groups[1].Value is empty, so the method still returns success but
            // with an empty token in data.
            result.data = statusMatch.Groups[1].Value;

            return result;
        }

        public static VAT_Common_Output Api3_CheckMerchantOnOperator(string token, string merchant_tin, string posNo)
        {
            return Api3_CheckMerchantOnOperator_Inner(token, merchant_tin, posNo);
        }

        /// <summary>
        /// Asks the merchant GraphQL endpoint which merchants are active for a branch, and sets
        /// data to true when merchant_tin is among the details of the first returned branch.
        /// </summary>
        private static VAT_Common_Output Api3_CheckMerchantOnOperator_Inner(string token, string merchant_tin, string posNo)
        {
            VAT_Common_Output ot1 = new VAT_Common_Output();
            ot1.is_succeeded = true;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                // The query filters on statusIn ACTIVE and the given posNo, with an empty
                // supplierTin and one page of up to 10000 records.
                string mr_queryPm =
                    "{\n  data(\n    condition: { statusIn: [\"ACTIVE\"], branchNo: \"" + posNo + "\",supplierTin:\""
                    + "\"}\n    page: { number: 1, size: 10000 }\n  ) {\n    totalRecords\n    data {\n      posNo\n      details {\n        supplierTin\n        mrchTin\n        supplierName\n        mrchName\n        }\n    }\n  }\n}";

                var is_medicine = new System.Net.Http.StringContent("{ \"query\": " + mr_queryPm + " }", System.Text.Encoding.UTF8, "application/json");

                // This bearer header stays on cs for every later request, including calls to the
                // local service.
                cs.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                using (Task<System.Net.Http.HttpResponseMessage> response = cs.PostAsync(new Uri(HostSettings.Get("TaxAuthority.ItcPushURL", "https://push.itc.gov.mn") + "/api/merchant/v2/graphql"), is_medicine))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;

                    string mr_content = rt.Content.ReadAsStringAsync().Result;

                    if (rt.IsSuccessStatusCode)
                    {
                        ot1.is_succeeded = true;
                        ot1.data = false;

                        PosAPI3_Merchants_On_Op resul_json = JsonConvert.DeserializeObject<PosAPI3_Merchants_On_Op>(mr_content);
                        // Only the first branch entry is examined because the outer loop always
                        // breaks after one pass. data stays false when the list is empty or no TIN
                        // matches.
                        foreach (PosAPI3_Merchants_Pos_On_Op Pos_On_Ops in resul_json.data)
                        {
                            foreach (PosAPI3_Merchants_Merchant_On_Op Merchant_On_Op in Pos_On_Ops.details)
                            {
                                if (Merchant_On_Op.mrchTin == merchant_tin)
                                {
                                    ot1.data = true;
                                    break;
                                }
                            }
                            // Reached whether or not a match was found, so later branch entries
                            // are never examined.
                            break;
                        }
                    }
                    else
                    {
                        ot1.is_succeeded = false;
                        ot1.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + mr_content;
                    }
                }
            }
            catch (Exception ex)
            {
                ot1.is_succeeded = false;
                ot1.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return ot1;
        }

        public static VAT_Common_Output Api3_GetMerchantID(string token, string merchant_tin)
        {
            return Api3_GetMerchantID_Inner(token, merchant_tin);
        }

        /// <summary>
        /// Looks up a merchant by registration number and returns its accSid in data. The
        /// endpoint's own status field must be 200, in addition to a 2xx HTTP status.
        /// </summary>
        private static VAT_Common_Output Api3_GetMerchantID_Inner(string token, string merchant_tin)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                cs.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                using (Task<System.Net.Http.HttpResponseMessage> response = cs.GetAsync(new Uri(HostSettings.Get("TaxAuthority.ItcPushURL", "https://push.itc.gov.mn") + @"/api/mdtax/v2/inquiry/byRegno/" + merchant_tin)))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;
                    string contents = rt.Content.ReadAsStringAsync().Result;

                    if (rt.IsSuccessStatusCode)
                    {
                        PosAPI3_MerchantInfo merchantInfo = JsonConvert.DeserializeObject<PosAPI3_MerchantInfo>(contents);

                        // A 2xx response can still carry an error status in its body. That case
                        // returns the body's msg.
                        if (merchantInfo.status == 200)
                        {
                            result.is_succeeded = true;
                            result.data = merchantInfo.data.accSid;
                        }
                        else
                        {
                            result.is_succeeded = false;
                            result.msg = "PUSHWebApi status:" + merchantInfo.status.ToString() + ", Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + merchantInfo.msg;
                        }
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + contents;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static VAT_Common_Output Api3_AddMerchantOnOperator(string token, string merchant_id, string posId)
        {
            return Api3_AddMerchantOnOperator_Inner(token, merchant_id, posId);
        }

        /// <summary>
        /// Adds one merchant id to a branch through a batch update POST. Only exactly 200 OK counts
        /// as success, so another 2xx status is reported as a failure.
        /// </summary>
        private static VAT_Common_Output Api3_AddMerchantOnOperator_Inner(string token, string merchant_id, string posId)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            if (cs == null)
            {
                cs = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
                {
                    CookieContainer = new System.Net.CookieContainer(),
                    UseCookies = true
                });
            }

            try
            {
                // The JSON body is built by hand as one branchNo and a one-element accSids array.
                var mids = new System.Net.Http.StringContent("{\"branchNo\":\"" + posId
                    + "\",\"accSids\":[\"" + merchant_id
                    + "\"]}", System.Text.Encoding.UTF8, "application/json");

                cs.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                using (Task<System.Net.Http.HttpResponseMessage> response = cs.PostAsync(new Uri(HostSettings.Get("TaxAuthority.ItcPushURL", "https://push.itc.gov.mn") + @"/api/merchant/api/update-merchant-batch"), mids))
                {
                    System.Net.Http.HttpResponseMessage rt = response.Result;

                    if (rt.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + rt.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Сервертэй холбогдоод асуудал гарлаа. Дэлгэрэнгүй: " + ex.Message;
            }

            return result;
        }

        public static VAT_Common_Output Api3_CreateService(string token, string url_base)
        {
            return Api3_CreateService_Inner(token, url_base);
        }

        /// <summary>
        /// Posts {"licence-required":false} to the local service's /infos path to create the
        /// service record, using a client of its own that is disposed afterwards, so no cookie or
        /// header from cs is involved.
        /// </summary>
        private static VAT_Common_Output Api3_CreateService_Inner(string token, string url_base)
        {
            VAT_Common_Output result = new VAT_Common_Output();
            result.is_succeeded = false;

            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler()
            {
                CookieContainer = new System.Net.CookieContainer(),
                UseCookies = true
            }))
            {
                System.Net.Http.StringContent content = new System.Net.Http.StringContent(@"{""licence-required"":false}", System.Text.Encoding.UTF8, "application/json");
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                // TryAddWithoutValidation sends token exactly as given, with no "Bearer" prefix
                // added. Any scheme must already be part of the string.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                try
                {
                    Uri serviceUrl = new Uri(url_base + @"/infos");
                    System.Net.Http.HttpResponseMessage response = client.PostAsync(serviceUrl, content).Result;

                    if (response.IsSuccessStatusCode)
                    {
                        result.is_succeeded = true;
                    }
                    else
                    {
                        result.is_succeeded = false;
                        result.msg = "@/infos Сервертэй холбогдоод алдаа гарлаа!! Дэлгэрэнгүй: " + response.Content.ReadAsStringAsync().Result;
                    }
                }
                catch (Exception ex)
                {
                    result.is_succeeded = false;
                    result.msg = "@/infos Сервертэй холбогдоод алдаа гарлаа!! Дэлгэрэнгүй: " + ex.Message;
                }
            }

            return result;
        }

        public static VAT_Common_Output Api3_CheckApiServiceIsRunning()
        {
            return Api3_CheckApiServiceIsRunning_Inner();
        }

        /// <summary>
        /// is_succeeded reports whether the status could be read, and bool_result reports whether
        /// the service is running. A stopped service therefore returns success with bool_result
        /// false.
        /// </summary>
        private static VAT_Common_Output Api3_CheckApiServiceIsRunning_Inner()
        {
            VAT_Common_Output ot = new VAT_Common_Output();
            ot.is_succeeded = true;
            ot.bool_result = false;
            ot.msg = string.Empty;

            System.ServiceProcess.ServiceController servicey = null;

            try
            {
                servicey = new System.ServiceProcess.ServiceController(LocalServiceName);
            }
            catch (Exception ex)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + @" Үйлчилгээ НЭ СУУГАГДААГҮЙ АЛДААА -" + ex.Message + ". Нэмэлт мэдээллийг Хувилбар-2" +
                        @" ашиглаж буй эмнэлгийн IT-webapi.ebarimt.mn/emnelgee2-й Байм файл хавсаргав нээж хуваалцана уу.";
                return ot;
            }

            if (servicey == null)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + " ҮЙЛЧИЛГЭЭ СУУГАГДААГҮЙ АЛДААА!";
                return ot;
            }

            try
            {
                // A service that does not exist usually surfaces here as an
                // InvalidOperationException from the status read, which the catch below reports.
                // Api3_IsRunning lets every exception except NotImplementedException through.
                if (Api3_IsRunning(servicey))
                {
                    ot.bool_result = true;
                }
            }
            catch (Exception ex)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + @" Үйлчилгээ НЭ СУУГАГДААГҮЙ АЛДААА -" + ex.Message + ". Дэлгэрэнгүй мэдээлэл шаардлагатай бол Баложих болон Хувилбар 2 тохируулах Байм файлын линкксийг нээж хуваалцана уу.";
                return ot;
            }

            return ot;
        }

        /// <summary>
        /// Mono has no service control manager: there the service counts as running when the
        /// local service's port answers.
        /// </summary>
        private static bool Api3_IsRunning(System.ServiceProcess.ServiceController servicey)
        {
            // On the port check, host and port come from posapi3_URL_base and the connection is
            // closed at once. A SocketException means not running, while other exceptions, such as
            // a malformed URL, reach the caller's catch.
            try { return servicey.Status == System.ServiceProcess.ServiceControllerStatus.Running; }
            catch (NotImplementedException) { Uri uri = new Uri(FormPlugin.DefaultSettings.posapi3_URL_base); try { using (new System.Net.Sockets.TcpClient(uri.Host, uri.Port)) { return true; } } catch (System.Net.Sockets.SocketException) { return false; } }
        }

        public static VAT_Common_Output Api3_StartApiService()
        {
            return Api3_StartApiService_Inner();
        }

        /// <summary>
        /// Starts the service only when Api3_IsRunning says it is stopped. An already running
        /// service returns success without any action.
        /// </summary>
        private static VAT_Common_Output Api3_StartApiService_Inner()
        {
            VAT_Common_Output ot = new VAT_Common_Output();
            ot.is_succeeded = true;
            ot.msg = string.Empty;

            System.ServiceProcess.ServiceController servicey = null;

            try
            {
                servicey = new System.ServiceProcess.ServiceController(LocalServiceName);
            }
            catch (Exception ex)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + @" Үйлчилгээ НЭ СУУГАГДААГҮЙ АЛДААА -" + ex.Message + ". Нэмэлт мэдээллийг Хувилбар-2" +
                        @" ашиглаж буй эмнэлгийн IT-webapi.ebarimt.mn/emnelgee2-й Байм файл хавсаргав нээж хуваалцана уу.";
                return ot;
            }

            if (servicey == null)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + " ҮЙЛЧИЛГЭЭ СУУГАГДААГҮЙ АЛДААА!";
                return ot;
            }

            bool rt_running = false;

            try
            {
                if (Api3_IsRunning(servicey))
                {
                    rt_running = true;
                }
            }
            catch (Exception ex)
            {
                ot.is_succeeded = false;
                ot.msg = LocalServiceName + @" Үйлчилгээ НЭ СУУГАГДААГҮЙ АЛДААА -" + ex.Message + @". Ажиллуулахыг хичээсэн боловч амжилтгүй болсон байна. Өөрөө ажиллуулна уу.";
                return ot;
            }

            // ServiceController.Start only sends the start request and does not wait for the
            // Running state. Success here means the request was accepted, not that the service is
            // ready.
            if (rt_running == false)
            {
                try
                {
                    // A failure to start, for example from missing rights or a disabled service,
                    // is returned with the exception text appended.
                    servicey.Start();
                }
                catch (Exception ex)
                {
                    ot.is_succeeded = false;
                    ot.msg = LocalServiceName + " бүилчилгээг эхлүүлэхэд алдаа гарай. Дэлгэрэнгүй мэдээлэл шаардлагатай бол Баложих болон Хувилбар 2 тохируулах Байм файлын линкккс нээж хуваалцана уу." + ex.Message;
                    return ot;
                }
            }

            return ot;
        }


    }
}
