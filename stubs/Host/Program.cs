// The start (stand-in for the ERP host shell): loads a plug-in assembly, sets up the host API from the settings file and shows one class.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PluginInterface;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe <plug-in folder, e.g. 002_MinovioProductCategory> <class> [field=value ...]");
                return 2;
            }
            Application.EnableVisualStyles();
            try { FormPlugin.Connect(); }
            catch (SqlException e) { Console.Error.WriteLine("database: " + e.Message); }
            Control shown = Create(args[0], args[1], args.Skip(2));
            Form form = shown as Form ?? new Form { Text = args[1], ClientSize = shown.Size.IsEmpty ? new System.Drawing.Size(640, 160) : shown.Size, Controls = { shown } };
            if (!(shown is Form)) shown.Dock = DockStyle.Fill;
            // The host shows a module as a dialog, so a form that sets its DialogResult closes.
            form.ShowDialog();
            return 0;
        }

        /// <summary>Loads every plug-in assembly beside the program (so modules can open each other), creates the class and sets the given public fields (an object[] field such as paramList from comma-separated values).</summary>
        public static Control Create(string folder, string className, IEnumerable<string> assignments)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dll in Directory.GetFiles(dir, "0*_*.dll"))
                Assembly.LoadFrom(dll);
            Assembly assembly = Assembly.LoadFrom(Path.Combine(dir, folder + ".dll"));
            Type type = assembly.GetType(className, true);
            object instance = typeof(FormPlugin).IsAssignableFrom(type) ? FormPlugin.CreateModule(type, null) : Activator.CreateInstance(type);
            foreach (string a in assignments)
            {
                int eq = a.IndexOf('=');
                string name = a.Substring(0, eq), value = a.Substring(eq + 1);
                MemberInfo member = type.GetMember(name, BindingFlags.Public | BindingFlags.Instance).First();
                if (member is FieldInfo l && l.FieldType == typeof(object[])) l.SetValue(instance, value.Split(',').ToArray<object>());
                else if (member is FieldInfo f) f.SetValue(instance, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
                else if (member is PropertyInfo p) p.SetValue(instance, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
            }
            return (Control)instance;
        }
    }
}
