// Stand-in for SQL Server (not the real product): one client connection speaking TDS 7.4 as
// Mono's System.Data.SqlClient uses it — pre-login without encryption, login, SQL batches, RPC
// (sp_executesql and procedures by name), transaction requests and attention — and handing
// the work to the engine's ISession.
using System;
using System.Collections.Generic;
using System.IO;

namespace SqlServerStandIn
{
    public sealed class TdsServer
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransMgr = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        const ushort CmdSelect = 0xC1, CmdOther = 0xC3;

        readonly Stream _s;
        readonly ISession _session;
        int _packetSize = 4096, _requestedPacketSize = 4096;
        long _lastTransaction, _openTransaction;

        public TdsServer(Stream stream, ISession session) { _s = stream; _session = session; }

        /// <summary>Serves requests until the client closes the connection.</summary>
        public void Run()
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (payload == null) return;
                // On a reset-connection request only the open transaction is rolled back, whereas
                // SQL Server also resets the rest of the session, such as temporary tables and SET
                // options.
                if ((status & 0x08) != 0 && _openTransaction != 0)   // pooled reconnect resets the session: its transaction ends
                {
                    _openTransaction = 0;
                    try { _session.RollbackTransaction(); } catch (Exception e) { Console.Error.WriteLine(e.Message); }
                }
                var w = new TdsWriter();
                switch (type)
                {
                    case PreLogin: WritePreLogin(w); break;
                    case Login7: WriteLogin(new TdsReader(payload), w); Send(w); _packetSize = _requestedPacketSize; continue;
                    case SqlBatch: DoBatch(new TdsReader(payload), w); break;
                    case Rpc: DoRpc(new TdsReader(payload), w); break;
                    case TransMgr: DoTransaction(new TdsReader(payload), w); break;
                    // Attention is only acknowledged with DONE and ATTN, and nothing is cancelled,
                    // because each request is answered in full before the next is read; SQL Server
                    // stops the running batch.
                    case Attention: w.DoneToken(TdsWriter.Done, TdsWriter.Attn, 0, 0); break;
                    default: throw new InvalidDataException($"TDS packet type 0x{type:X2} is not served here");
                }
                Send(w);
            }
        }

        void WritePreLogin(TdsWriter w)
        {
            // option entries (id, offset BE16, length BE16), 0xFF, then the data: VERSION, ENCRYPTION=NOT_SUP, INSTOPT, THREADID, MARS
            byte[][] data = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            // The pre-login reply always says that encryption is not supported and that MARS is
            // off, whereas SQL Server can offer encryption.
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.U8((byte)i); w.U8((byte)(offset >> 8)); w.U8((byte)offset); w.U8(0); w.U8((byte)data[i].Length);
                offset += data[i].Length;
            }
            w.U8(0xFF);
            foreach (var d in data) w.Raw(d);
        }

        void WriteLogin(TdsReader r, TdsWriter w)
        {
            // The login's user name and password are never read, so any login is accepted, whereas
            // SQL Server rejects bad credentials with error 18456.
            r.Pos = 8; int asked = r.I32();
            _requestedPacketSize = asked >= 512 && asked <= 32767 ? asked : 4096;
            string database = r.LoginString(68);
            if (database.Length == 0) database = "master";
            // The database named at login is taken without checking that it exists, whereas SQL
            // Server fails the login for an unknown database.
            w.EnvChange(1, database, "master");
            w.EnvCollation();
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, _requestedPacketSize.ToString(), "4096");
            w.DoneToken(TdsWriter.Done, 0, 0, 0);
        }

        void DoBatch(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            string sql = r.Rest();
            try { WriteResults(w, _session.ExecuteBatch(sql), TdsWriter.Done, true); }
            catch (Exception e) { w.Truncate(0); WriteError(w, e, null); w.DoneToken(TdsWriter.Done, TdsWriter.Error, 0, 0); }
        }

        /// <summary>Each statement's COLMETADATA/ROWs and DONE (or DONEINPROC); only the batch's last DONE lacks MORE.</summary>
        void WriteResults(TdsWriter w, BatchResult result, byte doneToken, bool last)
        {
            var statements = result.Statements;
            if (statements.Count == 0 && doneToken == TdsWriter.Done) w.DoneToken(TdsWriter.Done, 0, 0, 0);
            for (int i = 0; i < statements.Count; i++)
            {
                var st = statements[i];
                bool hasColumns = st.Columns != null && st.Columns.Count > 0;
                if (hasColumns)
                {
                    var types = w.ColMetadata(st.Columns, st.Rows);
                    foreach (var row in st.Rows) w.Row(types, row);
                }
                ushort status = (ushort)((st.HasRowCount ? TdsWriter.Count : 0) | (i < statements.Count - 1 || !last ? TdsWriter.More : 0));
                w.DoneToken(doneToken, status, hasColumns ? CmdSelect : CmdOther, st.HasRowCount ? st.RowCount : 0);
            }
        }

        void DoRpc(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                string name = null; int procId = 0;
                int nameLength = r.U16();
                if (nameLength == 0xFFFF) procId = r.U16(); else name = r.Unicode(nameLength);
                r.U16(); // option flags
                var parameters = new List<SqlParam>();
                long mark = w.Length;
                Exception error = null;
                try
                {
                    while (!r.AtEnd && r.Peek() != 0xFF && r.Peek() != 0x80 && r.Peek() != 0xFE) parameters.Add(r.ReadParam());
                }
                catch (SqlServerException e) { error = e; r.SkipToEnd(); } // the rest of the request cannot be read
                if (!r.AtEnd) r.U8(); // batch separator
                bool last = r.AtEnd;
                if (error == null)
                {
                    try
                    {
                        // Of the procedure ids, only 10 (sp_executesql) is served, whereas SQL
                        // Server also runs other special procedures by id, such as sp_prepare and
                        // sp_execute.
                        var result = name != null ? _session.ExecuteProcedure(name, parameters)
                            : procId == 10 ? ExecuteSql(parameters)
                            : throw new SqlServerException(2812, $"Could not find stored procedure with id {procId}.");
                        WriteResults(w, result, TdsWriter.DoneInProc, false);
                        w.ReturnStatus(result.ReturnStatus ?? 0);
                        foreach (var p in result.OutputParams) w.ReturnValue(Ordinal(parameters, p.Name), p);
                        w.DoneToken(TdsWriter.DoneProc, last ? (ushort)0 : TdsWriter.More, CmdOther, 0);
                        continue;
                    }
                    catch (Exception e) { error = e; }
                }
                w.Truncate(mark);
                WriteError(w, error, name ?? (procId == 10 ? "sp_executesql" : null));
                w.DoneToken(TdsWriter.DoneProc, (ushort)(TdsWriter.Error | (last ? 0 : TdsWriter.More)), CmdOther, 0);
            }
        }

        /// <summary>sp_executesql: @stmt, then (with parameters) the @params declaration, then the parameters.</summary>
        BatchResult ExecuteSql(List<SqlParam> parameters)
        {
            if (parameters.Count == 0 || !(parameters[0].Value is string sql))
                throw new SqlServerException(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            return _session.ExecuteSql(sql, parameters.Count > 2 ? parameters.GetRange(2, parameters.Count - 2) : new List<SqlParam>());
        }

        static int Ordinal(List<SqlParam> sent, string name)
        {
            int i = sent.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? 0 : i;
        }

        void DoTransaction(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            int request = r.U16();
            try
            {
                switch (request)
                {
                    case 5:
                        _session.BeginTransaction();
                        _openTransaction = ++_lastTransaction;
                        w.EnvChange(8, () => { w.BVarByte(BitConverter.GetBytes(_openTransaction)); w.U8(0); });
                        break;
                    case 7: case 8:
                        if (request == 7) _session.CommitTransaction(); else _session.RollbackTransaction();
                        long ended = _openTransaction; _openTransaction = 0;
                        w.EnvChange((byte)(request == 7 ? 9 : 10), () => { w.U8(0); w.BVarByte(BitConverter.GetBytes(ended)); });
                        break;
                    // Only begin, commit and rollback are served, whereas SQL Server also takes
                    // other transaction-manager requests, such as save points.
                    default: throw new SqlServerException(3902, $"Transaction request {request} is not supported.");
                }
                w.DoneToken(TdsWriter.Done, 0, 0, 0);
            }
            catch (Exception e) { WriteError(w, e, null); w.DoneToken(TdsWriter.Done, TdsWriter.Error, 0, 0); }
        }

        static void WriteError(TdsWriter w, Exception e, string procedure)
        {
            if (e is SqlServerException se) { w.ErrorToken(se.Number, se.Message, procedure); return; }
            Console.Error.WriteLine(e);
            w.ErrorToken(50000, e.Message, procedure);
        }

        /// <summary>One request message: the payloads of its packets up to the one with end-of-message set; null payload at end of stream.</summary>
        (byte type, byte status, byte[] payload) ReadMessage()
        {
            var body = new MemoryStream();
            var header = new byte[8];
            byte type = 0, status = 0;
            do
            {
                if (!ReadFull(header, 8)) return (0, 0, null);
                type = header[0]; status |= header[1];
                int length = header[2] << 8 | header[3];
                var data = new byte[length - 8];
                if (!ReadFull(data, data.Length)) return (0, 0, null);
                body.Write(data, 0, data.Length);
            } while ((header[1] & 0x01) == 0);
            return (type, status, body.ToArray());
        }

        bool ReadFull(byte[] b, int n)
        {
            for (int got = 0, k; got < n; got += k)
                if ((k = _s.Read(b, got, n - got)) <= 0) return false;
            return true;
        }

        /// <summary>Sends a reply as type-4 packets of the negotiated size, the last with end-of-message set.</summary>
        void Send(TdsWriter w)
        {
            var data = w.ToArray();
            int chunk = _packetSize - 8, packetId = 1;
            for (int off = 0; off < data.Length || off == 0; off += chunk)
            {
                int n = Math.Min(chunk, data.Length - off);
                bool eom = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = Reply; p[1] = (byte)(eom ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)packetId++;
                Buffer.BlockCopy(data, off, p, 8, n);
                _s.Write(p, 0, p.Length);
                if (eom) break;
            }
            _s.Flush();
        }
    }
}
