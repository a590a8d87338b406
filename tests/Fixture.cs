using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>Sets up the host API as the Host start does, on a copy of the settings file, once for all tests.</summary>
    public class HostFixture : IDisposable
    {
        public HostFixture()
        {
            string copy = Path.Combine(Path.GetTempPath(), "erp-test-settings.ini");
            File.Copy(HostSettings.FilePath, copy, true);
            Environment.SetEnvironmentVariable("ERP_SETTINGS", copy);
            HostSettings.Reload();
            FormPlugin.Silent = true;
            try { FormPlugin.Connect(); } catch (Exception e) { ConnectError = e.Message; }
        }

        public string ConnectError;

        public void Dispose() => FormPlugin.DBRes.conn?.Close();
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }

    public static class Ui
    {
        /// <summary>Creates a plug-in class as the Host start does, with its public fields set.</summary>
        public static T Create<T>(string folder, params string[] fields) where T : Control =>
            (T)Host.Program.Create(folder, typeof(T).FullName, fields);

        /// <summary>Shows a form without a message loop (raises Load and Shown) and lets pending events run.</summary>
        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }
    }
}
