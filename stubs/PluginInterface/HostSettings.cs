// Stand-in for the ERP host's settings store: a plain Name=Value file (settings.ini) that the Host start, the host API and the stand-in services read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PluginInterface
{
    public static class HostSettings
    {
        private static Dictionary<string, string> values;

        /// <summary>The settings file: ERP_SETTINGS if set, else settings.ini in the first folder upwards from the program.</summary>
        public static string FilePath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("ERP_SETTINGS");
                if (!string.IsNullOrEmpty(env)) return env;
                for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    string f = Path.Combine(dir.FullName, "settings.ini");
                    if (File.Exists(f)) return f;
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.ini");
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string l = line.Trim();
                        int eq = l.IndexOf('=');
                        if (l.Length == 0 || l.StartsWith("#") || eq < 0) continue;
                        values[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
                    }
                return values;
            }
        }

        public static string Get(string name, string fallback = "") => Values.TryGetValue(name, out var v) ? v : fallback;

        public static IEnumerable<string> Names => Values.Keys.ToList();

        /// <summary>Sets values and writes them into the file, replacing their lines or adding new ones.</summary>
        public static void Save(IDictionary<string, string> changes)
        {
            var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
            foreach (var c in changes)
            {
                Values[c.Key] = c.Value;
                int i = lines.FindIndex(l => l.Split('=')[0].Trim().Equals(c.Key, StringComparison.OrdinalIgnoreCase) && !l.TrimStart().StartsWith("#"));
                if (i >= 0) lines[i] = c.Key + "=" + c.Value; else lines.Add(c.Key + "=" + c.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }

        /// <summary>Forgets the read values, so the next read takes the file again.</summary>
        public static void Reload() => values = null;

        /// <summary>The connection string of the SQL Server stand-in.</summary>
        public static string ConnectionString =>
            "Data Source=127.0.0.1," + Get("SqlServer.Port", "14330") + ";Initial Catalog=" + Get("SqlServer.Database", "erp") +
            ";User ID=" + Get("SqlServer.User", "sa") + ";Password=" + Get("SqlServer.Password", "sa") + ";Pooling=false;Connect Timeout=5";
    }
}
