// Stand-in for SQL Server: rewrites the few T-SQL forms that MariaDB (sql_mode=MSSQL) lacks; string literals stay as they are.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer;

public static class Translate
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
    const char Open = '\u0001', Close = '\u0002';

    // A possibly bracketed, possibly dotted (up to three parts) object name.
    const string Part = @"(?:\[[^\]]+\]|`[^`]+`|[\w\-#$]+)";
    const string Name = Part + @"(?:\s*\.\s*" + Part + @"){0,2}";

    static readonly string[] Keywords =
    [
        "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "SET", "DECLARE", "IF", "BEGIN", "COMMIT", "ROLLBACK", "CREATE",
        "ALTER", "DROP", "TRUNCATE", "EXEC", "EXECUTE", "CALL", "USE", "SHOW", "MERGE", "WHILE", "RETURN", "PRINT", "DO",
        "START", "REPLACE", "GRANT", "DESCRIBE", "EXPLAIN",
    ];

    public static string Sql(string sql)
    {
        var literals = new List<string>();
        string s = Mask(sql, literals);
        s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", "", I);
        s = Regex.Replace(s, @"\[dbo\]\s*\.\s*|\bdbo\s*\.\s*", "", I);
        s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
        s = Regex.Replace(s, @"\bIIF\s*\(", "IF(", I);
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", I);
        s = Regex.Replace(s, @"\bGETUTCDATE\s*\(\s*\)", "UTC_TIMESTAMP()", I);
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "LAST_INSERT_ID()", I);
        s = Regex.Replace(s, @"\bCHARINDEX\s*\(", "LOCATE(", I);
        s = Concat(s);
        s = Regex.Replace(s, @"\bDELETE\s+(?!FROM\b)(" + Name + @")(?=\s+WHERE\b|\s*;|\s*$)", "DELETE FROM $1", I);
        s = Convert(s, literals);
        s = Top(s);
        s = Output(s);
        s = Aliases(s);
        s = TableFunction(s);
        s = Exec(s);
        s = IfExists(s);
        return Unmask(s, literals);
    }

    /// <summary>The @variables a text uses (not @@ names, not inside string literals).</summary>
    public static IEnumerable<string> Variables(string sql) =>
        Regex.Matches(Mask(sql, []), @"(?<![@\w])@([A-Za-z_#$][\w#$]*)").Select(m => m.Groups[1].Value)
            .Distinct(StringComparer.OrdinalIgnoreCase);

    /// <summary>A procedure name as the client gives it → (MariaDB database or null for the current one, routine name).
    /// dbo is dropped; any other schema is a database; db.schema.name is the routine `schema.name` in database db.</summary>
    public static (string Database, string Routine) Routine(string name)
    {
        var parts = Regex.Matches(name.Trim(), Part).Select(m => m.Value.Trim('[', ']', '`')).ToList();
        if (parts.Count > 1 && parts[^2].Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(parts.Count - 2);
        return parts.Count switch
        {
            1 => (null, parts[0]),
            2 => (parts[0], parts[1]),
            _ => (parts[0], parts[1] + "." + parts[2]),
        };
    }

    public static string RoutineSql(string database, string routine) =>
        (database == null ? "" : Quote(database) + ".") + Quote(routine);

    static string Quote(string name) => "`" + name.Replace("`", "``") + "`";

    /// <summary>Replaces each string literal with a numbered placeholder; N'…' loses its N.</summary>
    static string Mask(string sql, List<string> literals)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            if (sql[i] != '\'') { sb.Append(sql[i]); continue; }
            int end = i + 1;
            while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\''))) end += sql[end] == '\'' ? 2 : 1;
            if (sb.Length > 0 && (sb[^1] is 'N' or 'n') && (sb.Length == 1 || !IsWord(sb[^2]))) sb.Length--;
            sb.Append(Open).Append(literals.Count).Append(Close);
            literals.Add(sql.Substring(i, Math.Min(end + 1, sql.Length) - i));
            i = end;
        }
        return sb.ToString();
    }

    static string Unmask(string s, List<string> literals) =>
        Regex.Replace(s, $"{Open}(\\d+){Close}", m => literals[int.Parse(m.Groups[1].Value)]);

    static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_';

    /// <summary>End of the statement or sub-query that starts before <paramref name="from"/>: a ';' or an unmatched ')'.</summary>
    static int StatementEnd(string s, int from)
    {
        int depth = 0;
        for (int i = from; i < s.Length; i++)
        {
            if (s[i] == '(') depth++;
            else if (s[i] == ')' && depth-- == 0) return i;
            else if (s[i] == ';' && depth == 0) return i;
        }
        return s.Length;
    }

    static string InsertAtEnd(string s, int from, string text)
    {
        int end = StatementEnd(s, from);
        while (end > from && char.IsWhiteSpace(s[end - 1])) end--;
        return s.Insert(end, text);
    }

    /// <summary>'a' + x + 'b' (a chain of + that holds a string literal; an operand may be a function call) →
    /// CONCAT('a', x, 'b'); chains inside a call's arguments are joined too.</summary>
    static string Concat(string s)
    {
        const string Word = @"(?:@?[\w#$]+|\[[^\]]+\])(?:\s*\.\s*(?:[\w#$]+|\[[^\]]+\]))*";
        const string Call = @"(?:\s*\((?:[^()]|\((?:[^()]|\([^()]*\))*\))*\))?";
        string operand = "(?:" + Open + @"\d+" + Close + "|" + Word + Call + ")";
        return Regex.Replace(s, @"(?<![\w.\]@])" + operand + @"(?:\s*\+\s*" + operand + ")+", m =>
        {
            // The + at the chain's own level (not inside a call) separate its operands.
            var parts = new List<string>();
            int depth = 0, from = 0;
            for (int i = 0; i < m.Value.Length; i++)
            {
                if (m.Value[i] == '(') depth++;
                else if (m.Value[i] == ')') depth--;
                else if (m.Value[i] == '+' && depth == 0) { parts.Add(m.Value[from..i].Trim()); from = i + 1; }
            }
            parts.Add(m.Value[from..].Trim());
            parts = parts.Select(p => p.Contains('(') ? Concat(p) : p).ToList();
            return parts.Any(p => p.Length > 0 && p[0] == Open) ? "CONCAT(" + string.Join(", ", parts) + ")" : string.Join(" + ", parts);
        });
    }

    /// <summary>SELECT [DISTINCT] TOP n / TOP (n) → … LIMIT n at the end of the statement or sub-query.</summary>
    static string Top(string s)
    {
        foreach (Match m in Regex.Matches(s, @"\b(SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", I).Reverse())
        {
            s = InsertAtEnd(s, m.Index + m.Length, " LIMIT " + m.Groups[2].Value + m.Groups[3].Value);
            s = s.Remove(m.Index, m.Length).Insert(m.Index, m.Groups[1].Value);
        }
        return s;
    }

    /// <summary>INSERT … OUTPUT INSERTED.a, INSERTED.b VALUES … → INSERT … VALUES … RETURNING a, b.</summary>
    static string Output(string s)
    {
        foreach (Match m in Regex.Matches(s, @"\bOUTPUT\s+(INSERTED\.\S+?(?:\s*,\s*INSERTED\.\S+?)*)\s+(?=VALUES\b|SELECT\b|\()", I).Reverse())
        {
            string columns = Regex.Replace(m.Groups[1].Value, @"\bINSERTED\.", "", I);
            s = InsertAtEnd(s, m.Index + m.Length, " RETURNING " + columns);
            s = s.Remove(m.Index, m.Length);
        }
        return s;
    }

    /// <summary>CONVERT(type, x[, style]) → CAST(x AS type), or DATE_FORMAT for character types with a date style.</summary>
    static string Convert(string s, List<string> literals)
    {
        foreach (Match m in Regex.Matches(s, @"\bCONVERT\s*\(", I).Reverse())
        {
            var args = Arguments(s, m.Index + m.Length, out int close);
            if (args.Count is < 2 or > 3) continue;
            string type = args[0].Trim(), x = args[1].Trim(), cast;
            var ch = Regex.Match(type, @"^n?(?:var)?char\s*(?:\(\s*(\d+|max)\s*\))?$", I);
            if (ch.Success)
            {
                string format = args.Count == 3 ? args[2].Trim() switch
                {
                    "8" or "108" => "%H:%i:%s", "23" => "%Y-%m-%d", "102" => "%Y.%m.%d", "111" => "%Y/%m/%d",
                    "112" => "%Y%m%d", "120" => "%Y-%m-%d %H:%i:%s", _ => null,
                } : null;
                if (format != null) { literals.Add("'" + format + "'"); cast = $"DATE_FORMAT({x}, {Open}{literals.Count - 1}{Close})"; }
                else cast = $"CAST({x} AS CHAR)";
                if (int.TryParse(ch.Groups[1].Value, out int n)) cast = $"LEFT({cast}, {n})";
            }
            else
            {
                string target = Regex.Replace(type, @"\s+", "").ToLowerInvariant() switch
                {
                    "int" or "bigint" or "smallint" or "tinyint" => "SIGNED",
                    "date" => "DATE", "datetime" or "datetime2" or "smalldatetime" => "DATETIME", "time" => "TIME",
                    "float" or "real" => "DOUBLE",
                    var t when t.StartsWith("decimal") || t.StartsWith("numeric") => "DECIMAL" + (t.Contains('(') ? t[t.IndexOf('(')..] : ""),
                    _ => null,
                };
                if (target == null) continue;
                cast = $"CAST({x} AS {target})";
            }
            s = s[..m.Index] + cast + s[(close + 1)..];
        }
        return s;
    }

    /// <summary>Top-level comma-separated arguments from <paramref name="start"/> up to the matching ')'.</summary>
    static List<string> Arguments(string s, int start, out int close)
    {
        var args = new List<string>();
        int depth = 0, from = start;
        for (int i = start; i < s.Length; i++)
        {
            if (s[i] == '(') depth++;
            else if (s[i] == ')' && depth-- == 0) { args.Add(s[from..i]); close = i; return args; }
            else if (s[i] == ',' && depth == 0) { args.Add(s[from..i]); from = i + 1; }
        }
        close = -1;
        return [];
    }

    static readonly Regex ListEnd = new(
        @"\G(?:FROM|INTO|WHERE|GROUP|ORDER|HAVING|UNION|LIMIT|SELECT|INSERT|UPDATE|DELETE|EXEC|EXECUTE|RETURNING)\b", I);
    static readonly Regex AliasItem = new(
        @"^(\s*)(\[[^\]]+\]|[A-Za-z_][\w]*|" + Open + @"\d+" + Close + @")\s*=(?![=<>])\s*([\s\S]+?)(\s*)$");

    /// <summary>alias = expr items of a select list → expr AS alias.</summary>
    static string Aliases(string s)
    {
        foreach (Match m in Regex.Matches(s, @"\bSELECT\b(\s+(?:DISTINCT|ALL)\b)?", I).Reverse())
        {
            int start = m.Index + m.Length, depth = 0, end = s.Length;
            var items = new List<(int From, int To)>();
            int from = start;
            for (int i = start; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) { end = i; break; }
                else if (depth == 0 && c == ';') { end = i; break; }
                else if (depth == 0 && c == ',') { items.Add((from, i)); from = i + 1; }
                else if (depth == 0 && !IsWord(s[i - 1]) && ListEnd.IsMatch(s, i)) { end = i; break; }
            }
            items.Add((from, end));
            for (int k = items.Count - 1; k >= 0; k--)
            {
                var (f, t) = items[k];
                var a = AliasItem.Match(s[f..t]);
                if (a.Success)
                    s = s[..f] + a.Groups[1].Value + a.Groups[3].Value + " AS " + a.Groups[2].Value + a.Groups[4].Value + s[t..];
            }
        }
        return s;
    }

    /// <summary>A statement that only reads a table-valued function, SELECT * FROM f(@a, 1), → CALL f(@a, 1): the function is
    /// a procedure whose result is the table.</summary>
    static string TableFunction(string s)
    {
        var m = Regex.Match(s, @"^\s*SELECT\s+\*\s+FROM\s+(" + Name + @")\s*\(([^()]*)\)\s*;?\s*$", I);
        return m.Success ? Call(m.Groups[1].Value, m.Groups[2].Value) : s;
    }

    /// <summary>EXEC p @a, 1 / EXEC [p] / a bare leading procedure name with arguments → CALL p(@a, 1).</summary>
    static string Exec(string s)
    {
        foreach (Match m in Regex.Matches(s, @"\bEXEC(?:UTE)?\s+(" + Name + ")", I).Reverse())
        {
            int end = StatementEnd(s, m.Index + m.Length);
            s = s[..m.Index] + Call(m.Groups[1].Value, s[(m.Index + m.Length)..end]) + s[end..];
        }
        var bare = Regex.Match(s, @"^\s*(" + Name + @")(?:\s+([^;]*?))?\s*;?\s*$");
        if (bare.Success && !Keywords.Contains(bare.Groups[1].Value, StringComparer.OrdinalIgnoreCase))
            s = Call(bare.Groups[1].Value, bare.Groups[2].Value);
        return s;
    }

    /// <summary>IF [NOT] EXISTS (…) statement → IF [NOT] EXISTS (…) THEN statement; END IF.</summary>
    static string IfExists(string s)
    {
        foreach (Match m in Regex.Matches(s, @"(?<=^|;)\s*IF\s+(?:NOT\s+)?EXISTS\s*\(", I).Reverse())
        {
            Arguments(s, m.Index + m.Length, out int close);
            if (close < 0 || Regex.IsMatch(s[(close + 1)..], @"^\s*THEN\b", I)) continue;
            int end = StatementEnd(s, close + 1);
            s = s[..(close + 1)] + " THEN" + s[(close + 1)..end] + "; END IF" + s[end..];
        }
        return s;
    }

    static string Call(string name, string args)
    {
        var (database, routine) = Routine(name);
        return $"CALL {RoutineSql(database, routine)}({args.Trim()})";
    }
}
