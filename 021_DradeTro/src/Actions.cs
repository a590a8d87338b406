/*
 * Drives a local card-payment service over HTTP and records each operation in SQL Server log
 * tables. Every public method hands off to a private _Action twin. That twin builds a JSON
 * request, sends it through one shared, lazily created HttpClient and parses the reply. It then
 * folds transport, HTTP, parse and business outcomes into a single Common_Output. Sale and
 * settlement first insert a row into epos_gallator_transaction_logs and pass its new id to the
 * service as db_ref_no; on approval they fill that row (or add a settlement_logs row), and on any
 * failure they set its status_code to 0. Void reads the trace number back from the sale row, calls
 * the service, then rewrites that same row as a void, while status, ping and confirm calls talk
 * only to the service.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ServiceProcess;

namespace DradeTro
{
    /// <summary>
    /// Static wrappers around the local card-terminal service and the epos_gallator_* log tables. Every
    /// method returns a Common_Output. is_succeeded reports whether the operation as a whole
    /// worked, bool_result carries a yes/no answer or post-step status, msg carries text for the
    /// operator, and data holds the parsed response when there was one.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Every other member of the class is static, so an instance carries no state and none is
        /// needed to call any operation.
        /// </summary>
        public Actions()
        {
          
        }

        /// <summary>
        /// Shared by all request methods and created by whichever one runs first while it is still
        /// null. The Timeout set at that moment stays for the life of the process, because later
        /// methods skip creation and never touch Timeout again. So a sale gets 600 seconds only if
        /// it is the first call to create the client.
        /// </summary>
        static HttpClient client = null;

        /// <summary>
        /// Read once, when the class is first used, from host settings, with a fixed fallback.
        /// Status and ping append an /api/... path to it. Sale, confirm, void, last-transaction and
        /// settlement post to this address unchanged and pick the operation through service_name in
        /// the JSON body.
        /// </summary>
        static string BaseURL = PluginInterface.HostSettings.Get("EPos.BaseURL", "http://localhost:");
        public static string EPos_Gallator_Port = string.Empty;
        

        /// <summary>
        /// Service name looked up through ServiceController by CheckLocalServiceStatus; it has no
        /// part in the HTTP calls.
        /// </summary>
        static string EPos_Gallator_LocalService_Name = "EPos_Gallator_LocalService";
        /// <summary>
        /// Sent as the Token header on every HTTP request this class builds, alongside the JSON
        /// body.
        /// </summary>
        static string Local_Machine_Token = "<LOCAL_MACHINE_TOKEN>";


        /// <summary>
        /// bool_result is true only when the service is found running (or its port answers where
        /// there is no service manager). is_succeeded turns false when the ServiceController itself
        /// cannot be constructed.
        /// </summary>
        public static Common_Output CheckLocalServiceStatus()
        {
            return CheckLocalServiceStatus_Action();
        }

        private static Common_Output CheckLocalServiceStatus_Action()
        {
            // is_succeeded starts true and bool_result false, so a check that completes without
            // finding a running service reads as "checked, not running" rather than as an error.
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            ServiceController sc = null;
            try
            {
                // A failure to build the controller ends the check at once, with the service name
                // and the exception text in msg.
                sc = new ServiceController(EPos_Gallator_LocalService_Name);
            }
            catch(Exception ex)
            {
                result.is_succeeded = false;
                result.msg = EPos_Gallator_LocalService_Name + " service айхгүй тооженд: " + ex.Message;
                return result;
            }
            
            bool is_running;
            // Mono has no service control manager: there the service counts as running when its local port answers.
            try { is_running = sc.Status == ServiceControllerStatus.Running; }
            catch (NotImplementedException) { Uri uri = new Uri(BaseURL); try { using (var tcp = new System.Net.Sockets.TcpClient(uri.Host, uri.Port)) { is_running = true; } } catch (System.Net.Sockets.SocketException) { is_running = false; } }
            // Whichever path set is_running, only bool_result changes here; is_succeeded stays
            // true. In the port-probe path a connection that opens (and is closed at once by the
            // using block) means running, a SocketException means stopped, and other exceptions
            // reach the caller.
            if (is_running)
            {
                result.bool_result = true;
            }

            return result;
        }

        /// <summary>
        /// Sends a GET to /api/getstatus. bool_result is true when the service's own status_code
        /// reads "success" in any letter case. is_succeeded only says whether the request and the
        /// JSON parse went through.
        /// </summary>
        public static Common_Output CheckStatus()
        {
            return CheckStatus_Action();
        }

        private static Common_Output CheckStatus_Action()
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            // Lazily creates the shared client with a 60-second timeout; if another method created
            // it first, that client and its timeout are reused unchanged.
            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            string output = string.Empty;

            // A new request object is built on each call. This GET is the only request that also
            // asks for an application/json reply through the Accept header.
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(BaseURL + "/api/getstatus"),
            };
            request.Headers.Add("Token", Local_Machine_Token);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));


            output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // .Result blocks the calling thread until the reply arrives or the client timeout
                // elapses. Any failure in sending or reading the body jumps to the catch below.
                var response = client.SendAsync(request).Result;
                output = response.Content.ReadAsStringAsync().Result;
                // The numeric HTTP code is stored before the success test, so callers can read it
                // on error replies as well as successful ones.
                result.status_code = Convert.ToInt32(response.StatusCode);

                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    // Only the first 300 characters of the body go into msg. A 1,000-character
                    // error page is cut to its first 300, while a 120-character body appears
                    // whole.
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;

                // A TaskCanceledException whose own token was not cancelled is how HttpClient
                // reports its Timeout elapsing. An inner TimeoutException is treated the same way,
                // and both add the timeout tag to msg.
                bool is_timeout = false;
                if (ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if (ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    // A refused connection also gets the timeout tag, and its inner text is then
                    // left out of msg; any other inner message is appended after " /
                    // InnerException: ". The test matches this exact English message text.
                    if (ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                // Builds msg from a fixed prefix, then the optional timeout tag, then ": " and the
                // outer exception text, then the optional inner text.
                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true ? "(ТАЙМ АУТ цаг хэтэрсэн)" : string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                return result;
            }


            Check_Status_Output o = null;

            if (result.is_succeeded == true)
            {
                try
                {
                    // A body that is not valid JSON for Check_Status_Output ends the call with
                    // is_succeeded false and the parser's message.
                    o = Newtonsoft.Json.JsonConvert.DeserializeObject<Check_Status_Output>(output);
                }
                catch (Exception ex)
                {
                    result.is_succeeded = false;
                    result.msg = "Local серверээс ирсэн бүтэц не тохирлоо: " + ex.Message;
                    return result;

                }

                // The comparison is lowercased, so "Success" and "SUCCESS" both count. Any other
                // value leaves bool_result false. When the reply carries both msg.code and
                // msg.body, msg becomes "code / body"; otherwise msg stays empty.
                if (o.status_code.ToLower() == "success")
                {
                    result.bool_result = true;
                }
                else
                {
                    result.bool_result = false;

                    if (o.msg != null && o.msg.code != null && o.msg.body != null)
                    {
                        result.msg = o.msg.code.ToString() + " / " + o.msg.body;
                    }
                }

                // The parsed reply is returned in data on both branches, so a caller can inspect
                // the full status even when bool_result is false.
                result.data = o;
            }

            return result;
        }

        /// <summary>
        /// Sends the bank port by POST to /api/checkping. The outcome fields follow the same rules
        /// as CheckStatus: bool_result reflects "success" in the reply, and is_succeeded reflects
        /// transport and parsing.
        /// </summary>
        public static Common_Output CheckPing(string _port)
        {
            return CheckPing_Action(_port);
        }

        private static Common_Output CheckPing_Action(string port)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            string output = string.Empty;
            // The port is spliced in without quotes, so it must already be JSON number text. For
            // example, "3" produces {"bank_port": 3}, and a value like "COM3" would not form valid
            // JSON.
            StringContent stringContent = new StringContent("{\"bank_port\": " + port + "}", Encoding.UTF8, "application/json");

            // Unlike the status GET, this POST sets no Accept header; the content type of the body
            // alone declares JSON.
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL + "/api/checkping"),     //E-Pos Transaction Service
                Content = stringContent,
            };
            request.Headers.Add("Token", Local_Machine_Token);

            output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // Blocks until the reply arrives or the shared client's timeout ends the wait;
                // failures go to the catch below.
                var response = client.SendAsync(request).Result;

                output = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);

                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    // Same 300-character cut as the status call: long error bodies are shortened,
                    // and short ones appear whole.
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;

                bool is_timeout = false;
                // Same timeout classification as the status call: an uncancelled-token
                // TaskCanceledException or an inner TimeoutException, plus the refused-connection
                // text checked below.
                if (ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if (ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true ? "(ТАЙМ АУТ цаг хэтэрсэн)" : string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                return result;
            }


            Check_Ping_Output o = null;

            if (result.is_succeeded == true)
            {
                try
                {
                    // A malformed body stops here with is_succeeded false; bool_result is still
                    // false from initialisation.
                    o = Newtonsoft.Json.JsonConvert.DeserializeObject<Check_Ping_Output>(output);
                }
                catch (Exception ex)
                {
                    result.is_succeeded = false;
                    result.msg = "Local серверээс ирсэн бүтэц не тохирлоо: " + ex.Message;
                    return result;

                }

                // A case-insensitive "success" sets bool_result. Otherwise msg gets "code / body"
                // when the reply includes both parts.
                if (o.status_code.ToLower() == "success")
                {
                    result.bool_result = true;
                }
                else
                {
                    result.bool_result = false;

                    if (o.msg != null && o.msg.code != null && o.msg.body != null)
                    {
                        result.msg = o.msg.code.ToString() + " / " + o.msg.body;
                    }
                }

                result.data = o;
            }

            return result;
        }

        /// <summary>
        /// Overload without a program name: it passes an empty string, which later goes to the
        /// service as a JSON null prg_name.
        /// </summary>
        public static Common_Output DoSaleTransaction(string full_id, decimal amount, int warehouse_id, int vatps_bill_type, SqlConnection Conn)
        {
            return DoSaleTransaction_Action(full_id, amount, warehouse_id, vatps_bill_type, Conn, string.Empty);
        }

        /// <summary>
        /// Overload that forwards prg_name. An empty string is sent as null, and any other value is
        /// sent unchanged.
        /// </summary>
        public static Common_Output DoSaleTransaction(string full_id, decimal amount, int warehouse_id, int vatps_bill_type, SqlConnection Conn, string prg_name)
        {
            return DoSaleTransaction_Action(full_id, amount, warehouse_id, vatps_bill_type, Conn, prg_name);
        }

        /// <summary>
        /// Runs one card sale in three stages: create a log row, call the service, then either fill
        /// the row with the approval or mark it status_code 0. is_succeeded false means the sale
        /// was not approved or its outcome could not be read. is_succeeded true with bool_result
        /// false means the service approved it but the approval could not be written to the log
        /// row. int_data holds the log row id from the moment the insert succeeds.
        /// </summary>
        private static Common_Output DoSaleTransaction_Action(string full_id, decimal amount, int warehouse_id, int vatps_bill_type, SqlConnection Conn, string prg_name)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            // Zero and negative amounts are refused before anything is written or sent, so no log
            // row exists for them.
            if (amount <= 0)
            {
                result.is_succeeded = false;
                result.msg = "Төлөх дүн 0-с их байх ёстой";
                return result;
            }

            // 600 seconds applies only when this call creates the shared client. If status, ping
            // or another call created it earlier, its 60-second timeout governs the sale too.
            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(600);
            }

            Transaction_Output o = null;
            
            //EPOS_GALLATOR_API-р db-д transaction-ий мэдээлэл хадгалах, тухайн тооно дахь төлөхөөр шаардсан дүнтэй ижил transaction-ий db_ref_no дугаарыг авах
            Common_Output result1 = Insert_To_Transaction_DB(full_id, warehouse_id, "sale", Conn);

            // An insert failure returns before any request is sent, so there is neither a log row
            // nor a service-side transaction to reconcile.
            if (result1.is_succeeded == false)
            {
                result.is_succeeded = false;
                result.msg = "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1.msg;
                return result;
            }

            // result1.data is the boxed int id returned by the insert. The same number goes to the
            // service as db_ref_no text: row id 5071 becomes "5071". This link ties the service's
            // transaction back to the log row.
            result.int_data = Convert.ToInt32(result1.data);

            Transaction_Input input = new Transaction_Input();
            input.service_name = "sale_transaction";
            input.service_params = new Transaction_Input_Param();
            input.service_params.prg_name = (prg_name == string.Empty ? null : prg_name);
            input.service_params.db_ref_no = result1.data.ToString();
            // decimal Math.Round uses round-half-to-even by default, so 10.125 becomes "10.12" and
            // 10.135 becomes "10.14", while 15000 stays "15000".
            input.service_params.amount = Math.Round(amount,2).ToString();
            input.service_params.vatps_bill_type = vatps_bill_type.ToString();

            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL),     //E-Pos Transaction Service
                Content = stringContent,
            };
            request.Headers.Add("Token", Local_Machine_Token);

            string output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // With the 600-second timeout this wait can last up to ten minutes, as long as the
                // terminal takes to complete the sale.
                var response = client.SendAsync(request).Result;

                output = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);


                // An HTTP error still leaves a log row from the insert. That row is marked
                // status_code 0 before returning, so it is not left in its initial state.
                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    //action-ий үр дүнг db-рүү бичих
                    Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                    // A failed status update does not change the overall outcome; its message is
                    // appended after " / ", so the operator sees both errors.
                    if (result1d.is_succeeded == false)
                    {
                        result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                    }


                    return result;
                }

            }
            catch (Exception ex)
            {
                // Unlike the status, ping, confirm, void and settlement handlers, this catch
                // reports only the outer exception message, with no timeout tag or inner text. It
                // still marks the log row failed.
                result.is_succeeded = false;
                result.msg = "Local сервер руу холбогдоход алдаа гарлаа: " + ex.Message;

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;
            }

            o = null;
            try
            {
                // Any parse failure marks the log row failed and returns with the parser's
                // message.
                o = JsonConvert.DeserializeObject<Transaction_Output>(output);
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Ирсэн өгөгдлүүд тохирлоо: " + ex.Message;

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;

            }

            // An empty body or a JSON null deserializes to null, which is reported as an empty
            // reply and marks the log row failed.
            if (o == null)
            {
                result.is_succeeded = false;
                result.msg = "Local сервер response хоосон буцаалаа.";

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;
            }

            // A reply with no status cannot be classified as approved or failed, so it is treated
            // as a failure and the row is marked status_code 0.
            if (o.status == null)
            {
                result.is_succeeded = false;
                result.msg = "Ирсэн өгөгдлийн статус хоосон байна.";

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;
            }


            // The parsed reply goes into data before the outcome tests, so every return below
            // carries it, including declines.
            result.data = o;

            

            //хэрвээ request нь амжилтгүй болсон бол.
            if (o.status.ToString().ToLower() == "failed")
            {
                Exception_Body Exception = null;

                if (o.response != null)
                {
                    Exception = o.response.Exception;
                }

                result.is_succeeded = false;
                // msg is empty at this point, so no leading separator is added. Each present part
                // follows " / ": code 12 with body "X" and no exception gives "Amount:  / 12 / X".
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Amount: " + (o.msg == null || o.msg.code == null ? string.Empty : " / " + o.msg.code.ToString()) + (o.msg == null || o.msg.body == null ? string.Empty : " / " + o.msg.body) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);



                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }

                // Set only on the two business-failure paths (service status failed, or a
                // non-"000" code), not on transport, HTTP or parse errors.
                result.is_add_bank_phone_to_msg = true;

                //ConfirmSaleCompleted method дуудаж TMS рүү илгээсэн request амжилтгүй болсныг мэдэгдэх хэрэггүй.

                return result;
            }

            //хэрвээ request нь амжилттай болсон ч response_code нь 000 биш гэж ирвэл алдаа гэж үзнэ.
            if (o.response.response_code != "000")
            {
                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Response Code: " + o.response.response_code +" / " + o.response.response_msg;

                //ConfirmSaleCompleted method дуудаж TMS рүү илгээсэн request амжилтгүй болсныг мэдэгдэх хэрэггүй.

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(full_id, Convert.ToInt32(result1.data), "sale", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                // Like the failed-status path, a declined code also sets this flag for the caller.
                result.is_add_bank_phone_to_msg = true;

                return result;
            }

            //ирсэн response статусыг зөв гэж үзвэл үргэлжлүүлнэ
            //action-ий үр дүнг db-рүү бичих
            Common_Output result2 = Update_DB_WithSaleConfirmCompleted(full_id, Convert.ToInt32(result1.data), vatps_bill_type, input.service_params.round, Conn, o);
            
            // A failure here leaves is_succeeded true, because the service has approved the
            // payment, but sets bool_result false and replaces msg with the database error.
            if (result2.is_succeeded == false)
            {
                result.bool_result = false;
                result.msg = "Гүйлгээны статусыг батлахад алдаа гарлаа: " + result2.msg;
                return result;
            }

            return result;
        }


        /// <summary>
        /// Confirms a completed sale to the service with its reference and trace numbers, the VAT
        /// bill amount and ddtd. It reads and writes no database table.
        /// </summary>
        public static Common_Output ConfirmSaleCompleted(string db_ref_no, string trace_no, decimal vatps_bill_amount, string ddtd)
        {
            return ConfirmSaleCompleted_Action(db_ref_no, trace_no, vatps_bill_amount, ddtd);
        }

        /// <summary>
        /// Амжилттай болсон job-г e-pos local сервисрүү мэдээлнэ.
        /// </summary>
        private static Common_Output ConfirmSaleCompleted_Action(string db_ref_no, string trace_no, decimal vatps_bill_amount, string ddtd)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            // Reuses the shared client when present; the 60-second value applies only if this call
            // creates it.
            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            Confirmation_Input input = new Confirmation_Input();
            input.service_name = "confirm_transaction";
            input.service_params = new Confirmation_Input_Param();
            input.service_params.trace_no = trace_no;
            input.service_params.db_ref_no = db_ref_no;
            // Rounded half-to-even to two decimals, like the sale amount: 2.345 becomes "2.34" and
            // 2.355 becomes "2.36".
            input.service_params.vatps_bill_amount = Math.Round(vatps_bill_amount,2).ToString();
            input.service_params.ddtd = ddtd;

            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL),     //E-Pos Transaction Service
                Content = stringContent,
            };
            request.Headers.Add("Token", Local_Machine_Token);

            string output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // Blocks until the reply arrives or the client timeout fires; failures jump to the
                // classifying catch below.
                var response = client.SendAsync(request).Result;

                output = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);


                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                
                bool is_timeout = false;
                // Same timeout tagging as the other calls: an uncancelled-token cancellation, an
                // inner TimeoutException, or the refused-connection text.
                if(ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if(ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    if(ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true?"(ТАЙМ АУТ цаг хэтэрсэн)": string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                return result;
            }


            Confirmation_Output o = null;

            try
            {
                // A body that does not fit Confirmation_Output is reported with a fixed English
                // prefix followed directly by the parser message.
                o = JsonConvert.DeserializeObject<Confirmation_Output>(output);
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "CONFIRM_TRANSACTION FROM LOCAL SERVER result data could not be serialized" + ex.Message;

                return result;

            }

            // data carries the parsed reply on every later return, whether the confirmation was
            // accepted or not.
            result.data = o;

            //хэрвээ request нь амжилтгүй болсон бол.
            if (o.status.ToString().ToLower() == "failed")
            {
                Exception_Body Exception = null;

                if (o.response != null)
                {
                    Exception = o.response.Exception;
                }

                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Amount: " + (o.msg == null || o.msg.code == null ? string.Empty : " / " + o.msg.code.ToString()) + (o.msg == null || o.msg.body == null ? string.Empty : " / " + o.msg.body) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);

                result.is_add_bank_phone_to_msg = true;

                return result;
            }

            // Fails when either resp_code or response_code is present, non-empty and not "000".
            // Null or empty codes are accepted. For example, resp_code "" with response_code "000"
            // passes, while resp_code "05" fails whatever response_code holds.
            if ((o.response.resp_code != null && o.response.resp_code != string.Empty && o.response.resp_code != "000") || (o.response.response_code != null && o.response.response_code != string.Empty && o.response.response_code != "000"))
            {
                Confirmation_Output_Body response = o.response;

                Exception_Body Exception = null;

                if (response != null)
                {
                    Exception = response.Exception;
                }

                result.is_succeeded = false;
                // Each non-empty code or message is followed by " / ". response_code "05" with
                // message "X" and no resp fields gives "API response: 05 / X / ".
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "API response: " + (response.response_code != null && response.response_code != string.Empty ? response.response_code + " / " : string.Empty) +
                    (response.response_msg != null && response.response_msg != string.Empty ? response.response_msg + " / " : string.Empty) + (response.resp_code != null && response.resp_code != string.Empty ? response.resp_code + " / " : string.Empty) +
                    (response.resp_msg != null && response.resp_msg != string.Empty ? response.resp_msg + " / " : string.Empty) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);

                result.is_add_bank_phone_to_msg = true;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Overload without a program name; an empty db_ref_no here makes the action look up the
        /// latest reference for the document.
        /// </summary>
        public static Common_Output VoidTransaction(string full_id, string db_ref_no, SqlConnection Conn)
        {
            return VoidTransaction_Action(full_id, db_ref_no, Conn, string.Empty);
        }

        public static Common_Output VoidTransaction(string full_id, string db_ref_no, SqlConnection Conn, string prg_name)
        {
            return VoidTransaction_Action(full_id, db_ref_no, Conn, prg_name);
        }

        /// <summary>
        /// Voids a sale in four steps: resolve the reference number, read the sale's trace number
        /// from the log, call the service, then rewrite the sale's log row as a void. No new log
        /// row is inserted. If the final rewrite fails, is_succeeded stays true and bool_result
        /// turns false, because the terminal has already voided the sale.
        /// </summary>
        private static Common_Output VoidTransaction_Action(string full_id, string db_ref_no, SqlConnection Conn, string prg_name)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            // Only an empty string triggers the lookup. The lookup takes db_ref_no from the newest
            // log row for this document, whatever its operation.
            if (db_ref_no == string.Empty)
            {
                //тухайн гүйлгээний db_ref_no DBон дотроос авна

                Common_Output result1 = GetDBReferenceNOFromDB(full_id, Conn);
                if (result1.is_succeeded == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1.msg;
                    return result;
                }

                db_ref_no = result1.data.ToString();

            }

            //гүйлгээг Void хийх тушаалыг өгөхөөс өмнө void хийж болох эсэхийг шалгана

            Common_Output result2 = Get_Trace_No_From_DB(full_id, "sale", db_ref_no, Conn);


            if (result2.is_succeeded == false)
            {
                result.is_succeeded = false;
                result.msg = "Шалгана: " + result2.msg;
                return result;
            }

            // The trace number arrives as the text form of the scalar read from the log row.
            Common_Output result3 = VoidTransactionNoDBAction_Action(db_ref_no, result2.data.ToString(), prg_name);

            Transaction_Output transaction_DB = null;

            // data is null when the service call failed before parsing, so transaction_DB stays
            // null on transport and HTTP errors.
            if (result3.data != null)
            {
                transaction_DB = (Transaction_Output)result3.data;
            }

            // data is set before the outcome check, so a declined void still returns the parsed
            // reply.
            result.data = transaction_DB;

            if (result3.is_succeeded == false)
            {
                result.is_succeeded = false;

                result.msg = result3.msg;
                // The bank-phone flag is copied through, so the caller sees it exactly as the
                // service-level call set it.
                result.is_add_bank_phone_to_msg = result3.is_add_bank_phone_to_msg;

                return result;
            }


            //гүйлгээг db-д VOID гэж тэмдэглэнэ
            Common_Output result4 = Update_DB_WithVoidTransaction(full_id, db_ref_no, Conn, transaction_DB);

            // The terminal has already voided the transaction here, so only bool_result turns
            // false; is_succeeded remains true.
            if (result4.is_succeeded == false)
            {
                result.bool_result = false;
                result.msg = "Мөнгөн гуйлгээг db бүртгэлээс устгадаа алдаа гарлаа: " + result4.msg;
                return result;
            }


            return result;
        }



        /// <summary>
        /// Voids on the terminal without reading or writing any log table. The caller must supply
        /// both the reference number and the trace number.
        /// </summary>
        public static Common_Output VoidTransactionNoDBAction(string db_ref_no, string trace_no, string prg_name)
        {
            return VoidTransactionNoDBAction_Action(db_ref_no, trace_no, prg_name);
        }

        private static Common_Output VoidTransactionNoDBAction_Action(string db_ref_no, string trace_no, string prg_name)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            // Created with 60 seconds only if no earlier call has made the shared client.
            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            // Both identifiers are checked before any request is built. An empty value returns a
            // failure without contacting the service.
            if (db_ref_no == string.Empty)
            {
                result.is_succeeded = false;
                result.msg = "Гүйлгээний бүртгэлийн дугаар хоосон байна.";

                return result;
            }

            if (trace_no == string.Empty)
            {
                result.is_succeeded = false;
                result.msg = "Гүйлгээний trace no хоосон байна.";

                return result;
            }



            Void_Input input = new Void_Input();
            input.service_name = "void_transaction";
            input.service_params = new Void_Input_Param();
            input.service_params.prg_name = (prg_name == string.Empty ? null : prg_name);
            input.service_params.db_ref_no = db_ref_no;
            input.service_params.trace_no = trace_no;

            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            // Posted to the base address; service_name "void_transaction" selects the operation.
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL),     //E-Pos Transaction Service
                Content = stringContent,
            };
            request.Headers.Add("Token", Local_Machine_Token);

            string output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // Blocks until the service replies or the shared client's timeout ends the wait.
                var response = client.SendAsync(request).Result;

                output = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);


                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;

                bool is_timeout = false;
                // Timeout tagging rules are the same as for the status and confirm calls.
                if (ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if (ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true ? "(ТАЙМ АУТ цаг хэтэрсэн)" : string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                return result;
            }


            Transaction_Output o = null;

            try
            {
                // A body that does not parse as Transaction_Output ends the call with is_succeeded
                // false; data is still null.
                o = JsonConvert.DeserializeObject<Transaction_Output>(output);
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Ирсэн өгөгдлүүд тохирлоо: " + ex.Message;

                return result;

            }

            // data is filled before the outcome tests, which lets VoidTransaction pass the reply
            // on even for a declined void.
            result.data = o;

            //хэрвээ request нь амжилтгүй болсон бол.
            if (o.status.ToString().ToLower() == "failed")
            {
                Exception_Body Exception = null;

                if (o.response != null)
                {
                    Exception = o.response.Exception;
                }

                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Amount: " + (o.msg == null || o.msg.code == null ? string.Empty : " / " + o.msg.code.ToString()) + (o.msg == null || o.msg.body == null ? string.Empty : " / " + o.msg.body) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);
                result.is_add_bank_phone_to_msg = true;

                return result;
            }


            //хэрвээ request нь амжилттай болсон ч response_code нь 000 биш гэж ирвэл алдаа гэж үзнэ.
            if (o.response.response_code != "000")
            {
                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Response Code: " + o.response.response_code + " / " + o.response.response_msg;

                result.is_add_bank_phone_to_msg = true;

                return result;
            }

            return result;
        }
        
        /// <summary>
        /// Asks the service for its last transaction under a reference number. When the reference
        /// is empty it is read from the newest log row for the document; otherwise the connection
        /// is not used.
        /// </summary>
        public static Common_Output GetLastTransationInfo(string full_id, string db_ref_no, SqlConnection Conn)
        {
            return GetLastTransationInfo_Action(full_id, db_ref_no, Conn);
        }

        private static Common_Output GetLastTransationInfo_Action(string full_id, string db_ref_no, SqlConnection Conn)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            // Only an empty string triggers the database lookup; a non-empty reference goes to the
            // service untouched.
            if (db_ref_no == string.Empty)
            {
                //тухайн гүйлгээний db_ref_no DBон дотроос авна

                Common_Output result1 = GetDBReferenceNOFromDB(full_id, Conn);
                if (result1.is_succeeded == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1.msg;
                    return result;
                }

                db_ref_no = result1.data.ToString();

            }




            // Reuses the settlement input shape. prg_name is not set, so the service receives
            // whatever default that property has.
            Settlement_Input input = new Settlement_Input();
            input.service_name = "get_last_transaction_info";
            input.service_params = new Settlement_Input_Param();
            input.service_params.db_ref_no = db_ref_no;

            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL),     //E-Pos Transaction Service
                Content = stringContent,
            };
            request.Headers.Add("Token", Local_Machine_Token);

            string output = string.Empty;

            result.is_succeeded = true;

            try
            {
                // Blocks for the reply within the shared client's timeout.
                var response = client.SendAsync(request).Result;

                output = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);


                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output.Length > 300 ? output.Substring(0, 300) : output);

                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;

                bool is_timeout = false;
                // Same timeout classification as the other service calls.
                if (ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if (ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true ? "(ТАЙМ АУТ цаг хэтэрсэн)" : string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                return result;
            }

            Confirmation_Output o = null;

            try
            {
                // The reply is read as Confirmation_Output, not Transaction_Output, so its fields
                // follow the confirmation layout.
                o = JsonConvert.DeserializeObject<Confirmation_Output>(output);
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Ирсэн өгөгдлүүд тохирлоо: " + ex.Message;

                return result;

            }

            result.data = o;

            //хэрвээ request нь амжилтгүй болсон бол.
            if (o.status.ToString().ToLower() == "failed")
            {
                Exception_Body Exception = null;

                if (o.response != null)
                {
                    Exception = o.response.Exception;
                }

                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Amount: " + (o.msg == null || o.msg.code == null ? string.Empty : " / " + o.msg.code.ToString()) + (o.msg == null || o.msg.body == null ? string.Empty : " / " + o.msg.body) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);
                result.is_add_bank_phone_to_msg = true;

                return result;
            }


            //хэрвээ request нь амжилттай болсон ч response_code нь 000 биш гэж ирвэл алдаа гэж үзнэ.
            if(o.response.response_code != null && o.response.response_code != string.Empty)
            {
                Confirmation_Output_Body response = o.response;

                if (o.response.response_code != "000")
                {
                    Exception_Body Exception = null;

                    if (response != null)
                    {
                        Exception = response.Exception;
                    }

                    result.is_succeeded = false;
                    // Each non-empty code and message is followed by " / ", then the exception
                    // code and message if the reply has them.
                    result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + (response.response_code != null && response.response_code != string.Empty ? response.response_code + " / " : string.Empty) +
                        (response.response_msg != null && response.response_msg != string.Empty ? response.response_msg + " / " : string.Empty) +
                        (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);

                    result.is_add_bank_phone_to_msg = true;

                    return result;
                }

                // On success msg carries the service's response_msg, so a non-empty msg here does
                // not mean failure; only is_succeeded does.
                result.msg = response.response_msg;
            }

            return result;
        }
        
      
        /// <summary>
        /// Runs a terminal settlement and records it. The public signature always takes a program
        /// name; an empty one is sent as null.
        /// </summary>
        public static Common_Output DoSettlement(SqlConnection Conn, string prg_name)
        {
            return DoSettlement_Action(Conn, prg_name);
        }

        /// <summary>
        /// Same shape as the sale: insert a transaction-log row with operation "settlement", send
        /// its id as db_ref_no, then either mark that row status_code 0 on any failure or write a
        /// settlement_logs row on approval.
        /// </summary>
        private static Common_Output DoSettlement_Action(SqlConnection Conn, string prg_name)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = true;
            result.msg = string.Empty;

            if (client == null)
            {
                client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(60);
            }

            string db_ref_no = string.Empty;

            // This overload inserts no document id and no warehouse, so both columns are NULL for
            // settlement rows.
            Common_Output result1 = Insert_To_Transaction_DB(Conn, "settlement");

            if (result1.is_succeeded == false)
            {
                result.is_succeeded = false;
                result.msg = "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1.msg;
                return result;
            }

            // The new row id, as text, becomes the reference the service sees for this settlement.
            db_ref_no = result1.data.ToString();


            Transaction_Output o = null;

            Settlement_Input input = new Settlement_Input();
            input.service_name = "do_settlement";
            input.service_params = new Settlement_Input_Param();
            input.service_params.prg_name = (prg_name == string.Empty ? null : prg_name);
            input.service_params.db_ref_no = db_ref_no;

            StringContent stringContent1 = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            HttpRequestMessage request1 = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(BaseURL),     //E-Pos Transaction Service
                Content = stringContent1,
            };
            request1.Headers.Add("Token", Local_Machine_Token);

            string output1 = string.Empty;

            result.is_succeeded = true;

            try
            {
                var response = client.SendAsync(request1).Result;

                output1 = response.Content.ReadAsStringAsync().Result;
                result.status_code = Convert.ToInt32(response.StatusCode);


                if (response.IsSuccessStatusCode == false)
                {
                    result.is_succeeded = false;
                    result.msg = "Local сервер status code: " + Convert.ToInt32(response.StatusCode).ToString() + " response бүтэц: " + (output1.Length > 300 ? output1.Substring(0, 300) : output1);

                    //action-ий үр дүнг db-рүү бичих
                    Common_Output result1d = Update_DB_WithEPosGallatorResult(string.Empty, Convert.ToInt32(result1.data), "settlement", Conn);
                    if (result1d.is_succeeded == false)
                    {
                        result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                    }


                    return result;
                }

            }
            catch (Exception ex)
            {
                result.is_succeeded = false;

                bool is_timeout = false;
                // Same timeout classification as the other calls, then the row is marked failed
                // before returning.
                if (ex is System.Threading.Tasks.TaskCanceledException && (ex as System.Threading.Tasks.TaskCanceledException).CancellationToken.IsCancellationRequested == false)
                {
                    is_timeout = true;
                }
                else if (ex.InnerException != null && ex.InnerException is System.TimeoutException)
                {
                    is_timeout = true;
                }

                string innerexception_message = string.Empty;

                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("No connection could be made because the target machine actively refused it"))
                    {
                        is_timeout = true;
                    }
                    else
                    {
                        innerexception_message = ex.InnerException.Message;
                    }
                }

                result.msg = "Local сервер руу холбогдоход алдаа гарлаа " + (is_timeout == true ? "(ТАЙМ АУТ цаг хэтэрсэн)" : string.Empty) + ": " + ex.Message + (innerexception_message == string.Empty ? string.Empty : " / InnerException: " + innerexception_message);

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(string.Empty, Convert.ToInt32(result1.data), "settlement", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;
            }

            o = null;
            try
            {
                // A parse failure also marks the settlement row failed, keeping the log consistent
                // with what the caller sees.
                o = JsonConvert.DeserializeObject<Transaction_Output>(output1);
            }
            catch (Exception ex)
            {
                result.is_succeeded = false;
                result.msg = "Ирсэн өгөгдлүүд тохирлоо: " + ex.Message;

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(string.Empty, Convert.ToInt32(result1.data), "settlement", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                return result;

            }

            // data holds the parsed reply on every return from here on.
            result.data = o;

            //хэрвээ request нь амжилтгүй болсон бол.
            if (o.status.ToString().ToLower() == "failed")
            {
                Exception_Body Exception = null;

                if (o.response != null)
                {
                    Exception = o.response.Exception;
                }

                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Amount: " + (o.msg == null || o.msg.code == null ? string.Empty : " / " + o.msg.code.ToString()) + (o.msg == null || o.msg.body == null ? string.Empty : " / " + o.msg.body) +
                    (Exception == null || Exception.ErrorCode == null ? string.Empty : " / " + Exception.ErrorCode) + (Exception == null || Exception.ErrorMessage == null ? string.Empty : " / " + Exception.ErrorMessage);

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(string.Empty, Convert.ToInt32(result1.data), "settlement", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                result.is_add_bank_phone_to_msg = true;
                return result;
            }

            //хэрвээ request нь амжилттай болсон ч response_code нь 000 биш гэж ирвэл алдаа гэж үзнэ.
            if (o.response.response_code != "000")
            {

                result.is_succeeded = false;
                result.msg = result.msg + (result.msg == string.Empty ? string.Empty : " / ") + "Response Code: " + o.response.response_code + " / " + o.response.response_msg;

                //action-ий үр дүнг db-рүү бичих
                Common_Output result1d = Update_DB_WithEPosGallatorResult(string.Empty, Convert.ToInt32(result1.data), "settlement", Conn);
                if (result1d.is_succeeded == false)
                {
                    result.msg = result.msg + " / " + "Transaction DB-рүү хадгалахад алдаа гарлаа: " + result1d.msg;
                }


                result.is_add_bank_phone_to_msg = true;
                return result;

            }

            // The new settlement_logs row reuses the transaction-log row id as its own id, linking
            // the two tables one to one.
            Common_Output result2 = Update_DB_WithSettlementCompleted(Convert.ToInt32(result1.data), Conn, o);

            // The terminal has settled at this point, so only bool_result signals that the
            // settlement record could not be written.
            if (result2.is_succeeded == false)
            {
                result.bool_result = false;
                result.msg = "Endreairen mundliliyen bataalag xiih uchraas aldaa garlaa: " + result2.msg;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Writes an approved sale reply into the log row created by Insert_To_Transaction_DB,
        /// found by its id. Null values, and a missing response object, become SQL NULL. The
        /// statement is retried on deadlock, up to three attempts in total.
        /// </summary>
        private static Common_Output Update_DB_WithSaleConfirmCompleted(string full_id, int sale_id, int vatps_bill_type, string round, SqlConnection Conn,
            Transaction_Output db)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.msg = string.Empty;

            // Runs on the caller's connection, which must already be open; this method neither
            // opens nor closes it.
            SqlCommand cmd = new SqlCommand(string.Empty, Conn);

            cmd.CommandText = "UPDATE epos_gallator_transaction_logs " +
                "SET ddoc_id = @ddoc_id, status_code = @status_code, prg_name = @prg_name, vatps_bill_type = @vatps_bill_type, is_vatps = @is_vatps, [round] = @round, amount = @amount, trace_no = @trace_no, db_ref_no = @db_ref_no, rrn = @rrn, auth_code = @auth_code, entry_mode = @entry_mode" +
                ", terminal_id = @terminal_id, merchant_id = @merchant_id, merchant_name = @merchant_name, pan = @pan, card_holder_name = @card_holder_name, batch_no = @batch_no, [date] = @date, aid = @aid, app_name = @app_name, tc = @tc" +
                ", response_code = @response_code, response_msg = @response_msg, code = @code, msg = @msg, error_code = @error_code, error_msg = @error_msg, terminal_date = @terminal_date, bank_mb_code = @bank_mb_code" +
                ", has_kb_loyalty = @has_kb_loyalty, kb_loyalty_name = @kb_loyalty_name, kb_no_txn_amount = @kb_no_txn_amount, kb_usable_lp = @kb_usable_lp, kb_yes_txn_amount = @kb_yes_txn_amount, orig_amount = @orig_amount, orig_kb_no_txn_amount = @orig_kb_no_txn_amount, " +
                "orig_kb_usable_lp = @orig_kb_usable_lp, orig_kb_yes_txn_amount = @orig_kb_yes_txn_amount " +
                "WHERE id = @sale_id";

            // Parameter preparation has its own try, so conversion errors (for example in
            // Convert.ToInt32) are reported with a message distinct from execution errors.
            try
            {
                // An empty document id is stored as NULL rather than as an empty string.
                if (full_id != string.Empty)
                {
                    cmd.Parameters.Add("@ddoc_id", System.Data.SqlDbType.VarChar, 20).Value = full_id;
                }
                else
                {
                    cmd.Parameters.Add("@ddoc_id", System.Data.SqlDbType.VarChar, 20).Value = System.DBNull.Value;
                }

                cmd.Parameters.Add("@sale_id", System.Data.SqlDbType.Int).Value = sale_id;
                cmd.Parameters.Add("@status_code", System.Data.SqlDbType.Bit).Value = DB_Value(db.status, System.DBNull.Value);
                cmd.Parameters.Add("@prg_name", System.Data.SqlDbType.NVarChar, 50).Value = (db.response != null ? DB_Value(db.response.prg_name, System.DBNull.Value) : System.DBNull.Value);
                // vatps_bill_type is an int and is never null, so DB_Value always passes it
                // through.
                cmd.Parameters.Add("@vatps_bill_type", System.Data.SqlDbType.Int).Value = DB_Value(vatps_bill_type, System.DBNull.Value);
                // Converted to an int so the Bit column receives 0 or 1.
                cmd.Parameters.Add("@is_vatps", System.Data.SqlDbType.Bit).Value = (db.response != null ? DB_Value(Convert.ToInt32(db.response.is_vatps), System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@round", System.Data.SqlDbType.VarChar, 50).Value = DB_Value(round, System.DBNull.Value);
                cmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@trace_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.trace_no, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@db_ref_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.db_ref_no, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@rrn", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.rrn, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@auth_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.auth_code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@entry_mode", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.entry_mode, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@terminal_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_id, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@merchant_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.merchant_id, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@merchant_name", System.Data.SqlDbType.NVarChar, 200).Value = (db.response != null ? DB_Value(db.response.merchant_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@pan", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.pan, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@card_holder_name", System.Data.SqlDbType.VarChar, 200).Value = (db.response != null ? DB_Value(db.response.card_holder_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@batch_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.batch_no, System.DBNull.Value) : System.DBNull.Value);

                // Rebuilds a full timestamp from the terminal's short date. The current local year
                // is prefixed, characters 0–1 become the month and characters 3–4 the day, and the
                // trimmed time is appended when present: "AB/CD" with time "T" gives "<year>-AB-CD
                // T". With no usable date the local clock is used.
                if(db.response != null && db.response.date != null && db.response.date.Trim().Length >= 4)
                {
                    string date = db.response.date.Trim();
                    string time = (db.response.time != null ? db.response.time.Trim() : string.Empty);

                    string newdate = DateTime.Now.Year.ToString() + "-" + date.Substring(0, 2) + "-" + date.Substring(3, 2) + (time == string.Empty ? string.Empty : " " + time);

                    cmd.Parameters.Add("@date", System.Data.SqlDbType.DateTime).Value = newdate;
                }
                else
                {
                    cmd.Parameters.Add("@date", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                }

                cmd.Parameters.Add("@aid", System.Data.SqlDbType.VarChar, 200).Value = (db.response != null ? DB_Value(db.response.aid, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@app_name", System.Data.SqlDbType.VarChar, 200).Value = (db.response != null ? DB_Value(db.response.app_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@tc", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.tc, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.response_code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null ? DB_Value(db.response.response_msg, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@code", System.Data.SqlDbType.VarChar, 50).Value = (db.msg!=null?DB_Value(db.msg.code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.msg != null ? DB_Value(db.msg.body, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_code", System.Data.SqlDbType.NVarChar, 50).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorCode, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorMessage, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@terminal_date", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_date, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@bank_mb_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.bank_mb_code, System.DBNull.Value) : System.DBNull.Value);

                // Converted to an int for the Bit column, like is_vatps.
                cmd.Parameters.Add("@has_kb_loyalty", System.Data.SqlDbType.Bit).Value = (db.response != null ? DB_Value(Convert.ToInt32(db.response.has_kb_loyalty), System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@kb_loyalty_name", System.Data.SqlDbType.NVarChar, 200).Value = (db.response != null ? DB_Value(db.response.kb_loyalty_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@kb_no_txn_amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.kb_no_txn_amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@kb_usable_lp", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.kb_usable_lp, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@kb_yes_txn_amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.kb_yes_txn_amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@orig_amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.orig_amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@orig_kb_no_txn_amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.orig_kb_no_txn_amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@orig_kb_usable_lp", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.orig_kb_usable_lp, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@orig_kb_yes_txn_amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.orig_kb_yes_txn_amount, System.DBNull.Value) : System.DBNull.Value);

            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базаас утга өгөхөд алдаа гарлаа: " + ex.Message;
                return result;
            }

            // Up to three attempts. A failure whose text matches SQL Server's deadlock-victim
            // message sleeps 3 seconds and retries. The third attempt (i = 2) fails the i < 2
            // test, so its error is returned, and any other error returns at once.
            for (int i = 0; i < 3; ++i)
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Transaction (Process ID ") && i < 2)
                    {
                        System.Threading.Thread.Sleep(3000);
                        continue;
                    }

                    cmd.Parameters.Clear();
                    cmd.Dispose();

                    result.is_succeeded = false;
                    result.msg = "Кэшийн базад хадгалахад алдаа гарлаа: " + ex.Message;
                    return result;
                }

                // A successful execute leaves the loop immediately; the break is what stops a
                // second update after success.
                break;
            }

            // Parameters are cleared and the command disposed on every exit path of this method,
            // including both error returns.
            cmd.Parameters.Clear();
            cmd.Dispose();
            return result;
        }



        /// <summary>
        /// Rewrites a sale's log row with the void reply and sets operation to "void". No row is
        /// added. ddoc_id and reference_no come from the caller, and the remaining fields come from
        /// the reply.
        /// </summary>
        private static Common_Output Update_DB_WithVoidTransaction(string ddoc_id, string reference_no, SqlConnection Conn, Transaction_Output db)
        {

            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            SqlCommand cmd = new SqlCommand(string.Empty, Conn);

            // Rows are matched on document id, logicalwh = 0 and the reference number passed in.
            // updated_date takes the database server's clock, not the client's.
            cmd.CommandText = "UPDATE epos_gallator_transaction_logs " +
                "SET status_code = @status_code, operation = @operation, prg_name = @prg_name, response_code = @response_code, response_msg = @response_msg, code = @code, msg = @msg, error_code = @error_code, error_msg = @error_msg, bank_mb_code = @bank_mb_code, batch_no = @batch_no, date =  @date, " +
                "terminal_date = @terminal_date, card_holder_name = @card_holder_name, pan = @pan, terminal_id = @terminal_id, merchant_id = @merchant_id, merchant_name = @merchant_name, amount = @amount, auth_code = @auth_code, rrn = @rrn, trace_no = @trace_no, updated_date = getdate(), updated_by = @updated_by " +
                "WHERE ddoc_id = @ddoc_id AND logicalwh = 0 AND db_ref_no = @reference_no";

            try
            {

                cmd.Parameters.Add("@ddoc_id", System.Data.SqlDbType.VarChar, 20).Value = ddoc_id;
                cmd.Parameters.Add("@db_ref_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.db_ref_no, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@reference_no", System.Data.SqlDbType.VarChar, 50).Value = reference_no;
                cmd.Parameters.Add("@operation", System.Data.SqlDbType.VarChar, 50).Value = "void";

                cmd.Parameters.Add("@status_code", System.Data.SqlDbType.Bit).Value = DB_Value(db.status, System.DBNull.Value);
                cmd.Parameters.Add("@prg_name", System.Data.SqlDbType.NVarChar, 50).Value = (db.response != null ? DB_Value(db.response.prg_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@code", System.Data.SqlDbType.VarChar, 50).Value = (db.msg != null ? DB_Value(db.msg.code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.msg != null ? DB_Value(db.msg.body, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_code", System.Data.SqlDbType.NVarChar, 50).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorCode, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorMessage, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.response_code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null ? DB_Value(db.response.response_msg, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.amount, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@auth_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.auth_code, System.DBNull.Value) : System.DBNull.Value);

                cmd.Parameters.Add("@rrn", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.rrn, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@trace_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.trace_no, System.DBNull.Value) : System.DBNull.Value);

                // Same short-date rebuild as the sale update: current year, then characters 0–1 as
                // the month and 3–4 as the day, plus the time when present. The local clock is the
                // fallback.
                if (db.response != null && db.response.date != null && db.response.date.Trim().Length >= 4)
                {
                    string date = db.response.date.Trim();
                    string time = (db.response.time != null ? db.response.time.Trim() : string.Empty);

                    string newdate = DateTime.Now.Year.ToString() + "-" + date.Substring(0, 2) + "-" + date.Substring(3, 2) + (time == string.Empty ? string.Empty : " " + time);

                    cmd.Parameters.Add("@date", System.Data.SqlDbType.DateTime).Value = newdate;
                }
                else
                {
                    cmd.Parameters.Add("@date", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                }

                cmd.Parameters.Add("@terminal_date", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_date, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@bank_mb_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.bank_mb_code, System.DBNull.Value) : System.DBNull.Value);

                cmd.Parameters.Add("@batch_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.batch_no, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@card_holder_name", System.Data.SqlDbType.VarChar, 200).Value = (db.response != null ? DB_Value(db.response.card_holder_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@pan", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.pan, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@terminal_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_id, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@merchant_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.merchant_id, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@merchant_name", System.Data.SqlDbType.NVarChar, 200).Value = (db.response != null ? DB_Value(db.response.merchant_name, System.DBNull.Value) : System.DBNull.Value);

                // Records the machine as "[computer name-MAC address]"; the leading empty string
                // only forces string concatenation.
                cmd.Parameters.Add("@updated_by", System.Data.SqlDbType.NVarChar, 500).Value = (string.Empty + "[" + System.Windows.Forms.SystemInformation.ComputerName + "-" + PluginInterface.FormPlugin.local_macAddress + "]");
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базаас утга өгөхөд алдаа гарлаа: " + ex.Message;
                return result;
            }

            // Executed once, without the deadlock retry used for the sale update; any error is
            // returned with the exception text.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базад хадгалахад алдаа гарлаа: " + ex.Message;
                return result;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            return result;
        }
        

        /// <summary>
        /// Inserts one settlement_logs row for an approved settlement. Its id is set to the
        /// transaction-log row id, and the remaining columns come from the reply.
        /// </summary>
        private static Common_Output Update_DB_WithSettlementCompleted(int sale_id, SqlConnection Conn,
            Transaction_Output db)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            SqlCommand cmd = new SqlCommand(string.Empty, Conn);


            // id is supplied explicitly, not generated, which keeps it equal to the
            // transaction-log row created before the settlement request.
            cmd.CommandText = "INSERT INTO epos_gallator_settlement_logs (id, db_ref_no, status_code, bank_mb_code, batch_no, [date], terminal_date" +
                ", model, operation, pos_firmware, reader_id, response_code, response_msg, code, msg, error_code, error_msg" +
                ", sale_count, sale_total, void_count, void_total, settlement_start, settlement_end, term_app_name, terminal_id) VALUES(" +
                "@id, @db_ref_no, @status_code, @bank_mb_code,@batch_no, @date, @terminal_date"+
                ", @model, @operation, @pos_firmware, @reader_id, @response_code, @response_msg, @code, @msg, @error_code, @error_msg"+
                ", @sale_count, @sale_total, @void_count, @void_total, @settlement_start, @settlement_end, @term_app_name, @terminal_id)";

            try
            {

                cmd.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = sale_id;

                cmd.Parameters.Add("@status_code", System.Data.SqlDbType.Bit).Value = DB_Value(db.status, System.DBNull.Value);
                cmd.Parameters.Add("@bank_mb_code", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.bank_mb_code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@batch_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.batch_no, System.DBNull.Value) : System.DBNull.Value);
                // The settlement date is the local clock at write time, not a value from the
                // terminal.
                cmd.Parameters.Add("@date", System.Data.SqlDbType.DateTime).Value = DateTime.Now;

                cmd.Parameters.Add("@db_ref_no", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.db_ref_no, System.DBNull.Value) : System.DBNull.Value);

                cmd.Parameters.Add("@model", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.model, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@operation", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.operation, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@pos_firmware", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.pos_firmware, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@reader_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.reader_id, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_code", System.Data.SqlDbType.VarChar,50).Value = (db.response != null ? DB_Value(db.response.response_code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@response_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null ? DB_Value(db.response.response_msg, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@code", System.Data.SqlDbType.VarChar, 50).Value = (db.msg != null ? DB_Value(db.msg.code, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.msg != null ? DB_Value(db.msg.body, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_code", System.Data.SqlDbType.NVarChar, 50).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorCode, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@error_msg", System.Data.SqlDbType.NVarChar, 500).Value = (db.response != null && db.response.Exception != null ? DB_Value(db.response.Exception.ErrorMessage, System.DBNull.Value) : System.DBNull.Value);

                // Counts and totals alike are sent as Decimal parameters.
                cmd.Parameters.Add("@sale_count", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.sale_count, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@sale_total", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.sale_total, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@void_count", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.void_count, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@void_total", System.Data.SqlDbType.Decimal).Value = (db.response != null ? DB_Value(db.response.void_total, System.DBNull.Value) : System.DBNull.Value);

                cmd.Parameters.Add("@settlement_start", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.settlement_start, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@settlement_end", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.settlement_end, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@term_app_name", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.term_app_name, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@terminal_date", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_date, System.DBNull.Value) : System.DBNull.Value);
                cmd.Parameters.Add("@terminal_id", System.Data.SqlDbType.VarChar, 50).Value = (db.response != null ? DB_Value(db.response.terminal_id, System.DBNull.Value) : System.DBNull.Value);
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базаас утга өгөхөд алдаа гарлаа: " + ex.Message;
                return result;
            }

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базад хадгалахад алдаа гарлаа: " + ex.Message;
                return result;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            return result;
        }

        /// <summary>
        /// Shorthand for rows with no document and no warehouse: the empty string and -1 both
        /// become NULL in the insert.
        /// </summary>
        private static Common_Output Insert_To_Transaction_DB(SqlConnection Conn, string operation)
        {
            return Insert_To_Transaction_DB(string.Empty, -1, operation, Conn);
        }

        /// <summary>
        /// Inserts a log row and returns its new id in data, as a boxed int. Sale and settlement
        /// use that id as db_ref_no, and every later update for the operation finds the row by it.
        /// </summary>
        private static Common_Output Insert_To_Transaction_DB(string full_id, int warehouse_id, string operation, SqlConnection Conn)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            int output = -1;

            // OUTPUT INSERTED.id returns the generated id from the same statement, so no second
            // query is needed. The created_by column is fed from the @updated_by parameter.
            SqlCommand cmd = new SqlCommand("INSERT INTO epos_gallator_transaction_logs (ddoc_id, warehouse_id, operation, user_id, created_by) " +
                "OUTPUT INSERTED.id VALUES (@ddoc_id, @warehouse_id, @operation, @user_id, @updated_by)", Conn);

            if (full_id != string.Empty)
            {
                cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = full_id;
            }
            else
            {
                cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
            }

            // Any negative warehouse id, not just -1, is stored as NULL; 0 is stored as 0.
            if (warehouse_id > -1)
            {
                cmd.Parameters.Add("@warehouse_id", SqlDbType.Int).Value = warehouse_id;
            }
            else
            {
                cmd.Parameters.Add("@warehouse_id", SqlDbType.Int).Value = System.DBNull.Value;
            }

            cmd.Parameters.Add("@operation", SqlDbType.VarChar, 50).Value = operation;
            // Records the plugin's current user id with each row.
            cmd.Parameters.Add("@user_id", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
            cmd.Parameters.Add("@updated_by", SqlDbType.NVarChar, 500).Value = (string.Empty + "[" + System.Windows.Forms.SystemInformation.ComputerName + "-" + PluginInterface.FormPlugin.local_macAddress + "]");

            try
            {
                // ExecuteScalar yields the single OUTPUT value. Only SqlException is caught here,
                // so other exceptions reach the caller.
                output = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базад хадгалахад алдаа гарлаа: " + ex.Message;
                return result;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            result.data = output;
            return result;
        }

        /// <summary>
        /// Marks an operation's log row as failed by setting status_code to 0. It returns
        /// is_succeeded false with the SQL message if the update throws.
        /// </summary>
        private static Common_Output Update_DB_WithEPosGallatorResult(string full_id, int id, string operation, SqlConnection Conn)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.msg = string.Empty;

            // "@ddoc_id IS NULL OR ..." makes the document filter optional. A NULL parameter
            // matches any ddoc_id, which is how settlement rows (which have no document) are found
            // by id and operation alone.
            SqlCommand cmd = new SqlCommand("UPDATE epos_gallator_transaction_logs SET status_code = 0 " +
                "WHERE id = @id AND operation = @operation AND (@ddoc_id IS NULL OR ddoc_id = @ddoc_id)", Conn);

            if (full_id != string.Empty)
            {
                cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = full_id;
            }
            else
            {
                cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = System.DBNull.Value;
            }

            cmd.Parameters.Add("@id", SqlDbType.Int).Value = id;
            cmd.Parameters.Add("@operation", SqlDbType.VarChar, 50).Value = operation;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                result.is_succeeded = false;
                result.msg = "Кэшийн базад хадгалахад алдаа гарлаа: " + ex.Message;
            }

            // The command is disposed whether or not the update threw, since the catch does not
            // return early.
            cmd.Parameters.Clear();
            cmd.Dispose();

            return result;
        }

        /// <summary>
        /// Reads the trace number needed to void a transaction. It returns a failure when no usable
        /// value exists, so the caller never sends a request with an empty trace number.
        /// </summary>
        private static Common_Output Get_Trace_No_From_DB(string full_id, string operation, string db_ref_no, SqlConnection Conn)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            string output = string.Empty;

            // TOP 1 with ORDER BY id DESC picks the newest matching row when several share the
            // same document, reference and operation. NOLOCK reads without waiting on locks and
            // can see uncommitted rows.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 trace_no FROM epos_gallator_transaction_logs WITH (NOLOCK) " +
                "WHERE ddoc_id = @ddoc_id AND db_ref_no = @db_ref_no AND operation = @operation ORDER BY id DESC", Conn);
            cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = full_id;
            cmd.Parameters.Add("@db_ref_no", SqlDbType.VarChar, 50).Value = db_ref_no;
            cmd.Parameters.Add("@operation", SqlDbType.VarChar, 50).Value = operation;

            try
            {
                // When no row matches, ExecuteScalar returns null, ToString throws, and the catch
                // reports a failure. A NULL trace_no comes back as DBNull, whose text is empty,
                // and fails the test below.
                output = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базаас утга авахад алдаа гарлаа: " + ex.Message;
                return result;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            if (output == string.Empty)
            {
                result.is_succeeded = false;
                result.msg = "Хүсэлт илгээхэд шаардагдах өгөгдлүүд бүрэн бүрдээгүй байна.";
                return result;
            }

            result.data = output;
            return result;

        }

        /// <summary>
        /// Returns the db_ref_no of the newest log row for a document, whatever that row's
        /// operation, as text in data.
        /// </summary>
        private static Common_Output GetDBReferenceNOFromDB(string full_id, SqlConnection Conn)
        {
            Common_Output result = new Common_Output();
            result.is_succeeded = true;
            result.bool_result = false;
            result.msg = string.Empty;

            string output = string.Empty;

            SqlCommand cmd = new SqlCommand("SELECT TOP 1 db_ref_no FROM epos_gallator_transaction_logs WITH (NOLOCK) WHERE ddoc_id = @ddoc_id ORDER BY id DESC", Conn);
            cmd.Parameters.Add("@ddoc_id", SqlDbType.NVarChar, 50).Value = full_id;

            try
            {
                // No matching row lands in the catch through the null ToString. A NULL db_ref_no
                // becomes an empty string and is refused below.
                output = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                result.is_succeeded = false;
                result.msg = "Кэшийн базаас утга авахад алдаа гарлаа: " + ex.Message;
                return result;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            if (output == string.Empty)
            {
                result.is_succeeded = false;
                result.msg = "Хүсэлт илгээхэд шаардагдах өгөгдлүүд бүрэн бүрдээгүй байна.";
                return result;
            }

            result.data = output;
            return result;
        }

        /// <summary>
        /// Maps both null and DBNull to default_value and returns everything else unchanged. Value
        /// types such as int or a boxed decimal are never null, so they always pass through. An
        /// empty string also passes through and is stored as empty, not as NULL.
        /// </summary>
        private static object DB_Value(object value, object default_value)
        {
            if (value != null && value != System.DBNull.Value)
            {
                return value;
            }

            return default_value;
        }

    }
}
