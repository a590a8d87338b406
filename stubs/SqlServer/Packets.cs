// Stand-in for SQL Server: TDS packet framing, and readers/writers for message payloads and tokens.
using System.Buffers.Binary;
using System.Text;

namespace SqlServer;

/// <summary>Reads whole TDS messages (packets up to end-of-message) and writes replies split into packets.</summary>
sealed class Packets(Stream stream)
{
    public int Size = 4096;

    /// <summary>Type, status of the first packet and payload of the next message; null at end of stream.</summary>
    public (byte Type, byte Status, byte[] Data)? Read()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!Fill(header)) return null;
            int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            var body = new byte[length - 8];
            if (!Fill(body)) return null;
            data.Write(body);
            if (first) { type = header[0]; status = header[1]; }
            if ((header[1] & 1) != 0) return (type, status, data.ToArray());
        }
    }

    bool Fill(byte[] buffer)
    {
        for (int got = 0; got < buffer.Length;)
        {
            int n = stream.Read(buffer, got, buffer.Length - got);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    public void Write(byte type, byte[] payload)
    {
        int chunk = Size - 8, offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(chunk, payload.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(offset + n >= payload.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            packet[6] = id++;
            Array.Copy(payload, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < payload.Length);
        stream.Flush();
    }
}

/// <summary>Little-endian reader over one message payload.</summary>
sealed class PayloadReader(byte[] data, int pos = 0)
{
    public int Pos = pos;
    public bool AtEnd => Pos >= data.Length;
    public byte Peek() => data[Pos];
    public byte U8() => data[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(Pos)); Pos += 2; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(Pos)); Pos += 4; return v; }
    public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(data.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = data.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Chars(int n) { var v = Encoding.Unicode.GetString(data, Pos, n * 2); Pos += n * 2; return v; }
    public string BVarChar() => Chars(U8());
    public string UsVarChar() => Chars(U16());

    /// <summary>Skips ALL_HEADERS (TDS 7.2+), which starts with its own total length.</summary>
    public void SkipAllHeaders() => Pos += (int)U32();

    /// <summary>A PLP value (partially length-prefixed chunks); null for PLP_NULL.</summary>
    public byte[] Plp()
    {
        if (U64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n));
        return ms.ToArray();
    }
}

/// <summary>Builds a reply message out of tokens.</summary>
sealed class TokenWriter
{
    readonly MemoryStream ms = new();
    public byte[] ToArray() => ms.ToArray();
    public int Length => (int)ms.Length;

    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); ms.Write(b); }
    public void I32(int v) => U32((uint)v);
    public void U64(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); ms.Write(b); }
    public void Bytes(ReadOnlySpan<byte> v) => ms.Write(v);
    public void Chars(string s) => ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { s = s.Length > 255 ? s[..255] : s; U8(s.Length); Chars(s); }
    public void UsVarChar(string s) { U16(s.Length); Chars(s); }

    /// <summary>Writes a token whose body starts with a 2-byte length.</summary>
    public void Sized(byte token, Action<TokenWriter> body)
    {
        var inner = new TokenWriter();
        body(inner);
        U8(token);
        U16(inner.Length);
        Bytes(inner.ToArray());
    }
}
