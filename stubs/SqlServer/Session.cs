// Stand-in for SQL Server: one client connection; pre-login, login, SQL batches, RPC calls and transactions, run on MariaDB.
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServer;

/// <summary>
/// Serves one client connection until its stream ends: each TDS message is read whole, handled by
/// type, and the tokens written for it go back as one reply. Login opens a MariaDB connection to
/// the requested database, or to the configured one if none is requested, and later batches and RPC
/// calls run on that connection. Batch text passes through Translate.Sql, parameter values are
/// first set as MariaDB user variables, and each result set is buffered before its metadata, rows
/// and done token are written.
/// </summary>
sealed class Session(TcpClient client, Dictionary<string, string> settings)
{
    const byte DoneToken = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const int More = 0x1, Failed = 0x2, Count = 0x10, Attention = 0x20, SelectCmd = 0xC1;

    Packets packets;
    MySqlConnection db;
    string loginDb;
    long transaction;
    bool inTransaction;

    public void Run()
    {
        using var _ = client;
        packets = new Packets(client.GetStream());
        try
        {
            while (packets.Read() is { } m)
            {
                var w = new TokenWriter();
                if ((m.Status & 0x08) != 0 && db != null) Reset(w, keepTransaction: (m.Status & 0x10) != 0);
                switch (m.Type)
                {
                    case 0x12: packets.Write(0x04, PreLogin()); continue;
                    case 0x10: if (!Login(m.Data, w)) return; continue;
                    case 0x01: Batch(m.Data, w); break;
                    case 0x03: Rpc(m.Data, w); break;
                    case 0x0E: TransactionRequest(m.Data, w); break;
                    case 0x06: Done(w, DoneToken, Attention, 0, 0); break;
                    default: Error(w, 50000, $"unsupported message type 0x{m.Type:X2}"); Done(w, DoneToken, Failed, 0, 0); break;
                }
                packets.Write(0x04, w.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { db?.Dispose(); }
    }

    /// <summary>
    /// The answer is fixed and refuses encryption and MARS, so a client that insists on an
    /// encrypted connection cannot connect, whereas SQL Server can encrypt the login or the whole
    /// connection.
    /// </summary>
    static byte[] PreLogin()
    {
        // Options VERSION, ENCRYPTION (NOT_SUP), INSTOPT, MARS (off); 4 headers of 5 bytes and the terminator, then data.
        byte[] head = [0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF];
        byte[] data = [16, 0, 0x10, 0x00, 0, 0, 0x02, 0x00, 0x00];
        return [.. head, .. data];
    }

    /// <summary>
    /// No user name or password is checked: any login succeeds once the database opens, whereas SQL
    /// Server authenticates the login.
    /// </summary>
    bool Login(byte[] d, TokenWriter w)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        int packetSize = Math.Clamp((int)BitConverter.ToUInt32(d, 8), 512, 32767);
        loginDb = Field(68);
        if (loginDb.Length == 0) loginDb = settings["SqlServer.Database"];
        try
        {
            db = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1", Port = uint.Parse(settings["MariaDb.Port"]), UserID = "root", Database = loginDb,
                AllowUserVariables = true, ConvertZeroDateTime = true, Pooling = false, DefaultCommandTimeout = 0,
            }.ConnectionString);
            db.Open();
            Run("SET sql_mode = 'MSSQL,STRICT_TRANS_TABLES'");
        }
        catch (MySqlException e)
        {
            Console.Error.WriteLine(e.Message);
            Error(w, 4060, $"Cannot open database \"{loginDb}\" requested by the login. The login failed.", 11);
            Done(w, DoneToken, Failed, 0, 0);
            packets.Write(0x04, w.ToArray());
            return false;
        }
        EnvChange(w, 1, t => { t.BVarChar(loginDb); t.BVarChar("master"); });
        EnvChange(w, 7, t => { t.U8(Types.Collation.Length); t.Bytes(Types.Collation); t.U8(0); });
        EnvChange(w, 4, t => { t.BVarChar(packetSize.ToString()); t.BVarChar("4096"); });
        w.Sized(0xAD, t =>
        {
            t.U8(1);                         // interface: SQL
            t.Bytes([0x74, 0x00, 0x00, 0x04]); // TDS 7.4
            t.BVarChar("Microsoft SQL Server");
            t.Bytes([16, 0, 0x10, 0x00]);
        });
        Done(w, DoneToken, 0, 0, 0);
        packets.Write(0x04, w.ToArray());
        packets.Size = packetSize;
        return true;
    }

