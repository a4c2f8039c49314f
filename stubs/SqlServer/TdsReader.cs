// Stand-in for SQL Server (not the real product): reads the client's TDS request payloads
// (LOGIN7, SQL batch, RPC and transaction requests) and decodes RPC parameters into SqlParam.
using System;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsReader
    {
        static readonly DateTime Sql1900 = new DateTime(1900, 1, 1);
        internal static readonly Encoding Ansi;
        static TdsReader() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Ansi = Encoding.GetEncoding(1252); }

        readonly byte[] _b;
        public int Pos;
        public TdsReader(byte[] payload, int pos = 0) { _b = payload; Pos = pos; }

        public bool AtEnd => Pos >= _b.Length;
        public byte Peek() => _b[Pos];
        public byte U8() => _b[Pos++];
        public ushort U16() { ushort v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public uint U32() => (uint)I32();
        public ulong U64() { ulong v = BitConverter.ToUInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n)
        {
            if (n < 0 || Pos + n > _b.Length) throw new InvalidOperationException("TDS request is shorter than its lengths say");
            var r = new byte[n]; Buffer.BlockCopy(_b, Pos, r, 0, n); Pos += n; return r;
        }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
        public string BVarChar() => Unicode(U8());
        public void SkipToEnd() => Pos = _b.Length;
        public string Rest() => Encoding.Unicode.GetString(Bytes(_b.Length - Pos));

        /// <summary>ALL_HEADERS in front of batch, RPC and transaction requests: skipped whole.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(_b, Pos);
            Pos += total;
        }

        /// <summary>A string at (offset, length in characters) in the LOGIN7 fixed part.</summary>
        public string LoginString(int fieldOffset)
        {
            int off = BitConverter.ToUInt16(_b, fieldOffset), len = BitConverter.ToUInt16(_b, fieldOffset + 2);
            return Encoding.Unicode.GetString(_b, off, len * 2);
        }

        /// <summary>One RPC parameter: name, status (bit 0 = output), TYPE_INFO and value.</summary>
        public SqlParam ReadParam()
        {
            var p = new SqlParam { Name = BVarChar() };
            p.IsOutput = (U8() & 1) != 0;
            byte t = U8();
            switch (t)
            {
                case 0x1F: p.Type = SqlType.NVarChar; break;                                   // NULLTYPE
                case 0x30: case 0x34: case 0x38: case 0x7F:                                     // INT1/2/4/8
                    int fl = t == 0x30 ? 1 : t == 0x34 ? 2 : t == 0x38 ? 4 : 8; ReadInt(p, fl, fl); break;
                case 0x32: p.Type = SqlType.Bit; p.Value = U8() != 0; break;                  // BIT
                case 0x3B: ReadFloat(p, 4); break; case 0x3E: ReadFloat(p, 8); break;           // FLT4/8
                // Money and smallmoney parameters are read as decimal, whereas SQL Server keeps
                // the money types.
                case 0x7A: ReadMoney(p, 4); break; case 0x3C: ReadMoney(p, 8); break;           // MONEY4/MONEY
                case 0x3A: ReadDateTime(p, 4); break; case 0x3D: ReadDateTime(p, 8); break;     // DATETIM4/DATETIME
                case 0x26: { int max = U8(); ReadInt(p, max, U8()); break; }                    // INTN
                case 0x68: { U8(); p.Type = SqlType.Bit; if (U8() != 0) p.Value = U8() != 0; break; }
                case 0x6D: { U8(); ReadFloat(p, U8()); break; }                                 // FLTN
                case 0x6E: { U8(); ReadMoney(p, U8()); break; }                                 // MONEYN
                case 0x6F: { U8(); ReadDateTime(p, U8()); break; }                              // DATETIMN
                // A uniqueidentifier parameter becomes an upper-case nvarchar string here, whereas
                // SQL Server keeps it as uniqueidentifier.
                case 0x24: { U8(); p.Type = SqlType.NVarChar; int n = U8(); if (n > 0) p.Value = new Guid(Bytes(n)).ToString().ToUpperInvariant(); break; }
                case 0x6A: case 0x6C:                                                           // DECIMALN/NUMERICN
                    {
                        U8(); U8(); byte scale = U8(); int n = U8(); p.Type = SqlType.Decimal;
                        if (n > 0) { bool pos = U8() == 1; var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                            p.Value = ToDecimal(pos ? mag : -mag, scale); }
                        break;
                    }
                case 0x28: { p.Type = SqlType.DateTime; int n = U8(); if (n > 0) p.Value = ReadDate(); break; }          // DATEN
                case 0x29: case 0x2A: case 0x2B:                                                // TIMEN/DATETIME2N/DATETIMEOFFSETN
                    {
                        byte scale = U8(); int n = U8();
                        p.Type = t == 0x29 ? SqlType.NVarChar : SqlType.DateTime;
                        if (n == 0) break;
                        var time = ReadTime(scale);
                        // A time parameter becomes its "c" format string typed nvarchar, whereas
                        // SQL Server keeps it as time.
                        if (t == 0x29) { p.Value = time.ToString("c"); break; }
                        var dt = ReadDate() + time;
                        // A datetimeoffset parameter becomes a plain DateTime shifted by its
                        // offset, so the offset is dropped, whereas SQL Server keeps it.
                        if (t == 0x2B) dt = dt.AddMinutes((short)U16());
                        p.Value = dt;
                        break;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:                                     // N/VARCHAR, N/CHAR
                    {
                        int max = U16(); Bytes(5); p.Type = SqlType.NVarChar;
                        var v = max == 0xFFFF ? ReadPlp() : ReadShortLen();
                        if (v != null) p.Value = (t == 0xE7 || t == 0xEF ? Encoding.Unicode : Ansi).GetString(v);
                        break;
                    }
                case 0xA5: case 0xAD:                                                           // VARBINARY/BINARY
                    { int max = U16(); p.Type = SqlType.VarBinary; p.Value = max == 0xFFFF ? ReadPlp() : ReadShortLen(); break; }
                case 0x63: case 0x23: case 0x22:                                                // NTEXT/TEXT/IMAGE
                    {
                        U32(); if (t != 0x22) Bytes(5);
                        uint n = U32(); byte[] v = n == 0xFFFFFFFF ? null : Bytes((int)n);
                        p.Type = t == 0x22 ? SqlType.VarBinary : SqlType.NVarChar;
                        p.Value = v == null || t == 0x22 ? v : (object)(t == 0x63 ? Encoding.Unicode : Ansi).GetString(v);
                        break;
                    }
                // Parameter types not listed above, such as xml, sql_variant or table-valued
                // parameters, are refused with error 8016, whereas SQL Server accepts them.
                default: throw new SqlServerException(8016, $"The parameter {p.Name} has TDS type 0x{t:X2}, which this server does not take.");
            }
            return p;
        }

        void ReadInt(SqlParam p, int max, int n)
        {
            p.Type = max == 1 ? SqlType.TinyInt : max == 2 ? SqlType.SmallInt : max == 4 ? SqlType.Int : SqlType.BigInt;
            if (n == 1) p.Value = U8(); else if (n == 2) p.Value = (short)U16(); else if (n == 4) p.Value = I32(); else if (n == 8) p.Value = (long)U64();
        }
        void ReadFloat(SqlParam p, int n)
        {
            p.Type = SqlType.Float;
            if (n == 4) p.Value = (double)BitConverter.ToSingle(Bytes(4), 0); else if (n == 8) p.Value = BitConverter.ToDouble(Bytes(8), 0);
        }
        void ReadMoney(SqlParam p, int n)
        {
            p.Type = SqlType.Decimal;
            if (n == 4) p.Value = I32() / 10000m;
            else if (n == 8) { long hi = I32(); uint lo = U32(); p.Value = ((hi << 32) | lo) / 10000m; }
        }
        void ReadDateTime(SqlParam p, int n)
        {
            p.Type = SqlType.DateTime;
            if (n == 4) { int days = U16(), mins = U16(); p.Value = Sql1900.AddDays(days).AddMinutes(mins); }
            else if (n == 8) { int days = I32(); uint ticks = U32(); p.Value = Sql1900.AddDays(days).AddTicks(TimeSpan.TicksPerMillisecond * (long)(ticks / 0.3 + 0.5)); }
        }
        DateTime ReadDate() { int d = U8() | U8() << 8 | U8() << 16; return DateTime.MinValue.AddDays(d); }
        TimeSpan ReadTime(byte scale)
        {
            int n = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            var b = Bytes(n); long v = 0;
            for (int i = n - 1; i >= 0; i--) v = v << 8 | b[i];
            for (int i = scale; i < 7; i++) v *= 10;
            return TimeSpan.FromTicks(v);
        }
        byte[] ReadShortLen() { int n = U16(); return n == 0xFFFF ? null : Bytes(n); }
        byte[] ReadPlp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new System.IO.MemoryStream();
            for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n), 0, (int)n);
            return ms.ToArray();
        }
        static decimal ToDecimal(BigInteger v, byte scale)
        {
            for (; scale > 28; scale--) v /= 10;
            bool neg = v.Sign < 0; var m = BigInteger.Abs(v);
            if (m >> 96 != 0) throw new SqlServerException(8115, "Arithmetic overflow error converting numeric to data type numeric.");
            var parts = m.ToByteArray(isUnsigned: true); var b = new byte[12]; Array.Copy(parts, b, Math.Min(12, parts.Length));
            return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), neg, scale);
        }
    }
}
