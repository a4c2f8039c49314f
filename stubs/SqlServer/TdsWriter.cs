// Stand-in for SQL Server (not the real product): writes the TDS token stream of its replies
// (ENVCHANGE, LOGINACK, COLMETADATA, ROW, RETURNVALUE, RETURNSTATUS, ERROR, DONE*) with the
// value encodings Mono's System.Data.SqlClient reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>How one column or output value travels: its SqlType plus length/scale chosen for the values.</summary>
    public sealed class TdsWireType
    {
        public SqlType Type;
        public bool Plp;
        public int MaxBytes;
        public byte Scale;

        /// <summary>nvarchar of up to 4000 characters goes as NVARCHAR(len*2), longer or max as PLP; decimal takes the largest scale of its values.</summary>
        public static TdsWireType For(SqlType type, int length, IEnumerable<object> values)
        {
            var w = new TdsWireType { Type = type, Plp = true };
            if (type == SqlType.NVarChar)
            {
                int longest = values.Where(v => v != null).Select(v => TdsWriter.Text(v).Length).DefaultIfEmpty(0).Max();
                if (length > 0 && length <= 4000 && longest <= 4000) { w.Plp = false; w.MaxBytes = Math.Max(length, longest) * 2; }
            }
            else if (type == SqlType.Decimal)
                w.Scale = (byte)values.Where(v => v != null).Select(v => (decimal.GetBits(TdsWriter.Dec(v))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
            return w;
        }
    }

    public sealed class TdsWriter
    {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
        /// <summary>
        /// The login reply and every nvarchar column carry this one collation, whereas SQL Server
        /// sends each column's own collation.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CI AS, code page 1252
        static readonly DateTime Sql1900 = new DateTime(1900, 1, 1);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly MemoryStream _ms = new MemoryStream();
        readonly BinaryWriter _w;
        public TdsWriter() { _w = new BinaryWriter(_ms); }

        public long Length => _ms.Length;
        public void Truncate(long length) { _ms.SetLength(length); _ms.Position = length; }
        public byte[] ToArray() => _ms.ToArray();

        public void U8(byte v) => _w.Write(v);
        public void U16(int v) => _w.Write((ushort)v);
        public void I32(int v) => _w.Write(v);
        public void U64(ulong v) => _w.Write(v);
        public void Raw(byte[] b) => _w.Write(b);
        public void Unicode(string s) => _w.Write(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { U8((byte)s.Length); Unicode(s); }
        public void UsVarChar(string s) { U16(s.Length); Unicode(s); }
        public void BVarByte(byte[] b) { U8((byte)b.Length); Raw(b); }

        /// <summary>A token with a u16 length after its type byte; the body is written by <paramref name="body"/>.</summary>
        void Token(byte type, Action body)
        {
            U8(type); long at = _ms.Position; U16(0); body();
            long end = _ms.Position; _ms.Position = at; U16((int)(end - at - 2)); _ms.Position = end;
        }

        public void EnvChange(byte type, Action newAndOld) => Token(0xE3, () => { U8(type); newAndOld(); });
        public void EnvChange(byte type, string newValue, string oldValue) => EnvChange(type, () => { BVarChar(newValue); BVarChar(oldValue); });
        public void EnvCollation() => EnvChange(7, () => { BVarByte(Collation); U8(0); });

        public void LoginAck() => Token(0xAD, () =>
        {
            U8(1); Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar("Microsoft SQL Server");
            Raw(new byte[] { 11, 0, 0x08, 0x34 }); // 11.0.2100
        });

        public void DoneToken(byte token, ushort status, ushort curCmd, long count)
        {
            U8(token); U16(status); U16(curCmd); U64((ulong)count);
        }

        public void ErrorToken(int number, string message, string procedure) => Token(0xAA, () =>
        {
            I32(number); U8(1); U8(16); UsVarChar(message ?? ""); BVarChar("SqlServerStandIn"); BVarChar(procedure ?? ""); I32(1);
        });

        public void ReturnStatus(int value) { U8(0x79); I32(value); }

        public void ReturnValue(int ordinal, SqlParam p)
        {
            var w = TdsWireType.For(p.Type, 4000, new[] { p.Value });
            U8(0xAC); U16(ordinal); BVarChar(p.Name ?? ""); U8(1); I32(0); U16(0x0001);
            TypeInfo(w); Value(w, p.Value);
        }

        /// <summary>COLMETADATA for a result set; returns the wire types the rows are written with.</summary>
        public TdsWireType[] ColMetadata(List<ColumnInfo> columns, List<object[]> rows)
        {
            var types = columns.Select((c, i) => TdsWireType.For(c.Type, c.Length, rows.Select(r => r[i]))).ToArray();
            U8(0x81); U16(columns.Count);
            for (int i = 0; i < columns.Count; i++)
            {
                // These flags are the same for every column, whereas SQL Server sends each
                // column's real nullability and updatability.
                I32(0); U16(0x0001 | 0x0008); // nullable, read/write
                TypeInfo(types[i]); BVarChar(columns[i].Name ?? "");
            }
            return types;
        }

        public void Row(TdsWireType[] types, object[] values)
        {
            U8(0xD1);
            for (int i = 0; i < types.Length; i++) Value(types[i], values[i] is DBNull ? null : values[i]);
        }

        void TypeInfo(TdsWireType w)
        {
            switch (w.Type)
            {
                case SqlType.Int: U8(0x26); U8(4); break;
                case SqlType.SmallInt: U8(0x26); U8(2); break;
                case SqlType.TinyInt: U8(0x26); U8(1); break;
                case SqlType.BigInt: U8(0x26); U8(8); break;
                case SqlType.Float: U8(0x6D); U8(8); break;
                // Decimal columns always go out with precision 38, whereas SQL Server sends the
                // column's declared precision.
                case SqlType.Decimal: U8(0x6A); U8(17); U8(38); U8(w.Scale); break;
                case SqlType.DateTime: U8(0x6F); U8(8); break;
                case SqlType.Bit: U8(0x68); U8(1); break;
                case SqlType.NVarChar: U8(0xE7); U16(w.Plp ? 0xFFFF : w.MaxBytes); Raw(Collation); break;
                // Varbinary is always sent as varbinary(max), whatever its declared length,
                // whereas SQL Server sends the declared length.
                case SqlType.VarBinary: U8(0xA5); U16(0xFFFF); break;
                default: throw new ArgumentOutOfRangeException(nameof(w), w.Type.ToString());
            }
        }

        void Value(TdsWireType w, object v)
        {
            if (v is DBNull) v = null;
            switch (w.Type)
            {
                case SqlType.Int: if (v == null) U8(0); else { U8(4); I32(Convert.ToInt32(v, Inv)); } break;
                case SqlType.SmallInt: if (v == null) U8(0); else { U8(2); _w.Write(Convert.ToInt16(v, Inv)); } break;
                case SqlType.TinyInt: if (v == null) U8(0); else { U8(1); U8(Convert.ToByte(v, Inv)); } break;
                case SqlType.BigInt: if (v == null) U8(0); else { U8(8); _w.Write(Convert.ToInt64(v, Inv)); } break;
                case SqlType.Float: if (v == null) U8(0); else { U8(8); _w.Write(Convert.ToDouble(v, Inv)); } break;
                case SqlType.Bit: if (v == null) U8(0); else { U8(1); U8((byte)(v is bool b ? (b ? 1 : 0) : Convert.ToDecimal(v, Inv) != 0 ? 1 : 0)); } break;
                case SqlType.Decimal:
                    if (v == null) { U8(0); break; }
                    {
                        var d = Dec(v); var bits = decimal.GetBits(d); int s = (bits[3] >> 16) & 0xFF;
                        var m = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        m *= BigInteger.Pow(10, w.Scale - s);
                        var mag = new byte[16]; var mb = m.ToByteArray(isUnsigned: true); Array.Copy(mb, mag, Math.Min(16, mb.Length));
                        U8(17); U8((byte)(d < 0 ? 0 : 1)); Raw(mag);
                    }
                    break;
                case SqlType.DateTime:
                    if (v == null) { U8(0); break; }
                    {
                        var dt = v is DateTime x ? x : DateTime.Parse(Convert.ToString(v, Inv), Inv);
                        int days = (dt.Date - Sql1900).Days;
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3);
                        if (ticks >= 300L * 86400) { days++; ticks -= 300L * 86400; }
                        U8(8); I32(days); I32((int)ticks);
                    }
                    break;
                case SqlType.NVarChar:
                case SqlType.VarBinary:
                    {
                        byte[] b = v == null ? null : w.Type == SqlType.VarBinary && v is byte[] raw ? raw : Encoding.Unicode.GetBytes(Text(v));
                        if (!w.Plp) { if (b == null) U16(0xFFFF); else { U16(b.Length); Raw(b); } break; }
                        if (b == null) { U64(ulong.MaxValue); break; }
                        U64((ulong)b.Length);
                        if (b.Length > 0) { I32(b.Length); Raw(b); }
                        I32(0);
                    }
                    break;
            }
        }

        internal static string Text(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) : Convert.ToString(v, Inv);
        internal static decimal Dec(object v) => Convert.ToDecimal(v, Inv);
    }
}
