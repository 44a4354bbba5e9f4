// TDS 7.4 wire format: packets, the token stream the server writes, and the typed values of
// RPC parameters and result columns (facts from [MS-TDS]).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsMessage
    {
        public byte Type, Status;     // type of the first packet; status of the first packet (reset flags)
        public byte[] Data;
    }

    static class Tds
    {
        // packet types
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransMgr = 14, Login7 = 16, PreLogin = 18;
        // tokens
        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, Error = 0xAA,
            Info = 0xAB, EnvChange = 0xE3, LoginAck = 0xAD, ReturnStatus = 0x79, ReturnValue = 0xAC;
        // DONE status bits and CurCmd values
        public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
        public const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        // data types
        public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, Int8 = 0x7F, DateTim4 = 0x3A,
            Flt4 = 0x3B, Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Guid = 0x24, IntN = 0x26,
            Decimal = 0x37, Numeric = 0x3F, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E,
            DateTimN = 0x6F, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, Char = 0x2F,
            VarChar = 0x27, Binary = 0x2D, VarBinary = 0x25, BigVarBin = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD,
            BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Xml = 0xF1, Udt = 0xF0, Text = 0x23, Image = 0x22,
            NText = 0x63, Variant = 0x62;
        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly System.DateTime Epoch1900 = new System.DateTime(1900, 1, 1);
    }

    /// <summary>Reads whole messages (one or more packets up to end-of-message) and sends replies.</summary>
    sealed class TdsPipe
    {
        readonly Stream _s;
        readonly object _wlock = new object();
        byte _packetId;
        public int PacketSize = 4096;
        public TdsPipe(Stream s) { _s = s; }

        public TdsMessage Read()
        {
            var hdr = new byte[8];
            var data = new MemoryStream();
            TdsMessage m = null;
            while (true)
            {
                if (!ReadExact(hdr, 8)) return null;
                int len = hdr[2] << 8 | hdr[3];
                if (len < 8) throw new IOException("bad TDS packet length");
                if (m == null) m = new TdsMessage { Type = hdr[0], Status = hdr[1] };
                var body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return null;
                data.Write(body, 0, body.Length);
                if ((hdr[1] & 1) != 0) break;
            }
            m.Data = data.ToArray();
            return m;
        }

        bool ReadExact(byte[] b, int n)
        {
            int off = 0;
            while (off < n) { int k = _s.Read(b, off, n - off); if (k <= 0) return false; off += k; }
            return true;
        }

        /// <summary>Sends count bytes as packets of PacketSize; the last one carries end-of-message if last.</summary>
        public void Send(byte type, byte[] buf, int count, bool last)
        {
            lock (_wlock)
            {
                int max = PacketSize - 8, off = 0;
                do
                {
                    int n = Math.Min(max, count - off);
                    bool eom = last && off + n == count;
                    var p = new byte[n + 8];
                    p[0] = type; p[1] = (byte)(eom ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                    // The SPID field in bytes 4–5 is written as the same fixed value on every
                    // packet, and the window byte as 0. A real server puts the session's own SPID
                    // there.
                    p[4] = 0; p[5] = 0x34; p[6] = ++_packetId; p[7] = 0;
                    Buffer.BlockCopy(buf, off, p, 8, n);
                    _s.Write(p, 0, p.Length);
                    off += n;
                } while (off < count);
                if (last) _s.Flush();
            }
        }
    }

    /// <summary>Little-endian writer of one reply message; streams full packets out as it grows.</summary>
    sealed class TdsWriter
    {
        readonly TdsPipe _pipe;
        MemoryStream _ms = new MemoryStream();
        public TdsWriter(TdsPipe pipe) { _pipe = pipe; }

        public void U8(int v) => _ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        public void Chars(string s) => Bytes(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); Chars(s); }
        public void UsVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); U16(s.Length); Chars(s); }

        /// <summary>Writes a token whose body starts with a USHORT length.</summary>
        public void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter(null);
            body(inner);
            var b = inner._ms.ToArray();
            U8(token); U16(b.Length); Bytes(b);
        }

        public void Flush(bool last)
        {
            int chunk = _pipe.PacketSize - 8;
            if (!last && _ms.Length < 8 * chunk) return;
            var buf = _ms.GetBuffer();
            int len = (int)_ms.Length;
            int send = last ? len : len - len % chunk;
            if (send > 0 || last) _pipe.Send(Tds.Reply, buf, send, last);
            var rest = new MemoryStream();
            rest.Write(buf, send, len - send);
            _ms = rest;
        }

        // ---- tokens ----
        public void Done(byte token, int status, int cmd, long count)
        {
            U8(token); U16(status); U16(cmd); I64(count);
        }

        public void Message(bool error, int number, int state, int cls, string msg, string proc = "", int line = 1)
        {
            Sized(error ? Tds.Error : Tds.Info, w =>
            {
                // The server-name field is always "localhost", whereas a real server reports its
                // own instance name in ERROR and INFO tokens.
                w.I32(number); w.U8(state); w.U8(cls); w.UsVarChar(msg); w.BVarChar("localhost"); w.BVarChar(proc); w.I32(line);
            });
        }

        public void EnvChange(int type, string newValue, string oldValue)
            => Sized(Tds.EnvChange, w => { w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvChangeBin(int type, byte[] newValue, byte[] oldValue)
            => Sized(Tds.EnvChange, w => { w.U8(type); w.U8(newValue.Length); w.Bytes(newValue); w.U8(oldValue.Length); w.Bytes(oldValue); });

        public void ColMetadata(IList<TdsCol> cols)
        {
            U8(Tds.ColMetadata); U16(cols.Count);
            // Every column goes out with user type 0 and the same flags word, whatever its actual
            // nullability or updatability. A real server sets these per column.
            foreach (var c in cols) { I32(0); U16(0x0009); c.WriteTypeInfo(this); BVarChar(c.Name); }
        }

        public void Row(IList<TdsCol> cols, object[] values)
        {
            U8(Tds.Row);
            for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(this, values[i]);
            Flush(false);
        }

        public void ReturnValue(int ordinal, string name, TdsCol type, object value)
        {
            U8(Tds.ReturnValue); U16(ordinal); BVarChar(name); U8(1); I32(0); U16(0x0009);
            // a varchar output goes back as nvarchar: Latin-1 cannot carry the procedures' (Chinese) messages
            if (type.Type == Tds.BigVarChar || type.Type == Tds.BigChar) type = TdsCol.NVarChar(type.Len == 0xFFFF ? 0 : type.Len);
            type.WriteTypeInfo(this); type.WriteValue(this, value);
        }
    }

    /// <summary>Little-endian reader over a request message.</summary>
    sealed class TdsReader
    {
        readonly byte[] _b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
        public bool Eof => Pos >= _b.Length;
        public int U8() => _b[Pos++];
        public int U16() { int v = _b[Pos] | _b[Pos + 1] << 8; Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(_b, Pos, r, 0, n); Pos += n; return r; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(_b, Pos, n * 2); Pos += n * 2; return s; }
        public string BVarChar() => Chars(U8());
        public string UsVarChar() => Chars(U16());

        /// <summary>Skips ALL_HEADERS (TDS 7.2+) at the start of a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders()
        {
            // The header contents, such as the transaction descriptor, are jumped over without
            // being read. A real server parses them.
            if (_b.Length >= 4) { int total = BitConverter.ToInt32(_b, 0); if (total >= 4 && total <= _b.Length) Pos = total; }
        }
    }

    /// <summary>A TDS TYPE_INFO plus the name it travels with; encodes and decodes its values.</summary>
    sealed class TdsCol
    {
        public string Name = "";
        public byte Type;
        public int Len;            // max length in bytes (var types), or value length (BYTELEN types)
        public byte Prec, Scale;
        public byte[] Collation;
        public bool Plp => Len == 0xFFFF && (Type == Tds.NVarChar || Type == Tds.BigVarChar || Type == Tds.BigVarBin) || Type == Tds.Xml;

        public static TdsCol NVarChar(int chars) => new TdsCol { Type = Tds.NVarChar, Len = chars <= 0 || chars > 4000 ? 0xFFFF : chars * 2, Collation = Tds.Collation };
        public static TdsCol IntN(int bytes) => new TdsCol { Type = Tds.IntN, Len = bytes };

        public void WriteTypeInfo(TdsWriter w)
        {
            w.U8(Type);
            switch (Type)
            {
                case Tds.Guid: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                    w.U8(Len); break;
                case Tds.DecimalN: case Tds.NumericN:
                    w.U8(Len); w.U8(Prec); w.U8(Scale); break;
                case Tds.TimeN: case Tds.DateTime2N: case Tds.DateTimeOffsetN:
                    w.U8(Scale); break;
                case Tds.DateN: break;
                case Tds.NVarChar: case Tds.NChar: case Tds.BigVarChar: case Tds.BigChar:
                    w.U16(Len); w.Bytes(Collation ?? Tds.Collation); break;
                case Tds.BigVarBin: case Tds.BigBinary:
                    w.U16(Len); break;
                default:
                    if (IsFixed(Type)) break;
                    throw new NotSupportedException("cannot send TDS type 0x" + Type.ToString("X2"));
            }
        }

        static bool IsFixed(byte t) => t == Tds.Int1 || t == Tds.Bit || t == Tds.Int2 || t == Tds.Int4 || t == Tds.Int8 ||
            t == Tds.DateTim4 || t == Tds.Flt4 || t == Tds.Money || t == Tds.DateTime || t == Tds.Flt8 || t == Tds.Money4 || t == Tds.Null;

        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (Type)
            {
                case Tds.IntN:
                    if (isNull) { w.U8(0); return; }
                    w.U8(Len);
                    long l = Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture);
                    if (Len == 1) w.U8((int)l); else if (Len == 2) w.U16((int)l); else if (Len == 4) w.I32(checked((int)l)); else w.I64(l);
                    return;
                case Tds.BitN:
                    if (isNull) { w.U8(0); return; }
                    w.U8(1); w.U8(ToBool(v) ? 1 : 0); return;
                case Tds.FltN:
                    if (isNull) { w.U8(0); return; }
                    w.U8(Len);
                    if (Len == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case Tds.MoneyN:
                    if (isNull) { w.U8(0); return; }
                    { long m = (long)decimal.Round(Convert.ToDecimal(v) * 10000m); w.U8(8); w.I32((int)(m >> 32)); w.I32((int)m); }
                    return;
                case Tds.DecimalN: case Tds.NumericN:
                    if (isNull) { w.U8(0); return; }
                    WriteDecimal(w, Convert.ToDecimal(v));
                    return;
                case Tds.Guid:
                    if (isNull) { w.U8(0); return; }
                    w.U8(16); w.Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); return;
                case Tds.DateTimN:
                    if (isNull) { w.U8(0); return; }
                    {
                        var d = ToDateTime(v);
                        var days = (int)(d.Date - Tds.Epoch1900).TotalDays;
                        var ticks300 = (long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks300 >= 300L * 86400) { days++; ticks300 = 0; }
                        // Likewise, 8 bytes are written even when Len is 4. A real server sends
                        // smalldatetime values in the 4-byte form.
                        w.U8(8); w.I32(days); w.I32((int)ticks300);
                    }
                    return;
                case Tds.DateN:
                    if (isNull) { w.U8(0); return; }
                    w.U8(3); WriteDays(w, ToDateTime(v)); return;
                case Tds.TimeN:
                    if (isNull) { w.U8(0); return; }
                    {
                        var t = v is TimeSpan ts ? ts : ToDateTime(v).TimeOfDay;
                        int n = TimeLen(Scale); w.U8(n); WriteTime(w, t, n);
                    }
                    return;
                case Tds.DateTime2N:
                    if (isNull) { w.U8(0); return; }
                    {
                        var d = ToDateTime(v); int n = TimeLen(Scale);
                        w.U8(n + 3); WriteTime(w, d.TimeOfDay, n); WriteDays(w, d);
                    }
                    return;
                case Tds.NVarChar: case Tds.NChar:
                    {
                        if (isNull) { if (Plp) w.I64(-1); else w.U16(0xFFFF); return; }
                        var s = ToText(v);
                        if (!Plp && s.Length * 2 > Len) s = s.Substring(0, Len / 2);
                        WriteVarBytes(w, Encoding.Unicode.GetBytes(s));
                    }
                    return;
                case Tds.BigVarChar: case Tds.BigChar:
                    {
                        if (isNull) { if (Plp) w.I64(-1); else w.U16(0xFFFF); return; }
                        var b = Encoding.Latin1.GetBytes(ToText(v));
                        if (!Plp && b.Length > Len) Array.Resize(ref b, Len);
                        WriteVarBytes(w, b);
                    }
                    return;
                case Tds.BigVarBin: case Tds.BigBinary:
                    {
                        if (isNull) { if (Plp) w.I64(-1); else w.U16(0xFFFF); return; }
                        var b = v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                        if (!Plp && b.Length > Len) Array.Resize(ref b, Len);
                        WriteVarBytes(w, b);
                    }
                    return;
                // DateTimeOffsetN gets through WriteTypeInfo but has no case here, so any of its
                // values, null or not, throws. A real server returns datetimeoffset values.
                default:
                    throw new NotSupportedException("cannot send a value of TDS type 0x" + Type.ToString("X2"));
            }
        }

        void WriteVarBytes(TdsWriter w, byte[] b)
        {
            if (!Plp) { w.U16(b.Length); w.Bytes(b); return; }
            w.I64(b.Length);
            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
            w.I32(0);
        }

        static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        void WriteTime(TdsWriter w, TimeSpan t, int n)
        {
            long units = t.Ticks / (long)Math.Pow(10, 7 - Scale);
            for (int i = 0; i < n; i++) w.U8((int)(units >> (8 * i)));
        }

        static void WriteDays(TdsWriter w, System.DateTime d)
        {
            int days = (int)(d.Date.Ticks / TimeSpan.TicksPerDay);
            w.U8(days); w.U8(days >> 8); w.U8(days >> 16);
        }

        public static int DecimalLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

        void WriteDecimal(TdsWriter w, decimal d)
        {
            d = decimal.Round(d, Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
            int[] bits = decimal.GetBits(d);
            int scale = (bits[3] >> 16) & 0xFF;
            var mant = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
            if (scale < Scale) mant *= BigInteger.Pow(10, Scale - scale);
            int len = DecimalLen(Prec);
            var mb = mant.ToByteArray();
            w.U8(len); w.U8(d < 0 ? 0 : 1);
            for (int i = 0; i < len - 1; i++) w.U8(i < mb.Length ? mb[i] : 0);
        }

        static bool ToBool(object v) => v switch
        {
            bool b => b,
            string s => s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase),
            _ => Convert.ToDecimal(v) != 0
        };

        static System.DateTime ToDateTime(object v) => v switch
        {
            System.DateTime d => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d,
            DateTimeOffset o => o.LocalDateTime,
            DateOnly dd => dd.ToDateTime(TimeOnly.MinValue),
            _ => System.DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture)
        };

        public static string ToText(object v) => v switch
        {
            string s => s,
            bool b => b ? "1" : "0",
            System.DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero && d.Kind == DateTimeKind.Unspecified ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", System.Globalization.CultureInfo.InvariantCulture),
            Array a when !(v is byte[]) => "{" + string.Join(",", System.Linq.Enumerable.Cast<object>(a)) + "}",
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        // ---- decoding (RPC parameters) ----

        public static TdsCol ReadTypeInfo(TdsReader r)
        {
            var c = new TdsCol { Type = (byte)r.U8() };
            switch (c.Type)
            {
                case Tds.Guid: case Tds.IntN: case Tds.BitN: case Tds.FltN: case Tds.MoneyN: case Tds.DateTimN:
                case Tds.Char: case Tds.VarChar: case Tds.Binary: case Tds.VarBinary:
                    c.Len = r.U8(); break;
                case Tds.DecimalN: case Tds.NumericN: case Tds.Decimal: case Tds.Numeric:
                    c.Len = r.U8(); c.Prec = (byte)r.U8(); c.Scale = (byte)r.U8(); break;
                case Tds.TimeN: case Tds.DateTime2N: case Tds.DateTimeOffsetN:
                    c.Scale = (byte)r.U8(); break;
                case Tds.DateN: break;
                case Tds.NVarChar: case Tds.NChar: case Tds.BigVarChar: case Tds.BigChar:
                    c.Len = r.U16(); c.Collation = r.Bytes(5); break;
                case Tds.BigVarBin: case Tds.BigBinary:
                    c.Len = r.U16(); break;
                case Tds.Text: case Tds.NText:
                    c.Len = r.I32(); c.Collation = r.Bytes(5); break;
                case Tds.Image: case Tds.Variant:
                    c.Len = r.I32(); break;
                case Tds.Xml:
                    if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                    break;
                default:
                    if (!IsFixed(c.Type)) throw new NotSupportedException("parameter of TDS type 0x" + c.Type.ToString("X2") + " is not supported");
                    break;
            }
            return c;
        }

        public object ReadValue(TdsReader r)
        {
            switch (Type)
            {
                case Tds.Null: return null;
                case Tds.Int1: return (byte)r.U8();
                case Tds.Bit: return r.U8() != 0;
                case Tds.Int2: return (short)r.U16();
                case Tds.Int4: return r.I32();
                case Tds.Int8: return r.I64();
                case Tds.Flt4: return BitConverter.ToSingle(r.Bytes(4), 0);
                case Tds.Flt8: return BitConverter.ToDouble(r.Bytes(8), 0);
                case Tds.Money: case Tds.Money4: case Tds.DateTime: case Tds.DateTim4:
                    return FixedLen(r, Type == Tds.Money || Type == Tds.DateTime ? 8 : 4);
            }
            if (Plp) return ReadPlp(r);
            switch (Type)
            {
                case Tds.NVarChar: case Tds.NChar: case Tds.BigVarChar: case Tds.BigChar: case Tds.BigVarBin: case Tds.BigBinary:
                    {
                        int n = r.U16();
                        return n == 0xFFFF ? null : Decode(r.Bytes(n));
                    }
                case Tds.Text: case Tds.NText: case Tds.Image:
                    {
                        int n = r.I32();
                        return n == -1 ? null : Decode(r.Bytes(n));
                    }
                case Tds.Variant:
                    {
                        int n = r.I32();
                        if (n == 0) return null;
                        int end = r.Pos + n;
                        var inner = new TdsCol { Type = (byte)r.U8() };
                        int props = r.U8();
                        var pr = new TdsReader(r.Bytes(props));
                        if (inner.Type == Tds.DecimalN || inner.Type == Tds.NumericN) { inner.Prec = (byte)pr.U8(); inner.Scale = (byte)pr.U8(); }
                        else if (inner.Type == Tds.TimeN || inner.Type == Tds.DateTime2N || inner.Type == Tds.DateTimeOffsetN) inner.Scale = (byte)pr.U8();
                        var data = r.Bytes(end - r.Pos);
                        if (inner.Type == Tds.NVarChar || inner.Type == Tds.NChar) return Encoding.Unicode.GetString(data);
                        if (inner.Type == Tds.BigVarChar || inner.Type == Tds.BigChar) return Encoding.Latin1.GetString(data);
                        if (inner.Type == Tds.BigVarBin || inner.Type == Tds.BigBinary) return data;
                        return inner.FixedLen(new TdsReader(data), data.Length);
                    }
            }
            int len = r.U8();
            if (len == 0) return null;
            return FixedLen(r, len);
        }

        object FixedLen(TdsReader r, int len)
        {
            byte t = Type;
            if (t == Tds.IntN || t == Tds.Int1 || t == Tds.Int2 || t == Tds.Int4 || t == Tds.Int8)
                return len == 1 ? (byte)r.U8() : len == 2 ? (short)r.U16() : len == 4 ? r.I32() : (object)r.I64();
            if (t == Tds.BitN || t == Tds.Bit) return r.U8() != 0;
            if (t == Tds.FltN || t == Tds.Flt4 || t == Tds.Flt8) return len == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : (object)BitConverter.ToDouble(r.Bytes(8), 0);
            if (t == Tds.MoneyN || t == Tds.Money || t == Tds.Money4)
            {
                long m = len == 4 ? r.I32() : ((long)r.I32() << 32) | (uint)r.I32();
                return m / 10000m;
            }
            if (t == Tds.DateTimN || t == Tds.DateTime || t == Tds.DateTim4)
            {
                if (len == 4) { int days = r.U16(), mins = r.U16(); return Tds.Epoch1900.AddDays(days).AddMinutes(mins); }
                int d = r.I32(); uint ticks = (uint)r.I32();
                return Tds.Epoch1900.AddDays(d).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
            }
            if (t == Tds.Guid) return new Guid(r.Bytes(16));
            if (t == Tds.DecimalN || t == Tds.NumericN || t == Tds.Decimal || t == Tds.Numeric)
            {
                bool pos = r.U8() == 1;
                var mb = r.Bytes(len - 1);
                var mant = new BigInteger(mb, isUnsigned: true);
                // A mantissa beyond the range of System.Decimal throws OverflowException in this
                // cast. A real server accepts decimal and numeric parameters up to precision 38.
                var d = (decimal)mant;
                for (int i = 0; i < Scale; i++) d /= 10m;
                return pos ? d : -d;
            }
            if (t == Tds.DateN) return new System.DateTime(ReadDays(r) * TimeSpan.TicksPerDay);
            if (t == Tds.TimeN) return ReadTime(r, len);
            if (t == Tds.DateTime2N)
            {
                var time = ReadTime(r, len - 3);
                return new System.DateTime(ReadDays(r) * TimeSpan.TicksPerDay).Add(time);
            }
            if (t == Tds.DateTimeOffsetN)
            {
                var time = ReadTime(r, len - 5);
                var utc = new System.DateTime(ReadDays(r) * TimeSpan.TicksPerDay).Add(time);
                int off = (short)r.U16();
                return new DateTimeOffset(utc.AddMinutes(off), TimeSpan.FromMinutes(off));
            }
            if (t == Tds.Char || t == Tds.VarChar) return Encoding.Latin1.GetString(r.Bytes(len));
            if (t == Tds.Binary || t == Tds.VarBinary) return r.Bytes(len);
            throw new NotSupportedException("parameter of TDS type 0x" + t.ToString("X2") + " is not supported");
        }

        static long ReadDays(TdsReader r) => r.U8() | r.U8() << 8 | r.U8() << 16;

        TimeSpan ReadTime(TdsReader r, int n)
        {
            long units = 0;
            for (int i = 0; i < n; i++) units |= (long)r.U8() << (8 * i);
            return new TimeSpan(units * (long)Math.Pow(10, 7 - Scale));
        }

        object ReadPlp(TdsReader r)
        {
            long total = r.I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true) { int n = r.I32(); if (n == 0) break; var b = r.Bytes(n); ms.Write(b, 0, n); }
            return Decode(ms.ToArray());
        }

        object Decode(byte[] b)
        {
            switch (Type)
            {
                case Tds.NVarChar: case Tds.NChar: case Tds.NText: case Tds.Xml: return Encoding.Unicode.GetString(b);
                case Tds.BigVarChar: case Tds.BigChar: case Tds.Text: return Encoding.Latin1.GetString(b);
                default: return b;
            }
        }
    }
}
