// The start (stand-in for the ERP host shell): loads a plug-in assembly, sets up the host API from the settings file and shows one class.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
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
            if (shown == null) return 0;
            Form form = shown as Form ?? new Form { Text = args[1], ClientSize = shown.Size.IsEmpty ? new System.Drawing.Size(640, 160) : shown.Size, Controls = { shown } };
            if (!(shown is Form)) shown.Dock = DockStyle.Fill;
            // The host shows a module as a dialog, so a form that sets its DialogResult closes; what a plug-in form returned
            // is written to the console.
            DialogResult result = form.ShowDialog();
            if (shown is Form)
            {
                Console.WriteLine("DialogResult: " + result);
                foreach (FieldInfo f in shown.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.FieldType == typeof(decimal)) Console.WriteLine(f.Name + ": " + f.GetValue(shown));
            }
            // Disposed here, as the host does, so that no finalizer at exit lays out its controls (a message box it owned).
            form.Dispose();
            return 0;
        }

        /// <summary>Loads every plug-in assembly beside the program (so modules can open each other), creates the class and sets the given public fields (an object[] field such as paramList from comma-separated values); a report opens in the print preview and gives no control.</summary>
        public static Control Create(string folder, string className, IEnumerable<string> assignments)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dll in Directory.GetFiles(dir, "0*_*.dll"))
                Assembly.LoadFrom(dll);
            Assembly assembly = Assembly.LoadFrom(Path.Combine(dir, folder + ".dll"));
            Type type = assembly.GetType(className, true);
            object instance = typeof(FormPlugin).IsAssignableFrom(type) ? FormPlugin.CreateModule(type, null) : Activator.CreateInstance(type);
            // A control gets the host's connection in its public Conn, as a module form does, and its events answered.
            if (!(instance is FormPlugin) && type.GetMember("Conn").FirstOrDefault() is MemberInfo conn)
            {
                if (conn is FieldInfo cf && cf.FieldType == typeof(SqlConnection)) cf.SetValue(instance, FormPlugin.DBRes.conn);
                else if (conn is PropertyInfo cp && cp.PropertyType == typeof(SqlConnection)) cp.SetValue(instance, FormPlugin.DBRes.conn);
            }
            if (!(instance is Form)) HookEvents(instance);
            foreach (string a in assignments)
            {
                int eq = a.IndexOf('=');
                // A word without '=' is a method the host calls once the fields before it are set: Name or Name(arg,...).
                if (eq < 0) { Call(instance, a); continue; }
                string name = a.Substring(0, eq), value = a.Substring(eq + 1);
                // owner.Property=value sets a property of a public field, as a caller sets a control's button (btChooseOrders.Visible=true);
                // dataSet.table=sql fills a table of a public DataSet, as the host does before it hands the set over.
                int of = name.IndexOf('.');
                if (of > 0 && type.GetField(name.Substring(0, of))?.GetValue(instance) is object owner)
                {
                    if (owner is DataSet ds)
                    {
                        if (ds.Tables.Contains(name.Substring(of + 1))) ds.Tables.Remove(name.Substring(of + 1));
                        FormPlugin.DBRes.Fill(ds, value, name.Substring(of + 1));
                        continue;
                    }
                    PropertyInfo op = owner.GetType().GetProperty(name.Substring(of + 1));
                    op.SetValue(owner, Convert.ChangeType(value, op.PropertyType, CultureInfo.InvariantCulture));
                    continue;
                }
                MemberInfo member = type.GetMember(name, BindingFlags.Public | BindingFlags.Instance).First();
                if (member is FieldInfo l && l.FieldType == typeof(object[])) l.SetValue(instance, value.Split(',').ToArray<object>());
                // A DataRow field takes the first row of a query, a List<DataRow> field all its rows (rows a POS holds in memory).
                else if (member is FieldInfo r && (r.FieldType == typeof(DataRow) || r.FieldType == typeof(List<DataRow>)))
                {
                    var rows = new DataSet();
                    FormPlugin.DBRes.Fill(rows, value, "rows");
                    r.SetValue(instance, r.FieldType == typeof(DataRow) ? (object)rows.Tables["rows"].Rows[0] : rows.Tables["rows"].Rows.Cast<DataRow>().ToList());
                }
                else if (member is FieldInfo f) f.SetValue(instance, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
                else if (member is PropertyInfo p) p.SetValue(instance, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
            }
            // A report is shown as the host shows it: built (its BeforePrint loads the data) in the print preview.
            if (instance is DevExpress.XtraReports.UI.XtraReport report) { FormPlugin.ShowPrint(report); return null; }
            return (Control)instance;
        }

        /// <summary>Answers the public events a control declares: a print request (control, title, paper) goes to the
        /// host's grid printing, any other event is written to the console with its arguments.</summary>
        private static void HookEvents(object instance)
        {
            foreach (EventInfo ev in instance.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var ps = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                var args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
                var call = Expression.Call(typeof(Program).GetMethod(nameof(Raised), BindingFlags.NonPublic | BindingFlags.Static), Expression.Constant(ev.Name), args);
                ev.AddEventHandler(instance, Expression.Lambda(ev.EventHandlerType, call, ps).Compile());
            }
        }

        private static void Raised(string name, object[] args)
        {
            if (args.Length == 3 && args[1] is string title && args[2] is PaperKind paper)
                FormPlugin.ShowPrint(args[0] as GridControl, title, paper);
            else
                Console.WriteLine(name + ": " + string.Join(", ", args));
        }

        private static void Call(object instance, string call)
        {
            int open = call.IndexOf('(');
            string name = open < 0 ? call : call.Substring(0, open);
            string[] args = open < 0 ? new string[0] : call.Substring(open + 1).TrimEnd(')').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            MethodInfo m = instance.GetType().GetMethods().First(x => x.Name == name && x.GetParameters().Length == args.Length);
            m.Invoke(instance, m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}
