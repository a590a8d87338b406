// Stand-in for SQL Server: TDS data types; decodes parameter values the client sends and encodes result columns.
using System.Buffers.Binary;
using System.Data.Common;
using System.Numerics;
using System.Text;
using MySqlConnector;

namespace SqlServer;

static class Types
{
    /// <summary>Collation announced at login and on text columns: Cyrillic_General_CI_AS (LCID 0x419, code page 1251).</summary>
    public static readonly byte[] Collation = [0x19, 0x04, 0xD0, 0x00, 0x00];
    static Encoding Ansi => Encoding.GetEncoding(1251);

    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    /// <summary>A NULL parameter value, with the MariaDB type its user variable gets (CAST(NULL AS type)).</summary>
    public sealed record Null(string Type)
    {
        public static readonly Null Text = new("CHAR");
    }

    /// <summary>Reads one TYPE_INFO and the value that follows it (RPC parameter); returns the .NET value or a typed NULL.</summary>
    public static object ReadValue(PayloadReader r)
    {
        byte type = r.Peek();
        var value = ReadTypeAndValue(r);
        return value is not DBNull ? value : new Null(type switch
        {
            0x30 or 0x32 or 0x34 or 0x38 or 0x7F or 0x26 or 0x68 => "SIGNED",
            0x6A or 0x6C or 0x6E or 0x3C or 0x7A => "DECIMAL(38,10)",
            0x6D or 0x3B or 0x3E => "DOUBLE",
            0x28 => "DATE", 0x29 => "TIME", 0x2A or 0x2B or 0x3A or 0x3D or 0x6F => "DATETIME(6)",
            0xA5 or 0xAD or 0x22 => "BINARY",
            _ => "CHAR",
        });
    }

    static object ReadTypeAndValue(PayloadReader r)
    {
        byte type = r.U8();
        switch (type)
        {
            case 0x1F: return DBNull.Value;                                   // NULLTYPE
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F:           // INT1 BIT INT2 INT4 INT8
            case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A: // SMALLDATETIME REAL MONEY DATETIME FLOAT SMALLMONEY
                return Fixed(type, r.Bytes(FixedLength(type)));
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: // GUID INTN BITN FLTN MONEYN DATETIMN
            {
                r.U8();
                int len = r.U8();
                return len == 0 ? DBNull.Value : Fixed(Fixed(type, len), r.Bytes(len));
            }
            case 0x6A: case 0x6C:                                             // DECIMALN NUMERICN
            {
                r.U8(); r.U8();
                int scale = r.U8(), len = r.U8();
                return len == 0 ? DBNull.Value : Decimal(r.Bytes(len), scale);
            }
            case 0x28:                                                        // DATEN
            {
                int len = r.U8();
                return len == 0 ? DBNull.Value : DateTime.MinValue.AddDays(UInt(r.Bytes(3)));
            }
            case 0x29: case 0x2A: case 0x2B:                                  // TIMEN DATETIME2N DATETIMEOFFSETN
            {
                int scale = r.U8(), len = r.U8();
                if (len == 0) return DBNull.Value;
                var b = r.Bytes(len);
                int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var time = TimeSpan.FromTicks((long)UInt(b.AsSpan(0, tlen)) * (long)Math.Pow(10, 7 - scale));
                if (type == 0x29) return time;
                var dt = DateTime.MinValue.AddDays(UInt(b.AsSpan(tlen, 3))).Add(time);
                // A DATETIMEOFFSET parameter becomes a plain DateTime at its local clock time (the
                // stored UTC value plus the offset), and the offset itself is dropped; SQL Server
                // keeps the offset as part of the value.
                return type == 0x2A ? dt : dt.AddMinutes(BinaryPrimitives.ReadInt16LittleEndian(b.AsSpan(tlen + 3)));
            }
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF: // BIGVARBIN BIGVARCHR BIGBINARY BIGCHAR NVARCHAR NCHAR
            {
                int max = r.U16();
                // A character parameter's 5-byte collation is read past and ignored, so Bytes
                // always decodes non-Unicode text with code page 1251; SQL Server decodes it with
                // the collation the client sends.
                if (type is 0xA7 or 0xAF or 0xE7 or 0xEF) r.Bytes(5);
                byte[] b;
                if (max == 0xFFFF) b = r.Plp();
                else { int len = r.U16(); b = len == 0xFFFF ? null : r.Bytes(len); }
                return b == null ? DBNull.Value : Bytes(type, b);
            }
            case 0x22: case 0x23: case 0x63:                                  // IMAGE TEXT NTEXT
            {
                r.U32();
                if (type != 0x22) r.Bytes(5);
                uint len = r.U32();
                return len == uint.MaxValue ? DBNull.Value : Bytes(type, r.Bytes((int)len));
            }
            // Types not listed above, such as XML or sql_variant, make this stub throw, while SQL
            // Server accepts them as RPC parameters.
            default: throw new NotSupportedException($"parameter type 0x{type:X2} is not supported");
        }
    }

