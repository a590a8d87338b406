/*
 * Wraps HTTP calls to a remote file store: a GET download that buffers the body in memory and then
 * saves it to a local path, and POSTs to server handlers that upload, delete, rename, check and
 * create files and folders. Each public method either takes explicit endpoint settings or fills
 * them from FormPlugin.DefaultSettings, then forwards to a private worker. The POST workers put
 * the credentials and the target path into a Basic Authorization header, block until the response
 * arrives, and read the JSON body into one of the nested result classes. Upload keeps its result
 * object, progress bar and label in static fields so that the send-progress handler can reach
 * them, which means overlapping uploads share that state.
 */
using PluginInterface;
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Net.Http;
using System.Net.Http.Handlers;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace FOnlineFileStaffs
{
    /// <summary>
    /// Holds only static members and nested result types, so it needs no instance; the upload
    /// fields further down make it one shared context per process.
    /// </summary>
    public class webdata
    {
        #region "Download From Web"
        /// <summary>
        /// Result of CreateDirectoryHttp, and also the type the create-directory handler's JSON
        /// reply is deserialized into, so is_succeeded and msg must match the server's field names.
        /// </summary>
        public class CreateDir_OutPut
        {
            private bool _is_succeeded;
            private string _msg;

            public bool is_succeeded
            {
                get { return _is_succeeded; }
                set { _is_succeeded = value; }
            }

            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// Result of DeleteFileHttp; filled locally on failure, otherwise replaced wholesale by the
        /// server's JSON reply.
        /// </summary>
        public class DeleteFile_OutPut
        {
            private bool _is_succeeded;
            private string _msg;

            public bool is_succeeded
            {
                get { return _is_succeeded; }
                set { _is_succeeded = value; }
            }

            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// Raised synchronously by downloadFromWeb between reads, on the thread doing the download,
        /// so a slow listener slows the download.
        /// </summary>
        public static event BytesDownloadedEventHandler bytesDownloaded;

        public static event TOnWriteLog onWriteLog;

        /// <summary>
        /// Result of DirectoryExistsHttp; is_exists comes only from the server's JSON, so on every
        /// local failure path it keeps its default of false and is_succeeded must be checked first.
        /// </summary>
        public class DirectoryExists_OutPut
        {
            private bool _is_succeeded;
            private bool _is_exists;
            private string _msg;

            public bool is_succeeded
            {
                get { return _is_succeeded; }
                set { _is_succeeded = value; }
            }

            public bool is_exists
            {
                get { return _is_exists; }
                set { _is_exists = value; }
            }

            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// Result of FileExistsHttp; like the directory variant, is_exists means something only
        /// when is_succeeded is true.
        /// </summary>
        public class FileExists_OutPut
        {
            private bool _is_succeeded;
            private bool _is_exists;
            private string _msg;

            public bool is_succeeded
            {
                get { return _is_succeeded; }
                set { _is_succeeded = value; }
            }

            public bool is_exists
            {
                get { return _is_exists; }
                set { _is_exists = value; }
            }

            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// URL and file are joined by plain concatenation, so URL must end with its separator: a
        /// URL ending in /files/ plus report.pdf requests /files/report.pdf, but one ending in
        /// /files requests /filesreport.pdf.
        /// </summary>
        public static FormPlugin.Common_Output downloadFromWeb(string URL, string file, string target_filename)
        {
            return downloadFromWeb_Private(URL, file, target_filename);
        }
        /// <summary>
        /// Result of RenameFileHttp; same success flag and message pair as the other POST results.
        /// </summary>
        public class RenameFile_OutPut
        {
            private bool _is_succeeded;
            private string _msg;
            public bool is_succeeded
            {
                get { return _is_succeeded; }
                set { _is_succeeded = value; }
            }
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// Uses public fields with defaults instead of properties; Newtonsoft fills public fields
        /// too, and a server reply that lacks is_succeeded therefore reads as a failure with an
        /// empty message.
        /// </summary>
        public class UploadFile_OutPut
        {
            public bool is_succeeded = false;
            public string msg = string.Empty;
            
        }
        /// <summary>
        /// Works in two stages, each with its own catch: first the whole body is read into memory,
        /// then written to target_filename. Because writing starts only after the download ends, a
        /// network failure leaves no partial file behind, and a save failure gets a different
        /// message from a download failure.
        /// </summary>
        private static FormPlugin.Common_Output downloadFromWeb_Private(string urlAddress, string file, string target_filename)
        {
            FormPlugin.Common_Output outpt = new FormPlugin.Common_Output();
            outpt.is_succeeded = true;
            outpt.msg = String.Empty;

            // Filled from ContentLength, which HttpWebResponse reports as -1 when the server sends
            // no length, so listeners can receive a total of -1.
            int total;

            byte[] fileDataBuffer = new byte[] { };
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlAddress + file);
                request.Method = "GET";
                request.UserAgent = "USER_AGENT";
                request.Accept = "*/*";
                // NoCacheNoStore keeps the response out of local HTTP caches, so downloading again
                // after the server copy changes fetches the new bytes.
                HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                request.CachePolicy = noCachePolicy;
                // HttpWebRequest throws a WebException for error statuses, so a 404 reaches the
                // catch below rather than producing an empty body.
                WebResponse response = request.GetResponse();

                total = (int)response.ContentLength;

                Stream stream = response.GetResponseStream();

                byte[] buffer = new byte[1024];
                // One ByteArgs instance is reused for every event, so a listener that keeps the
                // reference will see it change on later reads.
                ByteArgs args = new ByteArgs();
                args.downloaded = 0;
                args.total = total;
                // The first event, with downloaded 0, reaches listeners before any data is read
                // and lets them reset their display.
                if (bytesDownloaded != null)
                {
                    bytesDownloaded(args);
                }
                MemoryStream memoryStream = new MemoryStream();

                while (true)
                {
                    // Read returns up to 1024 bytes and returns 0 only at end of stream; short
                    // reads in the middle are normal.
                    var size = stream.Read(buffer, 0, buffer.Length);

                    if (size == 0)
                    {
                        // The end-of-stream event reports downloaded equal to total, so a listener
                        // can treat it as completion.
                        args.downloaded = total;
                        args.total = total;
                        if (bytesDownloaded != null)
                        {
                            bytesDownloaded(args);
                        }
                        break;
                    }

                    memoryStream.Write(buffer, 0, size);
                    // downloaded here holds this chunk's size, not a running sum: for a 3000-byte
                    // body read in full chunks, the events report 0, 1024, 1024, 952, then 3000,
                    // so listeners that need progress must add the chunks up themselves.
                    args.downloaded = size;
                    args.total = total;
                    if (bytesDownloaded != null)
                    {
                        bytesDownloaded(args);
                    }
                }
                // The buffered bytes are copied out before the streams are closed, because the
                // second stage writes from this array.
                fileDataBuffer = memoryStream.ToArray();

                stream.Close();
                memoryStream.Close();
            }
            catch (Exception ex)
            {
                outpt.is_succeeded = false;
                // Default failure message with the exception text appended; the check below may
                // replace it for a 404.
                outpt.msg = "Không thể down file. '" + ex.Message;

                // Inspecting the exception's response can itself throw; if it does, " / " is
                // appended and the generic message is kept.
                try
                {
                    // ProtocolError means the server answered with an error status, so the
                    // exception's Response holds that reply and its status code.
                    if (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.ProtocolError)
                    {
                        var resp = ((WebException)ex).Response as HttpWebResponse;
                        if (resp != null)
                        {
                            // Only 404 gets its own message; every other status keeps the generic
                            // download-failure text.
                            if (resp.StatusCode == HttpStatusCode.NotFound)  // HTTP 404
                            {
                                outpt.msg = "File không tồn tại trên server. '" + ex.Message;
                                return outpt;
                            }
                        }
                    }
                }
                catch
                {
                    outpt.msg += " / ";
                }
                return outpt;
            }

            try
            {
                // Creates the parent folder of target_filename when it is missing; CreateDirectory
                // builds every missing level, so a deep new path works in one call.
                if (!Directory.Exists(Directory.GetParent(target_filename).FullName))
                {
                    Directory.CreateDirectory(Directory.GetParent(target_filename).FullName);
                }

                // FileMode.Create overwrites any existing file at target_filename.
                FileStream stream = new FileStream(target_filename, FileMode.Create);
                stream.Write(fileDataBuffer, 0, fileDataBuffer.Length);
                stream.Close();
            }
            catch (Exception ex)
            {
                outpt.is_succeeded = false;
                // Download succeeded but saving failed, so is_succeeded is false even though the
                // bytes were fetched.
                outpt.msg = "Down file thành công nhưng không thể lưu file. '" + ex.Message;
                return outpt;
            }

            return outpt;
        }



        /// <summary>
        /// Uses the default settings; the remote folder is Http_Upload_DirOnRemote joined with
        /// FileArchive_Folder by a backslash, and no progress controls are updated.
        /// </summary>
        public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name)
        {
            return UploadFile_HttpPost_Private(local_file_path, target_file_name, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + "\\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password, null, null);
        }

        /// <summary>
        /// Same defaults as the overload above, but also drives the given progress bar and label
        /// during the send.
        /// </summary>
        public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name, ProgressBar progressBar1, Label lbProgress1)
        {
            return UploadFile_HttpPost_Private(local_file_path, target_file_name, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + "\\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password, progressBar1, lbProgress1);
        }

        /// <summary>
        /// Takes every endpoint value explicitly; either control may be null to skip that part of
        /// the progress display.
        /// </summary>
        public static UploadFile_OutPut UploadFileHttp(string local_file_path, string target_file_name, string target_folder_path, string upload_url_base, string upload_username, string upload_password, ProgressBar progressBar1, Label lbProgress1)
        {
            return UploadFile_HttpPost_Private(local_file_path, target_file_name, target_folder_path, upload_url_base, upload_username, upload_password, progressBar1, lbProgress1);
        }


        /// <summary>
        /// Shared with httpMsgHndler_HttpSendProgress, which has no other way to reach the current
        /// upload's result and controls; an upload started before the previous one ends replaces
        /// all three.
        /// </summary>
        private static UploadFile_OutPut UploadFile_progress_output = new UploadFile_OutPut();
        private static ProgressBar progressBar_Upload;
        private static Label lbProgress;
        /// <summary>
        /// Sends local_file_path as a multipart POST to the upload handler, reporting progress
        /// through the static controls, and returns either a locally built failure or the server's
        /// JSON reply deserialized as UploadFile_OutPut.
        /// </summary>
        private static UploadFile_OutPut UploadFile_HttpPost_Private(string local_file_path, string target_file_name, string target_folder_path, string upload_url_base, string upload_username, string upload_password, ProgressBar progressBar1, Label lbProgress1)
        {

            // A fresh result object per call, so messages from an earlier upload do not carry
            // over.
            UploadFile_progress_output = new UploadFile_OutPut();
            UploadFile_progress_output.is_succeeded = true;
            UploadFile_progress_output.msg = String.Empty;


            try
            {
                // The controls are stored before the request is built, because the progress
                // handler reads these fields as soon as bytes start going out.
                progressBar_Upload = progressBar1;
                lbProgress = lbProgress1;

                if (progressBar_Upload != null)
                {
                    // Invoke runs the reset on the control's UI thread; it throws if the control
                    // has no window handle yet, and the catch below then ends the upload before
                    // any network work.
                    progressBar_Upload.Invoke(new Action(() => progressBar1.Value = 0));
                }
                if (lbProgress != null)
                {
                    lbProgress.Invoke(new Action(() => lbProgress1.Text = "0%"));
                }


            }
            catch (Exception ex)
            {
                UploadFile_progress_output.is_succeeded = false;
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + "Lỗi thiết lập giá trị ban đầu cho progress bar.\r\n" + ex.Message;
                return UploadFile_progress_output;
            }


            // ProgressMessageHandler is the delegating handler that raises HttpSendProgress as the
            // request body is written.
            ProgressMessageHandler progress = null;
            try
            {
                progress = new ProgressMessageHandler();
            }
            catch (Exception ex)
            {
                UploadFile_progress_output.is_succeeded = false;
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + "ProgressMessageHandler Error." + ex.Message;
                return UploadFile_progress_output;
            }
            // A new handler is created on each call, so this subscription does not pile up across
            // uploads.
            progress.HttpSendProgress += new EventHandler<HttpProgressEventArgs>(httpMsgHndler_HttpSendProgress);
            // A delegating handler needs an inner handler to do the actual send; HttpClientHandler
            // fills that role.
            progress.InnerHandler = new HttpClientHandler();
            //remove last "\\" character
            if (target_folder_path.EndsWith(@"\")) { target_folder_path = target_folder_path.Substring(0, target_folder_path.Length - 1); }

            // The header value is the Base64 of username:password:folder; for user u, password p
            // and folder Store\Docs\ the trailing backslash is removed first, giving
            // u:p:Store\Docs.
            string authCode = upload_username + ":" + upload_password + ":" + target_folder_path;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Relative URI resolution: a base ending in /app/ yields
            // /app/StaffUpload_Receivehandler.ashx, while a base ending in /app without the slash
            // replaces that last segment and yields /StaffUpload_Receivehandler.ashx.
            Uri apiUri = new Uri(new Uri(upload_url_base), "StaffUpload_Receivehandler.ashx");
            
            string responseMsg = string.Empty;
            try
            {
                // The client owns the progress handler chain, and disposing the client at the end
                // of this block also disposes the handlers.
                using (var myClient = new HttpClient(progress))
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    // A 50-minute timeout, far longer than the five minutes the other calls use,
                    // so that large files can finish sending.
                    myClient.Timeout = TimeSpan.FromMinutes(50);

                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                    using (var data = new MultipartFormDataContent())
                    {
                        // File.OpenRead throws if the local file is missing or locked; the outer
                        // catch turns that into an "Exception:" message.
                        var filestreamData = File.OpenRead(local_file_path);
                        // The file is sent under the form field uploadedfile, with
                        // target_file_name as its file name; disposing data at the end of the
                        // using also disposes this content and its file stream.
                        data.Add(new StreamContent(filestreamData), "uploadedfile", target_file_name);
                        request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                        request.Content = data;

                        // A process-wide setting, assigned before the send so the connection
                        // negotiates TLS 1.2; it also affects every later connection in the
                        // process.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        // .Result blocks the calling thread until the whole upload and response
                        // are done; failures come out wrapped in an AggregateException, and the
                        // catch below records its message.
                        using (var response = myClient.SendAsync(request).Result)
                        {
                            // The body is read before the status check so that error replies carry
                            // the server's text into msg.
                            responseMsg = response.Content.ReadAsStringAsync().Result;
                            if (!response.IsSuccessStatusCode)
                            {
                                UploadFile_progress_output.is_succeeded = false;
                                // Builds the failure text as status code, two apostrophes, the
                                // response dump, then the body, e.g. 500''StatusCode: 500, ... /
                                // body text.
                                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                                return UploadFile_progress_output;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UploadFile_progress_output.is_succeeded = false;
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + "Exception: " + ex.Message;
                return UploadFile_progress_output;
            }

            try
            {
                // The shared result is replaced by the server's object, which drops any message
                // the progress handler appended during the send.
                UploadFile_progress_output = JsonConvert.DeserializeObject<UploadFile_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                // When deserialization throws, the shared field still holds the earlier object, so
                // it is marked failed and the parse error is appended.
                UploadFile_progress_output.is_succeeded = false;
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return UploadFile_progress_output;
            }

            // Newtonsoft returns null for an empty body or a literal null, so a new failure object
            // is built instead of returning null to callers.
            if (UploadFile_progress_output == null)
            {
                UploadFile_progress_output = new UploadFile_OutPut();
                UploadFile_progress_output.is_succeeded = false;
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg != String.Empty ? " / " : String.Empty) + "Kết quả trả về là rỗng (null).";
                return UploadFile_progress_output;
            }

            return UploadFile_progress_output;
        }

        /// <summary>
        /// Called by ProgressMessageHandler as request bytes are written, possibly off the UI
        /// thread; it converts the counts to a percentage and a KB label and pushes both to the
        /// stored controls through Invoke.
        /// </summary>
        private static void httpMsgHndler_HttpSendProgress(object sender, HttpProgressEventArgs e)
        {
            try
            {
                int Progress = 0;
                // Both counts go through ToString and double.Parse; TotalBytes is nullable, and
                // when it has no value the empty string fails to parse and the catch below records
                // the error.
                double bt = double.Parse(e.BytesTransferred.ToString());
                double tb = double.Parse(e.TotalBytes.ToString());
                // Example: 512000 of 1024000 bytes gives 50; the bar is set to that value, so its
                // Maximum is expected to be 100.
                double pp = (bt / tb) * 100;
                // Convert.ToInt32 rounds rather than truncating, so 66.67 becomes 67.
                Progress = Convert.ToInt32(pp);
                //UpDate UI
                if (progressBar_Upload != null)
                {
                    // Invoke waits for the UI thread to apply the value, so each progress event
                    // holds up the send until the bar is updated.
                    progressBar_Upload.Invoke(new Action(() => progressBar_Upload.Value = Progress));
                }

                // Bytes to kilobytes, rounded to two decimals: 512000 bytes gives 500, and with a
                // 1024000-byte total the label reads 500/1000 (KB).
                double KBTransferred = Math.Round( (double)( ((float)e.BytesTransferred) / 1024.0f) , 2);

                //This is a size indicator text.You can add (K)ilo OR (M)ega
                double KBTotal = Math.Round((double)(((float)e.TotalBytes) / 1024.0f), 2);

                //Show the result in a label
                if (lbProgress != null)
                {
                    lbProgress.Invoke(new Action(() => lbProgress.Text = KBTransferred + "/" + KBTotal + " (KB)"));
                }
            }
            catch (Exception ex)
            {
                // Display errors do not stop the upload; they are only appended to the shared
                // result, which a successful JSON reply replaces later.
                UploadFile_progress_output.msg += (UploadFile_progress_output.msg!=String.Empty?" / ":String.Empty) + "Lỗi cập nhật progress bar: " + ex.Message;
            } 
        }
	#endregion        

        #region "Delete File"
        /// <summary>
        /// Uses the default settings, with the remote folder built as Http_Upload_DirOnRemote plus
        /// a backslash plus FileArchive_Folder.
        /// </summary>
        public static DeleteFile_OutPut DeleteFileHttp(string target_file_name)
        {
            return DeleteFile_HttpPost_private(target_file_name, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + "\\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
        }
        /// <summary>
        /// Takes the folder and endpoint explicitly instead of from the default settings.
        /// </summary>
        public static DeleteFile_OutPut DeleteFileHttp(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
        {
            return DeleteFile_HttpPost_private(target_file_name, target_folder_path, url_base, upload_username, upload_password);
        }
        /// <summary>
        /// Sends an empty multipart POST to the remove handler; the file to delete travels only in
        /// the Authorization header, and the JSON reply becomes the result.
        /// </summary>
        private static DeleteFile_OutPut DeleteFile_HttpPost_private(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
        {
            DeleteFile_OutPut output = new DeleteFile_OutPut();
            output.is_succeeded = true;
            output.msg = String.Empty;

            string full_file_path = String.Empty;
            // Joins folder and name with exactly one backslash: Store\ plus a.pdf and Store plus
            // a.pdf both give Store\a.pdf. An empty folder does not end with a backslash, so it
            // gives \a.pdf.
            if (target_folder_path.EndsWith(@"\"))
            {
                full_file_path = target_folder_path + target_file_name;
            }
            else
            {
                full_file_path = target_folder_path + @"\" + target_file_name;
            }

            // Base64 of username:password:full path, e.g. u:p:Store\a.pdf.
            string authCode = upload_username + ":" + upload_password + ":" + full_file_path;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Same relative resolution as in upload: the base URL needs a trailing slash to keep
            // its last path segment.
            Uri apiUri = new Uri(new Uri(url_base), "StaffUpload_RemoveFileHandler.ashx");
            HttpResponseMessage response;
            HttpClient myClient;
            string responseMsg = string.Empty;
            try
            {
                
                using (myClient = new HttpClient())
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    // Five minutes is enough here because no file data is sent.
                    myClient.Timeout = TimeSpan.FromMinutes(5);

                    // The body is empty multipart content; the server gets everything it needs
                    // from the header.
                    var data = new MultipartFormDataContent();
                        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                        request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                        request.Content = data;

                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        // Blocks until the response arrives; failures are caught below and
                        // reported with an "Exception:" prefix.
                        using (response = myClient.SendAsync(request).Result)
                        {
                            responseMsg = response.Content.ReadAsStringAsync().Result;
                            if (!response.IsSuccessStatusCode)
                            {
                                output.is_succeeded = false;
                                // Unlike upload, msg is set rather than appended, since nothing
                                // else writes to this local result.
                                output.msg = ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                                return output;
                            }
                        }
                   
                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Exception: " + ex.Message;
                return output;
            }

            try
            {
                // The server's reply replaces the local object entirely, including is_succeeded.
                output = JsonConvert.DeserializeObject<DeleteFile_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                // If parsing throws, output is still the locally built object, so setting its
                // fields here is valid.
                output.is_succeeded = false;
                output.msg = "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return output;
            }

            // An empty or literal null reply deserializes to null, which is turned into an
            // explicit failure.
            if (output == null)
            {
                output = new DeleteFile_OutPut();
                output.is_succeeded = false;
                output.msg = "Kết quả trả về là rỗng (null).";
                return output;
            }

            return output;
        }
        #endregion

        #region "Rename File"
        /// <summary>
        /// Uses only the endpoint defaults; old_file_full_path gets no folder prefix, so callers
        /// pass the full remote path.
        /// </summary>
        public static RenameFile_OutPut RenameFileHttp(string old_file_full_path, string new_file_name)
        {
            return RenameFile_HttpPost_private(old_file_full_path, new_file_name
                ,PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL
                , PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username
                , PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
        }
        /// <summary>
        /// Takes the endpoint and credentials explicitly.
        /// </summary>
        public static RenameFile_OutPut RenameFileHttp(string old_file_full_path, string new_file_name, string url_base, string upload_username, string upload_password)
        {
            return RenameFile_HttpPost_private(old_file_full_path, new_file_name, url_base, upload_username, upload_password);
        }
        /// <summary>
        /// Checks both names, then sends an empty multipart POST whose Authorization header carries
        /// credentials, the old path and the new name, and returns the server's JSON reply.
        /// </summary>
        private static RenameFile_OutPut RenameFile_HttpPost_private(string old_file_full_path, string new_file_name, string url_base, string upload_username, string upload_password)
        {
            RenameFile_OutPut output = new RenameFile_OutPut();
            output.is_succeeded = true;
            output.msg = String.Empty;

            // Both checks run before any network work, so an empty argument never reaches the
            // server.
            if (old_file_full_path.Length==0)
            {
                output.is_succeeded = false;
                output.msg = "Đường dẫn đến file mới của file sẽ báo tiếp xúc.";
                return output;
            }
            if (new_file_name.Length==0)
            {
                output.is_succeeded = false;
                output.msg = "Tên file mới của file sẽ báo tiếp xúc chưa xác định. (hoặc đang là rỗng).";
                return output;
            }
            // Four colon-joined parts before Base64: u:p:Store\old.pdf:new.pdf.
            string authCode = upload_username + ":" + upload_password + ":" + old_file_full_path + ":" +new_file_name;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Resolved against the base URL like the other handlers, so a missing trailing slash
            // on the base drops its last segment.
            Uri apiUri = new Uri(new Uri(url_base), "StaffUpload_RenameFileHandler.ashx");
            HttpResponseMessage response;
            HttpClient myClient;
            string responseMsg = string.Empty;
            try
            {

                using (myClient = new HttpClient())
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    myClient.Timeout = TimeSpan.FromMinutes(5);

                    var data = new MultipartFormDataContent();
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                    request.Content = data;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Blocks until the response arrives; non-success statuses return a failure
                    // that includes the server's body.
                    using (response = myClient.SendAsync(request).Result)
                    {
                        responseMsg = response.Content.ReadAsStringAsync().Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            output.is_succeeded = false;
                            output.msg = ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                            return output;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Exception: " + ex.Message;
                return output;
            }

            try
            {
                // A successful reply's JSON becomes the result; any local message is discarded.
                output = JsonConvert.DeserializeObject<RenameFile_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return output;
            }

            // A null deserialization result becomes an explicit failure rather than a null return.
            if (output == null)
            {
                output = new RenameFile_OutPut();
                output.is_succeeded = false;
                output.msg = "Kết quả trả về là rỗng (null).";
                return output;
            }

            return output;
        }
        #endregion

        /// <summary>
        /// Looks up target_file_name in the default remote folder, built the same way as for upload
        /// and delete.
        /// </summary>
        public static FileExists_OutPut FileExistsHttp(string target_file_name)
        {
            return FileExists_HttpPost_private(target_file_name, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_DirOnRemote + "\\" + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
        }
        /// <summary>
        /// Takes the folder and endpoint explicitly.
        /// </summary>
        public static FileExists_OutPut FileExistsHttp(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
        {
            return FileExists_HttpPost_private(target_file_name, target_folder_path, url_base, upload_username, upload_password);
        }
        /// <summary>
        /// Builds the full remote path, sends it in the Authorization header to the exists handler,
        /// and returns the JSON reply, whose is_exists carries the answer.
        /// </summary>
        private static FileExists_OutPut FileExists_HttpPost_private(string target_file_name, string target_folder_path, string url_base, string upload_username, string upload_password)
        {
            FileExists_OutPut output = new FileExists_OutPut();
            output.is_succeeded = true;
            output.msg = String.Empty;

            // Must come before the Substring below, which would throw on an empty string because
            // its start index would be -1.
            if (target_folder_path.Length==0)
            {
                output.is_succeeded = false;
                output.msg = "Thư mục chưa được xác định.";
                return output;
            }

            string full_file_path = String.Empty;
            // Checks the last character: Store\ plus a.pdf and Store plus a.pdf both give
            // Store\a.pdf.
            if (target_folder_path.Substring(target_folder_path.Length-1, 1) == @"\")
            {
                full_file_path = target_folder_path + target_file_name;
            }
            else
            {
                full_file_path = target_folder_path + @"\" + target_file_name;
            }

            // Base64 of username:password:full path, e.g. u:p:Store\a.pdf.
            string authCode = upload_username + ":" + upload_password + ":" + full_file_path;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Relative to the base URL, so the base needs a trailing slash to keep its last
            // segment.
            Uri apiUri = new Uri(new Uri(url_base), "StaffUpload_FileExistsHandler.ashx");
            HttpResponseMessage response;
            HttpClient myClient;
            string responseMsg = string.Empty;
            try
            {

                using (myClient = new HttpClient())
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    myClient.Timeout = TimeSpan.FromMinutes(5);

                    var data = new MultipartFormDataContent();
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                    request.Content = data;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Blocks until the response arrives; a non-success status becomes a failure
                    // carrying the server's body.
                    using (response = myClient.SendAsync(request).Result)
                    {
                        responseMsg = response.Content.ReadAsStringAsync().Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            output.is_succeeded = false;
                            output.msg = ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                            return output;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Exception: " + ex.Message;
                return output;
            }

            try
            {
                // is_exists is only ever set from this reply.
                output = JsonConvert.DeserializeObject<FileExists_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return output;
            }

            // A null reply becomes a failure whose is_exists stays false.
            if (output == null)
            {
                output = new FileExists_OutPut();
                output.is_succeeded = false;
                output.msg = "Kết quả trả về là rỗng (null).";
                return output;
            }

            return output;
        }

        /// <summary>
        /// Uses dir_path as given, with only the endpoint defaults; no default folder is prepended.
        /// </summary>
        public static DirectoryExists_OutPut DirectoryExistsHttp(string dir_path)
        {
            return DirectoryExists_HttpPost_private(dir_path, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
        }
        /// <summary>
        /// Takes the endpoint and credentials explicitly.
        /// </summary>
        public static DirectoryExists_OutPut DirectoryExistsHttp(string dir_path, string url_base, string upload_username, string upload_password)
        {
            return DirectoryExists_HttpPost_private(dir_path, url_base, upload_username, upload_password);
        }
        /// <summary>
        /// Trims one trailing backslash from dir_path, sends it in the Authorization header to the
        /// directory-exists handler, and returns the JSON reply.
        /// </summary>
        private static DirectoryExists_OutPut DirectoryExists_HttpPost_private(string dir_path, string url_base, string upload_username, string upload_password)
        {
            DirectoryExists_OutPut output = new DirectoryExists_OutPut();
            // msg is not initialized here, so it stays null unless a failure branch or the
            // server's reply sets it.
            output.is_succeeded = true;

            // The empty check must come before the Substring below, which needs at least one
            // character.
            if (dir_path.Length == 0)
            {
                output.is_succeeded = false;
                output.msg = "Thư mục chưa được xác định.";
                return output;
            }

            // Only one trailing backslash is removed: Store\Docs\ becomes Store\Docs, while
            // Store\Docs\\ becomes Store\Docs\.
            if (dir_path.Substring(dir_path.Length - 1) == @"\")
            {
                dir_path = dir_path.Substring(0, dir_path.Length - 1);
            }

            // Base64 of username:password:directory, e.g. u:p:Store\Docs.
            string authCode = upload_username + ":" + upload_password + ":" + dir_path;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Relative to the base URL, so a base without a trailing slash loses its last segment.
            Uri apiUri = new Uri(new Uri(url_base), "StaffUpload_DirectoryExistsHandler.ashx");
            HttpResponseMessage response;
            HttpClient myClient;
            string responseMsg = string.Empty;
            try
            {

                using (myClient = new HttpClient())
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    myClient.Timeout = TimeSpan.FromMinutes(5);

                    var data = new MultipartFormDataContent();
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                    request.Content = data;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Blocks until the response arrives; non-success statuses return a failure
                    // that includes the body.
                    using (response = myClient.SendAsync(request).Result)
                    {
                        responseMsg = response.Content.ReadAsStringAsync().Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            output.is_succeeded = false;
                            output.msg = ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                            return output;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Exception: " + ex.Message;
                return output;
            }

            try
            {
                // The server's reply supplies both is_succeeded and is_exists.
                output = JsonConvert.DeserializeObject<DirectoryExists_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return output;
            }

            // Empty or literal null replies become an explicit failure.
            if (output == null)
            {
                output = new DirectoryExists_OutPut();
                output.is_succeeded = false;
                output.msg = "Kết quả trả về là rỗng (null).";
                return output;
            }

            return output;
        }

        /// <summary>
        /// Uses dir_path as given with the endpoint defaults; no default folder is prepended.
        /// </summary>
        public static CreateDir_OutPut CreateDirectoryHttp(string dir_path)
        {
            return CreateDirectory_HttpPost_private(dir_path, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_BaseURL, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Username, PluginInterface.FormPlugin.DefaultSettings.Http_Upload_Password);
        }
        /// <summary>
        /// Takes the endpoint and credentials explicitly.
        /// </summary>
        public static CreateDir_OutPut CreateDirectoryHttp(string dir_path, string url_base, string upload_username, string upload_password)
        {
            return CreateDirectory_HttpPost_private(dir_path, url_base, upload_username, upload_password);
        }
        /// <summary>
        /// Trims one trailing backslash, sends the directory path in the Authorization header to
        /// the create-directory handler, and returns its JSON reply as the result.
        /// </summary>
        private static CreateDir_OutPut CreateDirectory_HttpPost_private(string dir_path, string url_base, string upload_username, string upload_password)
        {
            CreateDir_OutPut output = new CreateDir_OutPut();
            output.is_succeeded = true;

            // Rejects an empty path before the Substring below, which would throw on it.
            if (dir_path.Length == 0)
            {
                output.is_succeeded = false;
                output.msg = "Thư mục chưa được xác định.";
                return output;
            }

            // Only one trailing backslash is removed, e.g. Store\New\ becomes Store\New.
            if (dir_path.Substring(dir_path.Length - 1) == @"\")
            {
                dir_path = dir_path.Substring(0, dir_path.Length - 1);
            }

            // Base64 of username:password:directory, e.g. u:p:Store\New.
            string authCode = upload_username + ":" + upload_password + ":" + dir_path;
            string authString = Convert.ToBase64String(Encoding.UTF8.GetBytes(authCode));
            // Resolved like the other handlers, so the base URL needs its trailing slash.
            Uri apiUri = new Uri(new Uri(url_base), "StaffUpload_CreateDirectoryHandler.ashx");
            HttpResponseMessage response;
            HttpClient myClient;
            string responseMsg = string.Empty;
            try
            {

                using (myClient = new HttpClient())
                {
                    myClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
                    {
                        NoCache = true
                    };
                    myClient.Timeout = TimeSpan.FromMinutes(5);

                    var data = new MultipartFormDataContent();
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, apiUri);
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);
                    request.Content = data;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Blocks until the response arrives; a failed status carries the server's body
                    // into msg.
                    using (response = myClient.SendAsync(request).Result)
                    {
                        responseMsg = response.Content.ReadAsStringAsync().Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            output.is_succeeded = false;
                            output.msg = ((int)response.StatusCode).ToString() + "''" + response.ToString() + " / " + responseMsg;
                            return output;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Exception: " + ex.Message;
                return output;
            }

            try
            {
                // On success, the server's reply alone decides is_succeeded and msg.
                output = JsonConvert.DeserializeObject<CreateDir_OutPut>(responseMsg);
            }
            catch (Exception ex)
            {
                output.is_succeeded = false;
                output.msg = "Kết quả trả về không có định dạng hỗ trợ để đọc. Lỗi: " + ex.Message;
                return output;
            }

            // A null reply is reported as a failure instead of being returned as null.
            if (output == null)
            {
                output = new CreateDir_OutPut();
                output.is_succeeded = false;
                output.msg = "Kết quả trả về là rỗng (null).";
                return output;
            }

            return output;
        }
    }
}
