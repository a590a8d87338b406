/*
 * Runs a fixed set of calls against a remote payment API and records the replies in SQL Server:
 * creating an order, checking its payment, voiding, cancelling, settling a date range and reading
 * history, plus helpers that build QR and scaled images. Each public action forwards to an _Impl
 * method. That method loads and decrypts the shared uniqueID if it isn't set yet, creates the one
 * shared HttpClient on first use, and posts a UTF-8 body built from uniqueID and the call's
 * arguments to token plus an endpoint path. It then parses the JSON reply and checks its status
 * fields in a fixed order. Accepted replies are written through parameterized SqlCommands on the
 * caller's connection. Most failures come back as a Common_Output whose is_succeeded is false and
 * whose msg gives the reason, and each method returns at its first failure.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

using System.Net;
using System.Net.Http;

using Newtonsoft.Json;
using QRCoder;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
using PluginInterface;

namespace ZallaLia
{
    /// <summary>
    /// Has no instance state, and every field and method is static, so uniqueID and Http are shared
    /// by all callers in the process and persist between calls.
    /// </summary>
    public class Actions
    {

        /// <summary>
        /// Identifier that LoadComputerDetails decrypts from the database. Each action reloads it
        /// only while it is null or empty, so after one successful load later calls skip the
        /// lookup. Its value is embedded in every request body.
        /// </summary>
        private static String uniqueID = null;
        /// <summary>
        /// Prefix placed in front of each endpoint path, so token plus that path forms the request
        /// URI passed to PostAsync.
        /// </summary>
        private static String token = q.bt(1132524911);
        /// <summary>
        /// Client created by whichever action runs first and then reused by all of them. Its
        /// 60-second timeout is set right after creation because HttpClient refuses a Timeout
        /// change once it has sent a request.
        /// </summary>
        private static HttpClient Http = null;


        /// <summary>
        /// Does nothing; every other member is static and needs no instance.
        /// </summary>
        public Actions()
        {

        }

        /// <summary>
        /// Entry point for starting a payment order. On success, output.data holds the parsed
        /// Order_Output and output.int_data holds the row id returned by the database write.
        /// </summary>
        public static Common_Output CreateOrder(int warehouse_id, string hdd, string full_id, decimal amount, DateTime systemdate, SqlConnection Conn)
        {
            Common_Output output;
            output = CreateOrder_Impl(warehouse_id, hdd, full_id, amount, systemdate, Conn);
            return output;
        }

        /// <summary>
        /// Checks uniqueID, rejects non-positive amounts, scales the amount, posts it, and checks
        /// the HTTP status and then the reply's status_code. Only then does it store the order. A
        /// database failure is reported even though the API call already succeeded, so the reply is
        /// left unrecorded locally.
        /// </summary>
        private static Common_Output CreateOrder_Impl(int warehouse_id, string hdd, string full_id, decimal amount, DateTime systemdate, SqlConnection Conn)
        {
            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                // Without uniqueID no request body can be built, so a failed lookup ends the call
                // with the lookup's own message.
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (amount <= decimal.Zero)
            {
                // Zero and negative amounts stop here, before any network traffic, with a fixed
                // message.
                output.is_succeeded = false;
                output.msg = q.bt(1132524868);
                return output;
            }
            // Rounds to two decimals with the default banker's rounding and multiplies by 100,
            // giving whole minor units. For example, 12.345 rounds to 12.34 and becomes 1234.00,
            // while 12.355 rounds to 12.36 and becomes 1236.00. The format call and Replace below
            // then shape that value for the body.
            amount = Math.Round(amount, 2) * 100;

            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                // A request that runs past the 60 seconds ends in a cancellation, which the catch
                // below reports as a timeout.
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }
            // The body is built by concatenating fixed pieces around uniqueID and the formatted
            // amount. It is sent as UTF-8 with the media type given as the last argument, the same
            // media type every action uses.
            var content = new StringContent(
                q.bt(1132524825) + uniqueID +
                q.bt(1132525028) + String.Format(q.bt(1132525007), amount).Replace(q.bt(1132525018), string.Empty) +
                q.bt(1132525010)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                // Sets TLS 1.2 on the process-wide ServicePointManager before each post, which
                // affects every connection the process makes and not only this client.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // Blocks on the post and on the body read through .Result, so the calling thread
                // can wait for up to the 60-second timeout. The body is read before the status
                // check so that an error reply can be quoted.
                var response = Actions.Http.PostAsync(token + q.bt(1132524977), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    // A non-2xx reply stops the call with the numeric status and at most the first
                    // 300 characters of the body. For example, a 500 reply with a 1,000-character
                    // body contributes only its first 300 characters.
                    output.msg = q.bt(1132524933) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                // Any transport failure ends the call. It is marked as a timeout in three cases:
                // the exception is a TaskCanceledException whose token was not cancelled, the
                // inner exception is a TimeoutException, or the inner message contains a fixed
                // text. Only an inner message that doesn't match that text is appended.
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                // The message joins a prefix specific to this action, an optional timeout marker,
                // ex.Message and, when set, the inner message with its own separator.
                output.msg = q.bt(1132524601) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            // Reply parsing is kept in its own try so that malformed JSON is reported with the
            // parser's message under a distinct prefix, apart from transport errors.
            Order_Output api_resp_obj = null;
            try
            {
                api_resp_obj = (Order_Output)JsonConvert.DeserializeObject<Order_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132524718) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            // The top-level status_code is lowercased and compared with one accepted value. Any
            // other value is treated as an error that the API reported, and output.data still
            // carries the parsed reply.
            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367))
            {
                // msg is cast to Msg_Body. Its code, level and body are each appended behind their
                // own label only when present, so a reply without msg still produces a message
                // that contains status_code.
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132525317) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                // Set only for errors the API itself reported, never for transport or parsing
                // failures. The caller reads this flag to decide what to add to the message.
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            //////////////////////////////////////////////////////////////////////

            Common_Output tmpDbOutput = SaveToCreateOrderCalendar(full_id, hdd, systemdate, Conn, api_resp_obj);
            // The write happens only after the API accepted the order. If it fails, output reports
            // failure with the database reason behind a fixed prefix, while data still holds the
            // accepted reply.
            if (!tmpDbOutput.is_succeeded)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132525456) + tmpDbOutput.msg;
                return output;
            }

            // The row id arrives boxed in data, and Convert.ToInt32 unboxes it. For example, a
            // scalar of 57 gives int_data 57.
            output.int_data = Convert.ToInt32(tmpDbOutput.data);

            //////////////////////////////////////////////////////////////////////

            return output;
        }

        /// <summary>
        /// Entry point for polling a payment. order_id names the order to query, and
        /// jalmevex_row_id is passed on to pick the local row written when the reply reports the
        /// awaited status.
        /// </summary>
        public static Common_Output CheckPayment(int warehouse_id, string hdd, string full_id, string order_id, int jalmevex_row_id, SqlConnection Conn)
        {
            Common_Output output;
            output = CheckPayment_Impl(warehouse_id, hdd, full_id, order_id, jalmevex_row_id, Conn);
            return output;
        }

        /// <summary>
        /// Uses the same request flow as CreateOrder_Impl, with a body of uniqueID and order_id.
        /// After the status_code check it also requires ret.resp_code to be one of two accepted
        /// values. It writes to the database only when ret.status matches one value; any other
        /// status returns success and leaves the row unchanged.
        /// </summary>
        private static Common_Output CheckPayment_Impl(int warehouse_id, string hdd, string full_id, string order_id, int jalmevex_row_id, SqlConnection Conn)
        {
            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }
            // The body holds uniqueID and order_id in the same three-piece layout that
            // VoidOrder_Impl and CancelOrder_Impl use; only the endpoint path tells these three
            // requests apart.
            StringContent content = new StringContent(
                    q.bt(1132525087) + uniqueID +
                    q.bt(1132525284) + order_id +
                    q.bt(1132525262)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // Posts to this action's own endpoint path through the shared client.
                var response = Http.PostAsync(token + q.bt(1132525253), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132525224) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                // Timeout detection matches CreateOrder_Impl, but the message prefix is this
                // action's own, which tells its failures apart from those of the other actions.
                output.msg = q.bt(1132523873) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            Order_Output api_resp_obj = null;
            try
            {
                api_resp_obj = (Order_Output)JsonConvert.DeserializeObject<Order_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132523834) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367)) //error message exist
            {
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132523911) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            // Two resp_code values are accepted here, while void, cancel, settlement and history
            // accept only the first of them. A code outside this set returns the code and resp_msg
            // with the contact flag set.
            if (api_resp_obj.ret.resp_code != q.bt(1132523556) && api_resp_obj.ret.resp_code != q.bt(1132523570))
            {
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132523528) + api_resp_obj.ret.resp_code + q.bt(1132523731) + api_resp_obj.ret.resp_msg;
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            //////////////////////////////////////////////////////////////////////
            // update
            if ((api_resp_obj.ret.status).ToLower() == q.bt(1132523690))
            {
                // Runs only when the lowercased ret.status equals one value. The row id passed in
                // by the caller decides which stored row UpdateCreateOrderCalendar receives.
                Common_Output tmpDbOutput = UpdateCreateOrderCalendar(full_id, jalmevex_row_id, Conn, api_resp_obj);
                if (!tmpDbOutput.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132523687) + tmpDbOutput.msg;
                    return output;
                }
            }

            //////////////////////////////////////////////////////////////////////

            return output;
        }

        /// <summary>
        /// Entry point for voiding an order that is identified only by full_id. line_id is passed
        /// through to the stored void record.
        /// </summary>
        public static Common_Output VoidOrder(int warehouse_id, string hdd, string full_id, int line_id, SqlConnection Conn)
        {
            Common_Output output;
            output = VoidOrder_Impl(warehouse_id, hdd, full_id, line_id, Conn);
            return output;
        }

        /// <summary>
        /// Unlike CheckPayment and CancelOrder, this method isn't given the order id; it reads it
        /// from the database by full_id before building the body. The reply is parsed as
        /// Void_Output and must pass the status_code check and the single accepted resp_code.
        /// SaveToVoidOrderCalendar then records it.
        /// </summary>
        private static Common_Output VoidOrder_Impl(int warehouse_id, string hdd, string full_id, int line_id, SqlConnection Conn)
        {

            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }

            string order_id = string.Empty;
            // The lookup fails on a null or DBNull result, so data is non-null whenever
            // is_succeeded is true, and the ToString call below has a value to convert.
            Common_Output output_readOrderID = ReadOrderIDFromMove_Order(full_id, Conn);
            if (!output_readOrderID.is_succeeded)
            {
                output.is_succeeded = false;
                output.msg = output_readOrderID.msg;
                return output;
            }
            order_id = output_readOrderID.data.ToString();

            var content = new StringContent(
                    q.bt(1132525087) + uniqueID +
                    q.bt(1132525284) + order_id +
                    q.bt(1132525262)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = Http.PostAsync(token + q.bt(1132524322), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132524350) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                output.msg = q.bt(1132524533) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            Void_Output api_resp_obj = null;
            try
            {
                // Void_Output is parsed instead of Order_Output. Its ret carries the void fields,
                // such as service_name, merchant_id and date_time, that SaveToVoidOrderCalendar
                // stores.
                api_resp_obj = (Void_Output)JsonConvert.DeserializeObject<Void_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132524428) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367)) //error message exist
            {
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132524271) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            if (api_resp_obj.ret.resp_code != q.bt(1132523556))
            {
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132524162) + api_resp_obj.ret.resp_code + q.bt(1132523731) + api_resp_obj.ret.resp_msg;
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            //////////////////////////////////////////////////////////////////////
            Common_Output tmpDbOutput = SaveToVoidOrderCalendar(full_id, line_id, Conn, api_resp_obj);
            // A failed write after an accepted void returns failure with the database reason
            // behind its own prefix, while output.data still holds the parsed reply.
            if (!tmpDbOutput.is_succeeded)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132526891) + tmpDbOutput.msg;
                return output;
            }

            return output;
        }

        /// <summary>
        /// Entry point for cancelling an order by order_id. jalmevex_row_id picks the stored row
        /// that receives the cancel reply's fields.
        /// </summary>
        public static Common_Output CancelOrder(int warehouse_id, string hdd, string full_id, string order_id, int jalmevex_row_id, SqlConnection Conn)
        {

            Common_Output output;
            output = CancelOrder_Impl(warehouse_id, hdd, full_id, order_id, jalmevex_row_id, Conn);
            return output;
        }
        /// <summary>
        /// Builds the same body as CheckPayment_Impl and posts it to a cancel-specific path. After
        /// the status_code check and the single accepted resp_code, it always calls
        /// UpdateCreateOrderCalendar; there is no ret.status condition as there is when checking a
        /// payment.
        /// </summary>
        private static Common_Output CancelOrder_Impl(int warehouse_id, string hdd, string full_id, string order_id, int jalmevex_row_id, SqlConnection Conn)
        {
            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }
            var content = new StringContent(
                    q.bt(1132525087) + uniqueID +
                    q.bt(1132525284) + order_id +
                    q.bt(1132525262)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = Http.PostAsync(token + q.bt(1132527060), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132527032) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                output.msg = q.bt(1132526695) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            Order_Output api_resp_obj = null;
            try
            {
                api_resp_obj = (Order_Output)JsonConvert.DeserializeObject<Order_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132526638) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367)) //error message exist
            {
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132526777) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            if (api_resp_obj.ret.resp_code != q.bt(1132523556))
            {
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132527436) + api_resp_obj.ret.resp_code + q.bt(1132523731) + api_resp_obj.ret.resp_msg;
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            //////////////////////////////////////////////////////////////////////
            //update DB
            Common_Output tmpDbOutput = UpdateCreateOrderCalendar(full_id, jalmevex_row_id, Conn, api_resp_obj);
            // Reuses the order-update command, so the given row takes the cancel reply's status,
            // codes, customer data and extra data.
            if (!tmpDbOutput.is_succeeded)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132527365) + tmpDbOutput.msg;
                return output;
            }
            return output;
        }

        /// <summary>
        /// Entry point for settling a date range. Both ends are turned into text with the same
        /// format string before they are sent and stored.
        /// </summary>
        public static Common_Output DoSettlement(int warehouse_id, string hdd, DateTime date_start, DateTime date_end, SqlConnection Conn)
        {

            Common_Output output;
            output = DoSettlement_Impl(warehouse_id, hdd, date_start, date_end, Conn);
            return output;

        }

        /// <summary>
        /// Sends the formatted start and end dates with uniqueID and checks status_code and the
        /// single accepted resp_code. SaveToHistory then stores the sale and void counts and totals
        /// together with the two formatted strings, not the original DateTime values.
        /// </summary>
        private static Common_Output DoSettlement_Impl(int warehouse_id, string hdd, DateTime date_start, DateTime date_end, SqlConnection Conn)
        {
            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }

            // One format string serves both ends, so start and end share the same text form. With
            // no format provider passed, String.Format uses the current culture.
            string tmp_date_start = String.Format(q.bt(1132527542), date_start);
            string tmp_date_end = String.Format(q.bt(1132527542), date_end);

            // The body holds the start date, end date and uniqueID in that order. GetHistory_Impl
            // builds an identical body and differs only in its endpoint and in not storing
            // anything.
            var content = new StringContent(
                    q.bt(1132527504) + tmp_date_start +
                    q.bt(1132527230) + tmp_date_end +
                    q.bt(1132527172) + uniqueID +
                    q.bt(1132525262)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = Http.PostAsync(token + q.bt(1132527143), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132527157) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                output.msg = q.bt(1132527308) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            Order_Output api_resp_obj = null;
            try
            {
                api_resp_obj = (Order_Output)JsonConvert.DeserializeObject<Order_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132527259) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367)) //error message exist
            {
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132526054) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            if (api_resp_obj.ret.resp_code != q.bt(1132523556))
            {
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132525977) + api_resp_obj.ret.resp_code + q.bt(1132523731) + api_resp_obj.ret.resp_msg;
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            //save
            Common_Output tmpDbOutput = SaveToHistory(tmp_date_start, tmp_date_end, Conn, api_resp_obj);
            // The settlement result is stored only after the API accepted it. A database failure
            // here gets its own message prefix.
            if (!tmpDbOutput.is_succeeded)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132525602) + tmpDbOutput.msg;
                return output;
            }

            return output;
        }

        /// <summary>
        /// Entry point for reading the API's history over a date range. Nothing is written to the
        /// database, and on success output.data holds the parsed reply.
        /// </summary>
        public static Common_Output GetHistory(int warehouse_id, string hdd, DateTime date_start, DateTime date_end, SqlConnection Conn)
        {
            Common_Output output;
            output = GetHistory_Impl(warehouse_id, hdd, date_start, date_end, Conn);
            return output;
        }

        /// <summary>
        /// Builds the same body and applies the same status_code and resp_code checks as
        /// DoSettlement_Impl, then returns with no database step, leaving the reply in output.data
        /// for the caller.
        /// </summary>
        private static Common_Output GetHistory_Impl(int warehouse_id, string hdd, DateTime date_start, DateTime date_end, SqlConnection Conn)
        {
            Common_Output is_err_in_conn_to_serv;
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////
            if (uniqueID == null || uniqueID == string.Empty)
            {
                is_err_in_conn_to_serv = LoadComputerDetails(warehouse_id, hdd, Conn);
                if (!is_err_in_conn_to_serv.is_succeeded)
                {
                    output.is_succeeded = false;
                    output.msg = is_err_in_conn_to_serv.msg;
                    return output;
                }
            }
            //////////////////////////////////////////////////////////////////////

            if (Actions.Http == null)
            {
                Actions.Http = new HttpClient();
                Http.Timeout = TimeSpan.FromSeconds(60);
            }

            string tmp_date_start = String.Format(q.bt(1132527542), date_start);
            string tmp_date_end = String.Format(q.bt(1132527542), date_end);

            StringContent content = new StringContent(
                    q.bt(1132527504) + tmp_date_start +
                    q.bt(1132527230) + tmp_date_end +
                    q.bt(1132527172) + uniqueID +
                    q.bt(1132525262)
                , Encoding.UTF8, q.bt(1132524968));

            //////////////////////////////////////////////////////////////////////

            string resp_body = string.Empty;
            output.is_succeeded = true;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = Http.PostAsync(token + q.bt(1132525731), content).Result;
                resp_body = response.Content.ReadAsStringAsync().Result;
                output.status_code = (int)response.StatusCode;
                if (!response.IsSuccessStatusCode)
                {
                    output.is_succeeded = false;
                    output.msg = q.bt(1132525744) + ((int)response.StatusCode).ToString() + q.bt(1132524634) + (resp_body.Length > 300 ? resp_body.Substring(0, 300) : resp_body);
                    return output;
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                bool is_TimeOutException = false;
                if (ex is TaskCanceledException)
                    if ((ex as TaskCanceledException).CancellationToken != null && !(ex as TaskCanceledException).CancellationToken.IsCancellationRequested)
                        is_TimeOutException = true;
                if (ex.InnerException != null && ex.InnerException is TimeoutException)
                    is_TimeOutException = true;

                string InnerException_String = string.Empty;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains(q.bt(1132524625)))
                        is_TimeOutException = true;
                    else
                        InnerException_String = ex.InnerException.Message;
                }

                output.msg = q.bt(1132526423) + (is_TimeOutException ? q.bt(1132524798) : string.Empty) + q.bt(1132524751) + ex.Message +
                    (InnerException_String != string.Empty ? q.bt(1132524743) + InnerException_String : string.Empty);
                return output;
            }

            Order_Output api_resp_obj = null;
            try
            {
                api_resp_obj = (Order_Output)JsonConvert.DeserializeObject<Order_Output>(resp_body);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132526582) + ex.Message;
                return output;
            }
            output.data = api_resp_obj;

            if ((api_resp_obj.status_code).ToLower() != q.bt(1132525367)) //error message exist
            {
                Msg_Body api_resp_obj_msg = (Msg_Body)api_resp_obj.msg;
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132526137) + api_resp_obj.status_code +
                    (api_resp_obj_msg != null && api_resp_obj_msg.code != null ? q.bt(1132525478) + api_resp_obj_msg.code.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.level != null ? q.bt(1132525495) + api_resp_obj_msg.level.ToString() : string.Empty) +
                    (api_resp_obj_msg != null && api_resp_obj_msg.body != null ? q.bt(1132525447) + api_resp_obj_msg.body : string.Empty);
                output.is_add_bank_phone_to_msg = true;
                return output;
            }

            if (api_resp_obj.ret.resp_code != q.bt(1132523556))
            {
                output.is_succeeded = false;
                output.msg += (output.msg == string.Empty ? string.Empty : q.bt(1132525326)) +
                    q.bt(1132526244) + api_resp_obj.ret.resp_code + q.bt(1132523731) + api_resp_obj.ret.resp_msg;
                output.is_add_bank_phone_to_msg = true;

                return output;
            }

            //////////////////////////////////////////////////////////////////////

            return output;
        }

        /// <summary>
        /// Runs one scalar command that records a created order. It binds full_id, the current
        /// user, the system date, the reply's status_code, amount, shop, order_ttl and order_id,
        /// and the hdd value, then reads back one value as the new row id. Binding and execution
        /// sit in separate try blocks, so the message prefix shows which stage failed. Every exit
        /// clears the parameters and disposes the command.
        /// </summary>
        private static Common_Output SaveToCreateOrderCalendar(string full_id, string warehouse_hdd, DateTime dtsystemdate, SqlConnection Conn, Order_Output api_resp_obj)
        {
            Common_Output output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            // Uses the caller's connection as it is; nothing here opens it, so a closed connection
            // fails at execution and is reported as an execution failure.
            SqlCommand objCmd = new SqlCommand(string.Empty, Conn);
            //////////////////////////////////////////////////////////////////////
            objCmd.CommandText =
                q.bt(1132520789)
                //////////////////////////////////////////////////////////////////////
                ;
            //////////////////////////////////////////////////////////////////////

            int new_row_id = -1;
            // An empty full_id is bound as SQL NULL rather than an empty string. Because binding
            // sits in a try, a null ret or any other failure while reading the reply becomes a
            // failure output instead of an exception.
            try
            {
                //////////////////////////////////////////////////////////////////////
                if (full_id != string.Empty)
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = full_id;
                else
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = System.DBNull.Value;

                // The user id is read from FormPlugin.UserID at the moment the command is built.
                objCmd.Parameters.Add(q.bt(1132521336), SqlDbType.Int).Value = FormPlugin.UserID;

                objCmd.Parameters.Add(q.bt(1132521289), SqlDbType.DateTime).Value = dtsystemdate;
                // get_from_null turns null into DBNull.Value, because ADO.NET sends SQL NULL only
                // for DBNull; a parameter whose Value is null is treated as not supplied.
                objCmd.Parameters.Add(q.bt(1132521311), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.status_code, System.DBNull.Value);

                // The amount comes from the reply's ret and not from the caller's argument, and it
                // is NULL when ret itself is missing.
                objCmd.Parameters.Add(q.bt(1132521260), SqlDbType.Decimal).Value = api_resp_obj.ret != null ? get_from_null(api_resp_obj.ret.amount, System.DBNull.Value) : System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132521278), SqlDbType.NVarChar, 200).Value = get_from_null(api_resp_obj.ret.shop, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521226), SqlDbType.Int).Value = get_from_null(api_resp_obj.ret.order_ttl, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521241), SqlDbType.NVarChar, 200).Value = get_from_null(api_resp_obj.ret.order_id, System.DBNull.Value);

                objCmd.Parameters.Add(q.bt(1132521449), SqlDbType.NVarChar, 200).Value = warehouse_hdd;
                //////////////////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521446) + ex.Message;
                return output;
            }

            try
            {
                // ExecuteScalar returns the first column of the first row. Convert.ToInt32 maps a
                // null result to 0, while a DBNull or non-numeric result throws and is reported as
                // an execution failure.
                new_row_id = Convert.ToInt32(objCmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521073) + ex.Message;
                return output;
            }

            objCmd.Parameters.Clear();
            objCmd.Dispose();

            output.data = new_row_id;
            return output;
        }

        /// <summary>
        /// Binds full_id and line_id with everything from an order reply: status_code, amount,
        /// customer data, db_ref_no, each extra_data field, a parsed transaction time, and ret's
        /// resp_code, resp_msg, status and status_text. It then runs the command, retrying one kind
        /// of error. Both CheckPayment_Impl and CancelOrder_Impl call it.
        /// </summary>
        private static Common_Output UpdateCreateOrderCalendar(string full_id, int line_id, SqlConnection Conn, Order_Output api_resp_obj)
        {
            Common_Output output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            SqlCommand objCmd = new SqlCommand(string.Empty, Conn);
            //////////////////////////////////////////////////////////////////////
            objCmd.CommandText =
                q.bt(1132520978)
                //////////////////////////////////////////////////////////////////////
                ;
            //////////////////////////////////////////////////////////////////////

            try
            {

                //////////////////////////////////////////////////////////////////////
                if (full_id != string.Empty)
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = full_id;
                else
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = System.DBNull.Value;

                // Unlike full_id, line_id is always bound exactly as given.
                objCmd.Parameters.Add(q.bt(1132519448), SqlDbType.Int).Value = line_id;

                objCmd.Parameters.Add(q.bt(1132521336), SqlDbType.Int).Value = FormPlugin.UserID;

                objCmd.Parameters.Add(q.bt(1132521311), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.status_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521260), SqlDbType.Decimal).Value = api_resp_obj.ret != null ? get_from_null(api_resp_obj.ret.amount, System.DBNull.Value) : System.DBNull.Value;

                // Every optional parameter is added first with DBNull, so the parameter set is the
                // same whether or not the reply contains customer_data and extra_data. The blocks
                // below only overwrite values that are present.
                objCmd.Parameters.Add(q.bt(1132519446), SqlDbType.VarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132519674), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                // When customer_data is missing, user_id and username stay NULL.
                if (api_resp_obj.ret.customer_data != null)
                {
                    // Setting the value by name updates the parameter added above instead of
                    // adding a second one with the same name.
                    objCmd.Parameters[q.bt(1132519446)].Value = get_from_null(api_resp_obj.ret.customer_data.user_id, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132519674)].Value = get_from_null(api_resp_obj.ret.customer_data.username, System.DBNull.Value);
                }
                objCmd.Parameters.Add(q.bt(1132519629), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.db_ref_no, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132519644), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132519591), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132519561), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132519580), SqlDbType.VarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520291), SqlDbType.DateTime).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520319), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520269), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520282), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520224), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520242), SqlDbType.NVarChar, 500).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520193), SqlDbType.VarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520426), SqlDbType.NVarChar, 500).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520444), SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520393), SqlDbType.VarChar, 50).Value = System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132520414), SqlDbType.VarChar, 50).Value = System.DBNull.Value;
                // When the reply has no extra_data, every extra-data parameter, the parsed time
                // included, stays NULL.
                if (api_resp_obj.ret.extra_data != null)
                {
                    Order_Output_ExtraData extra_data = api_resp_obj.ret.extra_data;
                    objCmd.Parameters[q.bt(1132519644)].Value = get_from_null(extra_data.approval_code, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132519591)].Value = get_from_null(extra_data.condition_code, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132519561)].Value = get_from_null(extra_data.currency_code, System.DBNull.Value);
                    // The raw date_time text is stored in its own parameter, next to the DateTime
                    // parsed from it below.
                    objCmd.Parameters[q.bt(1132519580)].Value = get_from_null(extra_data.date_time, System.DBNull.Value);

                    // Only 10- or 12-character values are parsed. Any other length leaves the
                    // parsed-time parameter NULL while the raw text is still stored.
                    if (extra_data.date_time != null && (extra_data.date_time.Length == 10 || extra_data.date_time.Length == 12))
                    {
                    DateTime dt = DateTime.Now;
                    // A 10-character value has no year, so the current year minus 2000 is
                    // prepended to make 12 characters. This reassigns extra_data.date_time, but
                    // the raw parameter set above still holds the original 10-character string.
                    if (extra_data.date_time.Length == 10)
                        extra_data.date_time = (DateTime.Now.Year - 2000).ToString() + extra_data.date_time;
                    string date_time_str = extra_data.date_time;
                    // Reads six fixed two-digit pairs as year offset, month, day, hour, minute and
                    // second. For example, a value ending in 0315142530 gives month 3, day 15 and
                    // 14:25:30, and the first pair plus 2000 gives the year. Non-digits or
                    // out-of-range pairs throw and are reported as a binding failure.
                    dt = new DateTime(Convert.ToInt32(date_time_str.Substring(0, 2)) + 2000, Convert.ToInt32(date_time_str.Substring(2, 2)), Convert.ToInt32(date_time_str.Substring(4, 2)), Convert.ToInt32(date_time_str.Substring(6, 2)), Convert.ToInt32(date_time_str.Substring(8, 2)), Convert.ToInt32(date_time_str.Substring(10, 2)));

                    objCmd.Parameters[q.bt(1132520291)].Value = dt;
                    }
                    //////////////////////////////////////////////////////////////////////
                    objCmd.Parameters[q.bt(1132520319)].Value = get_from_null(extra_data.entry_mode, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520269)].Value = get_from_null(extra_data.pan, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520282)].Value = get_from_null(extra_data.payment_request_id, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520224)].Value = get_from_null(extra_data.pos_id, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520242)].Value = get_from_null(extra_data.qr_string, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520193)].Value = get_from_null(extra_data.resp_code, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520426)].Value = get_from_null(extra_data.resp_msg, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520444)].Value = get_from_null(extra_data.rrn, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520393)].Value = get_from_null(extra_data.terminal_id, System.DBNull.Value);
                    objCmd.Parameters[q.bt(1132520414)].Value = get_from_null(extra_data.trace_no, System.DBNull.Value);
                }
                objCmd.Parameters.Add(q.bt(1132520366), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.resp_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520381), SqlDbType.NVarChar, 500).Value = get_from_null(api_resp_obj.ret.resp_msg, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520333), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.status, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520343), SqlDbType.NVarChar, 500).Value = get_from_null(api_resp_obj.ret.status_text, System.DBNull.Value);
                //////////////////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521446) + ex.Message;
                return output;
            }

            // Makes up to three attempts. A failure whose message contains a fixed text waits
            // three seconds and retries while tryTimes is 0 or 1, so two such failures are retried
            // and a third is reported, with at most six seconds of waiting. Any other failure is
            // reported at once, and break leaves the loop after the first success.
            for (int tryTimes = 0; tryTimes < 3; tryTimes++)
            {
                try
                {
                    objCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains(q.bt(1132520061)) && tryTimes < 2)
                    {
                        // Thread.Sleep blocks the calling thread for the full three seconds.
                        System.Threading.Thread.Sleep(3000);
                        continue;
                    }

                    objCmd.Parameters.Clear();
                    objCmd.Dispose();
                    output.is_succeeded = false;
                    output.msg = q.bt(1132521073) + ex.Message;
                    return output;
                }
                break;
            }

            objCmd.Parameters.Clear();
            objCmd.Dispose();

            return output;
        }

        /// <summary>
        /// Runs one non-query command for a void reply. It binds full_id, an optional line_id, the
        /// user, status_code, amount, db_ref_no, resp_code, resp_msg, status, service_name, the raw
        /// and parsed date_time, trace_no, rrn, terminal_id and merchant_id. Execution is attempted
        /// once, with no retry.
        /// </summary>
        private static Common_Output SaveToVoidOrderCalendar(string full_id, int line_id, SqlConnection Conn, Void_Output api_resp_obj)
        {
            Common_Output output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            SqlCommand objCmd = new SqlCommand(string.Empty, Conn);
            //////////////////////////////////////////////////////////////////////
            objCmd.CommandText =
                q.bt(1132520014)
                //////////////////////////////////////////////////////////////////////
                ;
            //////////////////////////////////////////////////////////////////////

            try
            {

                //////////////////////////////////////////////////////////////////////
                objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = full_id;

                // Here full_id is bound as given, even when empty, whereas the other writers turn
                // an empty full_id into NULL. A negative line_id becomes NULL: -1 stores NULL,
                // while 0 stores 0.
                if (line_id > -1)
                    objCmd.Parameters.Add(q.bt(1132521968), SqlDbType.Int).Value = line_id;
                else
                    objCmd.Parameters.Add(q.bt(1132521968), SqlDbType.Int).Value = System.DBNull.Value;

                objCmd.Parameters.Add(q.bt(1132521336), SqlDbType.Int).Value = FormPlugin.UserID;

                objCmd.Parameters.Add(q.bt(1132521311), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.status_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521260), SqlDbType.Decimal).Value = api_resp_obj.ret != null ? get_from_null(api_resp_obj.ret.amount, System.DBNull.Value) : System.DBNull.Value;
                objCmd.Parameters.Add(q.bt(1132519629), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.db_ref_no, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520366), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.resp_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520381), SqlDbType.NVarChar, 500).Value = get_from_null(api_resp_obj.ret.resp_msg, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521921), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.status, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521939), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.service_name, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132519580), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.date_time, System.DBNull.Value);
                // Values shorter than 10 characters, or null, store NULL for the parsed time.
                // Longer values use the same two-digit pair layout as the extra-data parse, and
                // only the first 12 characters are read, so any extra characters are ignored.
                if (api_resp_obj.ret.date_time == null || api_resp_obj.ret.date_time.Length < 10)
                {
                    objCmd.Parameters.Add(q.bt(1132520291), SqlDbType.DateTime).Value = System.DBNull.Value;
                }
                else
                {
                    // Prepends the two-digit year to a 10-character ret.date_time in place. The
                    // raw parameter bound just above keeps the original text.
                    DateTime dt = DateTime.Now;
                    if (api_resp_obj.ret.date_time.Length == 10)
                        api_resp_obj.ret.date_time = (DateTime.Now.Year - 2000).ToString() + api_resp_obj.ret.date_time;
                    string date_time_str = api_resp_obj.ret.date_time;
                    dt = new DateTime(Convert.ToInt32(date_time_str.Substring(0, 2)) + 2000, Convert.ToInt32(date_time_str.Substring(2, 2)), Convert.ToInt32(date_time_str.Substring(4, 2)), Convert.ToInt32(date_time_str.Substring(6, 2)), Convert.ToInt32(date_time_str.Substring(8, 2)), Convert.ToInt32(date_time_str.Substring(10, 2)));
                    objCmd.Parameters.Add(q.bt(1132520291), SqlDbType.DateTime).Value = dt;
                }
                objCmd.Parameters.Add(q.bt(1132520414), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.trace_no, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520444), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.rrn, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520393), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.terminal_id, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132521895), SqlDbType.NVarChar, 50).Value = get_from_null(api_resp_obj.ret.merchant_id, System.DBNull.Value);
                //////////////////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521446) + ex.Message;
                return output;
            }

            try
            {
                objCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521073) + ex.Message;
                return output;
            }

            objCmd.Parameters.Clear();
            objCmd.Dispose();

            return output;
        }

        /// <summary>
        /// Runs one non-query command for a settlement reply. It binds the user, status_code,
        /// resp_code, resp_msg, the sale and void counts and totals, and the two formatted date
        /// strings used in the request.
        /// </summary>
        private static Common_Output SaveToHistory(string begin_date_str, string end_date_str, SqlConnection Conn, Order_Output api_resp_obj)
        {
            Common_Output output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            SqlCommand objCmd = new SqlCommand(string.Empty, Conn);
            //////////////////////////////////////////////////////////////////////
            objCmd.CommandText =
                q.bt(1132521908)
                //////////////////////////////////////////////////////////////////////
                ;
            //////////////////////////////////////////////////////////////////////

            try
            {

                //////////////////////////////////////////////////////////////////////

                objCmd.Parameters.Add(q.bt(1132521336), SqlDbType.Int).Value = FormPlugin.UserID;
                objCmd.Parameters.Add(q.bt(1132521311), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.status_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520366), SqlDbType.VarChar, 50).Value = get_from_null(api_resp_obj.ret.resp_code, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132520381), SqlDbType.NVarChar, 500).Value = get_from_null(api_resp_obj.ret.resp_msg, System.DBNull.Value);

                // Counts and totals are bound as Decimal with no precision or scale set, so
                // ADO.NET infers both from each value.
                objCmd.Parameters.Add(q.bt(1132522407), SqlDbType.Decimal).Value = get_from_null(api_resp_obj.ret.sale_count, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132522421), SqlDbType.Decimal).Value = get_from_null(api_resp_obj.ret.sale_total, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132522395), SqlDbType.Decimal).Value = get_from_null(api_resp_obj.ret.void_count, System.DBNull.Value);
                objCmd.Parameters.Add(q.bt(1132522089), SqlDbType.Decimal).Value = get_from_null(api_resp_obj.ret.void_total, System.DBNull.Value);

                // The dates are bound as the same formatted strings that were sent, so the stored
                // text matches the request exactly.
                objCmd.Parameters.Add(q.bt(1132522111), SqlDbType.VarChar, 50).Value = begin_date_str;
                objCmd.Parameters.Add(q.bt(1132522055), SqlDbType.VarChar, 50).Value = end_date_str;
                //////////////////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521446) + ex.Message;
                return output;
            }

            try
            {
                objCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132521073) + ex.Message;
                return output;
            }

            objCmd.Parameters.Clear();
            objCmd.Dispose();

            return output;
        }

        /// <summary>
        /// Runs a fixed non-query command with full_id, or NULL when it is empty, and
        /// jalmevex_row_id. It calls no API, touches no shared field, and uses separate message
        /// prefixes for binding and execution failures.
        /// </summary>
        public static Common_Output Delete_Row_From_PosMove(string full_id, int jalmevex_row_id, SqlConnection Conn)
        {
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            //////////////////////////////////////////////////////////////////////

            SqlCommand objCmd = new SqlCommand(string.Empty, Conn);
            //////////////////////////////////////////////////////////////////////
            objCmd.CommandText =
                q.bt(1132522025)
                //////////////////////////////////////////////////////////////////////
                ;
            //////////////////////////////////////////////////////////////////////

            try
            {
                //////////////////////////////////////////////////////////////////////
                if (full_id != string.Empty)
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = full_id;
                else
                    objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.VarChar, 20).Value = System.DBNull.Value;

                objCmd.Parameters.Add(q.bt(1132519448), SqlDbType.Int).Value = jalmevex_row_id;
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132522130) + ex.Message;
                return output;
            }

            try
            {
                objCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132516625) + ex.Message;
                return output;
            }

            objCmd.Parameters.Clear();
            objCmd.Dispose();

            return output;
        }

        /// <summary>
        /// Reads one scalar by full_id for VoidOrder_Impl, binding full_id as NVarChar of length
        /// 50. Both failure messages begin with full_id, followed by a fixed text.
        /// </summary>
        private static Common_Output ReadOrderIDFromMove_Order(string full_id, SqlConnection Conn)
        {
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            object resp_data = System.DBNull.Value;

            SqlCommand objCmd = new SqlCommand(q.bt(1132516774), Conn);

            objCmd.Parameters.Add(q.bt(1132521327), SqlDbType.NVarChar, 50).Value = full_id;

            try
            {
                resp_data = objCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = full_id + q.bt(1132516518) + ex.Message;
                return output;
            }

            // ExecuteScalar gives null when no row comes back and DBNull when the first column is
            // NULL, and both cases count as not found.
            if (resp_data == System.DBNull.Value || resp_data == null)
            {
                output.is_succeeded = false;
                output.msg = full_id + q.bt(1132517347);
                return output;
            }

            output.data = resp_data;
            return output;
        }

        /// <summary>
        /// Turns a base64 string into a System.Drawing Image. The decode runs before the try, so a
        /// malformed string throws FormatException to the caller, and only image-loading errors are
        /// reported in msg.
        /// </summary>
        public static Common_Output LoadImage(string image_base64str)
        {
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            byte[] bytes = Convert.FromBase64String(image_base64str);
            Image image = null;

            try
            {
                // The MemoryStream is disposed when the using block ends, right after
                // Image.FromStream returns.
                using (var ms = new MemoryStream(bytes))
                {
                    image = Image.FromStream(ms);
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132516938) + ex.Message;
                return output;
            }

            output.data = image;
            return output;
        }

        /// <summary>
        /// Renders order_id_str as a QR code at error-correction level Q. On success, output.data
        /// holds the resulting bitmap.
        /// </summary>
        public static Common_Output LoadImageFromOrderID(string order_id_str)
        {
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            Image image = null;

            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(order_id_str, QRCodeGenerator.ECCLevel.Q);
                QRCode qrCode = new QRCode(qrCodeData);
                // Draws each module as a 20-by-20-pixel square, so each side of the bitmap is 20
                // times the module count of the QR data.
                image = qrCode.GetGraphic(20);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132517099) + ex.Message;
                return output;
            }

            output.data = image;
            return output;
        }

        /// <summary>
        /// Draws image stretched into a new bitmap and returns that bitmap in data. The arguments
        /// come as height then width, while Bitmap takes width first, so ScaleImage(img, 100, 300)
        /// yields a bitmap 300 pixels wide and 100 high.
        /// </summary>
        public static Common_Output ScaleImage(Image image, int new_height, int new_width)
        {
            Common_Output output;
            output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            Image image_new = new Bitmap(new_width, new_height);
            try
            {
                using (Graphics gr = Graphics.FromImage(image_new))
                {
                    gr.DrawImage(image, 0, 0, new_width, new_height);
                }
                // Disposes the source once it has been drawn, so the caller must not use image
                // after a successful call.
                image.Dispose();
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132517054) + ex.Message;
                return output;
            }

            output.data = image_new;
            return output;
        }

        /// <summary>
        /// Returns objToCheck unless it is null or DBNull, in which case it returns the default.
        /// Every caller here passes DBNull.Value as that default, so missing reply fields become
        /// SQL NULL.
        /// </summary>
        private static object get_from_null(object objToCheck, object resp_data_defaultVal)
        {
            if (objToCheck != null && objToCheck != System.DBNull.Value)
                return objToCheck;
            return resp_data_defaultVal;
        }

        /// <summary>
        /// Looks up a stored value for warehouse_id and hdd and, when one is present, decrypts it
        /// into the shared uniqueID. On a successful lookup the command is left as it is.
        /// </summary>
        private static Common_Output LoadComputerDetails(int warehouse_id, string hdd, SqlConnection Conn)
        {
            Common_Output output = new Common_Output();
            output.is_succeeded = true;
            output.msg = string.Empty;

            SqlCommand objCmd = new SqlCommand(q.bt(1132515627), Conn);
            objCmd.Parameters.Add(q.bt(1132515805), SqlDbType.Int).Value = warehouse_id;
            objCmd.Parameters.Add(q.bt(1132521449), SqlDbType.NVarChar, 200).Value = hdd;

            object resp_data = null;
            try
            {
                resp_data = objCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                objCmd.Parameters.Clear();
                objCmd.Dispose();
                output.is_succeeded = false;
                output.msg = q.bt(1132515753) + ex.Message;
                return output;
            }

            // A null, DBNull, empty or whitespace-only result fails with a fixed message and
            // leaves uniqueID unchanged, so the next action tries the lookup again.
            if (resp_data == null || resp_data == System.DBNull.Value || resp_data.ToString().Trim() == string.Empty)
            {
                output.is_succeeded = false;
                output.msg = q.bt(1132515396);
                return output;
            }

            // Decryption runs outside any try, so a value that isn't valid base64 or fails to
            // decrypt throws to the action's caller. Once this assignment is made, later actions
            // skip the lookup for the rest of the process.
            uniqueID = DecryptUniqueID(resp_data.ToString());
            return output;
        }

        /// <summary>
        /// Decodes the base64 text, then decrypts it with Triple DES in ECB mode with ISO 10126
        /// padding and reads the plaintext as UTF-32. The key derivation, mode, padding and text
        /// encoding must all match whatever produced the stored value.
        /// </summary>
        private static string DecryptUniqueID(string encrypted_base64str)
        {
            byte[] key;
            byte[] encrypted = Convert.FromBase64String(encrypted_base64str);
            string passphrase = ShiftKey(q.bt(1132515533));
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The key is the MD5 hash of the shifted passphrase's UTF-32 bytes, four bytes per
            // character. The 16-byte result gives Triple DES a two-part key.
            key = md5.ComputeHash(Encoding.UTF32.GetBytes(passphrase));
            md5.Clear();
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider() { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.ISO10126 };
            byte[] decrypted = tdes.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);
            tdes.Clear();
            return Encoding.UTF32.GetString(decrypted);
        }

        /// <summary>
        /// Adds (i + 1) * 2 to the code of the character at index i, so the input A, B, C becomes
        /// C, F, I.
        /// </summary>
        private static string ShiftKey(string source)
        {
            string result = string.Empty;
            for (int i = 0; i < source.Length; i++)
            {
                // ConvertFromUtf32 takes the shifted code as an int and returns it as a string,
                // which is appended character by character.
                result += char.ConvertFromUtf32(source[i] + (i + 1) * 2);
            }
            return result;
        }
    }
}