    static int FixedLength(byte t) => t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3A or 0x3B or 0x7A => 4, _ => 8 };

    /// <summary>The fixed type behind a nullable type of the given length.</summary>
    static byte Fixed(byte t, int len) => (t, len) switch
    {
        (0x26, 1) => 0x30, (0x26, 2) => 0x34, (0x26, 4) => 0x38, (0x26, 8) => 0x7F,
        (0x68, _) => 0x32, (0x6D, 4) => 0x3B, (0x6D, 8) => 0x3E, (0x6E, 4) => 0x7A, (0x6E, 8) => 0x3C,
        (0x6F, 4) => 0x3A, (0x6F, 8) => 0x3D, _ => t,
    };

    static object Fixed(byte t, byte[] b) => t switch
    {
        0x30 => b[0],
        0x32 => b[0] != 0,
        0x34 => BinaryPrimitives.ReadInt16LittleEndian(b),
        0x38 => BinaryPrimitives.ReadInt32LittleEndian(b),
        0x7F => BinaryPrimitives.ReadInt64LittleEndian(b),
        0x3B => BinaryPrimitives.ReadSingleLittleEndian(b),
        0x3E => BinaryPrimitives.ReadDoubleLittleEndian(b),
        0x7A => BinaryPrimitives.ReadInt32LittleEndian(b) / 10000m,
        0x3C => (((long)BinaryPrimitives.ReadInt32LittleEndian(b) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4))) / 10000m,
        0x3A => Epoch1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2))),
        0x3D => Epoch1900.AddDays(BinaryPrimitives.ReadInt32LittleEndian(b))
                         .AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4)) / 0.3)),
        0x24 => new Guid(b),
        _ => throw new NotSupportedException($"parameter type 0x{t:X2} is not supported"),
    };

    static ulong UInt(ReadOnlySpan<byte> b)
    {
        ulong v = 0;
        for (int i = b.Length - 1; i >= 0; i--) v = (v << 8) | b[i];
        return v;
    }

    static decimal Decimal(byte[] b, int scale)
    {
        var magnitude = new BigInteger(b.AsSpan(1), isUnsigned: true);
        var value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
        return b[0] == 1 ? value : -value;
    }

    static object Bytes(byte t, byte[] b) => t switch
    {
        0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(b),
        0xA7 or 0xAF or 0x23 => Ansi.GetString(b),
        _ => b,
    };

    // ---- result columns ----

    /// <summary>How one result column is sent: TYPE_INFO in COLMETADATA and each value in ROW.</summary>
    public sealed class Column
    {
        public string Name;
        public byte Type;       // TDS type token
        public int Length;      // INTN/FLTN/GUID length, or max bytes for USHORTLEN types (0xFFFF = PLP)
        public byte Precision, Scale;
    }

    /// <summary>The column's TDS type; a decimal's scale is lowered where needed so that its values fit .NET's decimal.</summary>
    public static Column Describe(DbColumn c, IEnumerable<object> values)
    {
        var col = new Column { Name = c.ColumnName ?? "" };
        var provider = (c as MySqlDbColumn)?.ProviderType;
        var t = c.DataType;
        if (t == typeof(bool) || (provider == MySqlDbType.Bit && c.ColumnSize == 1)) { col.Type = 0x68; col.Length = 1; }
        else if (t == typeof(byte) || t == typeof(sbyte)) { col.Type = 0x26; col.Length = 1; }
        else if (t == typeof(short)) { col.Type = 0x26; col.Length = 2; }
        else if (t == typeof(int) || t == typeof(ushort)) { col.Type = 0x26; col.Length = 4; }
        else if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) { col.Type = 0x26; col.Length = 8; }
        else if (t == typeof(float)) { col.Type = 0x6D; col.Length = 4; }
        else if (t == typeof(double)) { col.Type = 0x6D; col.Length = 8; }
        else if (t == typeof(decimal))
        {
            col.Type = 0x6A; col.Length = 17;
            int scale = Math.Min(c.NumericScale ?? 0, 28);
            if (c.NumericScale >= 28) // a user variable or an expression on one: MariaDB gives no fixed scale
                scale = values.OfType<decimal>().Select(d => (int)(d / 1.000000000000000000000000000000m).Scale).DefaultIfEmpty(0).Max();
            foreach (var d in values.OfType<decimal>())
                while (scale > d.Scale && ScaledInteger(d, scale) >= BigInteger.One << 96) scale--;
            col.Scale = (byte)scale;
            col.Precision = (byte)Math.Clamp(c.NumericPrecision ?? 38, Math.Max(scale, 1), 38);
        }
        else if (t == typeof(DateTime) && provider is MySqlDbType.Date or MySqlDbType.Newdate) col.Type = 0x28;
        else if (t == typeof(DateTime)) { col.Type = 0x2A; col.Scale = 7; }
        else if (t == typeof(TimeSpan)) { col.Type = 0x29; col.Scale = 7; }
        else if (t == typeof(Guid)) { col.Type = 0x24; col.Length = 16; }
        else if (t == typeof(byte[])) { col.Type = 0xA5; col.Length = c.ColumnSize is > 0 and <= 8000 ? c.ColumnSize.Value : 0xFFFF; }
        else { col.Type = 0xE7; col.Length = c.ColumnSize is > 0 and <= 4000 ? c.ColumnSize.Value * 2 : 0xFFFF; }
        if (col.Type is 0xA5 or 0xE7 && col.Length != 0xFFFF &&
            values.Any(v => (v is byte[] b ? b.Length : v is DBNull or null ? 0 : Text(v).Length * 2) > col.Length))
            col.Length = 0xFFFF;
        return col;
    }

    public static void WriteTypeInfo(TokenWriter w, Column c)
    {
        w.U8(c.Type);
        switch (c.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x24: w.U8(c.Length); break;
            case 0x6A: w.U8(c.Length); w.U8(c.Precision); w.U8(c.Scale); break;
            case 0x29: case 0x2A: w.U8(c.Scale); break;
            case 0xA5: w.U16(c.Length); break;
            // Every text column carries the same fixed collation here, while SQL Server sends each
            // column's own collation.
            case 0xE7: w.U16(c.Length); w.Bytes(Collation); break;
        }
    }

    public static void WriteValue(TokenWriter w, Column c, object v)
    {
        bool plp = c.Length == 0xFFFF;
        if (v is DBNull or null)
        {
            if (plp) w.U64(ulong.MaxValue);
            else if (c.Type is 0xA5 or 0xE7) w.U16(0xFFFF);
            else w.U8(0);
            return;
        }
        switch (c.Type)
        {
            case 0x68: w.U8(1); w.U8(Convert.ToBoolean(v) ? 1 : 0); break;
            case 0x26:
                w.U8(c.Length);
                long n = v is ulong u ? unchecked((long)u) : Convert.ToInt64(v);
                for (int i = 0; i < c.Length; i++) w.U8((int)(n >> (8 * i)));
                break;
            case 0x6D:
                w.U8(c.Length);
                if (c.Length == 4) w.U32(BitConverter.SingleToUInt32Bits(Convert.ToSingle(v)));
                else w.U64(BitConverter.DoubleToUInt64Bits(Convert.ToDouble(v)));
                break;
            case 0x6A:
            {
                decimal d = Math.Round((decimal)v, c.Scale);
                var magnitude = ScaledInteger(d, c.Scale);
                var bytes = new byte[16];
                magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.U8(17); w.U8(d < 0 ? 0 : 1); w.Bytes(bytes);
                break;
            }
            case 0x28: w.U8(3); Date(w, (DateTime)v); break;
            case 0x29: w.U8(5); Time(w, ((TimeSpan)v).Ticks); break;
            case 0x2A: w.U8(8); Time(w, ((DateTime)v).TimeOfDay.Ticks); Date(w, (DateTime)v); break;
            case 0x24: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
            default:
            {
                byte[] b = c.Type == 0xA5 ? (byte[])v : Encoding.Unicode.GetBytes(Text(v));
                if (!plp) { w.U16(b.Length); w.Bytes(b); break; }
                w.U64((ulong)b.Length);
                if (b.Length > 0) { w.U32((uint)b.Length); w.Bytes(b); }
                w.U32(0);
                break;
            }
        }
    }

    /// <summary>|d| * 10^scale as an integer (d already rounded to scale).</summary>
    static BigInteger ScaledInteger(decimal d, int scale)
    {
        int[] bits = decimal.GetBits(d);
        var mantissa = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
        int own = (bits[3] >> 16) & 0xFF;
        return own <= scale ? mantissa * BigInteger.Pow(10, scale - own) : mantissa / BigInteger.Pow(10, own - scale);
    }

    static string Text(object v) => v switch
    {
        string s => s,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    static void Date(TokenWriter w, DateTime d)
    {
        int days = (int)(d.Date - DateTime.MinValue).TotalDays;
        w.U8(days); w.U8(days >> 8); w.U8(days >> 16);
    }

    static void Time(TokenWriter w, long ticks)
    {
        ticks = ((ticks % TimeSpan.TicksPerDay) + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay;
        for (int i = 0; i < 5; i++) w.U8((int)(ticks >> (8 * i)));
    }
}
