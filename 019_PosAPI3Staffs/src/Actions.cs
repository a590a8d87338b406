/*
 * Builds electronic VAT receipt packages and sends them as JSON to a receipt service whose base
 * URL is FormPlugin.DefaultSettings.posapi3_URL_base. A package comes either from stored-procedure
 * results or from data rows the caller passes in. PUT_VAT loads a package through Load_Barimt and
 * posts it via CreateReceiptToService, then writes the returned ids back with update procedures
 * inside the caller's SQL transaction. Delete_VAT looks up stored ids and calls
 * DeleteReceiptToService. Every HTTP call shares one lazily created HttpClient and blocks on
 * .Result. The last built package and the last parsed response live in static fields, so each call
 * overwrites what the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using PluginInterface;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

namespace PosAPI3_Staffs
{
    /// <summary>
    /// Every member is static, so callers use it without an instance and share its fields.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Package most recently built by PUT_VAT or PUT_VAT_Offline. CreateReceiptToService reads
        /// it when shaping the text of an HttpRequestException, so it must be set before the post
        /// for that text to apply.
        /// </summary>
        public static Vat3_Bagts vatData = null;
        /// <summary>
        /// Parsed response of the most recent create call. The PUT_VAT paths read the receipt ids,
        /// bill id, date, lottery, status and message from it after deserializing.
        /// </summary>
        public static Vat3_ResultBagts vatDataResult = null;
        /// <summary>
        /// Shared client created on first use by whichever request method runs first, with a
        /// 60-second timeout. It is reused by every later call instead of being created again.
        /// </summary>
        private static HttpClient httpClient = null;
        /// <summary>
        /// POS number read only by PUT_VAT_Offline, which sends it as is. Load_Barimt derives its
        /// own POS number from the active warehouse id.
        /// </summary>
        public static string posNo = string.Empty;

        /// <summary>
        /// Public entry that delegates to _GetAPI_Info. PUT_VAT and PUT_VAT_Offline call it after
        /// an accepted create to read lastSentDate and leftLotteries.
        /// </summary>
        public static Service_Info GetAPI_Info()
        {
            return _GetAPI_Info();
        }
        
        /// <summary>
        /// Fetches service status with a GET on the base URL plus 'info'. Failures never escape as
        /// exceptions. A transport error sets is_succeeded false and puts text in errmsg. A body
        /// that cannot be parsed yields a fresh object that carries the parse error.
        /// </summary>
        public static Service_Info _GetAPI_Info()
        {
            Service_Info returnVat3_ApiInfo = new Service_Info();

            returnVat3_ApiInfo.is_succeeded = true;

            // Lazy creation, repeated in each request method so that any of them can be called
            // first.
            if (httpClient == null)
            {
                httpClient = new HttpClient();

                httpClient.Timeout = TimeSpan.FromSeconds(60);
            }
            //Remote Сервер
            string strUrl = FormPlugin.DefaultSettings.posapi3_URL_base;

            if (strUrl[strUrl.Length - 1] != '/')
            {
                strUrl = strUrl + "/";
            }

            strUrl = strUrl + "info";

            string strRetJson = string.Empty;

            try
            {
                // ServicePointManager is static, so this TLS 1.2 setting applies to the whole
                // process, not only to this client. It is set again before every request.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Blocks the calling thread until the body has been read. The status code is not
                // inspected, so whatever body the server returns goes on to deserialization.
                strRetJson = httpClient.GetAsync(new Uri(strUrl)).Result.Content.ReadAsStringAsync().Result;
            }
            catch (HttpRequestException hre)
            {
                returnVat3_ApiInfo.is_succeeded = false;

                returnVat3_ApiInfo.errmsg = "ERR..." + hre.Message;
            }
            catch (System.Exception ex)
            {
                returnVat3_ApiInfo.is_succeeded = false;

                bool bolIsCancel = false;

                // Flags a connectivity problem in two cases: a TaskCanceledException whose token
                // was not cancelled, which is how an HttpClient timeout shows up, or an inner
                // TimeoutException.
                if (ex is TaskCanceledException && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                {
                    bolIsCancel = true;
                }
                else
                {
                    if (!(ex.InnerException is null) && ex.InnerException is TimeoutException)
                    {
                        bolIsCancel = true;
                    }
                }

                string strInnerError = string.Empty;

                if (!(ex.InnerException is null))
                {
                    // A name-resolution failure also counts as connectivity, and its inner text is
                    // then left out. Any other inner message is kept for the error text.
                    if (ex.InnerException.Message.Contains("The remote name could not be resolved"))
                    {
                        bolIsCancel = true;
                    }
                    else
                    {
                        strInnerError = ex.InnerException.Message;
                    }
                }

                // Combines the URL, the optional connectivity line, the outer message and any
                // inner message into one multi-line text.
                returnVat3_ApiInfo.errmsg = "ERR..."
                                            + strUrl
                                            + " гэсэн POST Api-тай холбогдоход алдаа гарлаа.\n"
                                            + (bolIsCancel ? "\nАЛДАА: InternetConnection issue.\n" : string.Empty)
                                            + "\nEntire Error Message : " + ex.Message
                                            + (strInnerError != string.Empty ? "\nInner Error Message : " + strInnerError : string.Empty)
                                            + "\nManual гарын авлагын дагуу шалгана уу.";
            }

            // Parses only when the request finished without an exception.
            if (returnVat3_ApiInfo.is_succeeded)
            {
                try
                {
                    // Deserialization replaces the object built above, so is_succeeded has to be
                    // set again on the new instance.
                    returnVat3_ApiInfo = JsonConvert.DeserializeObject<Service_Info>(strRetJson);

                    returnVat3_ApiInfo.is_succeeded = true;
                }
                catch (System.Exception ex)
                {
                    // A parse failure discards any partial result and starts from an empty
                    // Service_Info.
                    returnVat3_ApiInfo = new Service_Info();

                    returnVat3_ApiInfo.is_succeeded = false;

                    returnVat3_ApiInfo.errmsg = "ERR..." + ex.Message;
                }
            }


            return returnVat3_ApiInfo;
        }

        /// <summary>
        /// Checks reachability with a GET on the base URL itself, because the appended suffix is
        /// empty. Any 2xx reply is reported as 200 and success. Other codes are copied as they are.
        /// An exception leaves status_code at 0 and describes the failure in msg.
        /// </summary>
        public static VAT_Common_Output SendData()
        {
            VAT_Common_Output returnVat = new VAT_Common_Output();

            returnVat.is_succeeded = false;
            // 0 marks that no HTTP response arrived. The create paths in this class test
            // status_code > 0 in the same sense.
            returnVat.status_code = 0;

            if (httpClient == null)
            {
                httpClient = new HttpClient();

                httpClient.Timeout = TimeSpan.FromSeconds(60);
            }
            //Remote Сервер
            string strUrl = FormPlugin.DefaultSettings.posapi3_URL_base;

            if (strUrl[strUrl.Length - 1] != '/')
            {
                strUrl = strUrl + "/";
            }

            strUrl = strUrl + "";

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage msg = httpClient.GetAsync(new Uri(strUrl)).Result;


                // Only success or failure plus the code are kept; the response body is not read.
                if (msg.IsSuccessStatusCode)
                {
                    returnVat.status_code = 200;
                    returnVat.is_succeeded = true;
                }
                else
                {
                    returnVat.status_code = (int)msg.StatusCode;
                    returnVat.is_succeeded = false;
                }

            }
            catch (System.Exception ex)
            {
                // Same connectivity classification as in _GetAPI_Info. is_succeeded is already
                // false from the start.
                bool bolIsCancel = false;

                if (ex is TaskCanceledException && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                {
                    bolIsCancel = true;
                }
                else
                {
                    if (!(ex.InnerException is null) && ex.InnerException is TimeoutException)
                    {
                        bolIsCancel = true;
                    }
                }

                string strInnerError = string.Empty;

                if (!(ex.InnerException is null))
                {
                    if (ex.InnerException.Message.Contains("The remote name could not be resolved"))
                    {
                        bolIsCancel = true;
                    }
                    else
                    {
                        strInnerError = ex.InnerException.Message;
                    }
                }

                returnVat.msg = strUrl
                                            + " гэсэн POST Api-тай холбогдоход алдаа гарлаа.\n"
                                            + (bolIsCancel ? "\nАЛДАА: InternetConnection issue.\n" : string.Empty)
                                            + "\nEntire Error Message : " + ex.Message
                                            + (strInnerError != string.Empty ? "\nInner Error Message : " + strInnerError : string.Empty);
            }


            return returnVat;
        }

        /// <summary>
        /// This overload passes string.Empty as the token, which turns off the EMD parts of the
        /// load: the per-receipt EMD fetch and the exchangeData block.
        /// </summary>
        public static Vat3_Bagts Load_Barimt(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid, string from_where)
        {
            return Load_Barimt__Internal(
                                    full_id,
                                    connInner,
                                    tran,
                                    edit_billid,
                                    from_where,
                                    string.Empty
                                    );
        }

        /// <summary>
        /// Passes the caller's token through. A non-empty token turns on the EMD fetch and
        /// exchangeData.
        /// </summary>
        public static Vat3_Bagts Load_Barimt(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid, string from_where, string emd_access_token)
        {
            return Load_Barimt__Internal(
                                    full_id,
                                    connInner,
                                    tran,
                                    edit_billid,
                                    from_where,
                                    emd_access_token
                                    );
        }

        /// <summary>
        /// Reads a document through a stored procedure chosen by from_where and maps three result
        /// sets (header, receipts, items) onto a Vat3_Bagts. Any failure sets _is_succeeded false
        /// with a numbered message and returns early, and several of those paths also roll back the
        /// caller's transaction. It runs on the caller's connection and transaction, so its reads
        /// see that transaction's uncommitted work.
        /// </summary>
        private static Vat3_Bagts Load_Barimt__Internal(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid, string from_where, string emd_access_token)
        {
            Vat3_Bagts returnDataVat = new Vat3_Bagts();

            returnDataVat._is_succeeded = true;

            // Receives the result sets. They are renamed after Fill so that later code can look
            // them up by name.
            DataSet dsData = new DataSet();
            //table-1
            string strVatTableName = "";
            //table-2
            string strReceiptsTableName = "";
            //table-3
            string strItemsTableName = "";

            strVatTableName = "VatHeader";
            strReceiptsTableName = "VatReceipts";
            strItemsTableName = "VatReceiptItems";

            // The command text starts empty and is set below according to from_where. For any
            // other from_where value it stays empty, Fill fails, and the method returns error #1.
            SqlDataAdapter adapter = new SqlDataAdapter(string.Empty, connInner);
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            // The command must carry the caller's transaction, because SqlClient rejects a command
            // on a connection with a pending local transaction unless the transaction is attached.
            adapter.SelectCommand.Transaction = tran;

            // Invoices and returns share one procedure, told apart by @is_move: true for SALE_INV,
            // false for SALE_RET.
            if (from_where == "SALE_INV" || from_where == "SALE_RET")
            {
                adapter.SelectCommand.CommandText = "Erp_Vat_Load_HBST";

                adapter.SelectCommand.Parameters.Add("@BaseedID", SqlDbType.NVarChar, 50).Value = full_id;

                if (from_where == "SALE_INV")
                {
                    adapter.SelectCommand.Parameters.Add("@is_move", SqlDbType.Bit).Value = true;
                }
                else
                {
                    adapter.SelectCommand.Parameters.Add("@is_move", SqlDbType.Bit).Value = false;
                }
            }

            // Voids use a separate procedure keyed by an integer id. Convert.ToInt32 throws for a
            // non-numeric full_id, and that exception is not caught in this method.
            if (from_where == "BARIMT_VOID")
            {
                adapter.SelectCommand.CommandText = "Erp_Vat_Load_HBST_Barimt_Id";
                adapter.SelectCommand.Parameters.Add("@BaseedID", SqlDbType.Int).Value = Convert.ToInt32(full_id);
            }

            int _try_num;

            // Makes up to three attempts. Only an error containing 'Cannot open database' on the
            // first or second attempt is retried, after sleeping 500 ms and then 1000 ms. Any
            // other error, or a third failure, rolls back and returns error #1. The break after
            // the try ends the loop at the first Fill that succeeds.
            for (_try_num = 0; _try_num < 3; _try_num++)
            {
                try
                {
                    adapter.Fill(dsData);
                }
                catch (Exception ex)
                {
                    if (_try_num < 2)
                    {
                        if (ex.Message.Contains("Cannot open database"))
                        {
                            System.Threading.Thread.Sleep(500 * (_try_num + 1));
                            continue;
                        }
                    }

                    // The empty catch keeps a transaction that is already finished from raising a
                    // second exception that would hide the original error.
                    try
                    {
                        tran.Rollback();
                    }
                    catch { }

                    adapter.Dispose();

                    returnDataVat._is_succeeded = false;
                    returnDataVat._errmsg = "Load_Barimt Алдаа гарлаа #1. Запросын алдаа: " + ex.Message;

                    return returnDataVat;
                }

                break;
            }

             

            // The adapter is not used again after this point.
            adapter.SelectCommand.Parameters.Clear();

            adapter.Dispose();



            // Assumes the procedure returns at least three result sets in the order header,
            // receipts, items. With fewer, these indexers throw.
            dsData.Tables[0].TableName = strVatTableName;
            dsData.Tables[1].TableName = strReceiptsTableName;
            dsData.Tables[2].TableName = strItemsTableName;

            // A document with no header, receipt or item row is treated as not found or not
            // eligible. It is rolled back and reported as error #2.
            if (dsData.Tables[strVatTableName].Rows.Count == 0 ||
                dsData.Tables[strReceiptsTableName].Rows.Count == 0 ||
                dsData.Tables[strItemsTableName].Rows.Count == 0)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }

                returnDataVat._is_succeeded = false;
                returnDataVat._errmsg = "Load_Barimt Алдаа гарлаа #2. Тooцоолох данс олдсонгүй эсхүл тэмдэглэлтэй үйлдэл биш байна.";

                return returnDataVat;
            }

            // Only the first header row is used.
            DataRow rowHeader = dsData.Tables[strVatTableName].Rows[0];

            returnDataVat._is_dalrirex_Zenrito = false;

            // Values listed in FormPlugin.NULL count as absent, so the default set just above is
            // kept. The same check guards each optional header column below.
            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["Is_Dalrirex_Zenrito"]))
            {
                returnDataVat._is_dalrirex_Zenrito = Convert.ToBoolean(rowHeader["Is_Dalrirex_Zenrito"]);
            }

            returnDataVat._nd_receipt_number = string.Empty;

            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["ND_Receipt_Number"]))
            {
                returnDataVat._nd_receipt_number = rowHeader["ND_Receipt_Number"].ToString().Trim();
            }

            returnDataVat._billid = string.Empty;

            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["BillId"]))
            {
                returnDataVat._billid = rowHeader["BillId"].ToString().Trim();
            }

            returnDataVat._billno = string.Empty;

            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["BillNo"]))
            {
                returnDataVat._billno = rowHeader["BillNo"].ToString().Trim();
            }

            // A missing BillDate falls back to the current time, which then leaves reportMonth
            // null.
            DateTime dtBillDate = DateTime.Now;

            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["BillDate"]))
            {
                dtBillDate = Convert.ToDateTime(rowHeader["BillDate"]);
            }

            // reportMonth is sent only for bills whose month differs from today's month, formatted
            // as yyyy-MM-dd from the bill date. Only the month numbers are compared. A bill from
            // the previous month gets its date, while a bill from the same calendar month of an
            // earlier year compares equal and stays null.
            returnDataVat.reportMonth = null;

            if (dtBillDate.Month != DateTime.Now.Month)
            {
                returnDataVat.reportMonth = string.Format("{0:yyyy-MM-dd}", dtBillDate);
            }

            returnDataVat._has_epos_kart_guilgee = false;

            if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["HasEposKartGuilgee"]))
            {
                returnDataVat._has_epos_kart_guilgee = Convert.ToBoolean(rowHeader["HasEposKartGuilgee"]);
            }


            // These columns are converted without the FormPlugin.NULL check, so a DBNull in any of
            // them makes Convert throw. The procedure is expected to always fill them.
            returnDataVat.totalAmount = Convert.ToDecimal(rowHeader["TotalAmount"]);
            returnDataVat.totalVAT = Convert.ToDecimal(rowHeader["TotalVAT"]);
            returnDataVat.totalCityTax = Convert.ToDecimal(rowHeader["TotalCityTax"]);
            returnDataVat.districtCode = FormPlugin.DefaultSettings.district_code;
            returnDataVat.merchantTin = rowHeader["Merchant_TIN"].ToString();
            // posNo is the active warehouse id padded to two characters when it is below 10: 7
            // gives '07', 12 gives '12'. branchNo uses the same id without padding.
            if (FormPlugin.DefaultSettings.active_warehouse_id < 10)
            {
                returnDataVat.posNo = "0" + FormPlugin.DefaultSettings.active_warehouse_id.ToString();
            }
            else
            {
                returnDataVat.posNo = "" + FormPlugin.DefaultSettings.active_warehouse_id.ToString();
            }
            returnDataVat.customerTin = rowHeader["CustomerTIN"].ToString();
            returnDataVat.consumerNo = rowHeader["ConsumerNo"].ToString();
            returnDataVat.branchNo = FormPlugin.DefaultSettings.active_warehouse_id.ToString();
            returnDataVat.type = rowHeader["BillType"].ToString();
            // inactiveId carries the bill id being replaced. An empty edit_billid means a new
            // receipt.
            returnDataVat.inactiveId = edit_billid;



            returnDataVat.receipts = new List<Vat3_Receipt>();

            // Each receipt row becomes one Vat3_Receipt. It is added to the list before its fields
            // are filled, and its items are the item rows whose ReceiptNn equals this receipt's
            // _NN.
            for (int ri = 0; ri < dsData.Tables[strReceiptsTableName].Rows.Count; ri++)
            {
                DataRow rowReceipt = dsData.Tables[strReceiptsTableName].Rows[ri];

                Vat3_Receipt receiptData = new Vat3_Receipt();

                returnDataVat.receipts.Add(receiptData);

                receiptData.totalAmount = Convert.ToDecimal(rowReceipt["TotalAmount"]);
                receiptData.totalVAT = Convert.ToDecimal(rowReceipt["TotalVAT"]);
                receiptData.totalCityTax = Convert.ToDecimal(rowReceipt["TotalCityTax"]);
                receiptData.taxType = rowReceipt["TaxType"].ToString();
                receiptData.merchantTin = rowReceipt["Merchant_TIN"].ToString();

                receiptData._nn = Convert.ToInt32(rowReceipt["_NN"]);

                receiptData.items = new List<Vat3_Receipt_Item>();

                // DataTable.Select with a numeric filter, for example 'ReceiptNn=2'. A receipt
                // with no matching item rows keeps an empty items list.
                foreach (DataRow rowItem in dsData.Tables[strItemsTableName]
                                                    .Select("ReceiptNn=" + receiptData._nn.ToString()))
                {
                    Vat3_Receipt_Item itemData = new Vat3_Receipt_Item();

                    //Собъект-тын нэр
                    itemData.name = rowItem["SubjectName"].ToString();

                    //Барааны бар кодын дугаар
                    itemData.barCode = rowItem["BarcodeStockId"].ToString();

                    // A code that passes the 13-digit check-digit test is typed EAN13. Anything
                    // else is typed OTHER, including codes of another length or codes containing
                    // non-digits.
                    if (IsValidCheckDigit(itemData.barCode, 13))
                    {
                        itemData.barCodeType = "EAN13";
                    }
                    else
                    {
                        itemData.barCodeType = "OTHER";
                    }
                    //HAA ангилал
                    itemData.classificationCode = rowItem["Classification_Code"].ToString();
                    //НӨАТ-ын хувь
                    itemData.taxProductCode = rowItem["Tax_Product_Code_VAT_Prc"].ToString();

                    //Үндсэн хэмжил нэгж
                    itemData.measureUnit = "ш";

                    // The unit from the row replaces the default only when its trimmed text has
                    // one or two characters. For example, 'kg' is used, while an empty value or a
                    // longer word keeps the default.
                    if (!((List<object>)FormPlugin.NULL).Contains(rowItem["MeasureUnit"]))
                    {
                        if (rowItem["MeasureUnit"].ToString().Trim().Length <= 2
                            && rowItem["MeasureUnit"].ToString().Trim().Length > 0)
                        {
                            itemData.measureUnit = rowItem["MeasureUnit"].ToString().Trim();
                        }
                    }

                    //Тоо хэмжээ
                    itemData.qty = Convert.ToDecimal(rowItem["Qty"]);

                    //Нэгж үнэ
                    itemData.unitPrice = Convert.ToDecimal(rowItem["UnitPrice"]);

                    //Нийт дүн
                    itemData.totalAmount = Convert.ToDecimal(rowItem["TotalAmount"]);

                    //Итэмийн нийт НӨАТ
                    itemData.totalVAT = Convert.ToDecimal(rowItem["TotalVAT"]);

                    //Итэмийн нийт НХАТ
                    itemData.totalCityTax = Convert.ToDecimal(rowItem["TotalCityTax"]);


                    // A non-blank LotNo creates item data that holds only the lot number. The EMD
                    // step below may replace this object for items it matches.
                    if (rowItem["LotNo"] != null && rowItem["LotNo"].ToString().Trim() != string.Empty)
                    {
                        itemData.data = new EMD3_Send_Receipt_Item_Data();

                        itemData.data.lotNo = rowItem["LotNo"].ToString().Trim();
                    }

                    // _group_num links the item to its EMD detail row and later to
                    // Erp_Vat_Update_Row_Id.
                    itemData._group_num = rowItem["Group_Num"].ToString();

                    receiptData.items.Add(itemData);
                }

                // The EMD fetch runs inside the receipt loop, once per receipt, when the header
                // has a receipt number and a token was supplied. Each run calls the procedure with
                // the same full_id, so every receipt receives its EMD data from the same result.
                if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["ND_Receipt_Number"])
                    && rowHeader["ND_Receipt_Number"].ToString() != string.Empty
                    && emd_access_token != string.Empty)
                {
                    //SEND_EMD_JSON_TO_VAT API
                    DataSet dsData100 = new DataSet();
                    string strVatTableName100 = "";
                    string strReceiptsTableName100 = "";
                    string strItemsTableName100 = "";

                    strVatTableName100 = "VatHeader";
                    strReceiptsTableName100 = "VatReceipts";
                    strItemsTableName100 = "VatReceiptItems";

                    // Uses the same connection and transaction as the main load, for the same
                    // reason as the first adapter.
                    SqlDataAdapter adapter100 = new SqlDataAdapter("Erp_Vat_Get_EMD_Headers", connInner);
                    adapter100.SelectCommand.CommandType = CommandType.StoredProcedure;
                    adapter100.SelectCommand.Transaction = tran;

                    adapter100.SelectCommand.Parameters.Add("@BaseedID", SqlDbType.NVarChar, 50).Value = full_id;

                    // Has no retry, unlike the main load. A failure rolls back and returns error
                    // #5.
                    try
                    {
                        adapter100.Fill(dsData100);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            tran.Rollback();
                        }
                        catch { }

                        adapter100.SelectCommand.Parameters.Clear();

                        adapter100.Dispose();

                        returnDataVat._is_succeeded = false;
                        returnDataVat._errmsg = "Load_Barimt Алдаа гарлаа #5. Запросын алдаа: " + ex.Message;

                        return returnDataVat;
                    }

                    adapter100.SelectCommand.Parameters.Clear();
                    adapter100.Dispose();
                    dsData100.Tables[0].TableName = strVatTableName100;
                    dsData100.Tables[1].TableName = strReceiptsTableName100;
                    dsData100.Tables[2].TableName = strItemsTableName100;

                    // The receipts and items result sets must both have rows, otherwise this
                    // section returns its own error #2 or #3. The first result set is renamed but
                    // not read.
                    if (dsData100.Tables[strReceiptsTableName100].Rows.Count == 0)
                    {
                        returnDataVat._is_succeeded = false;
                        returnDataVat._errmsg = "Load_Barimt__SEND_EMD_JSON_TO_VAT Алдаа гарлаа #2. Тооцоолох данс олдсонгүй эсхүл тэмдэглэлтэй үйлдэл биш байна.";

                        return returnDataVat;
                    }

                    if (dsData100.Tables[strItemsTableName100].Rows.Count == 0)
                    {
                        returnDataVat._is_succeeded = false;
                        returnDataVat._errmsg = "Load_Barimt__SEND_EMD_JSON_TO_VAT Алдаа гарлаа #3. Тооцоолох данс олдсонгүй эсхүл тэмдэглэлтэй үйлдэл биш байна.";

                        return returnDataVat;
                    }

                    // The receipt-level EMD fields come from the first row of the second result
                    // set.
                    DataRow rowHeader100 = dsData100.Tables[strReceiptsTableName100].Rows[0];

                    receiptData.data = new EMD3_Send_Receipt_Data();

                    // ReceiptId, prescriptionType and BuyType are assigned as column values
                    // without conversion. The string and amount fields are converted, so a DBNull
                    // amount throws here.
                    receiptData.data.receiptId = rowHeader100["ReceiptId"];
                    receiptData.data.receiptNumber = rowHeader100["receiptNumber"].ToString();
                    receiptData.data.prescriptionType = rowHeader100["prescriptionType"];
                    receiptData.data.prescriptionTypeName = rowHeader100["prescriptionTypeName"].ToString();
                    receiptData.data.insAmount = Convert.ToDecimal(rowHeader100["insAmount"]);
                    receiptData.data.paidAmount = Convert.ToDecimal(rowHeader100["paidAmount"]);
                    receiptData.data.buyType = rowHeader100["BuyType"];
                    receiptData.data.reason = rowHeader100["Reason"].ToString();
                    receiptData.data.buyerId = rowHeader100["BuyerID"].ToString();
                    receiptData.data.issuerId = rowHeader100["IssuerID"].ToString();

                    // Each EMD item row is matched to the first item with the same Group_Num and
                    // replaces that item's data, including any lot-only data set above. Later
                    // items with the same group number are not touched. EMD rows with no matching
                    // item are ignored.
                    foreach (DataRow dRow in dsData100.Tables[strItemsTableName100].Rows)
                    {
                        foreach (Vat3_Receipt_Item dItem in receiptData.items)
                        {
                            if (dItem._group_num == dRow["Group_Num"].ToString())
                            {
                                dItem.data = new EMD3_Send_Receipt_Item_Data();

                                dItem.data.insAmount = Convert.ToDecimal(dRow["insAmount"]);

                                dItem.data.detailId = dRow["detailId"];
                                dItem.data.tbltId = dRow["tbltId"];
                                dItem.data.lotNo = dRow["LotNo"];
                                break;
                            }
                        }
                    }
                }
            }


            // Payments are sent unless the bill type contains 'non-cash', checked
            // case-insensitively. A CASH entry is always added, with 0 when CashPaidAmount is
            // absent. A PAYMENT_CARD entry follows only when CardPaidAmount is present and
            // non-zero. For example, cash 3000 with card 7000 gives two entries, while cash absent
            // with card 0 gives a single CASH entry of 0.
            if (!returnDataVat.type.ToLower().Contains("non-cash"))
            {
                returnDataVat.payments = new List<Vat3_Payment>();

                decimal paidAmountS = 0;

                if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["CashPaidAmount"]))
                {
                    paidAmountS = Convert.ToDecimal(rowHeader["CashPaidAmount"]);
                }


                Vat3_Payment paymentData = new Vat3_Payment();
                paymentData.code = "CASH";
                paymentData.status = "PAID";
                paymentData.paidAmount = paidAmountS;

                returnDataVat.payments.Add(paymentData);


                if (!((List<object>)FormPlugin.NULL).Contains(rowHeader["CardPaidAmount"])
                    && Convert.ToDecimal(rowHeader["CardPaidAmount"]) != 0
                    )
                {
                    Vat3_Payment paymentData2 = new Vat3_Payment();
                    paymentData2.code = "PAYMENT_CARD";
                    paymentData2.status = "PAID";
                    paymentData2.paidAmount = Convert.ToDecimal(rowHeader["CardPaidAmount"]);

                    returnDataVat.payments.Add(paymentData2);
                }
            }


            // With a token, exchangeData carries it as the single access_token value under
            // EMD_ZENRITO_SHIDEH.
            if (emd_access_token != string.Empty)
            {
                returnDataVat.exchangeData = new EMD3_Send_exchangeData();

                returnDataVat.exchangeData.EMD_ZENRITO_SHIDEH = new EMD3_Send_exchangeData_N();

                returnDataVat.exchangeData.EMD_ZENRITO_SHIDEH.queryParams = new EMD3_Send_exchangeData_QP();

                returnDataVat.exchangeData.EMD_ZENRITO_SHIDEH.queryParams.access_token = new List<string>();

                returnDataVat.exchangeData.EMD_ZENRITO_SHIDEH.queryParams.access_token.Add(emd_access_token);
            }



            return returnDataVat;
        }

        /// <summary>
        /// This overload passes string.Empty as the token, so EMD handling is off.
        /// </summary>
        public static VAT_Common_Output PUT_VAT(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid, string from_where, bool is_get_json)
        {
            return PUT_VAT__Internal(
                                    full_id,
                                    connInner,
                                    tran,
                                    edit_billid,
                                    from_where,
                                    is_get_json,
                                    string.Empty
                                    );
        }

        /// <summary>
        /// Passes the caller's token, which turns on the EMD parts of the load and the
        /// receipt-number send date.
        /// </summary>
        public static VAT_Common_Output PUT_VAT(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid, string from_where, bool is_get_json, string emd_access_token)
        {
            return PUT_VAT__Internal(
                                    full_id,
                                    connInner,
                                    tran,
                                    edit_billid,
                                    from_where,
                                    is_get_json,
                                    emd_access_token
                                    );
        }

        /// <summary>
        /// Loads the package, then serializes and posts it unless the document already has a bill
        /// id and is not being edited. After that it stores the returned ids through update
        /// procedures in the caller's transaction and appends service warnings to msg. Many
        /// failures roll back the caller's transaction before returning, so when is_succeeded is
        /// false the caller must not assume the transaction is still usable.
        /// </summary>
        private static VAT_Common_Output PUT_VAT__Internal(string full_id, SqlConnection connInner, SqlTransaction tran, string edit_billid,
                                                    string from_where, bool is_get_json, string emd_access_token)
        {
            VAT_Common_Output ReturnVat = new VAT_Common_Output();
            ReturnVat.is_succeeded = true;

            // Stores the loaded package in the static vatData, which CreateReceiptToService reads
            // when it builds its error text.
            vatData = Load_Barimt(full_id, connInner, tran, edit_billid, from_where, emd_access_token);

            if (!vatData._is_succeeded)
            {
                // Load_Barimt may already have rolled back. The empty catch absorbs this second
                // attempt.
                try
                {
                    tran.Rollback();
                }
                catch { }

                ReturnVat.is_succeeded = false;
                ReturnVat.msg = vatData._errmsg;

                return ReturnVat;
            }


            // Sending happens only in three cases: the document has no stored bill id yet, an edit
            // replaces an earlier bill, or only JSON is requested. A document that already has a
            // bill id and no edit falls through to success, with no message and no HTTP call.
            if ((vatData._billid == string.Empty     //<---Нөат-гүй бүх үйлдлүүд
                        || edit_billid != string.Empty
                        || is_get_json)
                )
            {
                string strJson_post_data = JsonConvert.SerializeObject(vatData);

                // JSON-only mode. The package is re-indented by copying its tokens into an
                // indented writer and returned in msg, without contacting the service or touching
                // the database.
                if (is_get_json)
                {
                    StringReader strReader = new StringReader(strJson_post_data);

                    using (StringWriter stringWriter = new StringWriter())
                    using (JsonTextReader jsonReader = new JsonTextReader(strReader))
                    using (JsonTextWriter jsonWriter = new JsonTextWriter(stringWriter) { Formatting = Formatting.Indented })
                    {
                        jsonWriter.WriteToken(jsonReader);
                        strJson_post_data = stringWriter.ToString();
                    }

                    ReturnVat.msg = strJson_post_data;
                    return ReturnVat;
                }

                // status_code above 0 means an HTTP response arrived, whatever its code. 0 means
                // the request itself failed, and msg then holds the transport error.
                VAT_Common_Output MyVatCreateRes = CreateReceiptToService(strJson_post_data);

                if (MyVatCreateRes.status_code > 0)
                {
                    try
                    {
                        // The body is parsed even for non-2xx codes, so the service's error body
                        // is also read as a Vat3_ResultBagts.
                        vatDataResult = JsonConvert.DeserializeObject<Vat3_ResultBagts>(MyVatCreateRes.msg);
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            tran.Rollback();
                        }
                        catch { }

                        ReturnVat.is_succeeded = false;
                        ReturnVat.msg = "PUT_VAT Алдаа гарлаа. Service хариу JSON болгон хөрвүүлэх үед алдаа гарлаа: " + e.Message;
                        return ReturnVat;
                    }

                    // Copies the HTTP outcome, but the status checks below decide the final
                    // result.
                    ReturnVat.is_succeeded = MyVatCreateRes.is_succeeded;
                    ReturnVat.status_code = MyVatCreateRes.status_code;
                }
                else
                {
                    ReturnVat.is_succeeded = false;
                    ReturnVat.msg = MyVatCreateRes.msg;
                    return ReturnVat;
                }

                // Treated as accepted when status is 'success' in any letter case, or when the
                // first returned receipt has a non-empty id.
                if (vatDataResult.status.ToLower() == "success" || (vatDataResult.receipts != null && vatDataResult.receipts.Count > 0 && vatDataResult.receipts[0].id != null && vatDataResult.receipts[0].id != string.Empty))
                {
                    /**Амжилттай болсон бол базруу хадгална**/

                    SqlCommand cmdUp = new SqlCommand(string.Empty, connInner);

                    cmdUp.Transaction = tran;
                    cmdUp.CommandType = CommandType.StoredProcedure;

                    // The update procedure depends on from_where: receipt id for invoices, return
                    // id for returns, allow-delete for voids. Each takes the document id as
                    // @BaseedID.
                    if (from_where == "SALE_INV")
                    {
                        cmdUp.CommandText = "Erp_Vat_Update_Receipt_Id";

                        cmdUp.Parameters.Add("@BaseedID", SqlDbType.NVarChar, 50).Value = full_id;
                    }

                    if (from_where == "SALE_RET")
                    {
                        cmdUp.CommandText = "Erp_Vat_Update_Return_Id";

                        cmdUp.Parameters.Add("@BaseedID", SqlDbType.NVarChar, 50).Value = full_id;
                    }

                    if (from_where == "BARIMT_VOID")
                    {
                        cmdUp.CommandText = "Erp_Vat_Update_Allow_Delete";

                        // The string full_id goes into an Int parameter, so it is converted only
                        // when the command executes.
                        cmdUp.Parameters.Add("@BaseedID", SqlDbType.Int).Value = full_id;
                    }

                    // @ReceiptId takes the first returned receipt id. It is DBNull only when the
                    // receipts list is empty.
                    if (vatDataResult.receipts.Count > 0 && vatDataResult.receipts[0].id.Length >= 0)
                    {
                        cmdUp.Parameters.Add("@ReceiptId", SqlDbType.VarChar, 50).Value = vatDataResult.receipts[0].id;
                    }
                    else
                    {
                        cmdUp.Parameters.Add("@ReceiptId", SqlDbType.VarChar, 50).Value = DBNull.Value;
                    }

                    // @BillId takes the top-level id of the response.
                    if (vatDataResult.id.Length >= 0)
                    {
                        cmdUp.Parameters.Add("@BillId", SqlDbType.VarChar, 50).Value = vatDataResult.id;
                    }
                    else
                    {
                        cmdUp.Parameters.Add("@BillId", SqlDbType.VarChar, 50).Value = DBNull.Value;
                    }

                    // @is_move is 1 for an edit (edit_billid given) and 0 for a new receipt.
                    if (edit_billid == string.Empty)
                    {
                        cmdUp.Parameters.Add("@is_move", SqlDbType.Bit).Value = 0;
                    }
                    else
                    {
                        cmdUp.Parameters.Add("@is_move", SqlDbType.Bit).Value = 1;
                    }

                    // @BillDate is the date the service returned, not the local bill date.
                    cmdUp.Parameters.Add("@BillDate", SqlDbType.DateTime).Value = vatDataResult.date;

                    // The send date of the receipt number is recorded only when both a receipt
                    // number and an EMD token were present.
                    if (vatData._nd_receipt_number != string.Empty && emd_access_token != string.Empty)
                    {
                        cmdUp.Parameters.Add("@ND_Receipt_Sent_Date", SqlDbType.DateTime).Value = DateTime.Now;
                    }
                    else
                    {
                        cmdUp.Parameters.Add("@ND_Receipt_Sent_Date", SqlDbType.DateTime).Value = DBNull.Value;
                    }

                    cmdUp.Parameters.Add("@UserId", SqlDbType.Int).Value = FormPlugin.UserID;

                    // Identifies the workstation by computer name and by the MAC address held in
                    // FormPlugin.
                    cmdUp.Parameters.Add("@PcName", SqlDbType.NVarChar, 500).Value = "PC_Name: " + SystemInformation.ComputerName +
                                                                                     ", MAC_Address: " + FormPlugin.local_macAddress + "";

                    //Критик алдааг хөөж зайлуулахын тулд 3 удаа давтах тохиолдол гаргаж байна.
                    int intNN;
                    // Same retry rule as the load: on 'Cannot open database' it retries twice,
                    // pausing 500 ms and then 1000 ms. Any other error fails at once.
                    for (intNN = 0; intNN < 3; intNN++)
                    {
                        try
                        {
                            cmdUp.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            if (intNN < 2)
                            {
                                if (ex.Message.Contains("Cannot open database"))
                                {
                                    System.Threading.Thread.Sleep(500 * (intNN + 1));
                                    continue;
                                }
                            }

                            try
                            {
                                tran.Rollback();
                            }
                            catch { }

                            cmdUp.Parameters.Clear();

                            cmdUp.Dispose();

                            ReturnVat.is_succeeded = false;

                            // If the database cannot record a new invoice that had a receipt
                            // number or a card payment, and the service returned receipts, the
                            // bill just created is deleted on the service after a 100 ms pause.
                            // The delete uses the returned bill id and the current time, and its
                            // result is not checked.
                            if (vatData._nd_receipt_number.Length > 0 || vatData._has_epos_kart_guilgee)
                            {
                                if (edit_billid.Trim() == string.Empty &&
                                        from_where == "SALE_INV" &&
                                        vatDataResult.receipts != null &&
                                        vatDataResult.receipts.Count > 0)
                                {
                                    System.Threading.Thread.Sleep(100);

                                    DeleteReceiptToService(
                                        JsonConvert.SerializeObject(new Delete_Receipt_Body
                                        {
                                            id = vatDataResult.id,
                                            date = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)
                                        }
                                    )
                                    );

                                    ReturnVat.msg = "Receipt дугаар шууд үүсгэхэд алдаа заалаа: [BillNo=" + full_id + "]. Receipt: [BillId=" + ex.Message + "] шууд устгагдсан шалгана уу.";

                                    return ReturnVat;
                                }
                            }

                            // Any other case reports error #3 after the rollback.
                            ReturnVat.msg = "PUT_VAT Алдаа гарлаа #3: " + ex.Message;

                            return ReturnVat;
                        }

                        break;
                    }

                    cmdUp.Parameters.Clear();

                    cmdUp.Dispose();


                    /**Receipt-н тус бүрийнх нь Id буцаагдсан эсэхийг шалгаад хадгалах хэсэг**/
                    if (from_where == "SALE_INV")
                    {
                        // For invoices, every item of each accepted receipt is tagged with that
                        // receipt's returned id through Erp_Vat_Update_Row_Id, keyed by full_id
                        // and Group_Num. The loop reads the response receipt at the same index as
                        // the sent one, so it relies on the response listing at least as many
                        // receipts, in the order sent. Receipts with an empty id are skipped. One
                        // failing item rolls back and returns error #4, with no retry.
                        cmdUp = new SqlCommand("Erp_Vat_Update_Row_Id", connInner);

                        cmdUp.Transaction = tran;
                        cmdUp.CommandType = CommandType.StoredProcedure;

                        for (int rcp = 0; rcp < vatData.receipts.Count; rcp++)
                        {
                            if (vatDataResult.receipts[rcp].id != null && vatDataResult.receipts[rcp].id != string.Empty)
                            {
                                foreach (Vat3_Receipt_Item rItem in vatData.receipts[rcp].items)
                                {
                                    // Parameters are cleared and added again for each item because
                                    // the same command object is reused.
                                    cmdUp.Parameters.Clear();

                                    cmdUp.Parameters.Add("@BaseedID", SqlDbType.NVarChar, 50).Value = full_id;

                                    cmdUp.Parameters.Add("@Group_Num", SqlDbType.NVarChar, 200).Value = rItem._group_num;

                                    cmdUp.Parameters.Add("@RowId", SqlDbType.VarChar, 50).Value = vatDataResult.receipts[rcp].id;

                                    cmdUp.Parameters.Add("@UserId", SqlDbType.Int).Value = FormPlugin.UserID;

                                    cmdUp.Parameters.Add("@PcName", SqlDbType.NVarChar, 500).Value = "PC_Name: " + SystemInformation.ComputerName +
                                                                                     ", MAC_Address: " + FormPlugin.local_macAddress + "";


                                    try
                                    {
                                        cmdUp.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            tran.Rollback();
                                        }
                                        catch { }

                                        cmdUp.Parameters.Clear();

                                        cmdUp.Dispose();


                                        ReturnVat.is_succeeded = false;
                                        ReturnVat.msg = "PUT_VAT Алдаа гарлаа #4. Receipt дугаар тус бүрийг хадгалахад алдаа гарлаа: " + ex.Message;

                                        return ReturnVat;
                                    }
                                }
                            }
                        }

                        cmdUp.Parameters.Clear();

                        cmdUp.Dispose();
                    }


                    // Any service message is appended to msg, separated by a blank line when msg
                    // already has text.
                    if (vatDataResult.message != null && vatDataResult.message.Length >= 0)
                    {
                        ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) + vatDataResult.message;
                    }


                    // After an accepted create, the service status is queried again to warn about
                    // unconfirmed operation and about the remaining lottery count.
                    Service_Info service_info1 = GetAPI_Info();

                    // Time since the last send. Exactly 3 days and more than 3 days select
                    // different texts, and the second check replaces the text rather than
                    // appending to it.
                    TimeSpan dtDiff = DateTime.Now - Convert.ToDateTime(service_info1.lastSentDate);

                    string strMyMsg = string.Empty;

                    if (dtDiff.TotalDays == 3)
                    {
                        strMyMsg = "Ажиллагаа эхлээд 3 хоног болж байна. 2 хоногт баталгаажуулах шаардлагатай. Дэлгэрэнгүйг Нэгдсэн системээс шалгана уу.";
                    }

                    if (dtDiff.TotalDays > 3)
                    {
                        strMyMsg = "Ажиллагаа эхлээд 3 хоног өнгөрсөн байна. Баталгаажуулалгүй байгаа тул мэдээлэл илгээхэд алдаа гарна. Сервисээ нэн даруй баталгаажуул.";
                    }

                    // Lottery warnings are appended to the date warning. Fewer than 100 adds one
                    // text, and 0 or below adds a second text after it. For example, 50 gives one
                    // warning and 0 gives both.
                    if (service_info1.leftLotteries < 100)
                    {
                        strMyMsg = strMyMsg + " Сугалаа идэвхжүүлэх хугацаа шууд дуусахгүй. Тухайн өдөртөө NIMA-ын сервэр 2 өдөр ажиллахгүй байх тохиолдол гарна. Сугалаа идэвхжүүлэлт хийж, сервисээ баталгаажуулна уу. Сугалаа автоматаар үүсгэх, илгээхэд алдаа гарах магадлалтай.";
                    }

                    if (service_info1.leftLotteries <= 0)
                    {
                        strMyMsg = strMyMsg + " Сугалаа идэвхжүүлэх хугацаа шууд дүүсгэхэд дахиж сугалаа идэвхжүүлэхгүй байж болзошгүй. Сугалаа тэглэнэ. Сугалаа идэвхжүүлэлт хийж, сервисээ баталгаажуулна уу. Сугалаа автоматаар үүсгэх, илгээхэд алдаа гарах магадлалтай.";
                    }

                    if (strMyMsg != string.Empty)
                    {
                        ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) + strMyMsg;
                    }




                    // For a new B2C receipt with a positive total but no lottery returned, the
                    // bill number and the collected msg are written to the log table inside the
                    // transaction. A log failure rolls back and returns with error #5 appended,
                    // while is_succeeded keeps the value copied from the HTTP result.
                    if (edit_billid == string.Empty && vatData.type == "B2C_RECEIPT" &&
                        vatDataResult.lottery == string.Empty
                        && vatData.totalAmount > 0)
                    {
                        SqlCommand cmdUpLog = new SqlCommand("Erp_Vat_Log_Save", connInner);

                        cmdUpLog.Transaction = tran;
                        cmdUpLog.CommandType = CommandType.StoredProcedure;

                        cmdUpLog.Parameters.Add("@Msg", SqlDbType.NVarChar, 1000).Value = vatData._billno + "; " + ReturnVat.msg;
                        cmdUpLog.Parameters.Add("@DateCreated", SqlDbType.DateTime).Value = DateTime.Now;
                        cmdUpLog.Parameters.Add("@IsPrinted", SqlDbType.Bit).Value = false;
                        try
                        {
                            cmdUpLog.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                tran.Rollback();
                            }
                            catch { }

                            cmdUpLog.Parameters.Clear();

                            cmdUpLog.Dispose();

                            ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) +
                                                    "PUT_VAT Алдаа гарлаа #5. Customer ток DB хадгалах цэсэнд алдаа гарлаа: " + ex.Message;

                            return ReturnVat;
                        }

                        cmdUpLog.Parameters.Clear();

                        cmdUpLog.Dispose();
                    }
                }

                // This check is independent of the block above. Any status other than 'success'
                // rolls back and fails the result, even when a receipt id had been accepted and
                // the updates above had already run.
                if (vatDataResult.status.ToLower() != "success")
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch { }

                    ReturnVat.is_succeeded = false;
                    // Prefixes the service message with the HTTP status code. For example, 400 and
                    // 'bad tin' become '400. bad tin'.
                    if (vatDataResult != null && ReturnVat.status_code > 0)
                    {
                        vatDataResult.message = ReturnVat.status_code.ToString() + ". " + vatDataResult.message;
                    }

                    // The log command has no transaction because the transaction has just been
                    // rolled back. Any logging error is ignored.
                    SqlCommand cmdUpLog = new SqlCommand("Erp_Vat_Log_Save", connInner);
                    cmdUpLog.CommandType = CommandType.StoredProcedure;

                    cmdUpLog.Parameters.Add("@Msg", SqlDbType.NVarChar, 1000).Value = vatData._billno + "; " + vatDataResult.message;
                    cmdUpLog.Parameters.Add("@DateCreated", SqlDbType.DateTime).Value = DateTime.Now;
                    cmdUpLog.Parameters.Add("@IsPrinted", SqlDbType.Bit).Value = false;
                    try
                    {
                        cmdUpLog.ExecuteNonQuery();
                    }
                    catch
                    {
                    }


                    ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) +
                                        "#VAT_Status: " + vatDataResult.message;

                    return ReturnVat;
                }
            }

            return ReturnVat;
        }



        /// <summary>
        /// Public entry for the offline builder.
        /// </summary>
        public static VAT_Common_Output PUT_VAT_Offline(DataRow row_move, List<DataRow> row_lines)
        {
            return PUT_VAT_Offline__Internal(row_move, row_lines);
        }

        /// <summary>
        /// Builds a single-receipt B2C package from a document row and its line rows, posts it, and
        /// on success writes the returned id into row_move's VAT_Id column. It touches no database
        /// and no transaction, so the caller decides how to persist the updated row.
        /// </summary>
        private static VAT_Common_Output PUT_VAT_Offline__Internal(DataRow row_move, List<DataRow> row_lines)
        {
            VAT_Common_Output ReturnVat = new VAT_Common_Output();

            ReturnVat.is_succeeded = true;

            DateTime dtBillDate = Convert.ToDateTime(row_move["BillDate"]);

            // Replaces the static vatData with this package, so the create call's error text
            // refers to it.
            vatData = new Vat3_Bagts();

            vatData.totalAmount = Convert.ToDecimal(row_move["AmountByTaxGrid"]);
            vatData.totalVAT = Convert.ToDecimal(row_move["TotalVAT5RateAmount"]);
            vatData.totalCityTax = Convert.ToDecimal(row_move["TotalCityTaxAmountPrc"]);
            vatData.districtCode = FormPlugin.DefaultSettings.district_code;
            vatData.merchantTin = FormPlugin.DefaultSettings.active_warehouse_merchantTin;
            // Uses the static posNo, which the caller has to set beforehand. Its initial value is
            // an empty string.
            vatData.posNo = posNo;
            vatData.customerTin = string.Empty;
            vatData.consumerNo = string.Empty;
            vatData.branchNo = FormPlugin.DefaultSettings.active_warehouse_id.ToString();
            vatData.type = "B2C_RECEIPT";
            vatData.inactiveId = string.Empty;

            vatData.reportMonth = null;

            vatData.receipts = new List<Vat3_Receipt>();

            // Exactly one receipt, always VAT_ABLE, whose totals repeat the package totals.
            Vat3_Receipt receiptData = new Vat3_Receipt();

            vatData.receipts.Add(receiptData);

            receiptData.totalAmount = Convert.ToDecimal(row_move["AmountByTaxGrid"]);
            receiptData.totalVAT = Convert.ToDecimal(row_move["TotalVAT5RateAmount"]);
            receiptData.totalCityTax = Convert.ToDecimal(row_move["TotalCityTaxAmountPrc"]);
            receiptData.taxType = "VAT_ABLE";
            receiptData.merchantTin = FormPlugin.DefaultSettings.active_warehouse_merchantTin;

            receiptData.items = new List<Vat3_Receipt_Item>();

            // Each line row becomes one item. The classification code is left empty and the unit
            // is always the default, unlike in Load_Barimt.
            foreach (DataRow rowItem in row_lines)
            {
                Vat3_Receipt_Item itemData = new Vat3_Receipt_Item();

                //Собъект-тын нэр
                itemData.name = rowItem["SubjectName"].ToString();

                //Барааны бар кодын дугаар
                itemData.barCode = rowItem["Barcode_TX"].ToString();

                if (IsValidCheckDigit(itemData.barCode, 13))
                {
                    itemData.barCodeType = "EAN13";
                }
                else
                {
                    itemData.barCodeType = "OTHER";
                }

                //HAA ангилал
                itemData.classificationCode = "";

                //НӨАТ-ын хувь
                itemData.taxProductCode = rowItem["Tax_Product_Code_VAT_Prc"].ToString();

                //Үндсэн хэмжил нэгж
                itemData.measureUnit = "ш";

                //Тоо хэмжээ
                itemData.qty = Convert.ToDecimal(rowItem["Qty"]);

                //Нэгж үнэ
                itemData.unitPrice = Convert.ToDecimal(rowItem["UnitPrice"]);

                //Нийт дүн
                itemData.totalAmount = Convert.ToDecimal(rowItem["Amount"]);

                //Итэмийн нийт НӨАТ
                itemData.totalVAT = Convert.ToDecimal(rowItem["TotalVAT5RateAmount"]);

                //Итэмийн нийт НХАТ
                itemData.totalCityTax = Convert.ToDecimal(rowItem["TotalCityTaxAmountPrc"]);

                receiptData.items.Add(itemData);
            }


            // One CASH payment covers the whole total; for example, a total of 15000 is sent as
            // 15000 in cash.
            Vat3_Payment paymentData = new Vat3_Payment();
            paymentData.code = "CASH";
            paymentData.status = "PAID";
            paymentData.paidAmount = vatData.totalAmount;

            vatData.payments = new List<Vat3_Payment>();

            vatData.payments.Add(paymentData);

            /**Ток Ват API дуудна**/

            VAT_Common_Output post_Result = CreateReceiptToService(JsonConvert.SerializeObject(vatData));


            // status_code is read the same way as in PUT_VAT: 0 means no HTTP response.
            if (post_Result.status_code > 0)
            {
                try
                {
                    vatDataResult = JsonConvert.DeserializeObject<Vat3_ResultBagts>(post_Result.msg);
                }
                catch (Exception ex)
                {
                    ReturnVat.is_succeeded = false;
                    ReturnVat.msg = "PUT_VAT Алдаа гарлаа. Service хариу JSON болгон хөрвүүлэх үед алдаа гарлаа: " + ex.Message;

                    return ReturnVat;
                }

                ReturnVat.is_succeeded = post_Result.is_succeeded;
                ReturnVat.status_code = post_Result.status_code;
            }
            else
            {
                ReturnVat.is_succeeded = false;
                ReturnVat.msg = post_Result.msg;
                return ReturnVat;
            }

            // Only status 'success' counts here; a returned receipt id alone is not enough.
            if (vatDataResult.status.ToLower() == "success")
            {
                // Stores the first receipt id when the response lists receipts, otherwise the
                // top-level bill id.
                if (vatDataResult.receipts != null && vatDataResult.receipts.Count > 0)
                {
                    row_move["VAT_Id"] = vatDataResult.receipts[0].id;
                }
                else
                {
                    row_move["VAT_Id"] = vatDataResult.id;
                }

                if (vatDataResult.message != null && vatDataResult.message.Length >= 0)
                {
                    ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) + vatDataResult.message;
                }


                // Same status warnings as in PUT_VAT, appended to msg in the same way.
                Service_Info service_info1 = GetAPI_Info();

                TimeSpan dtDiff = DateTime.Now - Convert.ToDateTime(service_info1.lastSentDate);

                string strMyMsg = string.Empty;

                if (dtDiff.TotalDays == 3)
                {
                    strMyMsg = "Ажиллагаа эхлээд 3 хоног болж байна. 2 хоногт баталгаажуулах шаардлагатай. Дэлгэрэнгүйг Нэгдсэн системээс шалгана уу.";
                }

                if (dtDiff.TotalDays > 3)
                {
                    strMyMsg = "Ажиллагаа эхлээд 3 хоног өнгөрсөн байна. Баталгаажуулалгүй байгаа тул мэдээлэл илгээхэд алдаа гарна. Сервисээ нэн даруй баталгаажуул.";
                }

                if (service_info1.leftLotteries < 100)
                {
                    strMyMsg = strMyMsg + " Сугалаа идэвхжүүлэх хугацаа шууд дуусахгүй. Тухайн өдөртөө NIMA-ын сервэр 2 өдөр ажиллахгүй байх тохиолдол гарна. Сугалаа идэвхжүүлэлт хийж, сервисээ баталгаажуулна уу. Сугалаа автоматаар үүсгэх, илгээхэд алдаа гарах магадлалтай.";
                }

                if (service_info1.leftLotteries <= 0)
                {
                    strMyMsg = strMyMsg + " Сугалаа идэвхжүүлэх хугацаа шууд дүүсгэхэд дахиж сугалаа идэвхжүүлэхгүй байж болзошгүй. Сугалаа тэглэнэ. Сугалаа идэвхжүүлэлт хийж, сервисээ баталгаажуулна уу. Сугалаа автоматаар үүсгэх, илгээхэд алдаа гарах магадлалтай.";
                }

                if (strMyMsg != string.Empty)
                {
                    ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) + strMyMsg;
                }

            }
            else
            {
                // Fails with the service message, prefixed by the status code when one arrived.
                ReturnVat.is_succeeded = false;
                if (vatDataResult != null && ReturnVat.status_code > 0)
                {
                    vatDataResult.message = ReturnVat.status_code.ToString() + ". " + vatDataResult.message;
                }

                ReturnVat.msg += (ReturnVat.msg != string.Empty ? "\n\n" : string.Empty) +
                                    "#VAT_Status: " + vatDataResult.message;

                return ReturnVat;
            }

            return ReturnVat;
        }



        /// <summary>
        /// Cancels a stored receipt on the service. It parses the document id as a number, reads
        /// the stored receipt id and date from the table that matches FromWhere, and sends a
        /// delete. A document with no stored row counts as success with nothing sent. A service
        /// reply containing 'Delete already done' is also treated as success.
        /// </summary>
        public static VAT_Common_Output Delete_VAT(string ret_full_id, SqlConnection connInner, SqlTransaction tran, string FromWhere)
        {
            VAT_Common_Output ReturnVat = new VAT_Common_Output();

            ReturnVat.is_succeeded = true;

            DataSet ds1 = new DataSet();

            bool bolIsDone = true;

            long lngFullId;

            // A non-numeric id stops here with error #2. Parsing to long also keeps the value that
            // is concatenated into the SQL text numeric.
            if (!long.TryParse(ret_full_id, out lngFullId))
            {
                bolIsDone = false;
            }

            if (bolIsDone && FromWhere == "SALE_INV")
            {
                // Reads the invoice header joined to vat_cfg by business unit, on the caller's
                // connection and transaction. isnull supplies 1 when no config row matches.
                bolIsDone = FormPlugin.DBRes.Fill(ds1, "Select  " +
                                                            " a.BillDate i_Receipt_Date, " +
                                                            " a.VAT_BillId i_BillId, " +
                                                            " a.VAT_Id i_Receipt_Id, " +
                                                            " isnull(b.Return_Valid_While_Send_To_NS, 1) i_Return_Valid_While_Send_To_NS " +
                                                            " from Erp_Invoice_h a left outer join vat_cfg b on a.Business_Unit_Id = b.Business_Unit_Id where a.invoice_order_id=" + lngFullId.ToString(),
                                                            "Vat_h_data",
                                                            CommandType.Text, false, connInner, tran);
            }

            if (bolIsDone && FromWhere == "SALE_RET")
            {
                // Same query against the return header, keyed by return_order_id.
                bolIsDone = FormPlugin.DBRes.Fill(ds1, "Select  " +
                                                            " a.BillDate i_Receipt_Date, " +
                                                            " a.VAT_BillId i_BillId, " +
                                                            " a.VAT_Id i_Receipt_Id, " +
                                                            " isnull(b.Return_Valid_While_Send_To_NS, 1) i_Return_Valid_While_Send_To_NS " +
                                                            " from Erp_Return_h a left outer join vat_cfg b on a.Business_Unit_Id = b.Business_Unit_Id where a.return_order_id=" + lngFullId.ToString(),
                                                            "Vat_h_data",
                                                            CommandType.Text, false, connInner, tran);
            }

            // Voids read the created date, bill id and receipt id of the receipt table itself
            // under the same aliases.
            if (bolIsDone && FromWhere == "BARIMT_VOID")
            {
                bolIsDone = FormPlugin.DBRes.Fill(ds1, "Select  " +
                                                            " a.Created_At i_Receipt_Date, " +
                                                            " a.BillId i_BillId, " +
                                                            " a.ReceiptId i_Receipt_Id, " +
                                                            " isnull(b.Return_Valid_While_Send_To_NS, 1) i_Return_Valid_While_Send_To_NS " +
                                                            " from Erp_VatBarimt_h a left outer join vat_cfg b on a.BusinessUnitId = b.Business_Unit_Id where a.full_id=" + lngFullId.ToString(),
                                                            "Vat_h_data",
                                                            CommandType.Text, false, connInner, tran);
            }


            // Reached when parsing failed or the query reported failure.
            if (!bolIsDone)
            {
                ReturnVat.is_succeeded = false;
                ReturnVat.msg = "Алдаа гарлаа #2. Vat устгалтын тоонот үүсгэх нөхцөл байдлыг тодорхойлох үед алдаа гарлаа.";
                return ReturnVat;
            }

            // No stored row means there is nothing to delete, so success is returned.
            if (ds1.Tables["Vat_h_data"].Rows.Count == 0)
            {
                ReturnVat.is_succeeded = true;
                return ReturnVat;
            }

            DataRow row_header = ds1.Tables["Vat_h_data"].Rows[0];

            // Sends the stored receipt id with its original date formatted as yyyy-MM-dd HH:mm:ss.
            VAT_Common_Output MyVatDeleteRes = DeleteReceiptToService(
                JsonConvert.SerializeObject(new Delete_Receipt_Body { id = row_header["i_Receipt_Id"].ToString(), date = string.Format("{0:yyyy-MM-dd HH:mm:ss}", row_header["i_Receipt_Date"]) }));

            if (!MyVatDeleteRes.is_succeeded)
            {
                // DeleteReceiptToService puts the service's error body into msg, so this text
                // match lets a repeated delete succeed.
                if (MyVatDeleteRes.msg.Contains("Delete already done"))
                {
                    ReturnVat.is_succeeded = true;
                }
                else
                {
                    ReturnVat.is_succeeded = false;
                    ReturnVat.msg = MyVatDeleteRes.msg;
                }
            }
            else
            {
                ReturnVat.is_succeeded = true;
            }

            return ReturnVat;
        }

        /// <summary>
        /// Public entry for the create post.
        /// </summary>
        public static VAT_Common_Output CreateReceiptToService(string json_post_data)
        {
            return CreateReceiptToService__Internal(json_post_data);
        }
        /// <summary>
        /// Posts the JSON to the base URL plus 'put'. The response body, success flag and status
        /// code are returned unchanged, so callers receive the service's JSON even for error codes.
        /// On an HttpRequestException, status_code is set to 0. On other exceptions status_code is
        /// not assigned here, and msg carries the failure text.
        /// </summary>
        private static VAT_Common_Output CreateReceiptToService__Internal(string json_post_data)
        {
            VAT_Common_Output returnVat = new VAT_Common_Output();

            returnVat.is_succeeded = false;

            if (httpClient == null)
            {
                httpClient = new HttpClient();

                httpClient.Timeout = TimeSpan.FromSeconds(60);
            }
            //Remote Сервер
            string strUrl = FormPlugin.DefaultSettings.posapi3_URL_base;

            if (strUrl[strUrl.Length - 1] != '/')
            {
                strUrl = strUrl + "/";
            }

            strUrl = strUrl + "put";

            try
            {
                // The body is sent as UTF-8 with the application/json content type.
                var data = new StringContent(json_post_data, System.Text.Encoding.UTF8, "application/json");

                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage msg = httpClient.PostAsync(new Uri(strUrl), data).Result;

                returnVat.msg = msg.Content.ReadAsStringAsync().Result;
                returnVat.is_succeeded = msg.IsSuccessStatusCode;
                returnVat.status_code = (int)msg.StatusCode;
            }
            catch (HttpRequestException hre)
            {
                returnVat.is_succeeded = false;

                // For a package flagged _is_dalrirex_Zenrito whose first receipt's merchantTin
                // appears in the exception text, a message asking for a report to the
                // administrator replaces the generic one. The check reads the static vatData, so
                // it reflects whatever package was stored before this post.
                if (vatData != null && vatData._is_dalrirex_Zenrito && vatData.receipts != null && vatData.receipts.Count > 0 && hre.Message.Contains(vatData.receipts[0].merchantTin))
                {
                    returnVat.msg = "Read the error message bellow and report to Dalrirex administrator. " + hre.Message;
                }
                else
                {
                    returnVat.msg = "CreateReceipt Error: " + hre.Message;
                }

                returnVat.status_code = 0;
            }
            catch (System.Exception ex)
            {
                returnVat.is_succeeded = false;

                bool bolIsCancel = false;

                // Same connectivity classification as in the other request methods.
                if (ex is TaskCanceledException && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                {
                    bolIsCancel = true;
                }
                else
                {
                    if (!(ex.InnerException is null) && ex.InnerException is TimeoutException)
                    {
                        bolIsCancel = true;
                    }
                }

                string strInnerError = string.Empty;

                if (!(ex.InnerException is null))
                {
                    if (ex.InnerException.Message.Contains("The remote name could not be resolved"))
                    {
                        bolIsCancel = true;
                    }
                    else
                    {
                        strInnerError = ex.InnerException.Message;
                    }
                }

                // The text starts with 'CreateReceipt Error:' and the URL, followed by the
                // connectivity line and the outer and inner messages.
                returnVat.msg = "CreateReceipt Error: " + strUrl + " гэсэн POST Api-тай холбогдоход алдаа гарлаа.\n"
                                    + (bolIsCancel ? "\nАЛДАА: InternetConnection issue.\n" : string.Empty)
                                    + "\nEntire Error Message : " + ex.Message
                                    + (strInnerError != string.Empty ? "\nInner Error Message : " + strInnerError : string.Empty);
            }

            return returnVat;
        }

        public static VAT_Common_Output DeleteReceiptToService(string json_post_data)
        {
            return DeleteReceiptToService__Internal(json_post_data);
        }
        /// <summary>
        /// Sends an HTTP DELETE with a JSON body to the same 'put' path used for creating. Any 2xx
        /// reply becomes status 200 and success. Other codes keep their value and put the response
        /// body into msg after 'POST Error: ', which Delete_VAT searches. Exceptions produce a
        /// connectivity-aware message instead.
        /// </summary>
        private static VAT_Common_Output DeleteReceiptToService__Internal(string json_post_data)
        {
            VAT_Common_Output returnVat = new VAT_Common_Output();

            returnVat.is_succeeded = false;

            if (httpClient == null)
            {
                httpClient = new HttpClient();

                httpClient.Timeout = TimeSpan.FromSeconds(60);
            }
            //Remote Сервер
            string strUrl = FormPlugin.DefaultSettings.posapi3_URL_base;

            if (strUrl[strUrl.Length - 1] != '/')
            {
                strUrl = strUrl + "/";
            }

            strUrl = strUrl + "put";

            // The request message is built by hand because HttpClient's DeleteAsync takes no
            // content argument, and this DELETE has to carry the JSON body.
            var httpReqMessage = new HttpRequestMessage()
            {
                Content = new StringContent(json_post_data, System.Text.Encoding.UTF8, "application/json"),
                Method = HttpMethod.Delete,
                RequestUri = new Uri(strUrl)
            };

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage msg = httpClient.SendAsync(httpReqMessage).Result;

                if (msg.IsSuccessStatusCode)
                {
                    returnVat.status_code = 200;
                    returnVat.is_succeeded = true;
                }
                else
                {
                    returnVat.status_code = (int)msg.StatusCode;
                    returnVat.is_succeeded = false;
                    returnVat.msg = "POST Error: " + msg.Content.ReadAsStringAsync().Result;
                }
            }
            catch (System.Exception ex)
            {
                returnVat.is_succeeded = false;
                bool bolIsCancel = false;

                // Same connectivity classification as in _GetAPI_Info.
                if (ex is TaskCanceledException && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                {
                    bolIsCancel = true;
                }
                else
                {
                    if (!(ex.InnerException is null) && ex.InnerException is TimeoutException)
                    {
                        bolIsCancel = true;
                    }
                }

                string strInnerError = string.Empty;

                if (!(ex.InnerException is null))
                {
                    if (ex.InnerException.Message.Contains("The remote name could not be resolved"))
                    {
                        bolIsCancel = true;
                    }
                    else
                    {
                        strInnerError = ex.InnerException.Message;
                    }
                }

                returnVat.msg = "POST Error: " + strUrl + " гэсэн POST Api-тай холбогдоход алдаа гарлаа.\n"
                                    + (bolIsCancel ? "\nАЛДАА: InternetConnection issue.\n" : string.Empty)
                                    + "\nEntire Error Message : " + ex.Message
                                    + (strInnerError != string.Empty ? "\nInner Error Message : " + strInnerError : string.Empty);
            }

            return returnVat;
        }

        /// <summary>
        /// Checks a GS1-style check digit for a code of the given length. Digits before the last
        /// are weighted alternately, starting with weight 1 for odd lengths and 3 for even lengths,
        /// and the check digit is (10 - sum mod 10) mod 10. For the 13-digit '4006381333931',
        /// weights 1,3,1,3… over the first 12 digits give 89. 89 mod 10 is 9, and 10 - 9 is 1,
        /// which matches the last digit, so the code is valid.
        /// </summary>
        private static bool IsValidCheckDigit(string strCodeString, int intCodeLength)
        {
            try
            {
                // A wrong length fails before any parsing.
                if (strCodeString.Length != intCodeLength) return false;
                // A non-digit character makes Convert.ToInt32 throw, and a null string throws on
                // Length above. The catch turns both into false.
                var digits = strCodeString.Select(n => Convert.ToInt32(n.ToString())).ToArray();
                var factor = intCodeLength % 2 == 0 ? 3 : 1;
                var factor2 = factor == 3 ? 1 : 3;

                var sum = digits.Take(intCodeLength - 1)
                    .Select((d, i) => d * (i % 2 == 0 ? factor : factor2))
                    .Sum();
                var mod = sum % 10;
                // The outer mod 10 maps a sum already divisible by 10 to check digit 0 rather than
                // 10; for example, a sum of 80 gives 0.
                var calcCheck = (10 - mod) % 10;
                var last = digits.Last();
                return last == calcCheck;
            }
            catch
            {
                return false;
            }

        }
    }
}
