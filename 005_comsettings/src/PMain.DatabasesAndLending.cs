/*
 * Restores a database copy through a web API, wraps the API's server-side database operations, and
 * handles the lending settings buttons of the PMain form. beServerIP_js checks the mode, asks for
 * confirmation and a serial, and rebuilds the shared FormPlugin.http_Client. It then checks
 * whether the target database exists and hands the restore to ajax_restore_db_staff behind
 * FormPlugin.ShowLoading. getdb_staff_filepaths, backupdb_staff, restoredb_staffs, dropdb_staff
 * and updatedb_staff each post JSON to one endpoint under FormPlugin.dravonix_webapi_url, block
 * until the reply arrives, and turn HTTP errors and request exceptions into a failure object
 * carrying a message. The lending handlers open management dialogs or run delete queries, then
 * reload their grids when data changed.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraEditors;

using System.Globalization;
using System.Net.Http.Headers;

using System.Text;
using Newtonsoft.Json;


namespace com_settings
{
   public partial class PMain : PluginInterface.FormPlugin
   {



      /// <summary>
      /// Restores the database named in ow by checking the mode, confirming with the user, getting
      /// a serial and preparing the HTTP client. It then loads the backup and restore SQL, checks
      /// whether the database exists and asks before overwriting, and runs the restore in the
      /// background. Every failed or declined check returns before any server work starts.
      /// </summary>
      private void beServerIP_js(object sender, System.EventArgs e)
      {
         // Taken before anything runs so the background step receives the database the connection
         // pointed to when the action began.
         string current_dbname = Conn.Database;

         // Receives the existence query result and is then passed on to the background restore
         // step.
         DataSet ds = new DataSet();

         string dbname = ow.Text.Trim();

         // Offline-database mode refuses the action outright, before the user is asked anything.
         if (PluginInterface.FormPlugin.DefaultSettings.is_OF_DB == true)
         {
            FormPlugin.SetOrShowErrMsg("Guilegeenii tuukhiig ustgakhiin tuld Dravonix-iig salgaad khadgalagch programaas ajilluulna uu.");
            return;
         }


         if (MessageBox.Show(this, "Та баазын сараар хувиргах үйлдлийг эхлүүлэхдээ итгэлтэй байна уу?", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;


         // The serial dialog must close with OK to continue; it is disposed on both the cancel
         // path and the success path.
         FSerial fs = new FSerial();
         fs.target_service_type_code = "fonlineserial";
         if (fs.ShowDialog() != DialogResult.OK) { fs.Dispose(); return; }
         fs.Dispose();



         // The shared client is replaced on every run, whereas the other methods here create one
         // only when it is null. The timeout of 6000 seconds is 100 minutes, which leaves room for
         // long backups and restores.
         FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
         FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);


         FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
         FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));

         // A freshly built client carries no Authorization header, so the bearer token is attached
         // here when one exists; with an empty token, requests go out without it.
         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }


         string query_backup = string.Empty, query_restore = string.Empty;
         try
         {
            query_backup = Properties.Resources.ResourceManager.GetString("sql_backup", CultureInfo.GetCultureInfo("mn-MN"));
            query_restore = Properties.Resources.ResourceManager.GetString("sql_restore", CultureInfo.GetCultureInfo("mn-MN"));
            // The name becomes a bracketed T-SQL identifier with any closing bracket doubled; for
            // example a]b becomes [a]]b].
            query_restore = query_restore.Replace("@dbname@", "[" + dbname.Replace("]", "]]") + "]");
         }
         catch (Exception e0)
         {
            FormPlugin.SetOrShowErrMsg("DravonixWebapi-tai kholbogdoj chadsangui 1. " + e0.Message);

            return;
         }


         bool is_db_exists = false;

         // The name is embedded as an N'...' literal with single quotes doubled, so O'Neil becomes
         // N'O''Neil'. The result is read back from ds.Tables["@table@"], and the query is aimed
         // at the server in Conn.DataSource.
         Common_Output output = this.webapi_dbres_fill_full(ds
            , "SELECT name FROM sys.databases WHERE name = N'" + dbname.Replace("'", "''") + "'"
            , false
            , "ds_db_exists"
            , "@table@"
            , dbname + " баазыг шалгах"
            , null
            , Conn.DataSource);

         if (!output.is_succeeded)
         {
            // Falls back to a local message when the API reports failure without text.
            string msg = output.msg != string.Empty ? output.msg : dbname + " нэртэй хувилбарын сар олдсонгүй.";

            // Each log entry starts with a timestamp that uses hh, a 12-hour clock, together with
            // the tt AM/PM designator, so that morning and evening entries stay distinguishable.
            this.ou.Text = this.ou.Text + Environment.NewLine
               + string.Format("   {0:yyyy-MM-dd hh:mm:ss tt}", DateTime.Now) +
               "\r\n" + msg;

            FormPlugin.SetOrShowErrMsg(msg);

            return;
         }


         // Any returned row means a database with that name already exists on the server, so the
         // user must agree to overwrite it.
         if (ds.Tables["@table@"].Rows.Count > 0)
         {
            if (MessageBox.Show(dbname + " нэртэй бааз аль хэдийн байна. Дарж сэргээх үү?", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
               this.ou.Text = this.ou.Text + Environment.NewLine
                  + string.Format("   {0:yyyy-MM-dd hh:mm:ss tt}", DateTime.Now) +
                  "\r\n" + dbname + " нэртэй баазыг сэргээхийг цуцаллаа.";

               return;
            }

            this.ou.Text = this.ou.Text + Environment.NewLine
               + string.Format("   {0:yyyy-MM-dd hh:mm:ss tt}", DateTime.Now) +
               "\r\n" + dbname + " нэртэй баазыг дарж сэргээнэ.";

            // Tells the background step that the existing database is being overwritten.
            is_db_exists = true;
         }


         // The first delegate runs the restore while the loading screen is shown; the second runs
         // after it and receives only the target name.
         FormPlugin.ShowLoading(
            () => this.ajax_restore_db_staff(current_dbname, dbname, ds, query_backup, query_restore, is_db_exists),
            () => this.ajax_restore_db_staff_done(dbname));
      }


      /// <summary>
      /// Asks the API for the file paths of a database on the Conn.DataSource server. Unlike the
      /// other API helpers, it first checks that the token is valid and requests a new one when it
      /// is not, returning the token failure message if that request fails.
      /// </summary>
      private db_staff_getfilepaths_output getdb_staff_filepaths(string dbname)
      {
         db_staff_getfilepaths_output output = new db_staff_getfilepaths_output();
         output.is_succeeded = true;

         // An invalid token is replaced through GetDravonixSuulgatsToken; the other helpers only
         // test for an empty token.
         if (!FormPlugin.IsTokenValid(FormPlugin.dravonix_token))
         {
            Common_Output token_output = FormPlugin.GetDravonixSuulgatsToken();
            if (!token_output.is_succeeded)
            {
               output.is_succeeded = false;
               output.msg = token_output.msg;
               return output;
            }
         }

         // The client is created lazily with the same decompression, timeout and Accept-Encoding
         // settings as in beServerIP_js.
         if (FormPlugin.http_Client == null)
         {
            FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
         }

         // An Authorization header that is already present is kept as is; a token is attached only
         // when the header is missing.
         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }

         string responseBody = string.Empty;
         try
         {
            // The anonymous object serializes to JSON with the keys db_server_name and dbname.
            StringContent httpStringContentInput = new StringContent(JsonConvert.SerializeObject(new { db_server_name = Conn.DataSource, dbname = dbname }), Encoding.UTF8, "application/json");

            // SecurityProtocol is a process-wide setting; assigning it replaces the allowed
            // protocols with TLS 1.2 alone for every later connection.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // .Result blocks the calling thread until the response arrives or the client timeout
            // expires; a timeout surfaces as an exception caught below.
            HttpResponseMessage response = FormPlugin.http_Client.PostAsync(FormPlugin.dravonix_webapi_url + "getdb_staff", httpStringContentInput).Result;

            responseBody = response.Content.ReadAsStringAsync().Result;

            if (!response.IsSuccessStatusCode)
            {
               // An empty error body is replaced by the response's own text, which includes the
               // status line, so the message is never blank.
               if (responseBody.Trim() == string.Empty)
                  responseBody = response.ToString();

               // Caps the body at 350 characters: a 1,200-character error page is cut to its first
               // 350, while an 80-character body is kept whole.
               responseBody = responseBody.Substring(0, responseBody.Length > 350 ? 350 : responseBody.Length);

               output.msg = "DravonixWebapi-тэй холбогдож чадсангүй. " + dbname + " getdb_staff:\r\nHTTPCode:" + ((int)response.StatusCode).ToString() + "\r\n" + responseBody;
               output.is_succeeded = false;
               return output;
            }
         }
         catch (Exception ex)
         {
            output.msg = "DravonixWebapi-тэй холбогдож чадсангүй. " + dbname + " getdb_staff: " + ex.Message;
            output.is_succeeded = false;
            return output;
         }

         // On success the server's object is returned as is, so its success flag and message come
         // from the JSON; the local output is returned only on the failure paths. Malformed JSON
         // throws here, outside the try, and reaches the caller.
         db_staff_getfilepaths_output result = JsonConvert.DeserializeObject<db_staff_getfilepaths_output>(responseBody);

         // An empty or literal null body deserializes to null and is reported as an empty reply.
         if (result == null)
         {
            output.msg = "[" + dbname + "] getdb_staff: хариу хоосон байна.";
            output.is_succeeded = false;
            return output;
         }

         return result;
      }


      /// <summary>
      /// Asks the API to back up dbname on the Conn.DataSource server into backup_filename. It
      /// checks only that the token is non-empty, without refreshing it, and returns the server's
      /// own result object on success.
      /// </summary>
      private db_staff_output backupdb_staff(string dbname, string backup_filename)
      {
         db_staff_output output = new db_staff_output();
         output.is_succeeded = true;
         output.msg = string.Empty;

         string msg_prefix = "[" + dbname + "] backupdb_staff:";

         if (FormPlugin.dravonix_token == string.Empty)
         {
            output.is_succeeded = false;
            output.msg = msg_prefix + " Dravonix токен хоосон байна.";
            return output;
         }

         if (FormPlugin.http_Client == null)
         {
            FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
         }

         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }

         // The request body is built before the try, so a serialization exception is not converted
         // into a failure result.
         StringContent httpStringContentInput = new StringContent(JsonConvert.SerializeObject(new db_staff_backup_input()
         {
            db_server_name = Conn.DataSource,
            dbname = dbname,
            backup_filename = backup_filename
         }), Encoding.UTF8, "application/json");

         string responseBody = string.Empty;
         try
         {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            HttpResponseMessage response = FormPlugin.http_Client.PostAsync(FormPlugin.dravonix_webapi_url + "backupdb_staff", httpStringContentInput).Result;

            responseBody = response.Content.ReadAsStringAsync().Result;

            if (!response.IsSuccessStatusCode)
            {
               if (responseBody.Trim() == string.Empty)
                  responseBody = response.ToString();

               responseBody = responseBody.Substring(0, responseBody.Length > 350 ? 350 : responseBody.Length);

               output.msg = msg_prefix + " HTTPCode:" + ((int)response.StatusCode).ToString() + "\r\n" + responseBody;
               output.is_succeeded = false;
               return output;
            }
         }
         catch (Exception ex)
         {
            output.msg = msg_prefix + " алдаа: " + ex.Message;
            output.is_succeeded = false;
            return output;
         }

         // The deserialized server reply is returned unchanged; the preset success flag at the top
         // is never returned on this path.
         db_staff_output result = JsonConvert.DeserializeObject<db_staff_output>(responseBody);

         if (result == null)
         {
            output.msg = msg_prefix + " хариу хоосон байна.";
            output.is_succeeded = false;
            return output;
         }

         return result;
      }


      /// <summary>
      /// Asks the restoredb_staff endpoint to restore backup_filepath as new_db_name. The data and
      /// log files go under restore_folderpath with the given file names. Token, client and error
      /// handling follow backupdb_staff.
      /// </summary>
      private db_staff_output restoredb_staffs(string new_db_name, string backup_filepath, string restore_folderpath, string data_filename, string log_filename)
      {
         db_staff_output output = new db_staff_output();
         output.is_succeeded = true;
         output.msg = string.Empty;

         string msg_prefix = "[" + new_db_name + "] restoredb_staff:";

         if (FormPlugin.dravonix_token == string.Empty)
         {
            output.is_succeeded = false;
            output.msg = msg_prefix + " Dravonix токен хоосон байна.";
            return output;
         }

         if (FormPlugin.http_Client == null)
         {
            FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
         }

         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }

         // The owner is fixed to "dravonix" and statistics updating is always off; callers cannot
         // change either.
         StringContent httpStringContentInput = new StringContent(JsonConvert.SerializeObject(new db_staff_restore_input()
         {
            db_server_name = Conn.DataSource,
            new_db_name = new_db_name,
            backup_filepath = backup_filepath,
            restore_folderpath = restore_folderpath,
            data_filename = data_filename,
            log_filename = log_filename,
            new_db_owner = "dravonix",
            is_do_updatestats = false
         }), Encoding.UTF8, "application/json");

         string responseBody = string.Empty;
         try
         {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            HttpResponseMessage response = FormPlugin.http_Client.PostAsync(FormPlugin.dravonix_webapi_url + "restoredb_staff", httpStringContentInput).Result;

            responseBody = response.Content.ReadAsStringAsync().Result;

            if (!response.IsSuccessStatusCode)
            {
               if (responseBody.Trim() == string.Empty)
                  responseBody = response.ToString();

               responseBody = responseBody.Substring(0, responseBody.Length > 350 ? 350 : responseBody.Length);

               output.msg = msg_prefix + " HTTPCode:" + ((int)response.StatusCode).ToString() + "\r\n" + responseBody;
               output.is_succeeded = false;
               return output;
            }
         }
         catch (Exception ex)
         {
            output.msg = msg_prefix + " алдаа: " + ex.Message;
            output.is_succeeded = false;
            return output;
         }

         // A non-null reply is returned as the result, so the caller must check its is_succeeded
         // rather than assume success.
         db_staff_output result = JsonConvert.DeserializeObject<db_staff_output>(responseBody);

         if (result == null)
         {
            output.msg = msg_prefix + " хариу хоосон байна.";
            output.is_succeeded = false;
            return output;
         }

         return result;
      }


      /// <summary>
      /// Asks the API to drop dbname on the Conn.DataSource server. It returns a failure result
      /// when the token is empty or the call fails, and otherwise returns the server's reply.
      /// </summary>
      private db_staff_output dropdb_staff(string dbname)
      {
         db_staff_output output = new db_staff_output();
         output.is_succeeded = true;
         output.msg = string.Empty;

         string msg_prefix = "[" + dbname + "] dropdb_staff:";

         if (FormPlugin.dravonix_token == string.Empty)
         {
            output.is_succeeded = false;
            output.msg = msg_prefix + " Dravonix токен хоосон байна.";
            return output;
         }

         if (FormPlugin.http_Client == null)
         {
            FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
         }

         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }

         // The body carries the same two keys as getdb_staff_filepaths: db_server_name and dbname.
         StringContent httpStringContentInput = new StringContent(JsonConvert.SerializeObject(new { db_server_name = Conn.DataSource, dbname = dbname }), Encoding.UTF8, "application/json");

         string responseBody = string.Empty;
         try
         {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            HttpResponseMessage response = FormPlugin.http_Client.PostAsync(FormPlugin.dravonix_webapi_url + "dropdb_staff", httpStringContentInput).Result;

            responseBody = response.Content.ReadAsStringAsync().Result;

            if (!response.IsSuccessStatusCode)
            {
               if (responseBody.Trim() == string.Empty)
                  responseBody = response.ToString();

               responseBody = responseBody.Substring(0, responseBody.Length > 350 ? 350 : responseBody.Length);

               output.msg = msg_prefix + " HTTPCode:" + ((int)response.StatusCode).ToString() + "\r\n" + responseBody;
               output.is_succeeded = false;
               return output;
            }
         }
         catch (Exception ex)
         {
            output.msg = msg_prefix + " алдаа: " + ex.Message;
            output.is_succeeded = false;
            return output;
         }

         db_staff_output result = JsonConvert.DeserializeObject<db_staff_output>(responseBody);

         if (result == null)
         {
            output.msg = msg_prefix + " хариу хоосон байна.";
            output.is_succeeded = false;
            return output;
         }

         return result;
      }


      /// <summary>
      /// Posts dbname to the updatedb_staff endpoint for the Conn.DataSource server, using the same
      /// token, client and error handling as the other helpers.
      /// </summary>
      private db_staff_output updatedb_staff(string dbname)
      {
         db_staff_output output = new db_staff_output();
         output.is_succeeded = true;
         output.msg = string.Empty;

         string msg_prefix = "[" + dbname + "] updatedb_staff:";

         if (FormPlugin.dravonix_token == string.Empty)
         {
            output.is_succeeded = false;
            output.msg = msg_prefix + " Dravonix токен хоосон байна.";
            return output;
         }

         if (FormPlugin.http_Client == null)
         {
            FormPlugin.http_Client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
            FormPlugin.http_Client.Timeout = TimeSpan.FromSeconds(6000);
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            FormPlugin.http_Client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
         }

         if (FormPlugin.http_Client.DefaultRequestHeaders.Authorization == null
             && FormPlugin.dravonix_token != string.Empty)
         {
            FormPlugin.http_Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", FormPlugin.dravonix_token);
         }

         // The name is sent under the key new_db_name, not dbname as in the drop and path
         // requests.
         StringContent httpStringContentInput = new StringContent(JsonConvert.SerializeObject(new { db_server_name = Conn.DataSource, new_db_name = dbname }), Encoding.UTF8, "application/json");

         string responseBody = string.Empty;
         try
         {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            HttpResponseMessage response = FormPlugin.http_Client.PostAsync(FormPlugin.dravonix_webapi_url + "updatedb_staff", httpStringContentInput).Result;

            responseBody = response.Content.ReadAsStringAsync().Result;

            if (!response.IsSuccessStatusCode)
            {
               if (responseBody.Trim() == string.Empty)
                  responseBody = response.ToString();

               responseBody = responseBody.Substring(0, responseBody.Length > 350 ? 350 : responseBody.Length);

               output.msg = msg_prefix + " HTTPCode:" + ((int)response.StatusCode).ToString() + "\r\n" + responseBody;
               output.is_succeeded = false;
               return output;
            }
         }
         catch (Exception ex)
         {
            output.msg = msg_prefix + " алдаа: " + ex.Message;
            output.is_succeeded = false;
            return output;
         }

         db_staff_output result = JsonConvert.DeserializeObject<db_staff_output>(responseBody);

         if (result == null)
         {
            output.msg = msg_prefix + " хариу хоосон байна.";
            output.is_succeeded = false;
            return output;
         }

         return result;
      }


      /// <summary>
      /// Reloads the base list behind the loading screen: the first delegate fetches the data and
      /// the second displays it.
      /// </summary>
      private void ajax_load_lend_EmHangan_all()
      {
         FormPlugin.ShowLoading(this.ajax_init_lend_EmHangan_all, this.ajax_show_lend_EmHangan_all);
      }
      /// <summary>
      /// Reloads the product list in the same two-step way as the base list.
      /// </summary>
      private void ajax_load_lend_Product()
      {
         FormPlugin.ShowLoading(this.ajax_init_lend_Product, this.ajax_show_lend_Product);
      }
      /// <summary>
      /// Six controls are enabled only while the lender box is checked and disabled as soon as it
      /// is cleared.
      /// </summary>
      private void chIsLender_CheckedChanged(object sender, System.EventArgs e)
      {
         ps.Enabled = chIsLender.Checked;
         qk.Enabled = chIsLender.Checked;
         pl.Enabled = chIsLender.Checked;
         pw.Enabled = chIsLender.Checked;
         qj.Enabled = chIsLender.Checked;
         pv.Enabled = chIsLender.Checked;
      }
      /// <summary>
      /// Blocks switching the receipt option on while the database is offline; switching it off is
      /// never blocked.
      /// </summary>
      private void chIsEbarimt_Changing(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
      {
         // Changes made while the form fills its own fields are let through unchecked.
         if (isLoading) return;

         // A new value found in FormPlugin.NULL skips the check, as does any value that converts
         // to false.
         if (!FormPlugin.NULL.Contains(e.NewValue) && Convert.ToBoolean(e.NewValue))
         {
            if (!FormPlugin.is_db_online)
            {
               FormPlugin.SetOrShowErrMsg("Offline db оффлайн горимоос цахим баримт асаах үйл ажиллагаа Эх бааз программд байхгүй.");
               e.Cancel = true;
            }
         }
      }

      private void FPerson_Main_Load(object sender, EventArgs e)
      {
      }

      private void FPerson_Main_Shown(object sender, EventArgs e)
      {
      }

      private void FPerson_Main_Activated(object sender, EventArgs e)
      {
      }

      #region lend
      /// <summary>
      /// Opens the base management dialog without a selected row. A saved archive path in lm is
      /// required first, and the base list is reloaded if the dialog changed data.
      /// </summary>
      private void btLend_SpecifyArchive_Click(object sender, EventArgs e)
      {
         if (lm.Text.Trim() == string.Empty)
         {
            FormPlugin.SetOrShowErrMsg("Архивын сангийн замыг сонгоод, хадгална уу.");
            return;
         }

         FLend_ManageEmHangan form = new FLend_ManageEmHangan();
         form.Conn = Conn;
         form.archive_folder = lm.Text.Trim();
         form.ShowDialog();
         // IsDBChanged is read before Dispose, so the reload decision is made while the form is
         // still usable.
         if (form.IsDBChanged)
         {
            this.ajax_load_lend_EmHangan_all();
         }
         form.Dispose();
      }

      /// <summary>
      /// Opens the base dialog for the focused row's ID, using the same archive-path check and
      /// reload rule.
      /// </summary>
      private void btLend_BaseList_Click(object sender, EventArgs e)
      {
         if (lm.Text.Trim() == string.Empty)
         {
            FormPlugin.SetOrShowErrMsg("Архивын сангийн замыг сонгоод, хадгална уу.");
            return;
         }

         int id = -1;
         // Negative row handles are not data rows, so without a focused data row the ID stays -1
         // and nothing opens.
         if (pn.FocusedRowHandle >= 0)
            id = Convert.ToInt32(pn.GetFocusedDataRow()["ID"]);
         if (id == -1)
            return;

         FLend_ManageEmHangan form = new FLend_ManageEmHangan();
         form.Conn = Conn;
         form.archive_folder = lm.Text.Trim();
         form.i_ID = id;
         form.ShowDialog();
         if (form.IsDBChanged)
         {
            this.ajax_load_lend_EmHangan_all();
         }
         form.Dispose();
      }

      /// <summary>
      /// Deletes the focused base by its BASE code after a confirmation. No archive path is needed,
      /// and an empty code leaves the method without asking.
      /// </summary>
      private void btLend_BaseDel_Click(object sender, EventArgs e)
      {
         string id = string.Empty;
         if (pn.FocusedRowHandle >= 0)
            id = pn.GetFocusedDataRow()["BASE"].ToString();

         if (id == string.Empty)
            return;


         if (MessageBox.Show("Та устгана уу?", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

         // Parameters are queued before the query call that uses them, so the two calls must stay
         // in this order.
         this.webapi_add_sql_param("com_regno", "System.String", 50, FormPlugin.com_regno.ToString());
         this.webapi_add_sql_param("r_base_code", "System.String", 50, id);

         // The second and third arguments name the dataset and result table, as in the other query
         // calls here.
         Common_Output output = this.webapi_dbres_fill_full("db_staff_d1_bas_sel_delete", "ds_Ajax", "@table@");

         // A failure without a message returns silently, and the list is reloaded only after a
         // successful delete.
         if (!output.is_succeeded)
         {
            if (output.msg != string.Empty)
            {
               FormPlugin.SetOrShowErrMsg(output.msg);
            }
            return;
         }

         this.ajax_load_lend_EmHangan_all();
      }
      #endregion

      #region Lend_product
      /// <summary>
      /// Opens the product management dialog with the archive path and reloads the product list if
      /// data changed.
      /// </summary>
      private void btLend_Product_Click(object sender, EventArgs e)
      {
         if (lm.Text.Trim() == string.Empty)
         {
            FormPlugin.SetOrShowErrMsg("Архивын сангийн замыг сонгоод, хадгална уу.");
            return;
         }

         FLend_ManageProduct form = new FLend_ManageProduct();
         form.Conn = Conn;
         form.archive_folder = lm.Text.Trim();

         form.ShowDialog();
         if (form.IsDBChanged)
         {
            this.ajax_load_lend_Product();
         }
         form.Dispose();
      }

      /// <summary>
      /// Opens the product dialog for the focused product row, requiring an archive path and a data
      /// row.
      /// </summary>
      private void btLend_ProductInsert_Click(object sender, EventArgs e)
      {
         if (lm.Text.Trim() == string.Empty)
         {
            FormPlugin.SetOrShowErrMsg("Архивын сангийн замыг сонгоод, хадгална уу.");
            return;
         }

         int id = -1;
         if (py.FocusedRowHandle >= 0)
            id = Convert.ToInt32(py.GetFocusedDataRow()["ID"]);
         if (id == -1)
            return;

         FLend_ManageProduct form = new FLend_ManageProduct();
         form.Conn = Conn;
         form.archive_folder = lm.Text.Trim();
         form.product_id = id;
         form.ShowDialog();
         if (form.IsDBChanged)
         {
            this.ajax_load_lend_Product();
         }
         form.Dispose();
      }

      /// <summary>
      /// Deletes the focused product by its integer ID after confirmation, then reloads the product
      /// list on success.
      /// </summary>
      private void btLend_ProductDel_Click(object sender, EventArgs e)
      {

         int id = -1;
         if (py.FocusedRowHandle >= 0)
            id = Convert.ToInt32(py.GetFocusedDataRow()["ID"]);
         if (id == -1)
            return;


         if (MessageBox.Show("Та устгана уу?", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

         this.webapi_add_sql_param("com_regno", "System.String", 50, FormPlugin.com_regno.ToString());
         // The integer parameter is queued with size 0, while the string parameters above use 50.
         this.webapi_add_sql_param("r_product_id", "System.Int32", 0, id);

         Common_Output output = this.webapi_dbres_fill_full("db_staff_d1_Lend_Product_sel_delete", "ds_Ajax", "@table@");

         if (!output.is_succeeded)
         {
            if (output.msg != string.Empty)
            {
               FormPlugin.SetOrShowErrMsg(output.msg);
            }
            return;
         }

         this.ajax_load_lend_Product();
      }
      #endregion


      /// <summary>
      /// Disposes iv only on an explicit dispose and skips it when it is null, then always lets the
      /// base form release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && iv != null)
         {
            iv.Dispose();
         }
         base.Dispose(disposing);
      }

   }
}
