/*
 * Connects the point-of-sale database with the EMD web services. Each public call checks a version
 * setting and dispatches either to an emdv2_ path built on HttpWebRequest or to a v3 path built on
 * HttpClient. The v3 path goes straight to EMD or through the Dravonix helper web API. Every call
 * reads the static emd_token, which any token fetch replaces, and its is_from_dravonix flag picks
 * the v3 route. Most calls refresh the token after an authorization failure and try again, at most
 * three times. Bill sending reads a receipt through stored procedures inside the caller's
 * transaction, posts it, then flags the receipt, rolling that transaction back on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using PluginInterface;
using System.Net;
using Newtonsoft.Json;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace EMD_Staffs
{
    /// <summary>
    /// Holds only static members, so every caller in the process shares the one token and the two
    /// HTTP clients below; a token fetched for one call is the token every later call uses.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Current EMD token, read by every request in this class and null until the first
        /// successful fetch. The emdv2 and direct v3 fetches deserialize it from the EMD response,
        /// while emdv3orion_EMD_Get_Token copies it from the helper's answer. Most methods expect
        /// it to be loaded before they are called.
        /// </summary>
        public static EMD_Token emd_token;
        public static EMD_Receipt emd_receipt;

        /// <summary>
        /// Created lazily by the first direct v3 call and then reused. emdv3_EMD_Get_Token puts a
        /// Basic Authorization header on its default headers, so every other v3 method sets that
        /// header to null before sending; keep that order when adding calls on this client.
        /// </summary>
        static System.Net.Http.HttpClient HTTPclient = null;
        public static bool is_forced_zenrito_sending_running = false;
        public static bool is_EMDJOR100_approved = false;
        public static string EMDJOR100_regno = string.Empty;
        public static string EMDJOR100_merchantTin = string.Empty;
        public static string issuerId = string.Empty;
        /// <summary>
        /// Separate lazily created client for the helper web API. Its DravonixBearer header is
        /// added only while none is set, and it is replaced only after a 401 renewal inside
        /// emdv3orion_EMD_Get_Token.
        /// </summary>
        static System.Net.Http.HttpClient dravonixEMDapiService = null;
        /// <summary>
        /// Set to true after the first successful direct v3 token fetch, and nothing in this class
        /// sets it back. While it is false, a failed direct fetch falls back to the helper route;
        /// once it is true, no fallback happens.
        /// </summary>
        static bool direct_token_loaded = false;

        /// <summary>
        /// Токен авна.
        /// </summary>
        /// <param name="username">Системд нэвтрэх нэр</param>
        /// <param name="password">Нэвтрэх нууц үг</param>
        /// <returns></returns>
        public static EMD_Common_Output EMD_Get_Token(string username , string password)
        {
            // The result stays null when the version setting matches neither 2X nor 3X, and
            // callers that read is_succeeded depend on one of those settings. Under 3X the call
            // may end in emdv3orion_EMD_Get_Token through the fallback inside emdv3_EMD_Get_Token.
            EMD_Common_Output res = null;
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_2X)
            {
                res = emdv2_EMD_Get_Token(username, password);
            }
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_3X)
            {
                res = emdv3_EMD_Get_Token(username, password);
            }

            return res;
        }

        /// <summary>
        /// Posts form-encoded password credentials to the v2 token endpoint and stores the parsed
        /// answer in emd_token. Only the password is URL-escaped; the username goes into the body
        /// as given. A 400 or 401 answer gets a message naming the user.
        /// </summary>
        static EMD_Common_Output emdv2_EMD_Get_Token(string username, string password)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            try
            {
                // Forces TLS 1.2 on the process-wide ServicePointManager setting before the
                // request, as every request in this class does.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                    FormPlugin.DefaultSettings.emd_token_URL_base + "/api/check/getToken");
                sendingJsonRequest.Method = "POST";
                sendingJsonRequest.Headers.Add("Cache-Control", "no-cache");
                sendingJsonRequest.ContentType = "application/x-www-form-urlencoded";

                var json_data = string.Format("grant_type=password&username={0}&password={1}", username, Uri.EscapeDataString(password));
                //Json to buffer
                var buffer = Encoding.ASCII.GetBytes(json_data);
                sendingJsonRequest.ContentLength = buffer.Length;
                Stream stream = sendingJsonRequest.GetRequestStream();
                stream.Write(buffer, 0, buffer.Length);
                stream.Close();

                Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                string resp = reader.ReadToEnd();

                // emd_token is cleared before parsing. If deserialization throws, or yields null
                // so that the next line throws, emd_token is left null and the generic catch
                // reports the failure.
                emd_token = null;
                emd_token = JsonConvert.DeserializeObject<EMD_Token>(resp);
                // loaded_date is stamped from the local clock, not taken from the server response.
                emd_token.loaded_date = DateTime.Now;

                reader.Close();
                reader.Dispose();
                responseStream.Close();
                responseStream.Dispose();
            }
            catch (WebException web_ex)
            {
                op.is_succeeded = false;
                // Only protocol errors carry an HTTP response. A 400 and a 401 get their own
                // messages naming the user, any other status gets the generic text with the
                // exception message, and a protocol error without a response object gets a
                // separate text.
                if (web_ex.Status == WebExceptionStatus.ProtocolError)
                {
                    var response = web_ex.Response as HttpWebResponse;
                    if (response != null)
                    {
                        switch ((int)response.StatusCode)
                        {
                            case 400:
                                op.msg = "Хэрэглэгчийн нэвтрэх нууц үг буруу байна: " + username;
                                break;
                            case 401:
                                op.msg = "Хэрэглэгч авторизацаа давтан оролдсоны дараа хориглогдсон байна: " + username;
                                break;
                            default:
                                op.msg = "Хэрэглэгчийн нэвтрэх явцад алдаа гарлаа: " + username + ": " + web_ex.Message;
                                break;
                        }
                    }
                    //no http status code available
                    else
                    {
                        op.msg = "Токен авахад хэрэглэгчийн нэвтрэх явцад алдаа гарлаа: " + username + ": " + web_ex.Message;
                    }
                }
                else
                {
                    op.msg = "Токен авахад(default) хэрэглэгчийн нэвтрэх явцад алдаа гарлаа: " + username + ": " + web_ex.Message;
                }

            }
            catch (Exception exc)
            {
                op.is_succeeded = false;
                // op.msg has not been assigned on this path, so it is null, and null is not
                // string.Empty; the text is therefore prefixed with a line break.
                op.msg = (op.msg != string.Empty ? Environment.NewLine : string.Empty) + "EMD серверийн хоорондох холболтод алдаа гарлаа, хэрэглэгч: " + username + ": " + exc.Message;
            }
            return op;
        }

        /// <summary>
        /// Under 2X the receipt is read straight from the v2 endpoint. Under 3X it goes through
        /// orionplugin_EMD_Get_Receipt, which picks the direct or the helper route by
        /// emd_token.is_from_dravonix. Any other setting returns null.
        /// </summary>
        public static EMD_Receipt EMD_Get_Receipt(string receiptNumber, string custRegno)
        {
            EMD_Receipt res = null;
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_2X)
            {
                res = emdv2_EMD_Get_Receipt(receiptNumber, custRegno);
            }
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_3X)
            {
                res = orionplugin_EMD_Get_Receipt(receiptNumber, custRegno);
            }
            return res;
        }

        /// <summary>
        /// Fetches one receipt by receipt number and customer register number, with the token in
        /// the query string and all three values appended unescaped. emd_token must be loaded: a
        /// null token throws inside the try and ends in the generic catch.
        /// </summary>
        static EMD_Receipt emdv2_EMD_Get_Receipt(string receiptNumber, string custRegno)
        {
            EMD_Receipt res = new EMD_Receipt();
            res.is_succeeded = true;

            // The loop body ends in break, so only the 401 branch's continue causes another
            // attempt. That allows up to three requests, each made after a successful token
            // refresh.
            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/getReceipt?receiptNumber=" + receiptNumber + 
                        "&custRegno=" + custRegno +
                        "&token=" + emd_token.access_token);
                    sendingJsonRequest.Method = "GET";
                    // GetResponse throws WebException for HTTP error statuses, so 400 and 401
                    // answers are handled in the catch below, not here.
                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    string resp = reader.ReadToEnd();

                    // A body of five characters or fewer is treated as no receipt found. Anything
                    // longer is deserialized.
                    if (resp.Length > 5)
                    {
                        try
                        {
                            // On success res is replaced by the parsed object, so values set on
                            // the earlier instance are dropped. nd_json keeps the raw response
                            // text for later use.
                            res = JsonConvert.DeserializeObject<EMD_Receipt>(resp);
                            res.nd_json = resp;
                            res.is_succeeded = true;
                        }
                        catch (Exception ex)
                        {
                            res.is_succeeded = false;
                            res.msg = "emdv2_EMD_Get_Receipt 4 " + ex.Message;
                        }
                    }
                    else
                    {
                        res.is_succeeded = false;
                        res.msg = "ZENRITO олдсонгүй.";
                    }
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();
                }
                catch (WebException web_ex)
                {
                    res.is_succeeded = false;
                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    res.msg = "emdv2_EMD_Get_Receipt 5  " + web_ex.Message;
                                    break;
                                case 401:
                                    // EMD_Get_Token goes through the version dispatch again and
                                    // replaces emd_token. The continue below applies to the for
                                    // loop, because the switch sits inside the catch, and the next
                                    // attempt rebuilds the URL with the new access_token. After a
                                    // third 401 the loop ends with is_succeeded false.
                                    EMD_Common_Output op = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    if (!op.is_succeeded)
                                    {
                                        res.msg = "Тус програмаас токен авахад алдаа гарлаа," + op.msg;
                                        break;
                                    }
                                    //токен авсан бол давтана. 3 удаа давтана
                                    continue;
                                default:
                                    res.msg = "emdv2_EMD_Get_Receipt 6 " + web_ex.Message;
                                    break;
                            }
                        }
                            //no http status code available
                        else
                        {
                            res.msg = "emdv2_EMD_Get_Receipt 7 " + web_ex.Message;
                        }
                    }
                    else
                    {
                        res.msg = "emdv2_EMD_Get_Receipt 8 " + web_ex.Message;
                    }
                }
                catch (Exception exc)
                {
                    res.is_succeeded = false;
                    res.msg = (res.msg != string.Empty ? Environment.NewLine : string.Empty) + "emdv2_EMD_Get_Receipt 9 " + exc.Message;
                }

                break;
                
            }
            return res;
        }
    
        /// <summary>
        /// Builds the bill to send from two stored procedures run on the caller's connection and
        /// transaction. SP_GET_EBARIMT_RECEIPT returns the product rows and
        /// SP_GET_EBARIMT_RECEIPT_INFO the header row. is_succeeded turns true only after the whole
        /// mapping finishes.
        /// </summary>
        public static EMD_Bill EMD_Load_Bill(string full_id, SqlConnection connInner, SqlTransaction tran)
        {
            EMD_Bill op = new EMD_Bill();
            op.is_succeeded = false;

            SqlDataAdapter adp = new SqlDataAdapter("SP_GET_EBARIMT_RECEIPT", connInner);
            adp.SelectCommand.CommandType = CommandType.StoredProcedure;
            // The transaction is attached because ADO.NET refuses to run a command on a connection
            // with a pending local transaction unless that command's Transaction is set.
            adp.SelectCommand.Transaction = tran;
            DataSet ds = new DataSet();
            if (ds.Tables.IndexOf("ReceiptTempTbl") >= 0)
                ds.Tables.Remove("ReceiptTempTbl");
            adp.SelectCommand.Parameters.Add("@pReceiptId", SqlDbType.NVarChar, 50).Value = full_id;
            try
            {
                adp.Fill(ds, "ReceiptTempTbl");
            }
            catch (Exception adpFillExc)
            {
                // A failed fill rolls back the caller's transaction and returns the SQL error
                // text. A rollback that itself throws is ignored. Either way tran is finished when
                // this returns, so the caller must not try to commit it.
                try { tran.Rollback(); }
                catch { }
                adp.SelectCommand.Parameters.Clear();
                adp.Dispose();
                op.is_succeeded = false;
                op.msg = "SP_GET_EBARIMT_RECEIPT: " + adpFillExc.Message;
                return op;
            }
            adp.SelectCommand.Parameters.Clear();
            adp.Dispose();

            // The second procedure takes the same receipt id and returns the header row that the
            // mapping below reads from Rows[0].
            adp = new SqlDataAdapter("SP_GET_EBARIMT_RECEIPT_INFO", connInner);
            adp.SelectCommand.CommandType = CommandType.StoredProcedure;
            adp.SelectCommand.Transaction = tran;
            if (ds.Tables.IndexOf("ReceiptInfoTbl") >= 0)
                ds.Tables.Remove("ReceiptInfoTbl");
            adp.SelectCommand.Parameters.Add("@pReceiptId", SqlDbType.NVarChar, 50).Value = full_id;
            try
            {
                adp.Fill(ds, "ReceiptInfoTbl");
            }
            catch (Exception adpFillExc)
            {
                try { tran.Rollback(); }
                catch { }
                adp.SelectCommand.Parameters.Clear();
                adp.Dispose();
                op.is_succeeded = false;
                op.msg = "SP_GET_EBARIMT_RECEIPT_INFO: " + adpFillExc.Message;
                return op;
            }
            adp.SelectCommand.Parameters.Clear();
            adp.Dispose();

            // Header totals are summed over the product rows, skipping values listed in
            // FormPlugin.NULL. Net is the TOTALAMT sum plus the INSAMT sum minus the VATAMT sum.
            // Example: rows with TOTALAMT 60 and 40, one INSAMT of 20 and one VATAMT of 10 give
            // total 100, ins 20, vat 10 and net 110.
            double receiptTotalAmt = 0;
            double receiptInsAmt = 0;
            double receiptVatAmt = 0;
            double receiptNetAmt = 0;
            {
                foreach (DataRow sumRow in ds.Tables["ReceiptTempTbl"].Rows)
                {
                    if (!FormPlugin.NULL.Contains(sumRow["TOTALAMT"]))
                        receiptTotalAmt += Convert.ToDouble(sumRow["TOTALAMT"]);
                    if (!FormPlugin.NULL.Contains(sumRow["INSAMT"]))
                        receiptInsAmt += Convert.ToDouble(sumRow["INSAMT"]);
                    if (!FormPlugin.NULL.Contains(sumRow["VATAMT"]))
                        receiptVatAmt += Convert.ToDouble(sumRow["VATAMT"]);
                }
                receiptNetAmt = receiptTotalAmt + receiptInsAmt - receiptVatAmt;
            }

            // Rows[0] assumes the info procedure returned at least one row. An empty result throws
            // IndexOutOfRangeException out of this method, because this part is not inside a try.
            if (!FormPlugin.NULL.Contains(ds.Tables["ReceiptInfoTbl"].Rows[0]["POS_NO"]))
                op.receiptId = Convert.ToInt32(ds.Tables["ReceiptInfoTbl"].Rows[0]["POS_NO"]);

            // posRno comes from INTERNAL_RCPT_NO. emdv2_EMD_Send_Bill refuses to send a bill whose
            // value is blank.
            op.posRno = ds.Tables["ReceiptInfoTbl"].Rows[0]["INTERNAL_RCPT_NO"].ToString();

            // The receipt time is converted to UTC, cut to whole seconds by rebuilding the
            // DateTime, and expressed as seconds since the Unix epoch. Appending "000" then turns
            // it into milliseconds as text. Example: 1234 seconds after the epoch becomes
            // "1234000".
            DateTime salesD = Convert.ToDateTime(ds.Tables["ReceiptInfoTbl"].Rows[0]["RECEIPT_DATE"]).ToUniversalTime();
            op.salesDate = (new DateTime(salesD.Year, salesD.Month, salesD.Day, salesD.Hour, salesD.Minute, salesD.Second) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds.ToString();
            op.salesDate += "000";
            op.totalAmt = Convert.ToDouble(Math.Round(receiptTotalAmt, 2));
            op.status = 1;//Хэвлэсэн
            op.insAmt = Convert.ToDouble(Math.Round(receiptInsAmt, 2));
            op.vatAmt = Convert.ToDouble(Math.Round(receiptVatAmt, 2));
            op.netAmt = Convert.ToDouble(Math.Round(receiptNetAmt, 2));
            // RECEIPT_ID goes through Convert.ToInt32 without the FormPlugin.NULL test that POS_NO
            // gets, so a missing or non-numeric value throws here.
            op.receiptNumber = Convert.ToInt32(ds.Tables["ReceiptInfoTbl"].Rows[0]["RECEIPT_ID"]);
            // detCnt counts every product row, which matches ebarimtDetails.Count after the loop
            // below.
            op.detCnt = Convert.ToInt32(ds.Tables["ReceiptTempTbl"].Rows.Count);
            op.ebarimtDetails = new List<EMD_BillDetails>();
            // Each product row becomes one detail. Quantity keeps five decimals and money values
            // keep two. A column found in FormPlugin.NULL leaves its nullable detail field null,
            // and it is sent as null in the JSON.
            foreach (DataRow dr in ds.Tables["ReceiptTempTbl"].Rows)
            {
                EMD_BillDetails line = new EMD_BillDetails();
                line.barCode = dr["BARCODE"].ToString();
                line.productName = dr["NAME"].ToString();
                if (!FormPlugin.NULL.Contains(dr["COUNT"]))
                    line.quantity = Math.Round(Convert.ToDouble(dr["COUNT"]), 5);
                if (!FormPlugin.NULL.Contains(dr["INSAMT"]))
                    line.insAmt = Convert.ToDouble(Math.Round(Convert.ToDouble(dr["INSAMT"]), 2));
                if (!FormPlugin.NULL.Contains(dr["TOTALAMT"]))
                    line.totalAmt = Convert.ToDouble(Math.Round(Convert.ToDouble(dr["TOTALAMT"]), 2));
                if (!FormPlugin.NULL.Contains(dr["COSTAMT"]))
                    line.price = Convert.ToDouble(Math.Round(Convert.ToDouble(dr["COSTAMT"]), 2));
                if (!FormPlugin.NULL.Contains(dr["DT_ID"]))
                    line.detailId = Convert.ToInt32(dr["DT_ID"]);
                if (!FormPlugin.NULL.Contains(dr["TBLT_ID"]))
                    line.tbltId = Convert.ToInt32(dr["TBLT_ID"]);
                if (!FormPlugin.NULL.Contains(dr["PACK_GROUP"]))
                    line.packGroup = Convert.ToInt32(dr["PACK_GROUP"]);
                op.ebarimtDetails.Add(line);
            }

            op.is_succeeded = true;
            return op;
        }

        /// <summary>
        /// Sends for real, without the preview mode.
        /// </summary>
        public static EMD_Common_Output EMD_Send_Bill(string full_id, SqlConnection connInner, SqlTransaction tran)
        {
            return EMD_Send_Bill(full_id, connInner, tran, false);
        }

        /// <summary>
        /// Under 2X with is_get_json set, nothing is sent: the loaded bill is serialized,
        /// re-indented and returned in msg with is_succeeded left false, so callers of this mode
        /// read msg only. Under 3X a fixed failure is returned, because no v3 bill upload exists
        /// here.
        /// </summary>
        public static EMD_Common_Output EMD_Send_Bill(string full_id, SqlConnection connInner, SqlTransaction tran, bool is_get_json)
        {
            EMD_Common_Output op = null;
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_2X)
            {
                if (is_get_json)
                {
                    string json = JsonConvert.SerializeObject(EMD_Load_Bill(full_id, connInner, tran));
                    StringReader jsonReader = new StringReader(json);
                    try
                    {
                        StringWriter stringWriter = new StringWriter();

                        try
                        {
                            // Copying the tokens through a JsonTextWriter with Formatting.Indented
                            // only changes the layout; the content stays the same.
                            JsonTextReader jsonTextReader = new JsonTextReader(jsonReader);
                            JsonTextWriter jsonTextWriter = new JsonTextWriter(stringWriter);
                            jsonTextWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
                            jsonTextWriter.WriteToken(jsonTextReader);

                            json = stringWriter.ToString();
                        }
                        finally { stringWriter.Dispose(); }
                    }
                    finally
                    {
                        jsonReader.Dispose();
                    }
                    op = new EMD_Common_Output();
                    op.msg = json;
                    return op;
                }
                // Under 2X without preview, emdv2_EMD_Send_Bill performs the database and network
                // steps.
                op = emdv2_EMD_Send_Bill(full_id, connInner, tran);
            }
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_3X)
            {
                op = new EMD_Common_Output();
                op.is_succeeded = false;
                op.msg = "Ebarimt v3 системэд POST биелүүлдэггүй!"; 
            }

            return op;
        }

        /// <summary>
        /// Баримтыг уншаад дамжуулна.
        /// </summary>
        /// <param name="full_id"></param>
        /// <returns></returns>
        static EMD_Common_Output emdv2_EMD_Send_Bill(string full_id, SqlConnection connInner, SqlTransaction tran)
        {
            // Sends one receipt in four steps. It loads the bill, rejects it when it has no rows
            // or no internal receipt number, posts it with up to three attempts, then flags the
            // RECEIPT row. Every failure rolls tran back; only an existing receipt without product
            // rows leads to a commit. On success tran is left open for the caller to commit.
            EMD_Common_Output op = new EMD_Common_Output(); op.is_succeeded = true;
            //Баримтын мөрүүдийг авна.
            EMD_Bill bill = EMD_Load_Bill(full_id, connInner, tran);

            // When no product rows load, receipt_detail is queried directly to tell an existing
            // receipt with no sendable lines apart from a receipt that does not exist.
            if (FormPlugin.NULL.Contains(bill.ebarimtDetails) || bill.ebarimtDetails.Count == 0)
            {
                //1. Мөр байхгүй бол анхааруулга бүртгэнэ.
                DataSet ds = new DataSet();
                // full_id is embedded in the SQL text as a quoted literal with its single quotes
                // doubled, and a null full_id becomes an empty string.
                FormPlugin.DBRes.Fill(ds, "select top 1 pos_no, printed_user_id, printed_date_time from receipt_detail where pos_no = '" + (full_id ?? string.Empty).Replace("'", "''") + "'", "ReceiptFristRow", CommandType.Text, false, connInner, tran);
                if (ds.Tables["ReceiptFristRow"].Rows.Count > 0)
                {
                    //Баримт байгаа боловч барааны мөрүүд олдсонгүй.
                    SqlCommand comm1 = new SqlCommand(
                        "insert into EBARIMT_MSG(MSG_ID, WARNING_TYPE, REFERENCE_NO, REFERENCE_TEXT, GIVEN_DATE_TIME, GIVEN_USER_ID ) " +
                        "values (dbo.FKM_TABLE_ID('EBARIMT_MSG','MSG_ID'), '11', @pReceiptId, 'Json форматад нэхэмжлэх бүрдээгүй.', GETDATE(), " + FormPlugin.UserID.ToString() + ")"
                        , connInner);
                    comm1.Transaction = tran;
                    comm1.Parameters.Add("@pReceiptId", SqlDbType.NVarChar, 200).Value = full_id;
                    comm1.Parameters.Add("@pUserId", SqlDbType.Int).Value = FormPlugin.UserID;
                    try { comm1.ExecuteNonQuery(); }
                    catch (Exception exc)
                    {
                        try { tran.Rollback(); }
                        catch { }
                        op.is_succeeded = false;
                        op.msg = "INSERT INTO EBARIMT_MSG ERROR: " + exc.Message;
                        return op;
                    }
                    comm1.Dispose();

                    // After the warning row of type '11' is inserted in EBARIMT_MSG, with its key
                    // from dbo.FKM_TABLE_ID and the user id written into the SQL text,
                    // EBarimt_Staffs.Actions.ReturnBill runs on the same connection and
                    // transaction.
                    EBarimt_Staffs.Actions.ReturnBill(full_id, connInner, tran);
                    // SqlTransaction.Connection becomes null once the transaction is committed or
                    // rolled back, so this test skips a transaction that is already finished. The
                    // commit keeps the work done in tran even though this method reports failure.
                    try { if (tran != null && tran.Connection != null) tran.Commit(); }
                    catch { }
                    op.is_succeeded = false;
                    op.msg = "Дамжуулах баримтын мөр олдсонгүй.";
                }
                else
                {
                    try { if (tran != null && tran.Connection != null) tran.Rollback(); }
                    catch { }
                    op.is_succeeded = false;
                    op.msg = "Баримтын мөр олдсонгүй";
                }
                return op;
            }

            // This test comes after the row test, so a bill that has neither rows nor posRno takes
            // the row branch above. A value of only spaces also counts as blank.
            if (FormPlugin.NULL.Contains(bill.posRno) || bill.posRno.Trim() == string.Empty)
            {
                //2. pos_no байхгүй бол битүүлээгүй гэж үзнэ.
                if (tran != null && tran.Connection != null)
                {
                    try { tran.Rollback(); }
                    catch { }
                }
                op.is_succeeded = false;
                op.msg = "Баримт битүүлээгүй байна. Дамжуулах боломжгүй";
                return op;
            }

            string sendingJsonData = string.Empty;
            try
            {
                // Serialization includes every public property of EMD_Bill, including
                // is_succeeded, msg and the fields EMD_Load_Bill leaves unset.
                sendingJsonData = JsonConvert.SerializeObject(bill);
            }
            catch (Exception sendingJsonDataExc)
            {
                if (tran != null && tran.Connection != null)
                {
                    try { tran.Rollback(); }
                    catch { }
                }
                op.is_succeeded = false;
                op.msg = "sendingJsonData 1 " + sendingJsonDataExc.Message;
                return op;
            }

            // As in the other v2 calls, the trailing break limits repeats to the 401 path. Every
            // other outcome either returns from inside the loop or leaves it after one accepted
            // post.
            for (int i = 1; i <= 3; i++)
            {
                //sending Receipt 
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/putReceipt?token=" + emd_token.access_token);//Нэхэмжлэх дамжуулна.
                    // The body is encoded as UTF-8 to match the charset named in ContentType.
                    // ContentLength has to be set before GetRequestStream is called.
                    sendingJsonRequest.ContentType = "application/json;charset=utf-8";
                    sendingJsonRequest.Method = "POST";
                    // The upload timeout is 180000 ms, three minutes, instead of the
                    // HttpWebRequest default of 100 seconds.
                    sendingJsonRequest.Timeout = 180000;

                    //Json to buffer
                    var buffer = Encoding.UTF8.GetBytes(sendingJsonData);
                    sendingJsonRequest.ContentLength = buffer.Length;
                    Stream stream = sendingJsonRequest.GetRequestStream();
                    try
                    {
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                    finally { stream.Dispose(); }
                    // GetResponse throws WebException for HTTP error statuses, so 4xx and 5xx
                    // answers end up in the catch below.
                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    string resp = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();

                    // Only code 1000 counts as accepted. Any other code rolls back and returns
                    // EMD's code and message. code is Int16?, so a missing code turns into an
                    // empty string here and fails the test without throwing.
                    EMD_msg_result res = JsonConvert.DeserializeObject<EMD_msg_result>(resp);
                    if (res.code.ToString() != "1000")
                    {
                        if (tran != null && tran.Connection != null)
                        {
                            try { tran.Rollback(); }
                            catch { }
                        }
                        op.is_succeeded = false;
                        op.msg = "Get EMD response: \"" + res.code?.ToString() + ": " + res.msg;
                        return op;
                    }

                    op.is_succeeded = true;
                }
                catch (WebException web_ex)
                {
                    // Every WebException rolls tran back before the status is examined, so the
                    // rollback also happens before a 401 retry.
                    op.is_succeeded = false;
                    if (tran != null && tran.Connection != null)
                    {
                        try { tran.Rollback(); }
                        catch { }
                    }

                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    op.msg = "EMD_Send_Bill 2 " + web_ex.Message;
                                    break;
                                case 401:
                                    // op12 is the refresh result. On success the continue posts
                                    // again with the new token; on failure the refresh error
                                    // becomes the message and the method returns.
                                    EMD_Common_Output op12 = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    if (!op12.is_succeeded)
                                    {
                                        op.msg = "Тус програмаас токен авахад алдаа гарлаа," + op12.msg;
                                        break;
                                    }
                                    //токен авсан бол давтаж нэхэмжлэх дамжуулна.
                                    continue;
                                default:
                                    op.msg = "EMD_Send_Bill 3" + web_ex.Message;
                                    break;
                            }
                        }
                        //no http status code available
                        else
                        {
                            op.msg = "EMD_Send_Bill 4 " + web_ex.Message;
                        }
                    }
                    else
                    {
                        op.msg = "EMD_Send_Bill 5 " + web_ex.Message;
                    }
                    // Any WebException that does not continue ends the method here, with the
                    // rollback already done.
                    return op;
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = (op.msg != string.Empty ? Environment.NewLine : string.Empty) + "EMD_Send_Bill 6 " + exc.Message;
                    return op;

                }

                break;
            }
            // Reached only after a code 1000 answer. It sets EBARIMT_FLAG and assigns TTD_NUMBER
            // from the largest positive TTD_NUMBER in the whole RECEIPT table. Example: a current
            // maximum of 5 gives ((5 + 1) % 9999) + 1 = 7, and a maximum of 9998 gives (9999 %
            // 9999) + 1 = 1.
            SqlCommand comm = new SqlCommand(string.Empty, connInner);
            comm.Transaction = tran;
            comm.CommandText =
                "UPDATE RECEIPT SET EBARIMT_FLAG = 'Y' " +
                ", TTD_NUMBER = ((select (isnull(max(TTD_NUMBER), 0) + 1) from RECEIPT where isnull(TTD_NUMBER,0) > 0) % 9999) + 1 " +
                " WHERE POS_NO = @pPosNo ";
            // POS_NO is matched against full_id, the same key passed to both stored procedures.
            comm.Parameters.Add("@pPosNo", SqlDbType.NVarChar, 50).Value = full_id ?? string.Empty;

            // A failed update rolls tran back and reports the SQL error after EMD has already
            // accepted the receipt.
            try { comm.ExecuteNonQuery(); }
            catch (Exception exc)
            {
                if (tran != null && tran.Connection != null)
                {
                    try
                    {
                        tran.Rollback();
                    }
                    catch { }
                }
                op.is_succeeded = false;
                op.msg = "EMD_Send_Bill 7 " + exc.Message;
                return op;
            }

            return op;
        }

        /// <summary>
        /// Looks up the receipt's internal_rcpt_no by pos_no and asks EMD's returnBill endpoint to
        /// return it. On code 1000 it sets EBARIMT_FLAG to 'Y' in the caller's transaction.
        /// Failures roll tran back; success leaves it open for the caller.
        /// </summary>
        public static EMD_Common_Output EMD_Return_Bill(string full_id, SqlConnection connInner, SqlTransaction tran)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            DataSet ds = new DataSet();
            // Uses the same quoted-literal lookup as emdv2_EMD_Send_Bill. When no receipt matches,
            // a failure is returned without touching tran.
            FormPlugin.DBRes.Fill(ds, "select top 1 internal_rcpt_no from receipt where pos_no = '" + (full_id ?? string.Empty).Replace("'", "''") + "'", "ReceiptFristRow", CommandType.Text, false, connInner, tran);
            if (ds.Tables["ReceiptFristRow"].Rows.Count == 0)
            {
                op.is_succeeded = false;
                op.msg = full_id + "  тийм баримт олдсонгүй";
                return op;
            }

            // The row is read with the upper-case column name. DataColumnCollection matches names
            // case-insensitively when there is no exact match, so the lower-case select list still
            // resolves.
            string internal_rcpt_no = ds.Tables["ReceiptFristRow"].Rows[0]["INTERNAL_RCPT_NO"].ToString();

            // Unlike the other v2 calls, this one fetches a token first when none is loaded, so
            // the first URL build below has a token to read.
            if (emd_token == null)
            {
                EMD_Common_Output _op = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                if (!_op.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = "Тус програмаас токен авахад алдаа гарлаа," + _op.msg;
                    return op;
                }
            }
            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // internal_rcpt_no and the token are appended to the query string unescaped.
                    // This uses the same retry rule as the other v2 calls, where only a successful
                    // 401 refresh repeats.
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/returnBill?token=" + emd_token.access_token + "&internal_rcpt_no=" + internal_rcpt_no);
                    sendingJsonRequest.Method = "GET";
                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    EMD_msg_result res = JsonConvert.DeserializeObject<EMD_msg_result>(reader.ReadToEnd());

                    // Code 1000 means accepted, the same test the putReceipt answer gets. Any
                    // other code rolls back and returns EMD's code and message.
                    if (res.code.ToString() != "1000")
                    {
                        if (tran != null && tran.Connection != null)
                        {
                            try { tran.Rollback(); }
                            catch { }
                        }
                        op.is_succeeded = false;
                        op.msg = "Return EMD response: \"" + res.code?.ToString() + ": " + res.msg;
                        return op;
                    }

                    // Acceptance by EMD is only half of the return; the database flag below still
                    // has to be written.
                    op.is_succeeded = true;
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();
                }
                catch (WebException web_ex)
                {
                    op.is_succeeded = false;
                    if (tran != null && tran.Connection != null)
                        tran.Rollback();

                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    op.msg = "Return EMD response 2: " + web_ex.Message;
                                    break;
                                case 401:
                                    EMD_Common_Output _op = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    if (!_op.is_succeeded)
                                    {
                                        op.msg = "Тус програмаас токен авахад алдаа гарлаа," + _op.msg;
                                        break;
                                    }
                                    //токен авсан бол давтана.
                                    continue;
                                default:
                                    op.msg = "Return EMD response 3: " + web_ex.Message;
                                    break;
                            }
                        }
                        //no http status code available
                        else
                        {
                            op.msg = "Return EMD response 4: " + web_ex.Message;
                        }
                    }
                    else
                    {
                        op.msg = "Return EMD response 5: " + web_ex.Message;
                    }
                    return op;
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = (op.msg != string.Empty ? Environment.NewLine : string.Empty) + "Return EMD response 6: " + exc.Message;
                    return op;

                }

                break;
            }

            // On a return only EBARIMT_FLAG is set; TTD_NUMBER keeps its current value.
            SqlCommand comm = new SqlCommand(string.Empty, connInner);
            comm.Transaction = tran;
            comm.CommandText =
             "update receipt set " +
             "EBARIMT_FLAG = 'Y'" +
             " where pos_no = @pPosNo";
            comm.Parameters.Add("@pPosNo", SqlDbType.NVarChar, 50).Value = full_id ?? string.Empty;
            // A failed update rolls tran back and reports failure after EMD has already accepted
            // the return.
            try { comm.ExecuteNonQuery(); }
            catch (Exception exc)
            {
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                comm.Dispose();

                op.is_succeeded = false;
                op.msg = "going to return on bill table " + exc.Message;
                return op;
            }
            comm.Dispose();

            return op;
        }

        #region ListFunction
        /// <summary>
        /// Always uses the v2 list endpoint, whatever the version setting.
        /// </summary>
        public static bool EMD_Get_List(EMD_List_items all_items)
        {
            return emdv2_EMD_Get_List(all_items);
        }

        /// <summary>
        /// Жагсаалтыг хуудаслан татна.
        /// </summary>
        /// <param name="all_items"></param>
        /// <returns></returns>
        static bool emdv2_EMD_Get_List(EMD_List_items all_items)
        {
            // Downloads the goods list page by page into all_items.data. It returns false on the
            // first network or parse failure, after logging that failure to INFO_CONN_LOG. The
            // caller must pass a non-null all_items to see the results, because a replacement
            // created here stays local.
            int tmp_total = 0;
            int tmp_skipped = 0;
            int page = 1;
            int page_size = 1000;
            bool has_more = true;

            if (all_items == null) all_items = new EMD_List_items();
            if (all_items.data == null) all_items.data = new List<EMD_List_item>();

            string resp = string.Empty;
            // A token is fetched only when none is loaded. A failed fetch returns false without
            // logging.
            if (emd_token == null && !EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password).is_succeeded)
                return false;

            // Paging example with total 2500 and page_size 1000. Pages 1 and 2 see 2500 > skipped
            // + 1000 and keep has_more. Before page 3, 2500 <= 2000 + 1000 clears it, page 3 is
            // still requested, and then the loop ends. An empty page ends the loop at once.
            while (has_more)
            {
                // tmp_total is 0 until the first page arrives, so the first request always runs.
                // The test runs before the request, so clearing has_more still lets the current
                // page be fetched.
                if (tmp_total > 0 && tmp_total <= tmp_skipped + page_size)
                    has_more = false;

                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/lists?token=" + emd_token.access_token + "&page=" + page.ToString() + 
                        "&size=" + page_size.ToString());
                    sendingJsonRequest.Method = "POST";
                    sendingJsonRequest.ContentType = "application/json;charset=utf-8";
                    // Each page request times out after 20 seconds.
                    sendingJsonRequest.Timeout = 20000;

                    // The body is a default-constructed EMD_List_Param, so every filter field is
                    // sent with its default value. Paging itself is driven by the page and size
                    // values in the URL.
                    EMD_List_Param list_param = new EMD_List_Param();
                    var buffer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list_param));
                    sendingJsonRequest.ContentLength = buffer.Length;
                    Stream stream = sendingJsonRequest.GetRequestStream();
                    try
                    {
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                    finally { stream.Dispose(); }

                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    resp = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();
                }
                catch (WebException web_ex)
                {
                    // final_error collects a message for each kind of failure. It is written to
                    // INFO_CONN_LOG rather than returned, so callers only see false.
                    string final_error = string.Empty;

                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    final_error = "EMD_Get_List(EMD_List_items all_items) 1 " + web_ex.Message;
                                    break;
                                case 401:
                                    // A 401 refreshes the token but leaves final_error empty. The
                                    // method still logs an empty message and returns false, so the
                                    // caller has to run the download again to use the new token.
                                    EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    break;
                                default:
                                    final_error = "EMD_Get_List(EMD_List_items all_items) 2 " + web_ex.Message;
                                    break;
                            }
                        }
                        //no http status code available
                        else
                        {
                            final_error = "EMD_Get_List(EMD_List_items all_items) 3 " + web_ex.Message;
                        }
                    }
                    else
                    {
                        final_error = "EMD_Get_List(EMD_List_items all_items) 4 " + web_ex.Message;
                    }

                    // The log insert runs on FormPlugin.DBRes.conn without a transaction. An
                    // insert failure is ignored, so the original failure still returns false.
                    SqlCommand conLogComm = new SqlCommand("insert into INFO_CONN_LOG(ERROR_MSG, ERROR_DATE, IS_SUCCESS, USER_ID) values (@pErrorMsg, @pErrorDate, @pIsSuccess, @pUserID)", FormPlugin.DBRes.conn);
                    conLogComm.Parameters.Add("@pErrorMsg", SqlDbType.NVarChar, 1000).Value = final_error;
                    conLogComm.Parameters.Add("@pErrorDate", SqlDbType.DateTime).Value = DateTime.Now;
                    conLogComm.Parameters.Add("@pIsSuccess", SqlDbType.Bit).Value = false;
                    conLogComm.Parameters.Add("@pUserID", SqlDbType.Int).Value = FormPlugin.DefaultSettings.suulgats_id;
                    try { conLogComm.ExecuteNonQuery(); }
                    catch { }

                    return false;
                }

                EMD_List_items temp = new EMD_List_items();
                try
                {
                    // Only JsonException is caught here. A parse failure is logged with the
                    // serializer's message and returns false like a network failure.
                    temp = JsonConvert.DeserializeObject<EMD_List_items>(resp);
                }
                catch (JsonException exx)
                {
                    SqlCommand conLogComm = new SqlCommand("insert into INFO_CONN_LOG(ERROR_MSG, ERROR_DATE, IS_SUCCESS, USER_ID) values (@pErrorMsg, @pErrorDate, @pIsSuccess, @pUserID)", FormPlugin.DBRes.conn);
                    conLogComm.Parameters.Add("@pErrorMsg", SqlDbType.NVarChar, 1000).Value = "Серверээс татагдаж ирсэн өгөгдөл буруу: " + exx.Message;
                    conLogComm.Parameters.Add("@pErrorDate", SqlDbType.DateTime).Value = DateTime.Now;
                    conLogComm.Parameters.Add("@pIsSuccess", SqlDbType.Bit).Value = false;
                    conLogComm.Parameters.Add("@pUserID", SqlDbType.Int).Value = FormPlugin.DefaultSettings.suulgats_id;
                    try { conLogComm.ExecuteNonQuery(); }
                    catch { }
                    return false;
                }

                // Each page's items are appended in server order, and duplicates across pages are
                // kept.
                foreach (EMD_List_item secondsitem in temp.data)
                {
                    all_items.data.Add(secondsitem);
                }
                // total is read from the first page only; totals on later pages are ignored.
                if (tmp_total == 0)
                    tmp_total = temp.total;
                // tmp_skipped counts the items actually received, and the has_more test compares
                // it with total.
                tmp_skipped += temp.data.Count;
                if (temp.data.Count == 0)
                    break;
                page++;
            }

            return true;
        }

        /// <summary>
        /// Always uses the v2 save path, whatever the version setting.
        /// </summary>
        public static bool EMD_Save_List(EMD_List_items list_items, SqlConnection connInner)
        {
            return emdv2_EMD_Save_List(list_items, connInner);
        }

        /// <summary>
        /// Татагдсан жагсаалтыг дата санд хадгална.
        /// </summary>
        /// <param name="list_items"></param>
        /// <param name="connInner"></param>
        /// <returns></returns>
        static bool emdv2_EMD_Save_List(EMD_List_items list_items, SqlConnection connInner)
        {
            // Saves each downloaded item through SP_SAVE_EMD_GOODS_SERVICE_API on connInner
            // without a transaction, one call per item, so items saved before a failure stay
            // saved. The first failure is logged to INFO_CONN_LOG on the same connection and
            // returns false without saving the rest.
            SqlCommand save_SP = new SqlCommand(string.Empty, connInner);
            save_SP.CommandText = "SP_SAVE_EMD_GOODS_SERVICE_API";
            save_SP.CommandType = CommandType.StoredProcedure;

            foreach (EMD_List_item one_item in list_items.data)
            {
                // Parameters are cleared and rebuilt for each item, so one command object serves
                // the whole list.
                save_SP.Parameters.Clear();

                // id is a plain int and is sent as given. Every other field is sent as
                // DBNull.Value when FormPlugin.NULL contains it. tbltLifeDate is the exception: it
                // also has to parse as a number, and it is then truncated to long and turned into
                // a DateTime through ND_TimeStamp_To_Date.
                save_SP.Parameters.Add("@PBILL_ID", SqlDbType.Int).Value = one_item.id;
                if (!FormPlugin.NULL.Contains(one_item.tbltNameMon))
                    save_SP.Parameters.Add("@PTBLT_NAME_MON", SqlDbType.NVarChar, 500).Value = one_item.tbltNameMon;
                else
                    save_SP.Parameters.Add("@PTBLT_NAME_MON", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltNameInter))
                    save_SP.Parameters.Add("@PTBLT_NAME_INTER", SqlDbType.NVarChar, 500).Value = one_item.tbltNameInter;
                else
                    save_SP.Parameters.Add("@PTBLT_NAME_INTER", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltNameSales))
                    save_SP.Parameters.Add("@PTBLT_NAME_SALES", SqlDbType.NVarChar, 500).Value = one_item.tbltNameSales;
                else
                    save_SP.Parameters.Add("@PTBLT_NAME_SALES", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltType))
                    save_SP.Parameters.Add("@PTBLT_TYPE", SqlDbType.Int).Value = one_item.tbltType;
                else
                    save_SP.Parameters.Add("@PTBLT_TYPE", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltSizeUnit))
                    save_SP.Parameters.Add("@PTBLT_SIZE_UNIT", SqlDbType.Int).Value = one_item.tbltSizeUnit;
                else
                    save_SP.Parameters.Add("@PTBLT_SIZE_UNIT", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltSizeMixture))
                    save_SP.Parameters.Add("@PTBLT_SIZE_MIXTURE", SqlDbType.NVarChar, 500).Value = one_item.tbltSizeMixture;
                else
                    save_SP.Parameters.Add("@PTBLT_SIZE_MIXTURE", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltManufacture))
                    save_SP.Parameters.Add("@PTBLT_MANUFACTURE", SqlDbType.NVarChar, 500).Value = one_item.tbltManufacture;
                else
                    save_SP.Parameters.Add("@PTBLT_MANUFACTURE", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltCountryId))
                    save_SP.Parameters.Add("@PTBLT_COUNTRY_ID", SqlDbType.Int).Value = one_item.tbltCountryId;
                else
                    save_SP.Parameters.Add("@PTBLT_COUNTRY_ID", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltBarCode))
                    save_SP.Parameters.Add("@PTBLT_BARCODE", SqlDbType.NVarChar, 50).Value = one_item.tbltBarCode;
                else
                    save_SP.Parameters.Add("@PTBLT_BARCODE", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                //Зөвхөн тоон утгатай үед огноо болгоно.
                if (!FormPlugin.NULL.Contains(one_item.tbltLifeDate) && FormPlugin.MiniFunc.isFloat(one_item.tbltLifeDate))
                    save_SP.Parameters.Add("@PTBLT_LIFE_DATE", SqlDbType.DateTime).Value = ND_TimeStamp_To_Date((long)Convert.ToDouble(one_item.tbltLifeDate));
                else
                    save_SP.Parameters.Add("@PTBLT_LIFE_DATE", SqlDbType.DateTime).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltIsDiscount))
                    save_SP.Parameters.Add("@PTBLT_IS_DISCOUNT", SqlDbType.Int).Value = one_item.tbltIsDiscount;
                else
                    save_SP.Parameters.Add("@PTBLT_IS_DISCOUNT", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.status))
                    save_SP.Parameters.Add("@PTBLT_STATUS", SqlDbType.Int).Value = one_item.status;
                else
                    save_SP.Parameters.Add("@PTBLT_STATUS", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltDiscountPerc))
                    save_SP.Parameters.Add("@PTBLT_DISCOUNT_PERC", SqlDbType.Decimal).Value = one_item.tbltDiscountPerc;
                else
                    save_SP.Parameters.Add("@PTBLT_DISCOUNT_PERC", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltPackingCnt))
                    save_SP.Parameters.Add("@PTBLT_PACKING_CNT", SqlDbType.NVarChar, 50).Value = one_item.tbltPackingCnt;
                else
                    save_SP.Parameters.Add("@PTBLT_PACKING_CNT", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltMaxPrice))
                    save_SP.Parameters.Add("@PTBLT_MAX_PRICE", SqlDbType.Decimal).Value = one_item.tbltMaxPrice;
                else
                    save_SP.Parameters.Add("@PTBLT_MAX_PRICE", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltDiscountAmt))
                    save_SP.Parameters.Add("@PTBLT_DISCOUNT_AMT", SqlDbType.Decimal).Value = one_item.tbltDiscountAmt;
                else
                    save_SP.Parameters.Add("@PTBLT_DISCOUNT_AMT", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltTypeName))
                    save_SP.Parameters.Add("@PTBLT_TYPE_NAME", SqlDbType.NVarChar, 500).Value = one_item.tbltTypeName;
                else
                    save_SP.Parameters.Add("@PTBLT_TYPE_NAME", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltGroup))
                    save_SP.Parameters.Add("@PTBLT_GROUP", SqlDbType.Int).Value = one_item.tbltGroup;
                else
                    save_SP.Parameters.Add("@PTBLT_GROUP", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltDiagnosis))
                    save_SP.Parameters.Add("@PTBLT_DIAGNOSIS", SqlDbType.NVarChar, 500).Value = one_item.tbltDiagnosis;
                else
                    save_SP.Parameters.Add("@PTBLT_DIAGNOSIS", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltMaxDay))
                    save_SP.Parameters.Add("@PTBLT_MAX_DAY", SqlDbType.NVarChar, 50).Value = one_item.tbltMaxDay;
                else
                    save_SP.Parameters.Add("@PTBLT_MAX_DAY", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.description))
                    save_SP.Parameters.Add("@pDESCRIPTION", SqlDbType.NVarChar, 500).Value = one_item.description;
                else
                    save_SP.Parameters.Add("@pDESCRIPTION", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.groupCode))
                    save_SP.Parameters.Add("@PGROUP_CODE", SqlDbType.NVarChar, 500).Value = one_item.groupCode;
                else
                    save_SP.Parameters.Add("@PGROUP_CODE", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.costValue))
                    save_SP.Parameters.Add("@PCOST_VALUE", SqlDbType.Decimal).Value = one_item.costValue;
                else
                    save_SP.Parameters.Add("@PCOST_VALUE", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltBCode))
                    save_SP.Parameters.Add("@PTBLT_BCODE", SqlDbType.Int).Value = one_item.tbltBCode;
                else
                    save_SP.Parameters.Add("@PTBLT_BCODE", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltSCode))
                    save_SP.Parameters.Add("@PTBLT_SCODE", SqlDbType.Int).Value = one_item.tbltSCode;
                else
                    save_SP.Parameters.Add("@PTBLT_SCODE", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltCode))
                    save_SP.Parameters.Add("@PTBLT_CODE", SqlDbType.Int).Value = one_item.tbltCode;
                else
                    save_SP.Parameters.Add("@PTBLT_CODE", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltUnitDisAmt))
                    save_SP.Parameters.Add("@PTBLT_UNIT_DIS_AMT", SqlDbType.Decimal).Value = one_item.tbltUnitDisAmt;
                else
                    save_SP.Parameters.Add("@PTBLT_UNIT_DIS_AMT", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltUpdatedDesc))
                    save_SP.Parameters.Add("@PTBLT_UPDATED_DESC", SqlDbType.NVarChar, 500).Value = one_item.tbltUpdatedDesc;
                else
                    save_SP.Parameters.Add("@PTBLT_UPDATED_DESC", SqlDbType.NVarChar, 500).Value = DBNull.Value;
                // tbltUpdatedDate stays a raw Int64 in a BigInt parameter, unlike tbltLifeDate,
                // which becomes a DateTime.
                if (!FormPlugin.NULL.Contains(one_item.tbltUpdatedDate))
                    save_SP.Parameters.Add("@PTBLT_UPDATED_DATE", SqlDbType.BigInt).Value = one_item.tbltUpdatedDate;
                else
                    save_SP.Parameters.Add("@PTBLT_UPDATED_DATE", SqlDbType.BigInt).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltRegCode))
                    save_SP.Parameters.Add("@PTBLT_REG_CODE", SqlDbType.NVarChar, 200).Value = one_item.tbltRegCode;
                else
                    save_SP.Parameters.Add("@PTBLT_REG_CODE", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.PACK_GROUP))
                    save_SP.Parameters.Add("@PTBLT_PACK_GROUP", SqlDbType.Int).Value = one_item.PACK_GROUP;
                else
                    save_SP.Parameters.Add("@PTBLT_PACK_GROUP", SqlDbType.Int).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.tbltUnitPrice))
                    save_SP.Parameters.Add("@PTBLT_UNIT_PRICE", SqlDbType.Decimal).Value = one_item.tbltUnitPrice;
                else
                    save_SP.Parameters.Add("@PTBLT_UNIT_PRICE", SqlDbType.Decimal).Value = DBNull.Value;
                if (!FormPlugin.NULL.Contains(one_item.isBc))
                    save_SP.Parameters.Add("@PIS_BC", SqlDbType.Int).Value = one_item.isBc;
                else
                    save_SP.Parameters.Add("@PIS_BC", SqlDbType.Int).Value = DBNull.Value;
                try { save_SP.ExecuteNonQuery(); }
                catch (Exception exc)
                {
                    // The command is disposed before the failure is logged, so the loop cannot go
                    // on to later items.
                    save_SP.Parameters.Clear();
                    save_SP.Dispose();

                    SqlCommand conLogComm = new SqlCommand("insert into INFO_CONN_LOG(ERROR_MSG, ERROR_DATE, IS_SUCCESS, USER_ID) values (@pErrorMsg, @pErrorDate, @pIsSuccess, @pUserID)", connInner);
                    conLogComm.Parameters.Add("@pErrorMsg", SqlDbType.NVarChar, 1000).Value = "SP_SAVE_EMD_GOODS_SERVICE_API болсонгүй: " + exc.Message;
                    conLogComm.Parameters.Add("@pErrorDate", SqlDbType.DateTime).Value = DateTime.Now;
                    conLogComm.Parameters.Add("@pIsSuccess", SqlDbType.Bit).Value = false;
                    conLogComm.Parameters.Add("@pUserID", SqlDbType.Int).Value = FormPlugin.DefaultSettings.suulgats_id;
                    try { conLogComm.ExecuteNonQuery(); }
                    catch { }

                    return false;
                }
            }

            save_SP.Parameters.Clear();
            save_SP.Dispose();

            return true;
        }

        /// <summary>
        /// Chooses the path by posapi_Version, not by emdjor_Version.
        /// </summary>
        public static EMD_Common_Output EMD_CheckPosRno(string posRno)
        {
            EMD_Common_Output res = null;
            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_2X)
            {
                res = emdv2_EMD_CheckPosRno(posRno);
            }
            if (FormPlugin.DefaultSettings.posapi_Version == FormPlugin.DefaultSettings.POSAPI_VERSION.POSAPI_3X)
            {
                // Under 3X, a missing token or one fetched directly goes to emdv3_EMD_CheckPosRno,
                // which rejects a missing token. A token built from the helper's answer goes to
                // the helper route.
                if (emd_token == null || (emd_token != null && !emd_token.is_from_dravonix))
                    res = emdv3_EMD_CheckPosRno(posRno);
                else
                    res = orionplugin_v3_EMD_CheckPosRno(posRno);
            }
            return res;
        }

        /// <summary>
        /// Asks the v2 endpoint about an internal receipt number. is_succeeded only reports that a
        /// parseable answer arrived. EMD's verdict is in status_code, which the caller has to
        /// inspect.
        /// </summary>
        static EMD_Common_Output emdv2_EMD_CheckPosRno(string posRno)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            // Same retry rule as the other v2 calls: only a successful 401 refresh repeats the
            // request, at most three times in all.
            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // posRno and the token are appended to the query string unescaped. A null
                    // emd_token throws here and is reported through the generic catch.
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/checkPOSRno?internal_rcpt_no=" + posRno + "&token=" + emd_token.access_token);
                    sendingJsonRequest.Method = "GET";
                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    string resp = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();

                    //Ирсэн response-г уншина.
                    EMD_msg_result res = null;
                    try
                    {
                        res = JsonConvert.DeserializeObject<EMD_msg_result>(resp);
                    }
                    catch (Exception exc)
                    {
                        op.is_succeeded = false;
                        op.msg = "JSON Уншихад алдаа гарлаа: " + exc.Message;
                        return op;
                    }
                    // code is Int16?, and Convert.ToInt32 of a missing code returns 0.
                    op.status_code = Convert.ToInt32(res.code);
                }
                catch (WebException web_ex)
                {
                    op.is_succeeded = false;
                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    op.msg = "Серверрүү дугаар илгээхэд алдаа гарлаа " + web_ex.Message;
                                    break;
                                case 401:
                                    // A successful refresh repeats the request through continue. A
                                    // failed one records the refresh error and leaves the loop.
                                    EMD_Common_Output op12 = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    if (op12.is_succeeded)
                                        continue;
                                    op.msg = "Токен авахад алдаа гарлаа, " + op12.msg;
                                    break;
                                default:
                                    op.msg = "Серверрүү дугаар илгээхэд алдаа гарлаа(2) " + web_ex.Message;
                                    break;
                            }
                        }
                        //no http status code available
                        else
                        {
                            op.msg = "EMD Серверрүү дугаар илгээхэд алдаа гарлаа " + web_ex.Message;
                        }
                    }
                    else
                    {
                        op.msg = "EMD Серверрүү дугаар илгээхэд алдаа гарлаа(2) " + web_ex.Message;
                    }
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = (op.msg != string.Empty ? Environment.NewLine : string.Empty) + "Серверрүү дугаар илгээхэд алдаа гарлаа(3) " + exc.Message;
                }
                break;
            }
            return op;

        }

        /// <summary>
        /// Хүн 100% хөнгөлөлттэй эсэхийг шалгана.
        /// </summary>
        /// <param name="custRegno"></param>
        /// <returns></returns>
        public static EMD_Common_Output EMD_CheckIs100percentPerson(string custRegno)
        {
            // Only the 2X and 3X settings select a path; any other setting leaves the result null.
            EMD_Common_Output res = null;
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_2X)
            {
                res = emdv2_EMD_CheckIs100percentPerson(custRegno);
            }
            if (FormPlugin.DefaultSettings.emdjor_Version == FormPlugin.DefaultSettings.EMDJOR_VERSION.EMDJOR_3X)
            {
                res = emdv3_EMD_CheckIs100percentPerson(custRegno);
            }
            return res;
        }

        /// <summary>
        /// is_succeeded reports whether the call worked, and bool_result carries the answer.
        /// bool_result is true only when the response code, as trimmed text, is "1000".
        /// </summary>
        static EMD_Common_Output emdv2_EMD_CheckIs100percentPerson(string custRegno)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            op.bool_result = false;
            string resp = string.Empty;

            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // custRegno is upper-cased before it goes into the query string. A null
                    // custRegno throws inside the try and is reported through the generic catch.
                    HttpWebRequest sendingJsonRequest = (HttpWebRequest)WebRequest.Create(
                        FormPlugin.DefaultSettings.emd_rms_URL_base + "/api/rms/check100PercentPerson?custRegno=" + custRegno.ToUpper() + "&token=" + emd_token.access_token);
                    sendingJsonRequest.Method = "GET";
                    Stream responseStream = ((HttpWebResponse)sendingJsonRequest.GetResponse()).GetResponseStream();
                    StreamReader reader = new StreamReader(responseStream);
                    resp = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();

                    // Bodies of five characters or fewer are reported as an empty answer, with
                    // is_succeeded false.
                    if (resp.Length > 5)
                    {
                        EMD_check100person res = JsonConvert.DeserializeObject<EMD_check100person>(resp);
                        // code is typed object, so comparing its trimmed text works whether the
                        // JSON carries it as a number or as a string.
                        if (!FormPlugin.NULL.Contains(res.code) && res.code.ToString().Trim() == "1000")
                            op.bool_result = true;
                        else
                            op.bool_result = false;
                    }
                    else
                    {
                        op.is_succeeded = false;
                        op.msg = "Сервер хоосон хариу буцаалаа.";
                    }
                }
                catch (WebException web_ex)
                {
                    op.is_succeeded = false;
                    if (web_ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = web_ex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            switch ((int)response.StatusCode)
                            {
                                case 400:
                                    op.msg = "Серверрүү регистрийн дугаар илгээхэд алдаа гарлаа " + web_ex.Message;
                                    break;
                                case 401:
                                    EMD_Common_Output op12 = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);//Хэрэв 401 байвал Токен авна.
                                    if (op12.is_succeeded)
                                        continue;
                                    op.msg = "Токен авахад алдаа гарлаа, " + op12.msg;
                                    break;
                                default:
                                    op.msg = "Серверрүү регистрийн дугаар илгээхэд алдаа гарлаа(2) " + web_ex.Message;
                                    break;
                            }
                        }
                        //no http status code available
                        else
                        {
                            op.msg = "EMD Серверрүү регистрийн дугаар илгээхэд алдаа гарлаа " + web_ex.Message;
                        }
                    }
                    else
                    {
                        op.msg = "EMD Серверрүү регистрийн дугаар илгээхэд алдаа гарлаа(2) " + web_ex.Message;
                    }
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = (op.msg != string.Empty ? Environment.NewLine : string.Empty) + "Серверрүү регистрийн дугаар илгээхэд алдаа гарлаа(3) " + exc.Message;
                }
                break;
            }
            return op;

        }
        #endregion

        #region DatetimeTransformation
        /**
         * Тоон утгыг цаг болгож буцаана.
         */
        public static DateTime ND_TimeStamp_To_Date(long timestamp)
        {
            // Adds the fixed offset from FirstDate_To_Milliseconds to the timestamp and converts
            // the sum with this class's own calendar arithmetic, not with DateTime ticks.
            timestamp += FirstDate_To_Milliseconds();
            return Milliseconds_To_Date(timestamp);
        }
        /**
         * Цагийг тоон утга болгож буцаана.
         */
        public static string ND_Date_To_TimeStamp(DateTime dd)
        {
            // Inverse of ND_TimeStamp_To_Date: the milliseconds from Date_To_Milliseconds minus
            // the fixed offset, returned as text.
            return (Date_To_Milliseconds(dd) - FirstDate_To_Milliseconds()).ToString();
        }

        public static long Date_To_Milliseconds(DateTime dddd)
        {

            // Counts days as Year*365 + Year/4 + DayOfYear with integer division, then scales the
            // count to milliseconds. The 60L factor moves the arithmetic to long before it can
            // overflow int. Example: year 1, day 1 at midnight gives 366 days, which is
            // 31622400000 ms.
            return ((((dddd.Year * 365 + dddd.Year / 4 + dddd.DayOfYear) * 24 + dddd.Hour) * 60 + dddd.Minute) * 60L + dddd.Second) * 1000L + dddd.Millisecond;
        }

        public static long FirstDate_To_Milliseconds()
        {
            // Fixed offset used by both conversions. The product is 62168544000000 ms, which fits
            // in a long.
            return unchecked(1036142400L * 60L * 1000L);
        }

        /// <summary>
        /// Inverse of Date_To_Milliseconds. It peels off milliseconds, seconds, minutes, hours and
        /// whole days, then walks the years, counting 366 days when the loop index is divisible by
        /// 4, and then the months with DateTime.DaysInMonth. Example: 31622400000 gives 366 days,
        /// the year walk stops at index 2 with year 1 and day 1, and the result is month 1, day 1
        /// of year 1 at midnight.
        /// </summary>
        public static DateTime Milliseconds_To_Date(long TimeStamp)
        {
            long n;
            int i, k;
            int year;
            long dy = 0;

            int msec = (int)(TimeStamp % 1000);
            long totalSec = (TimeStamp - msec) / 1000;

            int sec = (int)(totalSec % 60);
            long totalMin = (totalSec - sec) / 60;

            int min = (int)(totalMin % 60);
            long totalHour = (totalMin - min) / 60;

            int hour = (int)totalHour % 24;
            long totalDay = (totalHour - hour) / 24;

            dy = 0;
            year = 1;
            n = 0;
            for (i = 1; i < 9999; i++)
            {
                k = 365;
                if (i % 4 == 0) k = 366;
                // year is i − 1 and dy is the day within that year counted from 1. This matches
                // the DayOfYear term that Date_To_Milliseconds added.
                if (n + k >= totalDay)
                {
                    year = i - 1;
                    dy = totalDay - n;
                    break;
                }
                n += k;
            }

            int month_i = 1;
            int day = 1;
            n = 0;
            for (k = 1; k <= 12; k++)
            {
                // DaysInMonth uses the real calendar for the found year, so month lengths follow
                // DateTime's own leap-year rule.
                int d = DateTime.DaysInMonth(year, k);
                if (n + d >= dy)
                {
                    month_i = k;
                    day = (int)(dy - n);
                    break;
                }
                n = n + d;
            }
            return new DateTime(year, month_i, day, hour, min, sec, msec);
        }
        #endregion

        #region NEW FUNCTIONS BY EMD WEBSERVICE v3
        /// <summary>
        /// Fetches a token straight from the EMD v3 auth endpoint. On failure, and only while no
        /// direct fetch has ever succeeded, it falls back to emdv3orion_EMD_Get_Token and returns
        /// that result instead.
        /// </summary>
        static EMD_Common_Output emdv3_EMD_Get_Token(string username, string password)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            if (HTTPclient == null)
            {
                HTTPclient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                HTTPclient.Timeout = TimeSpan.FromSeconds((double)60);
            }
            // The Basic header is set on the shared client's default headers and stays there until
            // another v3 method clears it.
            HTTPclient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                "<BASIC_AUTH_CREDENTIALS>");
            // The form body carries only grant_type. The username and password travel URL-escaped
            // in the query string, with null treated as empty.
            var values = new Dictionary<string, string>
            {
                {"grant_type", "application/json" }
            };
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var response = HTTPclient.PostAsync(FormPlugin.DefaultSettings.emd_v3_token_URL_base + "/auth/token?username=" + Uri.EscapeDataString(username ?? string.Empty) + "&password=" + Uri.EscapeDataString(password ?? string.Empty),
                                                        new System.Net.Http.FormUrlEncodedContent(values)).Result;
                // A non-success status throws HttpRequestException here, before emd_token is
                // touched, so a failed request keeps the previous token.
                response.EnsureSuccessStatusCode();
                emd_token = null;
                emd_token = JsonConvert.DeserializeObject<EMD_Token>(response.Content.ReadAsStringAsync().Result);
                emd_token.loaded_date = DateTime.Now;
                // Marks the token as direct, which routes later v3 receipt and check calls to the
                // EMD endpoints rather than to the helper.
                emd_token.is_from_dravonix = false;
            }
            catch (System.Net.Http.HttpRequestException exp35)
            {
                string inn5 = string.Empty;
                if (exp35.InnerException != null)
                    inn5 = exp35.InnerException.Message;

                // A 503 is detected by searching the exception message for the code or for the
                // reason phrase. Any other request failure gets the credentials-or-connection
                // message, plus the inner message when there is one.
                if (exp35.Message.Contains("503") || exp35.Message.Contains("Service Temporarily Unavailable"))
                {
                    op.msg = "EMD-ийн сервер үйлчилгээгээ түр зогсоосон байна. " + exp35.Message + (inn5 == string.Empty ? string.Empty : Environment.NewLine + inn5);
                }
                else
                {
                    op.msg = "EMD-ийн серверт нэвтрэх нэр, нууц үг буруу эсвэл интернетэд холбогдоогүй байна." + Environment.NewLine + exp35.Message + (inn5 == string.Empty ? string.Empty : Environment.NewLine + inn5);
                }
                op.is_succeeded = false;

            }
            catch (Exception exp)
            {
                op.is_succeeded = false;
                bool itTimedOut = false;
                // A timeout is inferred from a TaskCanceledException whose token was not
                // cancelled, from an inner TimeoutException, or from an inner message containing a
                // fixed localized connection-failure text. A match adds the "(Temporarily
                // Unavailable)" marker; otherwise the inner exception is appended in full through
                // ToString.
                if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                    itTimedOut = true;
                else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                    itTimedOut = true;

                string inn5 = string.Empty;
                if (exp.InnerException != null)
                {
                    if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                        itTimedOut = true;
                    else
                        inn5 = exp.InnerException.ToString();
                }
                op.msg = "ebarimt.mn руу хүсэлтээ илгээж болсонгүй - " + (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
            }

            // This checks whatever token is stored now, which after a failed request is the
            // earlier one. A blank access_token turns success into failure, and so also enables
            // the fallback below.
            if (emd_token != null && (emd_token.access_token.Trim() == string.Empty))
            {
                op.is_succeeded = false;
                op.msg = "Хүсэлт амжилттай боловч токен хоосон ирлээ";
            }
            // When the fallback runs, its output replaces op entirely, including the message from
            // the direct attempt.
            if (!op.is_succeeded)
            {
                if (!direct_token_loaded)
                    op = emdv3orion_EMD_Get_Token(username, password);
            }
            else if (!direct_token_loaded)
            {
                direct_token_loaded = true;
            }
            return op;
        }

        /// <summary>
        /// Gets an EMD token through the helper web API, using the helper's own access token for
        /// authorization. On success the returned token is copied into emd_token and marked as
        /// coming from the helper.
        /// </summary>
        static EMD_Common_Output emdv3orion_EMD_Get_Token(string username, string password)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            // An empty helper token fails at once. An invalid one is renewed through
            // GetDravonixSuulgatsToken before the request.
            if (FormPlugin.dravonix_token == string.Empty)
            {
                op.is_succeeded = false;
                op.msg = "Програм туслах системийн хандалтын эрхгүй байна.";
                return op;
            }

            if (!FormPlugin.IsTokenValid(FormPlugin.dravonix_token))
            {
                FormPlugin.Common_Output gettoken = FormPlugin.GetDravonixSuulgatsToken();
                if (!gettoken.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = "Програм туслах системийн хандалтын эрх сэргээхэд алдаа гарлаа - " + gettoken.msg;
                    return op;
                }
            }

            if (dravonixEMDapiService == null)
            {
                dravonixEMDapiService = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                dravonixEMDapiService.Timeout = TimeSpan.FromSeconds((double)60);
            }

            // The DravonixBearer header is added only while none is set. A later renewal updates
            // it only in the 401 branch below.
            if (dravonixEMDapiService.DefaultRequestHeaders.Authorization == null && FormPlugin.dravonix_token != string.Empty)
            {
                dravonixEMDapiService.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("DravonixBearer", FormPlugin.dravonix_token);
            }

            FormPlugin.Common_Output resM;
            // The JSON body is concatenated by hand, so the username and password are inserted
            // without escaping, and del_tok is always "N".
            string send_this = "{\"packing\":\"" + username + "\",\"packing_pass\":\"" + password + "\",\"del_tok\":\"N\"}";
            string jsonResponse = string.Empty;
            // Up to three attempts. Only a 401 whose response text mentions Bearer, followed by a
            // successful helper renewal, leads to another attempt. Every other non-success status
            // and every exception returns at once.
            for (int count = 0; count < 3; count++)
            {
                op.is_succeeded = true;
                try
                {
                    var content = new StringContent(send_this, Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var response = dravonixEMDapiService.PostAsync(FormPlugin.dravonix_webapi_url + "EMD/getToken", content).Result;
                    jsonResponse = response.Content.ReadAsStringAsync().Result;

                    // The body has already been read, so a failure message can quote it.
                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        op.status_code = (int)response.StatusCode;
                        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)//401
                        {
                            // HttpResponseMessage.ToString includes the status line and headers,
                            // so the search for "Bearer" covers the headers, not the body.
                            if (response.ToString().IndexOf("Bearer") >= 0)
                            {//Туслах системийн эрх дууссан эсэх
                                resM = FormPlugin.GetDravonixSuulgatsToken();
                                if (resM.is_succeeded)
                                {
                                    // After a renewal the header is replaced with the new helper
                                    // token before the retry. On the third attempt the loop stops
                                    // with a message instead.
                                    dravonixEMDapiService.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("DravonixBearer", FormPlugin.dravonix_token);
                                    if (count < 2) continue;
                                    op.msg = "Токен авахад алдаа гарлаа. Статус код= " + ((int)response.StatusCode).ToString() + ". Давтан оролдлоо.";
                                }
                                else
                                {
                                    op.msg = "Токен авахад алдаа гарлаа. Статус код= " + ((int)response.StatusCode).ToString() + ". BearerToken сэргээхэд алдаа:" + resM.msg;
                                }
                            }
                            else
                            {
                                op.msg = "Токен авахад алдаа гарлаа(1). Статус код= " + ((int)response.StatusCode).ToString() + ": " + response.ReasonPhrase;
                            }
                        }
                        else
                        {
                            // Other failures keep up to 350 characters of the response body in the
                            // message.
                            op.msg = "Токен авахад алдаа гарлаа(2). Статус код= " + ((int)response.StatusCode).ToString() + ": " + jsonResponse.Substring(0, jsonResponse.Length > 350 ? 350 : jsonResponse.Length);
                        }
                        return op;
                    }
                }
                catch (Exception exp)
                {
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.is_succeeded = false;
                    op.msg = "Туслах систем рүү хүсэлтээ илгээж болсонгүй(3). " + (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                    return op;
                }
                break;
            }

            try
            {
                // The whole helper response is read as an EMD_Common_Output, and its own
                // is_succeeded decides whether the embedded token is copied. If parsing throws, op
                // is still the transport result, and the message is set on it.
                op = JsonConvert.DeserializeObject<EMD_Common_Output>(jsonResponse);
            }
            catch (Exception exp)
            {
                op.is_succeeded = false;
                op.msg = "Токен унших үед алдаа гарлаа: " + exp.Message;
                return op;
            }

            if (op.is_succeeded)
            {
                try
                {
                    // emd_token is replaced field by field from op.token and flagged
                    // is_from_dravonix, which routes later v3 receipt and check calls through the
                    // helper. loaded_date comes from the helper, not the local clock. If op.token
                    // is missing, the first copy throws into the catch below, and by then
                    // emd_token is already the new empty object.
                    emd_token = new EMD_Token();
                    emd_token.access_token = op.token.access_token;
                    emd_token.expires_in = op.token.expires_in;
                    emd_token.loaded_date = op.token.loaded_date;
                    emd_token.refresh_token = op.token.refresh_token;
                    emd_token.scope = op.token.scope;
                    emd_token.token_type = op.token.token_type;
                    emd_token.is_from_dravonix = true;
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    op.msg = "JSON Токен тохируулахад алдаа гарлаа: " + exp.Message;
                    return op;
                }
            }
            return op;
        }

        /// <summary>
        /// Fetches a v3 receipt by the token's origin: a direct token uses the EMD endpoint and a
        /// helper token uses the helper endpoint. Either way op.data holds the raw JSON text, which
        /// emdv3_EMD3_ReadJson maps with is_turshilt false.
        /// </summary>
        static EMD_Receipt orionplugin_EMD_Get_Receipt(string receiptNumber, string custRegno)
        {
            EMD_Receipt res = new EMD_Receipt();

            res.is_succeeded = true;

            // A missing or empty token is rejected up front; no fetch is attempted here.
            if (emd_token == null || (emd_token != null && (emd_token.access_token == null || emd_token.access_token == string.Empty)))
            {
                res.is_succeeded = false;
                res.msg = "EMD токен авагдаагүй байна. Програмыг хаагаад дахин ажиллуулаад үзнэ үү.";
                return res;
            }

            string json = string.Empty;
            if (!emd_token.is_from_dravonix)
            {
                EMD_Common_Output op = emdv3_EMD_Get_Receipt(receiptNumber, custRegno);
                if (!op.is_succeeded)
                {
                    res.is_succeeded = false;
                    res.msg = op.msg;
                    return res;
                }
                json = op.data.ToString();
            }
            else
            {
                EMD_Common_Output op = orionplugin_v3_EMD_Get_Receipt(receiptNumber, custRegno);
                if (!op.is_succeeded)
                {
                    res.is_succeeded = false;
                    res.msg = op.msg;
                    return res;
                }
                json = op.data.ToString();
            }

            // As in v2, a body of five characters or fewer counts as no receipt.
            if (json.Length > 5)
            {
                res = emdv3_EMD3_ReadJson(json, false);
            }
            else
            {
                res.is_succeeded = false;
                res.msg = "ZENRITO олдсонгүй.";
            }
            return res;
        }

        /// <summary>
        /// Posts the receipt number and the upper-cased customer register number to the v3
        /// endpoint. The raw body is returned in data, even when the request failed.
        /// </summary>
        static EMD_Common_Output emdv3_EMD_Get_Receipt(string receiptNumber, string custRegno)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            string jsonResponse = string.Empty;
            if (HTTPclient == null)
            {
                HTTPclient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                HTTPclient.Timeout = TimeSpan.FromSeconds((double)60);
            }
            // Clears the Basic header left on the shared client by emdv3_EMD_Get_Token; this call
            // sends the token in the query string instead.
            HTTPclient.DefaultRequestHeaders.Authorization = null;

            for (int count = 0; count < 3; count++)
            {
                try
                {
                    // The body is concatenated by hand with unescaped values. A null custRegno
                    // throws NullReferenceException into the generic catch.
                    var content = new StringContent("{\"receiptNumber\":\"" + receiptNumber + "\",\"custRegno\":\"" + custRegno.ToUpper() + "\"}", Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var response = HTTPclient.PostAsync(FormPlugin.DefaultSettings.emd_v3_URL_base + "/api/v3/getReceipt?token=" + emd_token.access_token, content).Result;
                    jsonResponse = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        // A 503 is recognized by the text "503" in the body. It triggers a fresh
                        // token through EMD_Get_Token and, when that works and fewer than three
                        // attempts have been used, another attempt.
                        if (jsonResponse.Contains("503"))
                        {
                            EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                            if (resM.is_succeeded)
                            {
                                if (count < 2) continue;//3-с хэтрэхгүй.
                                op.msg = "ZENRITO Токен дахин авсан ч хүсэлт амжилтгүй боллоо.";
                            }
                            else
                            {
                                op.msg = "Шинэ токен авахад алдаа гарлаа. " + resM.msg;
                            }
                        }
                        else
                        {
                            op.msg = "EMD Програм EMD-рүү хүсэлтээ илгээхэд алдаа гарлаа: " + jsonResponse;
                        }
                    }
                }
                catch (System.Net.Http.HttpRequestException req_ex)
                {
                    op.is_succeeded = false;
                    // When the request throws, the 503 test reads the exception message instead of
                    // the body; the refresh and retry rule is the same.
                    if (req_ex.Message.Contains("503"))
                    {
                        EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                        if (resM.is_succeeded)
                        {
                            if (count < 2) continue;//3-с хэтрэхгүй.
                            op.msg = "ZENRITO Токен дахин авсан ч хүсэлт амжилтгүй боллоо.";
                        }
                        else
                        {
                            op.msg = "Шинэ токен авахад алдаа гарлаа. " + resM.msg;
                        }
                    }
                    else
                    {
                        op.msg = "EMD Програм EMD-рүү хүсэлтээ илгээхэд алдаа гарлаа: " + req_ex.Message;
                    }
                }
                catch (Exception exp)
                {
                    // Exceptions are classed as in emdv3_EMD_Get_Token, but here only the inner
                    // message is appended, not the full inner exception.
                    op.is_succeeded = false;
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.msg = "EMD Програм EMD-рүү хүсэлтээ илгээхэд алдаа гарлаа: " + (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                }
                // A continue above skips this test. Otherwise a failed first attempt waits 500 ms
                // and runs once more, and any later attempt ends the loop. Example: attempt 0
                // fails with a non-503 error, the loop sleeps, attempt 1 runs, and the loop ends
                // whatever its outcome.
                if (op.is_succeeded || count != 0)
                    break;
                Thread.Sleep(500);
            }
            // data is set on every path out of the loop, so after a failure it holds the last
            // body, or an empty string when the request threw.
            op.data = jsonResponse;
            return op;
        }

        /// <summary>
        /// Asks the helper web API for the receipt, passing the EMD access token as guid. On
        /// success the helper's JSON replaces op, so its data field has to carry the receipt JSON
        /// that the callers read.
        /// </summary>
        static EMD_Common_Output orionplugin_v3_EMD_Get_Receipt(string receiptNumber, string custRegno)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            // The helper token is renewed when it is empty as well as when it is invalid, unlike
            // emdv3orion_EMD_Get_Token, which fails on an empty one.
            if (FormPlugin.dravonix_token == string.Empty || !FormPlugin.IsTokenValid(FormPlugin.dravonix_token))
            {
                FormPlugin.Common_Output gettoken = FormPlugin.GetDravonixSuulgatsToken();
                if (!gettoken.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = "Туслах системийн хандалтын эрх сэргээхэд алдаа гарлаа - " + gettoken.msg;
                    return op;
                }
            }

            if (dravonixEMDapiService == null)
            {
                dravonixEMDapiService = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                dravonixEMDapiService.Timeout = TimeSpan.FromSeconds((double)60);
            }

            if (dravonixEMDapiService.DefaultRequestHeaders.Authorization == null && FormPlugin.dravonix_token != string.Empty)
            {
                dravonixEMDapiService.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("DravonixBearer", FormPlugin.dravonix_token);
            }

            string receiveJsonData = string.Empty;
            for (int count = 0; count < 3; count++)
            {
                // is_succeeded is reset at the start of each attempt, so a retried request can
                // succeed.
                op.is_succeeded = true;
                try
                {
                    var content = new StringContent("{\"receiptNumber\":\"" + receiptNumber + "\",\"custRegno\":\"" + custRegno.ToUpper() + "\",\"guid\":\"" + emd_token.access_token + "\"}", Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var response = dravonixEMDapiService.PostAsync(FormPlugin.dravonix_webapi_url + "EMD/getZENRITOData", content).Result;
                    receiveJsonData = response.Content.ReadAsStringAsync().Result;
                    // status_code is recorded before the success test, so the 401 check after the
                    // catch can read it.
                    op.status_code = (int)response.StatusCode;
                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        // Failures other than 401 return at once with a diagnostic line. It holds
                        // the status code, direct_token_loaded, the stored token's access_token
                        // and is_from_dravonix, and up to 300 characters of the body.
                        if (op.status_code != 401)//401 үед шинэ token авна.
                        {
                            op.msg = "EMD-ээс ирсэн утга " + ((int)response.StatusCode).ToString() + "|" + direct_token_loaded.ToString() + "|" +
                                emd_token.access_token + "|" + emd_token.is_from_dravonix.ToString() + "|" +
                                (receiveJsonData.Length > 300 ? receiveJsonData.Substring(0, 300) : receiveJsonData);
                            return op;
                        }
                    }
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.msg = "ТТД хүссэн хүсэлт илгээж болсонгүй. " +
                        (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                    return op;
                }
                if (op.is_succeeded)
                {
                    try
                    {
                        // On success op is replaced by the helper's own result object, so
                        // is_succeeded, msg and data now come from the helper.
                        op = JsonConvert.DeserializeObject<EMD_Common_Output>(receiveJsonData);
                    }
                    catch (Exception exp)
                    {
                        op.is_succeeded = false;
                        op.msg = "ТТД унших үед алдаа гарлаа(2): " + exp.Message;
                        return op;
                    }
                    break;
                }
                // Only a 401 reaches this point. op.msg is null then, but the status test
                // short-circuits before it is read. The EMD token is renewed through the helper
                // rather than through EMD_Get_Token, followed by another attempt while fewer than
                // three have been used.
                if (op.status_code == 401 || op.msg.Contains("Bearer"))
                {
                    EMD_Common_Output resM = emdv3orion_EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                    if (resM.is_succeeded)
                    {
                        if (count < 2) continue;//3-с хэтрэхгүй.
                        op.msg = "Токен дахин авсан ч хүсэлт амжилтгүй боллоо.";
                    }
                    else
                    {
                        op.msg = "Шинэ токен авахад алдаа гарлаа. " + resM.msg;
                    }
                }
                return op;
            }

            return op;
        }

        /// <summary>
        /// Reads a v3 receipt JSON with is_turshilt false.
        /// </summary>
        public static EMD_Receipt EMD3_ReadJson(string json)
        {
            return emdv3_EMD3_ReadJson(json, false);
        }

        /// <summary>
        /// is_turshilt is copied into the result unchanged and takes no other part in parsing.
        /// </summary>
        public static EMD_Receipt EMD3_ReadJson(string json, bool is_turshilt)
        {
            return emdv3_EMD3_ReadJson(json, is_turshilt);
        }

        /// <summary>
        /// Maps a v3 response envelope onto EMD_Receipt. Only code 200 with a non-null result
        /// counts as success. A 200 without a result fails with the server's description, and any
        /// other code fails with the code and description.
        /// </summary>
        static EMD_Receipt emdv3_EMD3_ReadJson(string json, bool is_turshilt)
        {
            EMD3_Receipt_Head res;
            EMD_Receipt op = new EMD_Receipt();
            op.is_succeeded = true;

            //Мөрүүдийг JSON-оос хөрвүүлэн унших.
            res = null;
            try
            {
                // The raw json is included in the parse-error message so the failing text can be
                // seen.
                res = JsonConvert.DeserializeObject<EMD3_Receipt_Head>(json);
            }
            catch (Exception exp)
            {
                op.is_succeeded = false;
                op.msg = "Receipt унших үед алдаа гарлаа: " + exp.Message + Environment.NewLine + json;
                return op;
            }

            // code is compared as an integer; a missing code takes the error branch.
            if (res.code != null && Convert.ToInt32(res.code) == 200)
            {
                if (res.result == null)
                {
                    op.is_succeeded = false;
                    op.msg = res.description.ToString();
                    return op;
                }
                // The raw text is kept both on the parsed result and in the returned receipt's
                // nd_json.
                res.result.nd_json = json;
                op.is_succeeded = true;
                op.nd_json = json;
                try
                {
                    // Scalar fields are copied directly. Text fields are copied only when present,
                    // so absent ones stay null.
                    op.id = res.result.id;
                    op.receiptType = res.result.prescriptionType;
                    op.receiptTypeName = res.result.prescriptionTypeName;
                    op.receiptNumber = res.result.receiptNumber.ToString();
                    if (res.result.receiptDate != null)
                        op.receiptDate = res.result.receiptDate.ToString();
                    if (res.result.receiptDiag != null)
                        op.receiptDiag = res.result.receiptDiag.ToString();
                    if (res.result.receiptExpireDate != null)
                        op.receiptExpireDate = res.result.receiptExpireDate.ToString();
                    // receiptPrintedDate is filled from receiptDate as well, so both hold the same
                    // text.
                    if (res.result.receiptDate != null)
                        op.receiptPrintedDate = res.result.receiptDate.ToString();
                    op.status = res.result.status;
                    if (res.result.hosOfficeName != null)
                        op.hosOfficeName = res.result.hosOfficeName.ToString();
                    if (res.result.hosSubOffName != null)
                        op.hosSubOffName = res.result.hosSubOffName.ToString();
                    if (res.result.hosName != null)
                        op.hosName = res.result.hosName.ToString();
                    if (res.result.cipherCode != null)
                        op.cipherCode = res.result.cipherCode.ToString();
                    op.tbltCount = res.result.tbltCount;
                    if (res.result.patientRegNo != null)
                        op.patientRegNo = res.result.patientRegNo.ToString();
                    if (res.result.patientLastName != null)
                        op.patientLastName = res.result.patientLastName.ToString();
                    if (res.result.patientFirstName != null)
                        op.patientFirstName = res.result.patientFirstName.ToString();
                    op.is_turshilt = is_turshilt;
                    // Details are mapped one by one. id and status go through Convert.ToInt32 only
                    // when present, and the other detail fields are copied as they are.
                    if (res.result.receiptDetails != null)
                    {
                        op.receiptDetails = new List<EMD_ReceiptDetail>();
                        EMD_ReceiptDetail opd;
                        foreach (EMD3_Receipt_Detail srtDetailRes in res.result.receiptDetails)
                        {
                            opd = new EMD_ReceiptDetail();
                            if (srtDetailRes.id != null)
                                opd.id = Convert.ToInt32(srtDetailRes.id);
                            opd.tbltId = srtDetailRes.tbltId;
                            if (srtDetailRes.tbltName != null)
                                opd.tbltName = srtDetailRes.tbltName.ToString();
                            opd.tbltSize = srtDetailRes.tbltSize;
                            if (srtDetailRes.tbltDesc != null)
                                opd.tbltDesc = srtDetailRes.tbltDesc.ToString();
                            if (srtDetailRes.status != null)
                                opd.status = Convert.ToInt32(srtDetailRes.status);
                            opd.isDiscount = srtDetailRes.isDiscount;
                            opd.packGroup = srtDetailRes.packGroup;
                            opd.dailyCount = srtDetailRes.dailyCount;
                            opd.totalDays = srtDetailRes.totalDays;
                            opd.oneTimeDose = srtDetailRes.oneTimeDose;
                            opd.dailyTimes = srtDetailRes.dailyTimes;
                            opd.icdCode = srtDetailRes.icdCode;
                            opd.tbltNameGroup = srtDetailRes.tbltNameGroup;
                            op.receiptDetails.Add(opd);
                        }
                    }
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    op.msg = "Receipt орж ирсэн хариуг уншиж чадсангүй: " + exp.Message;
                }
            }
            else
            {
                op.is_succeeded = false;
                op.msg = "EMD Програм EMD-рүү хүсэлтээ илгээхэд алдаа гарлаа: " + res.code.ToString() + ": " + res.description?.ToString();
            }
            return op;
        }

        /// <summary>
        /// Хүн 100% хөнгөлөлттэй эсэхийг шалгана.
        /// </summary>
        /// <param name="custRegno"></param>
        /// <returns></returns>
        static EMD_Common_Output emdv3_EMD_CheckIs100percentPerson(string custRegno)
        {
            // v3 check of a customer register number. Unlike the v2 version, the number is sent as
            // given, not upper-cased, and the answer counts as positive when the response code is
            // 200 rather than "1000".
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;
            op.bool_result = false;

            if (emd_token == null || (emd_token != null && (emd_token.access_token == null || emd_token.access_token == string.Empty)))
            {
                op.is_succeeded = false;
                op.msg = "EMD токен хоосон байна. Програмыг хаагаад дахин ажиллуулаад үзнэ үү.";
                return op;
            }

            if (HTTPclient == null)
            {
                HTTPclient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                HTTPclient.Timeout = TimeSpan.FromSeconds((double)60);
            }
            // Clears the Basic header that a token call may have left on the shared client.
            HTTPclient.DefaultRequestHeaders.Authorization = null;

            string jsonString = string.Empty;
            // Only the 503 refresh path repeats, at most three attempts. Every other outcome
            // breaks after one attempt.
            for (int count = 0; count < 3; count++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The token and custRegno go into the query string unescaped.
                    var response = HTTPclient.GetAsync(FormPlugin.DefaultSettings.emd_v3_URL_base + "/api/v3/check100PercentPerson?token=" + emd_token.access_token + "&custRegno=" + custRegno).Result;
                    jsonString = response.Content.ReadAsStringAsync().Result;

                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        if (jsonString.Contains("503"))
                        {
                            EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                            if (resM.is_succeeded)
                            {
                                if (count < 2) continue;//3-с хэтрэхгүй.
                                op.msg = "Токен дахин авсан ч шалгалт амжилтгүй боллоо.";
                            }
                            else
                            {
                                op.msg = "Шинэ токен авахад алдаа гарлаа. " + resM.msg;
                            }
                        }
                        else
                        {
                            op.msg = "EMD Програм EMD-рүү регистр шалгах хүсэлтээ илгээхэд алдаа гарлаа: " + jsonString;
                        }
                    }
                }
                catch (System.Net.Http.HttpRequestException req_ex)
                {
                    op.is_succeeded = false;
                    if (req_ex.Message.Contains("503"))
                    {
                        EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                        if (resM.is_succeeded)
                        {
                            if (count < 2) continue;//3-с хэтрэхгүй.
                            op.msg = "Токен дахин авсан ч шалгалт амжилтгүй боллоо.";
                        }
                        else
                        {
                            op.msg = "Шинэ токен авахад алдаа гарлаа. " + resM.msg;
                        }
                    }
                    else
                    {
                        op.msg = "EMD Програм EMD-рүү регистр шалгах хүсэлтээ илгээхэд алдаа гарлаа: " + req_ex.Message;
                    }
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.msg = "EMD Програм EMD-рүү регистр шалгах хүсэлтээ илгээхэд алдаа гарлаа: " + (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                }
                break;
            }

            // Parsing runs only after the request worked. status_code keeps the response code, and
            // Convert.ToInt32 of a missing code gives 0, which leaves bool_result false.
            if (op.is_succeeded)
            {
                try
                {
                    EMD_msg_result res = JsonConvert.DeserializeObject<EMD_msg_result>(jsonString);
                    op.status_code = Convert.ToInt32(res.code);
                    if (op.status_code == 200)
                        op.bool_result = true;
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = "JSON Унших үед алдаа гарлаа: " + exc.Message;
                }
            }
            return op;
        }

        static EMD_Common_Output emdv3_EMD_CheckPosRno(string posRno)
        {
            // v3 check of an internal receipt number, posted as JSON. On success status_code holds
            // EMD's code, msg holds the description plus the first result's checkStatus, and data
            // holds the whole result list.
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            if (emd_token == null || (emd_token != null && (emd_token.access_token == null || emd_token.access_token == string.Empty)))
            {
                op.is_succeeded = false;
                op.msg = "EMD токен хоосон байна. Програмыг хаагаад дахин ажиллуулаад үзнэ үү.";
                return op;
            }

            if (HTTPclient == null)
            {
                HTTPclient = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                HTTPclient.Timeout = TimeSpan.FromSeconds((double)60);
            }
            HTTPclient.DefaultRequestHeaders.Authorization = null;

            string jsonString = string.Empty;
            for (int count = 0; count < 3; count++)
            {
                try
                {
                    // The body is concatenated by hand with posRno unescaped, and the token goes
                    // in the query string. The 503 refresh and retry rule matches the other direct
                    // v3 calls.
                    var content = new StringContent("{\"posRno\":\"" + posRno + "\"}", Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var response = HTTPclient.PostAsync(FormPlugin.DefaultSettings.emd_v3_URL_base + "/api/v3/checkPosRno?token=" + emd_token.access_token, content).Result;
                    jsonString = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        if (jsonString.Contains("503"))
                        {
                            EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                            if (resM.is_succeeded)
                            {
                                if (count < 2) continue;//3-с хэтрэхгүй.
                                op.msg = "Токен дахин авсан ч CheckPosRno амжилтгүй боллоо.";
                            }
                            else
                            {
                                op.msg = "Шинэ токен авахад алдаа гарлаа(CheckPosRno). " + resM.msg;
                            }
                        }
                        else
                        {
                            op.msg = "EMD Програм EMD-рүү CheckPosRno хүсэлтээ илгээхэд алдаа гарлаа: " + jsonString;
                        }
                    }
                }
                catch (System.Net.Http.HttpRequestException req_ex)
                {
                    op.is_succeeded = false;
                    if (req_ex.Message.Contains("503"))
                    {
                        EMD_Common_Output resM = EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                        if (resM.is_succeeded)
                        {
                            if (count < 2) continue;//3-с хэтрэхгүй.
                            op.msg = "Токен дахин авсан ч CheckPosRno амжилтгүй боллоо.";
                        }
                        else
                        {
                            op.msg = "Шинэ токен авахад алдаа гарлаа(CheckPosRno). " + resM.msg;
                        }
                    }
                    else
                    {
                        op.msg = "EMD Програм EMD-рүү CheckPosRno хүсэлтээ илгээхэд алдаа гарлаа: " + req_ex.Message;
                    }
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.msg = "EMD Програм EMD-рүү CheckPosRno хүсэлтээ илгээхэд алдаа гарлаа: " + (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                }
                break;
            }

            if (op.is_succeeded)
            {
                try
                {
                    EMD_msg_result res = JsonConvert.DeserializeObject<EMD_msg_result>(jsonString);
                    op.status_code = Convert.ToInt32(res.code);
                    // With an empty or missing result list, msg is the description followed by a
                    // line break.
                    op.msg = res.description + Environment.NewLine + (res.result == null || res.result.Count == 0 ? string.Empty : res.result[0].checkStatus);
                    op.data = res.result;
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = "CheckPosRno JSON Унших үед алдаа гарлаа: " + exc.Message;
                }
            }
            return op;
        }

        /// <summary>
        /// Helper-route version of the receipt-number check, with the same renewal, retry and 401
        /// handling as orionplugin_v3_EMD_Get_Receipt.
        /// </summary>
        static EMD_Common_Output orionplugin_v3_EMD_CheckPosRno(string posRno)
        {
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            if (FormPlugin.dravonix_token == string.Empty || !FormPlugin.IsTokenValid(FormPlugin.dravonix_token))
            {
                FormPlugin.Common_Output gettoken = FormPlugin.GetDravonixSuulgatsToken();
                if (!gettoken.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = "Туслах системийн хандалтын эрх сэргээхэд алдаа гарлаа - " + gettoken.msg;
                    return op;
                }
            }

            if (dravonixEMDapiService == null)
            {
                dravonixEMDapiService = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler
                {
                    AllowAutoRedirect = false,
                    UseCookies = false
                });
                dravonixEMDapiService.Timeout = TimeSpan.FromSeconds((double)60);
            }

            if (dravonixEMDapiService.DefaultRequestHeaders.Authorization == null && FormPlugin.dravonix_token != string.Empty)
            {
                dravonixEMDapiService.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("DravonixBearer", FormPlugin.dravonix_token);
            }

            string receiveJsonData = string.Empty;
            for (int count = 0; count < 3; count++)
            {
                op.is_succeeded = true;
                try
                {
                    // The body carries the receipt number as internal_rcpt_no and the EMD access
                    // token as guid, both unescaped.
                    var content = new StringContent("{\"internal_rcpt_no\":\"" + posRno + "\",\"guid\":\"" + emd_token.access_token + "\"}", Encoding.UTF8, "application/json");
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var response = dravonixEMDapiService.PostAsync(FormPlugin.dravonix_webapi_url + "EMD/checkPosRno", content).Result;
                    receiveJsonData = response.Content.ReadAsStringAsync().Result;
                    op.status_code = (int)response.StatusCode;
                    if (!response.IsSuccessStatusCode)
                    {
                        op.is_succeeded = false;
                        if (op.status_code != 401)//401 үед шинэ token авна.
                        {
                            op.msg = "CheckPosRno: EMD-ээс ирсэн утга " + ((int)response.StatusCode).ToString() + "|" + direct_token_loaded.ToString() + "|" +
                                emd_token.access_token + "|" + emd_token.is_from_dravonix.ToString() + "|" +
                                (receiveJsonData.Length > 300 ? receiveJsonData.Substring(0, 300) : receiveJsonData);
                            return op;
                        }
                    }
                }
                catch (Exception exp)
                {
                    op.is_succeeded = false;
                    bool itTimedOut = false;
                    if (exp is System.Threading.Tasks.TaskCanceledException && !(exp as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested)
                        itTimedOut = true;
                    else if (exp.InnerException != null && exp.InnerException is TimeoutException)
                        itTimedOut = true;

                    string inn5 = string.Empty;
                    if (exp.InnerException != null)
                    {
                        if (exp.InnerException.Message.Contains("Не удается соединиться с удаленным сервером"))
                            itTimedOut = true;
                        else
                            inn5 = exp.InnerException.Message;
                    }
                    op.msg = "Get CheckPosRno operation 5 " +
                        (itTimedOut ? "(Temporarily Unavailable)" : string.Empty) + Environment.NewLine + exp.Message + (inn5 != string.Empty ? Environment.NewLine + inn5 : string.Empty);
                    return op;
                }
                if (op.is_succeeded)
                {
                    try
                    {
                        op = JsonConvert.DeserializeObject<EMD_Common_Output>(receiveJsonData);
                    }
                    catch (Exception exp)
                    {
                        op.is_succeeded = false;
                        op.msg = "JSON Унших үед алдаа гарлаа(2): " + exp.Message;
                        return op;
                    }
                    // The helper's checkposrno_data is moved into data, so callers read data on
                    // both routes.
                    op.data = op.checkposrno_data;
                    break;
                }
                if (op.status_code == 401 || op.msg.Contains("Bearer"))
                {
                    EMD_Common_Output resM = emdv3orion_EMD_Get_Token(FormPlugin.DefaultSettings.nd_username, FormPlugin.DefaultSettings.nd_password);
                    if (resM.is_succeeded)
                    {
                        if (count < 2) continue;//3-с хэтрэхгүй.
                        op.msg = "Токен дахин авсан ч CheckPosRno амжилтгүй боллоо(2).";
                    }
                    else
                    {
                        op.msg = "CheckPosRno: шинэ токен авахад алдаа гарлаа. " + resM.msg;
                    }
                }
                return op;
            }

            return op;
        }

        /// <summary>
        /// Always uses the v3 logic, whatever the version setting.
        /// </summary>
        public static EMD_Common_Output EMD3_CheckIfZenritoSent(string receiptNumber, string custRegno)
        {
            return emdv3_EMD3_CheckIfZenritoSent(receiptNumber, custRegno);
        }

        static EMD_Common_Output emdv3_EMD3_CheckIfZenritoSent(string receiptNumber, string custRegno)
        {
            // Reports a v3 receipt's status. The receipt is fetched by the token's route, its
            // status goes into status_code, and bool_result is true for status 3 or 4.
            EMD_Common_Output op = new EMD_Common_Output();
            op.is_succeeded = true;

            if (emd_token == null || (emd_token != null && (emd_token.access_token == null || emd_token.access_token == string.Empty)))
            {
                op.is_succeeded = false;
                op.msg = "EMD токен авагдаагүй байна. Програмыг хаагаад дахин ажиллуулаад үзнэ үү.";
                return op;
            }

            string jsonString = string.Empty;
            if (!emd_token.is_from_dravonix)
            {
                EMD_Common_Output op13 = emdv3_EMD_Get_Receipt(receiptNumber, custRegno);
                if (!op13.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = op13.msg;
                    return op;
                }
                jsonString = op13.data.ToString();
            }
            else
            {
                EMD_Common_Output op13 = orionplugin_v3_EMD_Get_Receipt(receiptNumber, custRegno);
                if (!op13.is_succeeded)
                {
                    op.is_succeeded = false;
                    op.msg = op13.msg;
                    return op;
                }
                jsonString = op13.data.ToString();
            }
            // As elsewhere, a body of five characters or fewer means no receipt.
            if (jsonString.Length > 5)
            {
                EMD3_Receipt_Head res = null;
                try
                {
                    res = JsonConvert.DeserializeObject<EMD3_Receipt_Head>(jsonString);
                }
                catch (Exception exc)
                {
                    op.is_succeeded = false;
                    op.msg = "Receipt унших үед алдаа гарлаа: " + exc.Message;
                    return op;
                }

                // Same envelope rule as emdv3_EMD3_ReadJson: code 200 with a non-null result.
                if (res.code != null && Convert.ToInt32(res.code) == 200)
                {
                    if (res.result == null)
                    {
                        op.is_succeeded = false;
                        op.msg = res.description.ToString();
                        return op;
                    }
                    op.is_succeeded = true;
                    // Example: a receipt with status 4 gives status_code 4 and bool_result true.
                    // Status 2 leaves bool_result false with is_succeeded still true.
                    op.status_code = Convert.ToInt32(res.result.status);
                    if (op.status_code == 3 || op.status_code == 4)
                        op.bool_result = true;
                }
                else
                {
                    op.is_succeeded = false;
                    op.msg = "EMD Програм EMD-рүү хүсэлтээ илгээхэд алдаа гарлаа: " + res.code.ToString() + ": " + res.description?.ToString();
                }
            }
            else
            {
                op.is_succeeded = false;
                op.msg = "ZENRITO олдсонгүй.";
            }
            return op;
        }
        #endregion

        static string GetMostActiveMacAddress()
        {
            // Returns the MAC address text of the up adapter with the most bytes sent plus
            // received. Adapters sharing an address overwrite one another in the dictionary, and
            // an empty string comes back when no up adapter has any traffic.
            Dictionary<string, long> traffic = new Dictionary<string, long>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up)
                    traffic[adapter.GetPhysicalAddress().ToString()] = adapter.GetIPStatistics().BytesSent + adapter.GetIPStatistics().BytesReceived;
            }

            long maxBytes = 0;
            string mac = string.Empty;
            foreach (KeyValuePair<string, long> pair in traffic)
            {
                // The strict comparison keeps the first adapter met when totals tie.
                if (pair.Value > maxBytes)
                {
                    mac = pair.Key;
                    maxBytes = pair.Value;
                }
            }
            return mac;
        }
    }
}
