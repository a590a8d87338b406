// Shared by the .NET stand-in services (SqlServer, FileArchive, PosApi3, EPos): reads settings.ini, one Name=Value a line, # comments.
using System;
using System.Collections.Generic;
using System.IO;

static class SettingsFile
{
    public static Dictionary<string, string> Read(string path)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string line in File.ReadAllLines(path))
        {
            string l = line.Trim();
            int eq = l.IndexOf('=');
            if (l.StartsWith("#") || eq < 0) continue;
            d[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
        }
        return d;
    }
}
