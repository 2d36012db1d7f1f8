// Stands in for SQL Server's network side: TDS 7.4 packets and tokens as System.Data.SqlClient reads and writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    class TdsMessage
    {
        public byte Type;
        public bool Reset;
        public byte[] Data;
    }

    class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public TdsStream(Stream s) { this.s = s; }

        void ReadFull(byte[] b, int off, int n)
        {
            while (n > 0) { int k = s.Read(b, off, n); if (k <= 0) throw new EndOfStreamException(); off += k; n -= k; }
        }

        public TdsMessage Read()
        {
            var m = new TdsMessage();
            var data = new MemoryStream();
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                ReadFull(h, 0, 8);
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                ReadFull(b, 0, b.Length);
                if (first) { m.Type = h[0]; m.Reset = (h[1] & 0x08) != 0; first = false; }
                data.Write(b, 0, b.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            m.Data = data.ToArray();
            return m;
        }

        public void Write(byte type, byte[] payload)
        {
            int max = PacketSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // The session id bytes and the window byte are fixed for every packet, whatever
                // connection it belongs to; SQL Server puts the session's own SPID there.
                p[4] = 0; p[5] = 0x34; p[6] = id++; p[7] = 0;
                Buffer.BlockCopy(payload, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < payload.Length);
            s.Flush();
        }
    }

    enum ColType { Int, BigInt, Bit, Decimal, Float, Real, DateTime, Time, NVarChar, VarBinary }

    class Column
    {
        public string Name;
        public ColType Type;
        public int Size;            // nvarchar/varbinary bytes, -1 = max
        public byte Precision, Scale;
    }

    // the tokens of one reply
    class TokenWriter
    {
        public static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x34 };
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        long lastDone = -1;
        public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }

        public byte[] ToArray() => ms.ToArray();
        public bool HasDone => lastDone >= 0;

        void BVarChar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s = s ?? ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string nv, string ov)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + 2 * nv.Length + 1 + 2 * ov.Length));
            w.Write(type); BVarChar(nv); BVarChar(ov);
        }

        public void EnvChange(byte type, byte[] nv, byte[] ov)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + nv.Length + 1 + ov.Length));
            w.Write(type); w.Write((byte)nv.Length); w.Write(nv); w.Write((byte)ov.Length); w.Write(ov);
        }

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + 2 * prog.Length + 4));
            w.Write((byte)1);
            // The same TDS version is acknowledged on every login, whatever the client asked for,
            // while SQL Server answers with a version agreed with the client.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(prog);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        // token FD = DONE, FE = DONEPROC, FF = DONEINPROC; status 1 MORE, 2 ERROR, 0x10 COUNT, 0x20 ATTN
        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            lastDone = ms.Position;
            w.Write(status); w.Write(curCmd); w.Write(count);
        }

        // the reply's last DONE has no MORE bit
        public void EndDone()
        {
            if (lastDone < 0) return;
            long pos = ms.Position;
            ms.Position = lastDone;
            var b = new byte[2]; ms.Read(b, 0, 2);
            ms.Position = lastDone;
            w.Write((ushort)(BitConverter.ToUInt16(b, 0) & ~1));
            ms.Position = pos;
        }

        public virtual void Message(bool error, int number, byte cls, string msg)
        {
            w.Write((byte)(error ? 0xAA : 0xAB));
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * "SQLSERVER".Length + 1 + 4));
            w.Write(number); w.Write((byte)1); w.Write(cls);
            // The state is always 1, the server name always SQLSERVER, the procedure name empty
            // and the line number 1. SQL Server sends the real state, its own server name, and the
            // procedure and line of the statement that raised the message.
            UsVarChar(msg); BVarChar("SQLSERVER"); BVarChar(""); w.Write(1);
        }

        public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }

        public void ColMetadata(List<Column> cols)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Count);
            foreach (var c in cols)
            {
                w.Write(0u);
                w.Write((ushort)0x0009);
                switch (c.Type)
                {
                    case ColType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case ColType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case ColType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case ColType.Decimal: w.Write((byte)0x6A); w.Write((byte)(1 + DecBytes(c.Precision))); w.Write(c.Precision); w.Write(c.Scale); break;
                    case ColType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case ColType.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                    case ColType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case ColType.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                    case ColType.NVarChar: w.Write((byte)0xE7); w.Write((ushort)(c.Size < 0 ? 0xFFFF : c.Size)); w.Write(Collation); break;
                    case ColType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(c.Size < 0 ? 0xFFFF : c.Size)); break;
                }
                BVarChar(c.Name);
            }
        }

        static int DecBytes(int prec) => prec <= 9 ? 4 : prec <= 19 ? 8 : prec <= 28 ? 12 : 16;

        // a value that cannot be sent leaves no half row behind: the reply goes on with the error
        public void Row(List<Column> cols, object[] vals)
        {
            long at = ms.Position;
            try { RowValues(cols, vals); }
            catch (Exception e) when (!(e is IOException))
            {
                w.Flush();
                ms.SetLength(at);
                int i = Array.FindIndex(vals, v => v != null && !(v is DBNull) && !Fits(v));
                throw new BatchError("Cannot send a value as " + (i < 0 ? "its column type" : cols[i].Name + " (" + cols[i].Type + "): " + vals[i].GetType().Name + " " + vals[i]) + ": " + e.Message, 50000);
            }
        }

        static bool Fits(object v) => v is string || v is DateTime || v is decimal || v is int || v is long || v is double || v is float || v is bool || v is byte[] || v is short || v is TimeSpan;

        void RowValues(List<Column> cols, object[] vals)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                object v = vals[i];
                bool nul = v == null || v is DBNull;
                switch (c.Type)
                {
                    case ColType.Int: if (nul) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); } break;
                    case ColType.BigInt: if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); } break;
                    case ColType.Bit: if (nul) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
                    case ColType.Float: if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } break;
                    case ColType.Real: if (nul) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToSingle(v)); } break;
                    case ColType.Decimal:
                        if (nul) { w.Write((byte)0); break; }
                        {
                            decimal d = Math.Round(Convert.ToDecimal(v), Math.Min((int)c.Scale, 28));
                            var bits = decimal.GetBits(d);
                            var bi = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0]) * BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                            if (d < 0) bi = -bi;
                            int n = DecBytes(c.Precision);
                            w.Write((byte)(n + 1));
                            w.Write((byte)(bi.Sign < 0 ? 0 : 1));
                            var mag = BigInteger.Abs(bi).ToByteArray();
                            var buf = new byte[n];
                            Buffer.BlockCopy(mag, 0, buf, 0, Math.Min(n, mag.Length));
                            w.Write(buf);
                        }
                        break;
                    case ColType.DateTime:
                        if (nul) { w.Write((byte)0); break; }
                        {
                            var dt = (DateTime)v;
                            if (dt == DateTime.MinValue) dt = new DateTime(1900, 1, 1); // '' stored in a datetime: SQL Server keeps 1900-01-01, MariaDB a zero date
                            int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                            long t = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                            if (t >= 300L * 86400) { days++; t -= 300L * 86400; }
                            w.Write((byte)8); w.Write(days); w.Write((uint)t);
                        }
                        break;
                    case ColType.Time:
                        if (nul) { w.Write((byte)0); break; }
                        {
                            long t = ((TimeSpan)v).Ticks;
                            w.Write((byte)5);
                            for (int k = 0; k < 5; k++) w.Write((byte)(t >> (8 * k)));
                        }
                        break;
                    case ColType.NVarChar:
                    case ColType.VarBinary:
                        {
                            byte[] b = nul ? null : c.Type == ColType.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(Str(v));
                            if (c.Size >= 0)
                            {
                                if (b == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)b.Length); w.Write(b); }
                            }
                            else if (b == null) w.Write(ulong.MaxValue);
                            else
                            {
                                w.Write((ulong)b.Length);
                                if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                                w.Write(0);
                            }
                        }
                        break;
                }
            }
        }

        static string Str(object v)
        {
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss");
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

    }

    // reads the values of an RPC request
    class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] b, int pos) { this.b = b; Pos = pos; }
        public bool End => Pos >= b.Length;
        public byte U8() => b[Pos++];
        public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public ulong U64() { var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(b, Pos, n * 2); Pos += n * 2; return s; }

        public void SkipAllHeaders() { int len = BitConverter.ToInt32(b, Pos); Pos += len; }

        byte[] Plp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(b, Pos, n); Pos += n; }
            return ms.ToArray();
        }

        static long LE(byte[] x) { long v = 0; for (int i = x.Length - 1; i >= 0; i--) v = (v << 8) | x[i]; return v; }

        // a typed value: TYPE_INFO then the value
        public object Value(out string tsqlType)
        {
            byte t = U8();
            switch (t)
            {
                // Every integer parameter is reported as int unless its declared length is 8, so
                // smallint and tinyint are named int here, though their values still come back as
                // short and byte.
                case 0x26: { int max = U8(); int n = U8(); tsqlType = max == 8 ? "bigint" : "int"; if (n == 0) return null; var x = Bytes(n); return n == 8 ? LE(x) : n == 4 ? (object)BitConverter.ToInt32(x, 0) : n == 2 ? BitConverter.ToInt16(x, 0) : x[0]; }
                case 0x68: { U8(); int n = U8(); tsqlType = "bit"; return n == 0 ? null : (object)(U8() != 0); }
                case 0x6A: case 0x6C:
                    {
                        // Precision is read and dropped, and both decimal and numeric are reported
                        // as decimal.
                        U8(); U8(); int scale = U8(); int n = U8(); tsqlType = "decimal";
                        if (n == 0) return null;
                        int sign = U8();
                        var mag = new BigInteger(Bytes(n - 1).Concat(new byte[] { 0 }));
                        decimal d = (decimal)mag;
                        for (int i = 0; i < scale; i++) d /= 10;
                        return sign == 0 ? -d : d;
                    }
                case 0x6D: { U8(); int n = U8(); tsqlType = "float"; if (n == 0) return null; var x = Bytes(n); return n == 4 ? BitConverter.ToSingle(x, 0) : BitConverter.ToDouble(x, 0); }
                case 0x6E:
                    {
                        U8(); int n = U8(); tsqlType = "money"; if (n == 0) return null;
                        if (n == 4) return I32() / 10000m;
                        long hi = I32(); long lo = (uint)I32();
                        return ((hi << 32) | lo) / 10000m;
                    }
                case 0x6F:
                    {
                        U8(); int n = U8(); tsqlType = "datetime"; if (n == 0) return null;
                        if (n == 4) { int d4 = U16(), m4 = U16(); return new DateTime(1900, 1, 1).AddDays(d4).AddMinutes(m4); }
                        int days = I32(); uint ticks = (uint)I32();
                        return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
                    }
                case 0x28: { int n = U8(); tsqlType = "date"; if (n == 0) return null; return new DateTime(1, 1, 1).AddDays(LE(Bytes(3))); }
                case 0x29: { int scale = U8(); int n = U8(); tsqlType = "time"; if (n == 0) return null; return new TimeSpan(Scaled(LE(Bytes(n)), scale)); }
                case 0x2A: case 0x2B:
                    {
                        // Both datetime2 and datetimeoffset are reported as datetime.
                        int scale = U8(); int n = U8(); tsqlType = "datetime"; if (n == 0) return null;
                        int tl = n - 3 - (t == 0x2B ? 2 : 0);
                        long time = LE(Bytes(tl)); long date = LE(Bytes(3));
                        // The datetimeoffset offset is read and dropped, so the value comes back
                        // as the stored UTC date and time with no offset, while SQL Server keeps
                        // it.
                        if (t == 0x2B) U16();
                        return new DateTime(1, 1, 1).AddDays(date).AddTicks(Scaled(time, scale));
                    }
                case 0x24: { U8(); int n = U8(); tsqlType = "uniqueidentifier"; return n == 0 ? null : (object)new Guid(Bytes(16)); }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        // The five collation bytes are skipped, so char and varchar values are
                        // decoded as Latin-1 whatever their collation; SQL Server uses the
                        // collation's code page.
                        int max = U16(); Bytes(5); tsqlType = "nvarchar";
                        byte[] x;
                        if (max == 0xFFFF) x = Plp(); else { int n = U16(); x = n == 0xFFFF ? null : Bytes(n); }
                        if (x == null) return null;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(x) : Encoding.Latin1.GetString(x);
                    }
                case 0xA5: case 0xAD:
                    {
                        int max = U16(); tsqlType = "varbinary";
                        if (max == 0xFFFF) return Plp();
                        int n = U16(); return n == 0xFFFF ? null : Bytes(n);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        I32(); if (t != 0x22) Bytes(5); tsqlType = t == 0x22 ? "varbinary" : "nvarchar";
                        int n = I32(); if (n < 0) return null;
                        var x = Bytes(n);
                        return t == 0x22 ? x : t == 0x63 ? Encoding.Unicode.GetString(x) : (object)Encoding.Latin1.GetString(x);
                    }
                // Types not listed here, such as xml, sql_variant or table-valued parameters,
                // throw in this stub, while SQL Server accepts them.
                default: throw new NotSupportedException("TDS type 0x" + t.ToString("X2") + " is not supported");
            }
        }

        static long Scaled(long v, int scale) { for (int i = scale; i < 7; i++) v *= 10; return v; }
    }

    static class Ext
    {
        public static byte[] Concat(this byte[] a, byte[] b) { var r = new byte[a.Length + b.Length]; Buffer.BlockCopy(a, 0, r, 0, a.Length); Buffer.BlockCopy(b, 0, r, a.Length, b.Length); return r; }
    }
}
