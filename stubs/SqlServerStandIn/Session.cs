// One TDS client connection = one PostgreSQL connection: login, SQL batches, RPC (sp_executesql,
// prepared statements, stored procedures), transactions, attention, errors.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    sealed class RpcParam
    {
        public string Name;        // with '@', or "" when positional
        public bool Output;
        public TdsCol Type;
        public object Value;
    }

    sealed class PgResult
    {
        public List<TdsCol> Cols;  // null: the statement returned no rows
        public List<object[]> Rows;
        public long Affected;
    }

    sealed class Session
    {
        static int _lastSpid = 50;
        readonly TcpClient _client;
        readonly TdsPipe _pipe;
        readonly string _pgConnStr;
        readonly int _spid = Interlocked.Increment(ref _lastSpid);
        readonly BlockingCollection<TdsMessage> _queue = new BlockingCollection<TdsMessage>();
        readonly object _runLock = new object();
        readonly Dictionary<int, string> _prepared = new Dictionary<int, string>();
        NpgsqlConnection _pg;
        readonly List<string> _notices = new List<string>();   // RAISE NOTICE texts, sent as INFO messages (SqlConnection.InfoMessage)
        NpgsqlTransaction _tx;
        NpgsqlCommand _running;
        volatile bool _cancel;
        long _txId, _rowCount;
        string _db = "wms";

        public Session(TcpClient client, string pgConnStr)
        {
            _client = client;
            _pipe = new TdsPipe(client.GetStream());
            _pgConnStr = pgConnStr;
        }

        public void Run()
        {
            new Thread(ReadLoop) { IsBackground = true, Name = "tds-read-" + _spid }.Start();
            try
            {
                foreach (var m in _queue.GetConsumingEnumerable()) Handle(m);
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { Program.Log("session " + _spid + " closed: " + e.Message); }
            catch (Exception e) { Program.Log("session " + _spid + " ended: " + e); }
            finally
            {
                try { _pg?.Dispose(); } catch { }
                try { _client.Dispose(); } catch { }
            }
        }

        /// <summary>Reads requests while one runs, so that an attention can cancel the running statement.</summary>
        void ReadLoop()
        {
            try
            {
                while (true)
                {
                    var m = _pipe.Read();
                    if (m == null) break;
                    if (m.Type == Tds.Attention) { Program.Verbose($"session {_spid}: attention"); _cancel = true; lock (_runLock) { try { _running?.Cancel(); } catch { } } }
                    _queue.Add(m);
                }
            }
            catch (Exception e) { Program.Log("session " + _spid + " read ended: " + e.Message); }
            _cancel = true;
            lock (_runLock) { try { _running?.Cancel(); } catch { } }
            _queue.CompleteAdding();
        }

        void Handle(TdsMessage m)
        {
            var w = new TdsWriter(_pipe);
            switch (m.Type)
            {
                case Tds.PreLogin: PreLogin(w); return;
                case Tds.Login7: Login(w, m); return;
                case Tds.Attention:
                    _cancel = false;
                    w.Done(Tds.Done, Tds.DoneAttn, 0, 0);
                    w.Flush(true);
                    return;
            }
            if (_pg == null) throw new IOException("request before login");
            if ((m.Status & 0x18) != 0) Reset(w, (m.Status & 0x10) != 0);
            try
            {
                var r = new TdsReader(m.Data);
                r.SkipAllHeaders();
                switch (m.Type)
                {
                    case Tds.SqlBatch:
                        RunBatch(w, Encoding.Unicode.GetString(m.Data, r.Pos, m.Data.Length - r.Pos), null, false);
                        break;
                    case Tds.Rpc: Rpc(w, r); break;
                    case Tds.TransMgr: TransMgr(w, r); break;
                    default: throw new SqlError(50000, "TDS packet type " + m.Type + " is not supported by the stand-in.");
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                WriteError(w, e, null);
                w.Done(Tds.Done, Tds.DoneError, 0, 0);
            }
            w.Flush(true);
        }

        // ---------------- login ----------------

        void PreLogin(TdsWriter w)
        {
            // VERSION 13.0.5026, ENCRYPTION = NOT_SUP (2), INSTOPT = 0, THREADID (empty), MARS = off
            var opts = new (int token, byte[] data)[] { (0, new byte[] { 13, 0, 0x13, 0xA2, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            int off = opts.Length * 5 + 1;
            foreach (var (token, data) in opts) { w.U8(token); w.U8(off >> 8); w.U8(off); w.U8(data.Length >> 8); w.U8(data.Length); off += data.Length; }
            w.U8(0xFF);
            foreach (var (_, data) in opts) w.Bytes(data);
            w.Flush(true);
        }

        void Login(TdsWriter w, TdsMessage m)
        {
            var d = m.Data;
            string Field(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, o, n * 2); }
            int packetSize = BitConverter.ToInt32(d, 8);
            string db = Field(68), user = Field(40), app = Field(48);
            if (db.Length > 0) _db = db;
            // Any user name and password is accepted, and login fails only if PostgreSQL cannot be
            // opened; SQL Server checks the credentials.
            try
            {
                _pg = new NpgsqlConnection(_pgConnStr);
                _pg.Notice += (sender, e) => _notices.Add(e.Notice.MessageText);
                _pg.Open();
            }
            catch (Exception e)
            {
                Program.Log("login failed, PostgreSQL: " + e.Message);
                w.Message(true, 18456, 1, 14, "Login failed for user '" + user + "'. (stand-in: PostgreSQL said: " + e.Message + ")");
                w.Done(Tds.Done, Tds.DoneError, 0, 0);
                w.Flush(true);
                return;
            }
            Program.Verbose($"session {_spid}: login user={user} db={_db} app={app}");
            w.EnvChange(1, _db, "master");
            w.EnvChangeBin(7, Tds.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.Message(false, 5701, 2, 0, "Changed database context to '" + _db + "'.");
            w.Sized(Tds.LoginAck, x =>
            {
                x.U8(1); x.U8(0x74); x.U8(0); x.U8(0); x.U8(4);      // TDS 7.4, high byte first
                x.BVarChar("Microsoft SQL Server");
                x.U8(13); x.U8(0); x.U8(0x13); x.U8(0xA2);           // 13.0.5026
            });
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(Tds.Done, 0, 0, 0);
            w.Flush(true);
            _pipe.PacketSize = packetSize;
        }

        void Reset(TdsWriter w, bool keepTran)
        {
            if (_tx != null && !keepTran) { try { _tx.Rollback(); } catch { } _tx = null; }
            _prepared.Clear();
            _rowCount = 0;
            w.EnvChangeBin(18, new byte[0], new byte[0]);
        }

        // ---------------- transactions ----------------

        void TransMgr(TdsWriter w, TdsReader r)
        {
            int req = r.U16();
            switch (req)
            {
                case 5:      // TM_BEGIN_XACT
                    {
                        int iso = r.U8();
                        Begin(w, iso);
                        break;
                    }
                case 7:      // TM_COMMIT_XACT
                case 8:      // TM_ROLLBACK_XACT
                    {
                        string name = r.Eof ? "" : r.BVarChar();
                        int flags = r.Eof ? 0 : r.U8();
                        if (req == 7) Commit(w);
                        else Rollback(w, name);
                        if ((flags & 1) != 0) Begin(w, r.Eof ? 0 : r.U8());
                        break;
                    }
                case 9:      // TM_SAVE_XACT
                    Save(r.BVarChar());
                    break;
                default:
                    throw new SqlError(50000, "transaction manager request " + req + " is not supported by the stand-in.");
            }
            w.Done(Tds.Done, 0, 0, 0);
        }

        void Begin(TdsWriter w, int iso)
        {
            // Only one transaction per connection: a second BEGIN fails here, while SQL Server
            // nests it, raises @@TRANCOUNT and commits only at the outermost COMMIT.
            if (_tx != null) throw new SqlError(50000, "The stand-in does not nest transactions: a transaction is already open on this connection.");
            // Read uncommitted (1) runs as read committed and snapshot (5) as repeatable read;
            // level 0 always becomes read committed, whereas SQL Server keeps the session's
            // current level.
            var level = iso switch { 3 => IsolationLevel.RepeatableRead, 4 => IsolationLevel.Serializable, 5 => IsolationLevel.RepeatableRead, _ => IsolationLevel.ReadCommitted };
            _tx = _pg.BeginTransaction(level);
            _txId++;
            w.EnvChangeBin(8, BitConverter.GetBytes(_txId), new byte[0]);
        }

        void Commit(TdsWriter w)
        {
            if (_tx == null) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            try { _tx.Commit(); } finally { _tx = null; w.EnvChangeBin(9, new byte[0], BitConverter.GetBytes(_txId)); }
        }

        void Rollback(TdsWriter w, string savepoint)
        {
            if (_tx == null) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (!string.IsNullOrEmpty(savepoint)) { _tx.Rollback(SavepointName(savepoint)); return; }
            try { _tx.Rollback(); } finally { _tx = null; w.EnvChangeBin(10, new byte[0], BitConverter.GetBytes(_txId)); }
        }

        void Save(string name)
        {
            if (_tx == null) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
            _tx.Save(SavepointName(name));
        }

        static string SavepointName(string n) => "sp_" + new string(n.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();

        // ---------------- SQL batches ----------------

        /// <summary>Runs the statements of a batch. inProc: inside an RPC (DONEINPROC tokens, caller ends
        /// with DONEPROC). Returns false when a statement failed (an ERROR token was written).</summary>
        bool RunBatch(TdsWriter w, string sql, Dictionary<string, RpcParam> vars, bool inProc)
        {
            Program.Verbose($"session {_spid}: T-SQL: {sql}");
            (int status, int cmd, long count)? pending = null;
            var stmts = TSql.Split(TSql.Lex(sql));
            for (int k = 0; k < stmts.Count; k++)
            {
                var st = stmts[k];
                string src = TSql.Source(sql, stmts, k);
                if (_cancel) break;
                if (pending is var (ps, pc, pn) && !inProc) { w.Done(Tds.Done, ps | Tds.DoneMore, pc, pn); pending = null; }
                try
                {
                    var done = Statement(w, st, vars, src);
                    if (done == null) continue;
                    if (inProc) w.Done(Tds.DoneInProc, done.Value.status | Tds.DoneMore, done.Value.cmd, done.Value.count);
                    else pending = done;
                }
                catch (Exception e) when (!(e is IOException))
                {
                    WriteError(w, e, src);
                    if (inProc) w.Done(Tds.DoneInProc, Tds.DoneError | Tds.DoneMore, 0, 0);
                    else w.Done(Tds.Done, Tds.DoneError, 0, 0);
                    // The batch stops at the first failing statement; SQL Server goes on with the
                    // next statement after most statement-level errors, such as a constraint
                    // violation.
                    return false;
                }
            }
            if (!inProc) { var (s, c, n) = pending ?? (0, 0, 0L); w.Done(Tds.Done, s, c, n); }
            return true;
        }

        /// <summary>Runs one statement; returns the DONE it ends with, or null for a statement that sends nothing.</summary>
        (int status, int cmd, long count)? Statement(TdsWriter w, List<Tok> st, Dictionary<string, RpcParam> vars, string src)
        {
            string first = st[0].Up, second = st.Count > 1 ? st[1].Up : "";
            switch (first)
            {
                // SET options are ignored, so DONE tokens still carry row counts that SQL Server
                // leaves out under SET NOCOUNT ON; SET @var is refused.
                case "SET":
                    if (st.Count > 1 && st[1].Kind == K.Var) throw Unsupported(src);
                    return null;                                  // SET NOCOUNT ON, SET ANSI_..., isolation level: ignored
                // USE leaves the session on the login database, where SQL Server would switch
                // context; GO passes as an empty statement, though SQL Server itself rejects it as
                // a syntax error.
                case "USE": case "GO":
                    return null;
                case "BEGIN":
                    if (second != "TRAN" && second != "TRANSACTION") throw Unsupported(src);
                    Begin(w, 0);
                    return (0, 0, 0);
                case "COMMIT":
                    Commit(w);
                    return (0, 0, 0);
                case "ROLLBACK":
                    Rollback(w, st.Count > 2 && (second == "TRAN" || second == "TRANSACTION") ? st[2].Text : "");
                    return (0, 0, 0);
                case "SAVE":
                    Save(st.Count > 2 ? st[2].Text : "");
                    return (0, 0, 0);
                case "EXEC": case "EXECUTE":
                    return ExecText(w, st, vars, src);
                // Variables, control of flow, PRINT, RAISERROR, THROW and MERGE are refused with
                // error 50000; SQL Server runs them.
                case "DECLARE": case "IF": case "WHILE": case "PRINT": case "RAISERROR": case "THROW": case "RETURN": case "GOTO": case "MERGE":
                    throw Unsupported(src);
            }
            var binder = new Binder(vars);
            var names = new Dictionary<string, string>();
            string pg = new PgRewriter(st, binder.Var, SysVar, names).Rewrite();
            var res = RunPg(pg, binder.Values, false, src);
            int cmd = first switch { "INSERT" => Tds.CmdInsert, "UPDATE" => Tds.CmdUpdate, "DELETE" => Tds.CmdDelete, _ => Tds.CmdSelect };
            if (res.Cols != null)
            {
                WriteRows(w, res, names);
                _rowCount = res.Rows.Count;
                return (Tds.DoneCount, Tds.CmdSelect, res.Rows.Count);
            }
            _rowCount = res.Affected;
            return (cmd == Tds.CmdSelect ? 0 : Tds.DoneCount, cmd == Tds.CmdSelect ? 0 : cmd, Math.Max(0, res.Affected));
        }

        static SqlError Unsupported(string src) =>
            new SqlError(50000, "The SQL Server stand-in does not run this T-SQL statement: " + Short(src));

        static string Short(string s) => s.Length > 200 ? s.Substring(0, 200) + " ..." : s;

        string SysVar(string name) => name switch
        {
            "@@ROWCOUNT" => _rowCount.ToString(CultureInfo.InvariantCulture),
            "@@IDENTITY" => "scope_identity()",
            "@@VERSION" => PgRewriter.Lit(Program.Version),
            "@@TRANCOUNT" => _tx == null ? "0" : "1",
            "@@SPID" => _spid.ToString(CultureInfo.InvariantCulture),
            "@@ERROR" or "@@OPTIONS" => "0",
            "@@SERVERNAME" => "'localhost'",
            "@@LANGUAGE" => "'us_english'",
            "@@DATEFIRST" => "7",
            _ => "NULL"
        };

        void WriteRows(TdsWriter w, PgResult res, Dictionary<string, string> names)
        {
            if (names != null)
                foreach (var c in res.Cols)
                    if (names.TryGetValue(c.Name, out var spelled)) c.Name = spelled;
            w.ColMetadata(res.Cols);
            foreach (var row in res.Rows) w.Row(res.Cols, row);
        }

        /// <summary>Binds T-SQL variables (@name) of sp_executesql, and values, to $n parameters.</summary>
        sealed class Binder
        {
            readonly Dictionary<string, RpcParam> _vars;
            readonly Dictionary<string, string> _used = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<object> Values = new List<object>();
            public Binder(Dictionary<string, RpcParam> vars) { _vars = vars; }

            public string Var(string name)
            {
                if (_used.TryGetValue(name, out var p)) return p;
                if (_vars == null || !_vars.TryGetValue(name, out var v))
                    throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                return _used[name] = Value(v.Value);
            }

            public string Value(object v) { Values.Add(v); return "$" + Values.Count; }
        }

        // ---------------- PostgreSQL execution ----------------

        /// <summary>Runs one PostgreSQL statement. Parameters go first as 'unknown' (strings, dates, bits)
        /// or typed (numbers), so that PostgreSQL infers them from where they stand as SQL Server would
        /// convert; when it cannot, all unknown, then all typed. Inside a transaction a savepoint keeps a
        /// failed statement from aborting it (SQL Server rolls back the statement only).</summary>
        PgResult RunPg(string sql, List<object> values, bool untyped, string tsql)
        {
            Program.Verbose($"session {_spid}: PG: {sql}");
            PostgresException first = null;
            for (int mode = untyped ? 1 : 0; ; mode++)
            {
                try { return Guarded(() => Once(sql, values, mode)); }
                catch (PostgresException e) when (values.Count > 0 && mode < 2 && e.SqlState is "42P18" or "42P08" or "42725" or "42883" or "42804")
                {
                    first ??= e;
                }
                catch (PostgresException e)
                {
                    Program.Log($"session {_spid}: error {e.SqlState} {e.MessageText}\n  T-SQL: {tsql}\n  PG:    {sql}");
                    throw first ?? e;
                }
            }
        }

        T Guarded<T>(Func<T> f)
        {
            if (_tx == null) return f();
            _tx.Save("tds_stmt");
            try
            {
                var r = f();
                _tx.Release("tds_stmt");
                return r;
            }
            catch (PostgresException)
            {
                _tx.Rollback("tds_stmt");
                _tx.Release("tds_stmt");
                throw;
            }
        }

        PgResult Once(string sql, List<object> values, int mode)
        {
            using var cmd = new NpgsqlCommand(sql, _pg, _tx) { CommandTimeout = 0 };
            foreach (var v in values) cmd.Parameters.Add(Param(v, mode));
            lock (_runLock) { if (_cancel) throw new SqlError(0, "Operation cancelled by user."); _running = cmd; }
            try
            {
                using var r = cmd.ExecuteReader();
                var res = new PgResult();
                do
                {
                    if (r.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
                    if (res.Cols == null)
                    {
                        res.Rows = rows;
                        res.Cols = Enumerable.Range(0, r.FieldCount).Select(i => Column(r, i, rows)).ToList();
                    }
                } while (r.NextResult());
                r.Close();
                res.Affected = r.RecordsAffected;
                return res;
            }
            finally { lock (_runLock) _running = null; }
        }

        static NpgsqlParameter Param(object v, int mode)
        {
            if (v == null || v is DBNull) return new NpgsqlParameter { Value = DBNull.Value, NpgsqlDbType = mode == 2 ? NpgsqlDbType.Text : NpgsqlDbType.Unknown };
            if (v is byte[]) return new NpgsqlParameter { Value = v, NpgsqlDbType = NpgsqlDbType.Bytea };
            bool number = v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float;
            if (mode == 2 || (mode == 0 && number)) return new NpgsqlParameter { Value = v is byte b ? (short)b : v };
            return new NpgsqlParameter { Value = PgText(v), NpgsqlDbType = NpgsqlDbType.Unknown };
        }

        static string PgText(object v) => v switch
        {
            bool b => b ? "1" : "0",
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture),
            DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture),
            double x => x.ToString("R", CultureInfo.InvariantCulture),
            float x => x.ToString("R", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        /// <summary>The TDS type that carries a PostgreSQL result column.</summary>
        static TdsCol Column(NpgsqlDataReader r, int i, List<object[]> rows)
        {
            string name = r.GetName(i), dt = r.GetDataTypeName(i);
            var ft = r.GetFieldType(i);
            TdsCol c;
            int? Facet(int k)
            {
                int p = dt.IndexOf('(');
                if (p < 0) return null;
                var parts = dt.Substring(p + 1, dt.IndexOf(')') - p - 1).Split(',');
                return k < parts.Length && int.TryParse(parts[k].Trim(), out var v) ? v : null;
            }
            if (ft == typeof(int)) c = TdsCol.IntN(4);
            else if (ft == typeof(long) || ft == typeof(uint)) c = TdsCol.IntN(8);
            else if (ft == typeof(short)) c = TdsCol.IntN(2);
            else if (ft == typeof(byte)) c = TdsCol.IntN(1);
            else if (ft == typeof(bool)) c = new TdsCol { Type = Tds.BitN, Len = 1 };
            else if (ft == typeof(double)) c = new TdsCol { Type = Tds.FltN, Len = 8 };
            else if (ft == typeof(float)) c = new TdsCol { Type = Tds.FltN, Len = 4 };
            else if (ft == typeof(Guid)) c = new TdsCol { Type = Tds.Guid, Len = 16 };
            else if (ft == typeof(byte[])) c = new TdsCol { Type = Tds.BigVarBin, Len = 0xFFFF };
            else if (ft == typeof(decimal))
            {
                int? p = Facet(0), s = Facet(1);
                if (p == null)
                {
                    // unconstrained numeric: the smallest precision and scale that hold every value
                    int scale = 0, digits = 1;
                    foreach (var row in rows)
                        if (row[i] is decimal d)
                        {
                            int sc = (decimal.GetBits(d)[3] >> 16) & 0xFF;
                            scale = Math.Max(scale, sc);
                            digits = Math.Max(digits, decimal.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).TrimStart('0').Length);
                        }
                    p = Math.Min(38, Math.Max(digits + scale, 18)); s = Math.Min(scale, p.Value - digits);
                }
                c = new TdsCol { Type = Tds.DecimalN, Prec = (byte)Math.Min(38, p.Value), Scale = (byte)(s ?? 0) };
                c.Len = TdsCol.DecimalLen(c.Prec);
            }
            else if (ft == typeof(DateTime))
                c = dt == "date" ? new TdsCol { Type = Tds.DateN } : new TdsCol { Type = Tds.DateTime2N, Scale = 7 };
            else if (ft == typeof(TimeSpan) && dt.StartsWith("time"))
                c = new TdsCol { Type = Tds.TimeN, Scale = 7 };
            else if (ft == typeof(string) && (dt.StartsWith("character") || dt == "text" || dt == "name" || dt == "citext"))
                c = TdsCol.NVarChar(Facet(0) ?? 0);
            else
            {
                c = TdsCol.NVarChar(0);                 // anything else travels as text
                foreach (var row in rows) row[i] = row[i] == null || row[i] is DBNull ? null : TdsCol.ToText(row[i]);
            }
            c.Name = name == "?column?" ? "" : name;
            return c;
        }

        // ---------------- RPC ----------------

        void Rpc(TdsWriter w, TdsReader r)
        {
            var calls = new List<(string name, int procId, List<RpcParam> ps)>();
            while (!r.Eof)
            {
                int nl = r.U16(), procId = 0;
                string name = null;
                if (nl == 0xFFFF) procId = r.U16(); else name = r.Chars(nl);
                r.U16();                                    // option flags
                var ps = new List<RpcParam>();
                while (!r.Eof)
                {
                    int b = r.U8();
                    if (b == 0x80 || b == 0xFF || b == 0xFE) break;          // next RPC in the batch
                    r.Pos--;
                    var p = new RpcParam { Name = r.BVarChar() };
                    p.Output = (r.U8() & 1) != 0;
                    p.Type = TdsCol.ReadTypeInfo(r);
                    p.Value = p.Type.ReadValue(r);
                    ps.Add(p);
                }
                calls.Add((name, procId, ps));
            }
            for (int k = 0; k < calls.Count; k++)
            {
                var (name, procId, ps) = calls[k];
                int more = k < calls.Count - 1 ? Tds.DoneMore : 0;
                if (procId == 0)
                {
                    string n = name.Trim().TrimStart('[').TrimEnd(']').ToLowerInvariant();
                    procId = n switch { "sp_executesql" => 10, "sp_prepare" => 11, "sp_execute" => 12, "sp_prepexec" => 13, "sp_unprepare" => 15, _ => 0 };
                }
                bool ok;
                Program.Verbose($"session {_spid}: RPC {name ?? "#" + procId}({string.Join(", ", ps.Select(p => p.Name + "=" + p.Value))})");
                _notices.Clear();
                try { ok = procId == 0 ? Procedure(w, name, ps) : SystemProc(w, procId, ps); }
                catch (Exception e) when (!(e is IOException))
                {
                    WriteError(w, e, name);
                    ok = false;
                }
                foreach (var notice in _notices) w.Message(false, 50000, 1, 10, notice, name ?? "");
                _notices.Clear();
                w.Done(Tds.DoneProc, (ok ? 0 : Tds.DoneError) | more, 0, 0);
                if (_cancel) break;
            }
        }

        bool SystemProc(TdsWriter w, int procId, List<RpcParam> ps)
        {
            Dictionary<string, RpcParam> Vars(int from) =>
                ps.Skip(from).Where(p => p.Name.Length > 0).GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                  .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            string Str(int i) => i < ps.Count ? ps[i].Value as string : null;
            bool ok = true;
            switch (procId)
            {
                case 10:   // sp_executesql @stmt, @params, @p1...
                    ok = RunBatch(w, Str(0) ?? "", Vars(2), true);
                    break;
                case 11:   // sp_prepare @handle OUTPUT, @params, @stmt
                case 13:   // sp_prepexec @handle OUTPUT, @params, @stmt, @p1...
                    {
                        int h = _prepared.Count == 0 ? 1 : _prepared.Keys.Max() + 1;
                        _prepared[h] = Str(2) ?? "";
                        ps[0].Value = h;
                        if (procId == 13) ok = RunBatch(w, _prepared[h], Vars(3), true);
                        break;
                    }
                case 12:   // sp_execute @handle, @p1...
                    {
                        int h = Convert.ToInt32(ps[0].Value);
                        if (!_prepared.TryGetValue(h, out var sql)) throw new SqlError(8179, "Could not find prepared statement with handle " + h + ".");
                        ok = RunBatch(w, sql, Vars(1), true);
                        break;
                    }
                case 15:   // sp_unprepare @handle
                    _prepared.Remove(Convert.ToInt32(ps[0].Value));
                    break;
                default:
                    throw new SqlError(50000, "system procedure #" + procId + " is not supported by the stand-in.");
            }
            if (!ok) return false;
            w.U8(Tds.ReturnStatus); w.I32(0);
            for (int i = 0; i < ps.Count; i++)
                if (ps[i].Output) w.ReturnValue(i, ps[i].Name, ps[i].Type, ps[i].Value);
            return true;
        }

        /// <summary>A stored procedure called by RPC: its parameters become the function's arguments, its
        /// OUT/INOUT columns the output parameters, return_value the return status.</summary>
        bool Procedure(TdsWriter w, string name, List<RpcParam> ps)
        {
            var binder = new Binder(null);
            var args = ps.Select(p => (name: p.Name.TrimStart('@').TrimEnd(), expr: binder.Value(p.Value))).ToList();   // SQL Server ignores trailing blanks in names
            var (status, outs) = CallProc(w, name, args, binder);
            w.U8(Tds.ReturnStatus); w.I32(status);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Output) continue;
                object v = outs.TryGetValue(ps[i].Name.TrimStart('@').TrimEnd().ToLowerInvariant(), out var o) ? o : ps[i].Value;
                w.ReturnValue(i, ps[i].Name, ps[i].Type, v);
            }
            return true;
        }

        /// <summary>EXEC [dbo].[Proc] 'a', @x = @p, ... inside a batch.</summary>
        (int status, int cmd, long count)? ExecText(TdsWriter w, List<Tok> st, Dictionary<string, RpcParam> vars, string src)
        {
            int i = 1;
            if (i + 1 < st.Count && st[i].Kind == K.Var && st[i + 1].Is("=")) i += 2;      // EXEC @rc = proc: status dropped
            // EXEC ('...') dynamic SQL, which SQL Server runs, is refused here, as is EXEC
            // followed directly by a string literal.
            if (i < st.Count && st[i].Is("(") || i < st.Count && st[i].Kind == K.Str) throw Unsupported(src);
            var name = new StringBuilder();
            while (i < st.Count && (st[i].IsName || st[i].Is("."))) name.Append(st[i++].Text);
            var binder = new Binder(vars);
            var args = new List<(string name, string expr)>();
            foreach (var (s, e) in TSql.Args(st, i, st.Count))
            {
                int a = s, b = e;
                string argName = "";
                if (b - a > 2 && st[a].Kind == K.Var && st[a + 1].Is("=")) { argName = st[a].Text.TrimStart('@'); a += 2; }
                if (b - 1 > a && (st[b - 1].Is("OUTPUT") || st[b - 1].Is("OUT"))) b--;
                args.Add((argName, new PgRewriter(st, binder.Var, SysVar, new Dictionary<string, string>()).Rewrite(a, b)));
            }
            var (status, _) = CallProc(w, name.ToString(), args, binder);
            w.U8(Tds.ReturnStatus); w.I32(status);
            return (0, 0, 0);
        }

        (int status, Dictionary<string, object> outs) CallProc(TdsWriter w, string procName, List<(string name, string expr)> args, Binder binder)
        {
            var parts = procName.Split('.').Select(p => p.Trim().Trim('[', ']', '"').ToLowerInvariant()).ToArray();
            string schema = parts.Length > 1 && parts[parts.Length - 2].Length > 0 ? parts[parts.Length - 2] : "dbo", fn = parts[parts.Length - 1];
            var cands = new List<(char kind, bool set, string ret, string[] names, string[] modes, string[] types, int nDefaults)>();
            using (var cmd = new NpgsqlCommand(@"SELECT p.prokind, p.proretset, format_type(p.prorettype, NULL),
                    coalesce(p.proargnames, '{}'::text[]), coalesce(p.proargmodes::text[], '{}'::text[]),
                    array(SELECT format_type(t, NULL) FROM unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY u(t, o) ORDER BY o),
                    p.pronargdefaults
                FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = $1 AND p.proname = $2", _pg, _tx))
            {
                cmd.Parameters.Add(new NpgsqlParameter { Value = schema });
                cmd.Parameters.Add(new NpgsqlParameter { Value = fn });
                using var r = cmd.ExecuteReader();
                while (r.Read())
                    cands.Add((r.GetChar(0), r.GetBoolean(1), r.GetString(2), (string[])r.GetValue(3), (string[])r.GetValue(4), (string[])r.GetValue(5), r.GetInt16(6)));
            }
            if (cands.Count == 0) throw new SqlError(2812, "Could not find stored procedure '" + procName + "'.");
            // the overload whose argument names match most of the parameters
            var f = cands.OrderByDescending(c => args.Count(a => c.names.Any(n => n.Equals(a.name, StringComparison.OrdinalIgnoreCase)))).First();
            string Mode(int j) => f.modes.Length == 0 ? "i" : f.modes[j];
            string Arg(int j) => j < f.names.Length ? f.names[j] : "";
            var inputs = Enumerable.Range(0, f.types.Length).Where(j => Mode(j) is "i" or "b" or "v").ToList();
            foreach (var a in args)
                if (a.name.Length > 0 && !f.names.Any(n => n.Equals(a.name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, "@" + a.name + " is not a parameter for procedure " + procName + ".");
            bool named = inputs.All(j => Arg(j).Length > 0);
            var positional = new Queue<string>(args.Where(a => a.name.Length == 0).Select(a => a.expr));
            var call = new List<string>();
            for (int j = 0; j < f.types.Length; j++)
            {
                string m = Mode(j), q = named ? "\"" + Arg(j) + "\" => " : "";
                if (m == "o" && f.kind == 'p') { call.Add(q + "NULL::" + f.types[j]); continue; }
                if (!(m is "i" or "b" or "v")) continue;
                var match = args.FirstOrDefault(a => a.name.Length > 0 && a.name.Equals(Arg(j), StringComparison.OrdinalIgnoreCase));
                string expr = match.name != null ? match.expr : positional.Count > 0 ? positional.Dequeue() : null;
                bool hasDefault = inputs.IndexOf(j) >= inputs.Count - f.nDefaults;
                if (expr == null && hasDefault && named) continue;
                if (expr == null && hasDefault) break;
                call.Add(q + "CAST(" + (expr ?? "NULL") + " AS " + f.types[j] + ")");
            }
            string target = "\"" + schema + "\".\"" + fn + "\"(" + string.Join(", ", call) + ")";
            string sql = f.kind == 'p' ? "CALL " + target : "SELECT * FROM " + target;
            var res = RunPg(sql, binder.Values, true, "EXEC " + procName);
            var outs = new Dictionary<string, object>();
            int status = 0;
            bool hasOut = f.modes.Any(x => x is "o" or "b");
            if (f.set || f.modes.Contains("t") || (!hasOut && f.kind != 'p' && !(f.ret is "integer" or "smallint" or "bigint" or "void")))
            {
                if (res.Cols != null)
                {
                    WriteRows(w, res, null);
                    w.Done(Tds.DoneInProc, Tds.DoneCount | Tds.DoneMore, Tds.CmdSelect, res.Rows.Count);
                }
            }
            else if (res.Cols != null && res.Rows.Count > 0)
            {
                var row = res.Rows[0];
                for (int c = 0; c < res.Cols.Count; c++) outs[res.Cols[c].Name.ToLowerInvariant()] = row[c] is DBNull ? null : row[c];
                if (outs.TryGetValue("return_value", out var rv) && rv != null) status = Convert.ToInt32(rv);
                else if (!hasOut && res.Cols.Count == 1 && row[0] != null && !(row[0] is DBNull)) status = Convert.ToInt32(row[0]);
            }
            return (status, outs);
        }

        // ---------------- errors ----------------

        void WriteError(TdsWriter w, Exception e, string what)
        {
            int number = 50000, cls = 16;
            string msg = e.Message;
            switch (e)
            {
                case SqlError se:
                    number = se.Number;
                    break;
                case PostgresException pe:
                    msg = pe.MessageText + (pe.SqlState == "P0001" || string.IsNullOrEmpty(pe.Detail) ? "" : " (" + pe.Detail + ")");
                    number = pe.SqlState switch
                    {
                        "P0001" => 50000, "23505" => 2627, "23503" => 547, "23502" => 515, "23514" => 547, "42P01" => 208,
                        "42703" => 207, "42883" => 4121, "42601" => 102, "22012" => 8134, "40P01" => 1205, "57014" => 3617,
                        "22P02" or "22007" or "22008" => 245, "22001" => 8152, "22003" => 8115, _ => 50000
                    };
                    break;
                case OperationCanceledException:
                    number = 3617;
                    msg = "Operation cancelled by user.";
                    break;
                case NpgsqlException ne:
                    msg = "PostgreSQL: " + ne.Message;
                    cls = 20;                       // the PostgreSQL connection is gone: the client drops this one
                    break;
                default:
                    Program.Log($"session {_spid}: {Short(what ?? "")}: {e}");
                    break;
            }
            if (e is SqlError || e is OperationCanceledException || e is NpgsqlException && !(e is PostgresException))
                Program.Log($"session {_spid}: error {number}: {msg}" + (what == null ? "" : "\n  in: " + Short(what)));
            w.Message(true, number, 1, cls, msg);
        }
    }
}
