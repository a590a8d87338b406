// Stand-in for the ERP host's FormPlugin.DefaultSettings: the program settings, read from and saved to the settings file as DefaultSettings.<name> lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            public static int active_warehouse_id;
            /// <summary>The database keeps the average cost itself (written by the cost refresh) and the DM inventory database is joined, under the name DM_DBName.</summary>
            public static bool is_OF_DB, IsConnectedDM;
            public static string DM_DBName;

            private static IEnumerable<FieldInfo> Fields => typeof(DefaultSettings).GetFields(BindingFlags.Public | BindingFlags.Static);

            /// <summary>Reads every setting that the settings file holds.</summary>
            public static void Load()
            {
                foreach (FieldInfo f in Fields)
                {
                    string v = HostSettings.Get("DefaultSettings." + f.Name, null);
                    if (v == null || f.IsLiteral) continue;
                    Type t = f.FieldType;
                    f.SetValue(null, t.IsEnum ? Enum.Parse(t, v) : Convert.ChangeType(v, t, CultureInfo.InvariantCulture));
                }
            }

            /// <summary>Writes every setting into the settings file.</summary>
            public static bool CreateOrSaveParamsFile()
            {
                var values = new Dictionary<string, string>();
                foreach (FieldInfo f in Fields)
                    if (!f.IsLiteral) values["DefaultSettings." + f.Name] = Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture);
                HostSettings.Save(values);
                return true;
            }
        }
    }
}
