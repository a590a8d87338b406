/*
 * Drives the file-transfer dialog the way the host opens it, with an Action field and key=value
 * fields, and checks the outcome on the HTTP upload server and in TB_ARCHIVE_INFO. Run pumps the
 * Windows message loop until the dialog reports success or re-enables its cancel button with a
 * changed message, and Get reads its private controls by reflection. The webdata helpers are also
 * called directly, to put files on the server and to test folders, existence checks and renames.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FOnlineFileStaffs;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    [Collection("host")]
    public class FileArchiveTests
    {
        /// <summary>
        /// Reads a private instance field by name; an unknown name makes GetField return null, and
        /// GetValue then throws.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static object Scalar(string sql, params object[] values)
        {
            using (var cmd = new SqlCommand(sql, FormPlugin.DBRes.conn))
            {
                // Arguments bind in order as @p0, @p1 and so on.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        static string Folder => Settings.Http_Upload_DirOnRemote + "\\" + Settings.FileArchive_Folder;

        static string TempFile(string ext, byte[] data)
        {
            // A new GUID in each name keeps every test's file apart in the temp folder.
            string f = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N") + ext);
            File.WriteAllBytes(f, data);
            return f;
        }

        static byte[] Bytes(int n)
        {
            var b = new byte[n];
            // Seeding Random with the length makes the same size give the same bytes on every
            // call.
            new Random(n).NextBytes(b);
            return b;
        }

        /// <summary>Opens the transfer dialog as the Host does and lets it run until its job has ended.</summary>
        static FUploadFileProcess Run(params string[] fields)
        {
            var f = Ui.Create<FUploadFileProcess>("012_FOnlineFileStaffs", fields);
            Ui.Show(f);
            var cancel = Get<Control>(f, "simpleButton_cancel");
            var label = Get<Label>(f, "label_msg");
            // Polls every 10 ms for at most 30 seconds, pumping messages so the dialog's work and
            // control updates can proceed. It stops when DialogResult is OK, or when cancel is
            // enabled again and the label differs from the fixed string compared here, which is
            // how the failure cases end.
            for (DateTime until = DateTime.Now.AddSeconds(30); DateTime.Now < until; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (f.DialogResult == DialogResult.OK || (cancel.Enabled && label.Text != "请稍候...")) break;
            }
            return f;
        }

        static string Message(Form f) => Get<Label>(f, "label_msg").Text;

        [Fact]
        public void Upload_stores_the_file_on_the_server_and_registers_it()
        {
            byte[] data = Bytes(5000);
            string local = TempFile(".pdf", data);
            var f = Run("Action=UploadFile", "file_name=" + local);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            string name = (string)Scalar("SELECT ARCHIVE_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", f.archive_id);
            // The stored name is the user id, an underscore, a number and the original extension.
            Assert.Matches("^" + FormPlugin.UserID + "_[0-9]+\\.pdf$", name);
            string url = (string)Scalar("SELECT ARCHIVE_URL FROM TB_ARCHIVE_INFO WHERE ID = @p0", f.archive_id);
            Assert.Equal(Settings.FileArchive_DownloadURL + Settings.FileArchive_Folder + "/" + name, url);
            Assert.Equal(4.0, Convert.ToDouble(Scalar("SELECT ARCHIVE_SIZE FROM TB_ARCHIVE_INFO WHERE ID = @p0", f.archive_id)));
            // Downloading the stored URL shows the server holds exactly the uploaded bytes.
            Assert.Equal(data, new WebClient().DownloadData(url));
            f.Close();
        }

        [Fact]
        public void Download_saves_the_server_file_byte_for_byte_with_progress()
        {
            byte[] data = Bytes(70000);
            string name = "dl_" + Guid.NewGuid().ToString("N") + ".bin";
            // The file is placed on the server directly, so only the download goes through the
            // dialog.
            Assert.True(webdata.UploadFileHttp(TempFile(".bin", data), name).is_succeeded);
            string local = Path.Combine(Path.GetTempPath(), "archive-dl", name);
            var f = Run("Action=download", "download_file_on_server=" + name, "download_file_on_local=" + local);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(data, File.ReadAllBytes(local));
            // A progress bar maximum equal to the 70000-byte length shows the download tracked the
            // whole size.
            Assert.Equal(data.Length, Get<ProgressBar>(f, "progressBar_download").Maximum);
            f.Close();
        }

        [Fact]
        public void Download_of_a_missing_file_keeps_the_dialog_open_with_the_reason()
        {
            var f = Run("Action=Open", "download_file_on_server=missing.bin", "download_file_on_local=" + Path.Combine(Path.GetTempPath(), "missing.bin"));
            // A missing server file leaves DialogResult other than OK and puts the reason in the
            // label.
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.StartsWith("File không tồn tại trên server.", Message(f));
            f.Close();
        }

        [Fact]
        public void Delete_removes_the_server_file_and_a_second_delete_fails()
        {
            string name = "rm_" + Guid.NewGuid().ToString("N") + ".txt";
            Assert.True(webdata.UploadFileHttp(TempFile(".txt", Bytes(10)), name).is_succeeded);
            var f = Run("Action=RemoveFile", "file_name=" + name);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            f.Close();
            // After removal the file is gone from the server, and a second delete fails with a
            // message naming the file.
            Assert.False(webdata.FileExistsHttp(name).is_exists);
            f = Run("Action=Delete", "file_name=" + name);
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.Contains(name, Message(f));
            f.Close();
        }

        [Fact]
        public void Folder_is_created_and_a_file_in_it_is_tested_and_renamed()
        {
            // A random 8-character subfolder under the archive folder, so the first existence
            // check is false.
            string dir = Folder + "\\d" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.False(webdata.DirectoryExistsHttp(dir).is_exists);
            Assert.True(webdata.CreateDirectoryHttp(dir + "\\").is_succeeded);
            Assert.True(webdata.DirectoryExistsHttp(dir).is_exists);
            Assert.True(webdata.UploadFileHttp(TempFile(".txt", Bytes(10)), "a.txt", dir, Settings.Http_Upload_BaseURL, Settings.Http_Upload_Username, Settings.Http_Upload_Password, null, null).is_succeeded);
            var url = Settings.Http_Upload_BaseURL;
            // Existence is checked both with and without a trailing backslash on the folder.
            Assert.True(webdata.FileExistsHttp("a.txt", dir + "\\", url, Settings.Http_Upload_Username, Settings.Http_Upload_Password).is_exists);
            Assert.True(webdata.RenameFileHttp(dir + "\\a.txt", "b.txt").is_succeeded);
            Assert.False(webdata.FileExistsHttp("a.txt", dir, url, Settings.Http_Upload_Username, Settings.Http_Upload_Password).is_exists);
            Assert.True(webdata.FileExistsHttp("b.txt", dir, url, Settings.Http_Upload_Username, Settings.Http_Upload_Password).is_exists);
            // Renaming a file that no longer exists, renaming to an empty name and creating an
            // empty folder path all fail.
            Assert.False(webdata.RenameFileHttp(dir + "\\a.txt", "c.txt").is_succeeded);
            Assert.False(webdata.RenameFileHttp(dir + "\\b.txt", "").is_succeeded);
            Assert.False(webdata.CreateDirectoryHttp("").is_succeeded);
        }

        [Fact]
        public void Large_picture_is_uploaded_as_a_copy_within_1500_pixels()
        {
            string local = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N") + ".jpg");
            // A 2000 × 3000 picture exceeds 1500 pixels on its long side. The uploaded copy is
            // expected at 1000 × 1500, which halves both sides and keeps the 2:3 ratio.
            using (var b = new Bitmap(2000, 3000))
            {
                b.SetResolution(72, 72);
                b.Save(local, ImageFormat.Jpeg);
            }
            var f = Run("Action=add", "file_name=" + local);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // The copy sits next to the original with _resized before the extension, and the
            // dialog reports it as its file_name.
            string copy = Path.Combine(Path.GetDirectoryName(local), Path.GetFileNameWithoutExtension(local) + "_resized.jpg");
            Assert.Equal(copy, f.file_name);
            string url = (string)Scalar("SELECT ARCHIVE_URL FROM TB_ARCHIVE_INFO WHERE ID = @p0", f.archive_id);
            using (var img = Image.FromStream(new MemoryStream(new WebClient().DownloadData(url))))
                Assert.Equal(new Size(1000, 1500), img.Size);
            f.Close();
        }

        [Fact]
        public void First_upload_into_an_empty_register_succeeds()
        {
            // Emptying the register shows that the first name takes number 1: the user id, then
            // _1, then the extension.
            Scalar("DELETE FROM TB_ARCHIVE_INFO");
            var f = Run("Action=INSERT", "file_name=" + TempFile(".txt", Bytes(10)));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(FormPlugin.UserID + "_1.txt", Scalar("SELECT ARCHIVE_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", f.archive_id));
            f.Close();
        }

        [Fact]
        public void Wrong_password_fails_the_upload_and_writes_no_row()
        {
            object before = Scalar("SELECT COUNT(*) FROM TB_ARCHIVE_INFO");
            string password = Settings.Http_Upload_Password;
            // Appending x gives a wrong password, and the finally restores it even if an assert
            // fails.
            Settings.Http_Upload_Password = password + "x";
            try
            {
                var f = Run("Action=Upload", "file_name=" + TempFile(".txt", Bytes(10)));
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                // A failed upload leaves archive_id at -1, and the label starts with the expected
                // failure text ending in status 401.
                Assert.Equal(-1, f.archive_id);
                Assert.StartsWith("上传文件失败，原因是：401", Message(f));
                f.Close();
            }
            finally { Settings.Http_Upload_Password = password; }
            // An unchanged row count shows that the failed upload wrote no register row.
            Assert.Equal(before, Scalar("SELECT COUNT(*) FROM TB_ARCHIVE_INFO"));
        }
    }
}