    void Reset(TokenWriter w, bool keepTransaction)
    {
        if (inTransaction && !keepTransaction) { Run("ROLLBACK"); inTransaction = false; }
        db.ChangeDatabase(loginDb);
        EnvChange(w, 18, t => { t.U8(0); t.U8(0); });
    }

    void Batch(byte[] data, TokenWriter w)
    {
        var r = new PayloadReader(data);
        r.SkipAllHeaders();
        string text = r.Chars((data.Length - r.Pos) / 2);
        Execute(w, text, null, DoneToken, 0);
    }

    void Rpc(byte[] data, TokenWriter w)
    {
        var r = new PayloadReader(data);
        r.SkipAllHeaders();
        while (!r.AtEnd)
        {
            int len = r.U16();
            // Among the numbered system procedures only id 10, sp_executesql, is recognised; SQL
            // Server also takes others such as sp_prepare and sp_execute, which get the
            // unsupported error here.
            string name = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "") : r.Chars(len);
            r.U16(); // option flags
            var pars = new List<(string Name, object Value)>();
            try
            {
                while (!r.AtEnd && r.Peek() is not (0x80 or 0xFE or 0xFF))
                {
                    string pn = r.BVarChar();
                    r.U8(); // status flags
                    pars.Add((pn, Types.ReadValue(r)));
                }
            }
            catch (NotSupportedException e)
            {
                Error(w, 50000, e.Message);
                Done(w, DoneProc, Failed, 0, 0);
                return;
            }
            int last = r.AtEnd ? 0 : More;
            if (!r.AtEnd) r.U8();
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                Execute(w, (string)pars[0].Value, pars.Skip(2).ToDictionary(p => Bare(p.Name), p => p.Value, StringComparer.OrdinalIgnoreCase), DoneProc, last);
            else if (name.Length > 0)
                Call(w, name, pars, last);
            else { Error(w, 50000, "only sp_executesql and named procedures are supported"); Done(w, DoneProc, Failed | last, 0, 0); }
        }
    }

    static string Bare(string name) => name.TrimStart('@');

    /// <summary>A named procedure: values passed by name in the procedure's declared order, a missing one as NULL.</summary>
    void Call(TokenWriter w, string name, List<(string Name, object Value)> pars, int last)
    {
        var (database, routine) = Translate.Routine(name);
        var declared = new List<string>();
        bool found;
        try
        {
            using var cmd = new MySqlCommand(
                "SELECT p.PARAMETER_NAME FROM information_schema.ROUTINES r LEFT JOIN information_schema.PARAMETERS p" +
                " ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ROUTINE_TYPE = r.ROUTINE_TYPE" +
                " WHERE r.ROUTINE_TYPE = 'PROCEDURE' AND r.ROUTINE_SCHEMA = LOWER(IFNULL(@db, DATABASE())) AND LOWER(r.ROUTINE_NAME) = LOWER(@name)" +
                " ORDER BY p.ORDINAL_POSITION", db);
            cmd.Parameters.AddWithValue("@db", database);
            cmd.Parameters.AddWithValue("@name", routine);
            using var reader = cmd.ExecuteReader();
            found = false;
            while (reader.Read())
            {
                found = true;
                if (!reader.IsDBNull(0)) declared.Add(reader.GetString(0));
            }
        }
        catch (MySqlException e) { Error(w, e.Number, e.Message); Done(w, DoneProc, Failed | last, 0, 0); return; }
        if (!found) { Error(w, 2812, $"Could not find stored procedure '{name}'."); Done(w, DoneProc, Failed | last, 0, 0); return; }
        var given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in pars) given[Bare(p.Name)] = p.Value;
        var values = declared.ToDictionary(p => p, p => given.GetValueOrDefault(p, Types.Null.Text), StringComparer.OrdinalIgnoreCase);
        string sql = $"CALL {Translate.RoutineSql(database, routine)}({string.Join(", ", declared.Select(Variable))})";
        Execute(w, sql, values, DoneProc, last, translate: false);
    }

    static string Variable(string name) =>
        name.All(c => char.IsAsciiLetterOrDigit(c) || c is '_' or '$' or '.') ? "@" + name : "@`" + name.Replace("`", "``") + "`";

    /// <summary>Runs one T-SQL text (translated) with its parameter values; writes its result sets and the closing done token.</summary>
    void Execute(TokenWriter w, string text, Dictionary<string, object> values, byte final, int last, bool translate = true)
    {
        byte inner = final == DoneProc ? DoneInProc : DoneToken;
        try
        {
            string sql = translate ? Translate.Sql(text) : text;
            var all = new Dictionary<string, object>(values ?? [], StringComparer.OrdinalIgnoreCase);
            if (translate)
                foreach (var v in Translate.Variables(sql)) all.TryAdd(v, Types.Null.Text);
            SetVariables(all);
            int affected;
            using (var cmd = new MySqlCommand(sql, db) { CommandTimeout = 0 })
            using (var reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    var cols = reader.GetColumnSchema().Select((c, i) => Types.Describe(c, rows.Select(r => r[i]))).ToList();
                    w.U8(0x81);
                    w.U16(cols.Count);
                    foreach (var c in cols)
                    {
                        w.U32(0);   // user type
                        w.U16(1);   // flags: nullable
                        Types.WriteTypeInfo(w, c);
                        w.BVarChar(c.Name);
                    }
                    foreach (var row in rows)
                    {
                        w.U8(0xD1);
                        for (int i = 0; i < cols.Count; i++) Types.WriteValue(w, cols[i], row[i]);
                    }
                    Done(w, inner, More | Count, SelectCmd, rows.Count);
                } while (reader.NextResult());
                reader.Close();
                affected = reader.RecordsAffected;
            }
            Done(w, final, last | (affected >= 0 ? Count : 0), 0, Math.Max(affected, 0));
        }
        catch (Exception e) when (e is MySqlException or InvalidCastException or OverflowException or FormatException)
        {
            Error(w, e is MySqlException { Number: > 0 } m ? m.Number : 50000, e.Message);
            Done(w, final, last | Failed, 0, 0);
        }
    }

    /// <summary>Sets MariaDB user variables from parameter values, passed as MySqlConnector parameters.</summary>
    void SetVariables(Dictionary<string, object> values)
    {
        if (values.Count == 0) return;
        using var cmd = new MySqlCommand { Connection = db };
        var sets = new List<string>();
        foreach (var (name, value) in values)
        {
            string p = "@__p" + sets.Count;
            sets.Add($"{Variable(name)} = " + (value is Types.Null n ? $"CAST(NULL AS {n.Type})" : p));
            if (value is not Types.Null) cmd.Parameters.AddWithValue(p, value);
        }
        cmd.CommandText = "SET " + string.Join(", ", sets);
        cmd.ExecuteNonQuery();
    }

    void TransactionRequest(byte[] data, TokenWriter w)
    {
        var r = new PayloadReader(data);
        r.SkipAllHeaders();
        int request = r.U16();
        try
        {
            switch (request)
            {
                case 5: // begin
                    Run("START TRANSACTION");
                    inTransaction = true;
                    transaction++;
                    EnvChange(w, 8, t => { t.U8(8); t.Bytes(BitConverter.GetBytes(transaction)); t.U8(0); });
                    break;
                case 7: case 8: // commit, rollback
                    Run(request == 7 ? "COMMIT" : "ROLLBACK");
                    inTransaction = false;
                    EnvChange(w, request == 7 ? 9 : 10, t => { t.U8(0); t.U8(8); t.Bytes(BitConverter.GetBytes(transaction)); });
                    break;
                // Only begin, commit and rollback are handled, whereas SQL Server also accepts
                // requests such as save points and distributed-transaction calls.
                default:
                    Error(w, 50000, $"transaction request {request} is not supported");
                    Done(w, DoneToken, Failed, 0, 0);
                    return;
            }
            Done(w, DoneToken, 0, 0, 0);
        }
        catch (MySqlException e)
        {
            Error(w, e.Number, e.Message);
            Done(w, DoneToken, Failed, 0, 0);
        }
    }

    void Run(string sql)
    {
        using var cmd = new MySqlCommand(sql, db);
        cmd.ExecuteNonQuery();
    }

    static void EnvChange(TokenWriter w, int type, Action<TokenWriter> values) =>
        w.Sized(0xE3, t => { t.U8(type); values(t); });

    static void Error(TokenWriter w, int number, string message, int severity = 16) =>
        w.Sized(0xAA, t =>
        {
            t.I32(number); t.U8(1); t.U8(severity);
            t.UsVarChar(message); t.BVarChar("erp"); t.BVarChar(""); t.I32(1);
        });

    static void Done(TokenWriter w, byte token, int status, int command, long count)
    {
        w.U8(token); w.U16(status); w.U16(command); w.U64((ulong)count);
    }
}
