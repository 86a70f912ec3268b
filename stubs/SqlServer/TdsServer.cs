// Stand-in for SQL Server (none can be had here): one client connection speaking just the TDS 7.4 that
// Mono's SqlClient sends for this program (PRELOGIN without encryption, LOGIN7, SQL batches, RPC,
// transaction-manager begin, commit and rollback); the statements themselves go to the Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class TdsServer
    {
        /// <summary>
        /// Every character column and the login's collation change report this one collation,
        /// unlike SQL Server, which sends each column's own collation.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] Version = { 11, 0, 0x08, 0x34 };                  // 11.0.2100
        static readonly Encoding Ansi;
        static long lastTransaction;
        static TdsServer() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Ansi = Encoding.GetEncoding(1252); }

        readonly Engine engine; readonly TcpClient client; readonly ushort spid;
        readonly string serverName = Environment.MachineName;
        Stream stream; Session session; int packetSize = 4096; byte[] transaction = new byte[0];

        public TdsServer(Engine engine, TcpClient client, ushort spid) { this.engine = engine; this.client = client; this.spid = spid; }

        public void Run()
        {
            try
            {
                client.NoDelay = true;
                stream = client.GetStream();
                TdsMessage m;
                while ((m = TdsWriter.Read(stream)) != null)
                {
                    var w = new TdsWriter();
                    switch (m.Type)
                    {
                        case 18: PreLogin(w); break;
                        case 16: if (!Login(m, w)) { w.Send(stream, 4, packetSize, spid); return; } break;
                        case 1: Batch(m, w); break;
                        case 3: Rpc(m, w); break;
                        case 14: TransactionManager(m, w); break;
                        default: Error(w, 50000, 20, "TDS packet type " + m.Type + " is not handled by this stand-in"); Done(w, 0xFD, 2, 0, 0); break;
                    }
                    w.Send(stream, 4, packetSize, spid);
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("connection " + spid + ": " + e); }
            finally
            {
                if (session != null) try { lock (engine) engine.Close(session); } catch (Exception e) { Console.Error.WriteLine(e.Message); }
                client.Close();
            }
        }

        /// <summary>
        /// The client's PRELOGIN options are not read and encryption is always refused, unlike SQL
        /// Server, which can negotiate TLS at this step.
        /// </summary>
        void PreLogin(TdsWriter w)
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT, MARS; terminator; then the data they point to.
            byte[] data = { Version[0], Version[1], Version[2], Version[3], 0, 0, 2, 0, 0 };
            int[] lens = { 6, 1, 1, 1 }; int off = 4 * 5 + 1;
            for (int i = 0; i < 4; i++) { w.Byte(i); w.Byte(off >> 8); w.Byte(off); w.Byte(0); w.Byte(lens[i]); off += lens[i]; }
            w.Byte(0xFF); w.Bytes(data);
        }

        bool Login(TdsMessage m, TdsWriter w)
        {
            // Only the packet size and database are read from LOGIN7; user name and password are
            // ignored, so any login succeeds if the database opens, unlike SQL Server, which
            // authenticates it.
            var r = new TdsReader(m.Data);
            int size = BitConverter.ToInt32(m.Data, 8);
            if (size >= 512 && size <= 32767) packetSize = size;
            string database = r.UStrAt(BitConverter.ToUInt16(m.Data, 68), BitConverter.ToUInt16(m.Data, 70));
            if (database.Length == 0) database = "master";
            try { lock (engine) session = engine.Open(database); }
            catch (Exception e)
            {
                var se = e as SqlErrorException;
                Error(w, se?.Number ?? 4060, se?.Class ?? 11, e.Message);
                Done(w, 0xFD, 2, 0, 0);
                return false;
            }
            EnvString(w, 1, database, "master");
            Info(w, 5701, 2, 0, "Changed database context to '" + database + "'.");
            EnvBytes(w, 7, Collation, new byte[0]);
            EnvString(w, 2, "us_english", "");
            Info(w, 5703, 1, 0, "Changed language setting to us_english.");
            int at = Begin(w, 0xAD);
            w.Byte(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar("Microsoft SQL Server"); w.Bytes(Version);
            End(w, at);
            EnvString(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Done(w, 0xFD, 0, 0, 0);
            return true;
        }

        void Batch(TdsMessage m, TdsWriter w)
        {
            var r = new TdsReader(m.Data); r.SkipAllHeaders();
            string sql = r.UStr((m.Data.Length - r.Pos) / 2);
            int lastDone = -1;
            try
            {
                List<StatementResult> results;
                // All connections share one engine under a lock, so their requests run one at a
                // time, unlike SQL Server's concurrent sessions.
                lock (engine) results = engine.ExecuteBatch(session, sql, new Param[0]);
                lastDone = Results(w, results, 0xFD);
                if (lastDone < 0) lastDone = Done(w, 0xFD, 1, 0, 0);
            }
            catch (Exception e)
            {
                Results(w, (e as SqlErrorException)?.Before, 0xFD);
                ErrorFrom(w, e);
                lastDone = Done(w, 0xFD, 1 | 2, 0, 0);
            }
            w.PatchUShort(lastDone, w.UShortAt(lastDone) & ~1);
        }

        void Rpc(TdsMessage m, TdsWriter w)
        {
            var r = new TdsReader(m.Data); r.SkipAllHeaders();
            int lastDone = -1;
            while (!r.End)
            {
                ushort nameLen = r.UShort();
                // A procedure ID other than 10 becomes sp_unknown, unlike SQL Server, which maps
                // each well-known ID to its own system procedure.
                string name = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "sp_unknown") : r.UStr(nameLen);
                r.UShort();   // option flags
                var ps = new List<Param>();
                bool read = false;
                try
                {
                    while (!r.End && r.Peek() != 0xFF && r.Peek() != 0xFE) ps.Add(ReadParam(r));
                    if (!r.End) r.Byte();   // batch separator
                    read = true;
                    bool isExec = name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
                    List<StatementResult> results;
                    lock (engine)
                    {
                        if (isExec)
                        {
                            if (ps.Count == 0 || !(ps[0].Value is string)) throw new SqlErrorException(8144, "sp_executesql needs its statement.");
                            results = engine.ExecuteBatch(session, (string)ps[0].Value, ps.Count > 2 ? ps.GetRange(2, ps.Count - 2) : new List<Param>());
                        }
                        else results = engine.ExecuteProcedure(session, name, ps);
                    }
                    Results(w, results, 0xFF);
                    // The return status is always 0, unlike SQL Server, which sends the
                    // procedure's own return value.
                    if (!isExec) { w.Byte(0x79); w.Int(0); }
                    lastDone = Done(w, 0xFE, 1, 0, 0);
                }
                catch (Exception e)
                {
                    Results(w, (e as SqlErrorException)?.Before, 0xFF);
                    ErrorFrom(w, e);
                    lastDone = Done(w, 0xFE, 1 | 2, 0, 0);
                    if (!read) break;   // the rest of the request cannot be read past a parameter it does not know
                }
            }
            w.PatchUShort(lastDone, w.UShortAt(lastDone) & ~1);
        }

        void TransactionManager(TdsMessage m, TdsWriter w)
        {
            var r = new TdsReader(m.Data); r.SkipAllHeaders();
            ushort request = r.UShort();
            try
            {
                lock (engine)
                {
                    // Only begin (5), commit (7) and rollback (8) are served, while SQL Server
                    // also takes other requests such as savepoints; a begin request's isolation
                    // level and name are not read here.
                    if (request == 5) { engine.BeginTransaction(session); NewTransaction(w); }
                    else if (request == 7 || request == 8)
                    {
                        // Any name and flags after a commit or rollback request are ignored, so a
                        // request to begin a new transaction along with it is not honoured as SQL
                        // Server would honour it.
                        if (request == 7) engine.Commit(session); else engine.Rollback(session);
                        EnvBytes(w, request == 7 ? 9 : 10, new byte[0], transaction); transaction = new byte[0];
                    }
                    else throw new SqlErrorException(50000, "Transaction manager request " + request + " is not handled by this stand-in.");
                }
                Done(w, 0xFD, 0, 0, 0);
            }
            catch (Exception e) { ErrorFrom(w, e); Done(w, 0xFD, 2, 0, 0); }
        }

        void NewTransaction(TdsWriter w)
        {
            transaction = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));
            EnvBytes(w, 8, transaction, new byte[0]);
        }

        // Writes each statement's rows and its DONE (0xFD) or DONEINPROC (0xFF); returns the last DONE's status offset.
        int Results(TdsWriter w, List<StatementResult> results, int doneToken)
        {
            int last = -1;
            if (results == null) return last;
            foreach (var s in results)
            {
                if (s.Rows != null)
                {
                    var cols = s.Rows.Columns;
                    w.Byte(0x81); w.UShort(cols.Count);
                    // SqlClient reads a NOT NULL column of a fixed-size type in its fixed form (as SQL Server sends it).
                    var isFixed = new bool[cols.Count];
                    for (int i = 0; i < cols.Count; i++)
                    {
                        var c = cols[i];
                        bool nullable = c.Nullable || s.Rows.Rows.Exists(row => row[i] == null || row[i] is DBNull);
                        isFixed[i] = !nullable && FixedType(c) != 0;
                        w.Int(0); w.UShort((nullable ? 1 : 0) | 0x08);
                        if (isFixed[i]) w.Byte(FixedType(c)); else TypeInfo(w, c);
                        w.BVarChar(c.Name);
                    }
                    foreach (var row in s.Rows.Rows)
                    {
                        w.Byte(0xD1);
                        for (int i = 0; i < cols.Count; i++)
                            Value(w, cols[i], row[i], !isFixed[i]);
                    }
                }
                int cmd = s.Kind switch { DoneKind.Select => 0xC1, DoneKind.Insert => 0xC3, DoneKind.Update => 0xC5, DoneKind.Delete => 0xC4, _ => 0 };
                last = Done(w, doneToken, 1 | (s.HasCount ? 0x10 : 0), cmd, s.HasCount ? s.RowCount : 0);
            }
            return last;
        }

        static bool IsPlp(Column c) => c.Length < 0 || (c.Type == SqlType.VarChar ? c.Length > 8000 : c.Type == SqlType.NVarChar && c.Length > 4000);

        static int FixedType(Column c) => c.Type switch { SqlType.Int => 0x38, SqlType.Bit => 0x32, SqlType.DateTime => 0x3D, _ => 0 };

        static void TypeInfo(TdsWriter w, Column c)
        {
            switch (c.Type)
            {
                case SqlType.Int: w.Byte(0x26); w.Byte(4); break;
                case SqlType.Bit: w.Byte(0x68); w.Byte(1); break;
                case SqlType.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case SqlType.VarChar: w.Byte(0xA7); w.UShort(IsPlp(c) ? 0xFFFF : c.Length); w.Bytes(Collation); break;
                case SqlType.NVarChar: w.Byte(0xE7); w.UShort(IsPlp(c) ? 0xFFFF : c.Length * 2); w.Bytes(Collation); break;
                case SqlType.Text:
                    w.Byte(0x23); w.Int(0x7FFFFFFF); w.Bytes(Collation);
                    w.Byte(0);   // no table name parts
                    break;
            }
        }

        static void Value(TdsWriter w, Column c, object v, bool withLength)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case SqlType.Int: if (isNull) w.Byte(0); else { if (withLength) w.Byte(4); w.Int(Convert.ToInt32(v, CultureInfo.InvariantCulture)); } break;
                case SqlType.Bit: if (isNull) w.Byte(0); else { if (withLength) w.Byte(1); w.Byte(Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? 1 : 0); } break;
                case SqlType.DateTime:
                    {
                        if (isNull) { w.Byte(0); break; }
                        DateTime d = (DateTime)v;
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        if (withLength) w.Byte(8); w.Int(days); w.Int((int)ticks); break;
                    }
                default:
                    {
                        byte[] data = isNull ? null : c.Type == SqlType.NVarChar ? Encoding.Unicode.GetBytes((string)v) : Ansi.GetBytes((string)v);
                        if (c.Type == SqlType.Text)
                        {
                            if (data == null) { w.Byte(0); break; }
                            // TEXT values carry an all-zero text pointer and timestamp, where SQL
                            // Server sends real ones.
                            w.Byte(16); w.Bytes(new byte[16]); w.Bytes(new byte[8]); w.Int(data.Length); w.Bytes(data);
                        }
                        else if (IsPlp(c))
                        {
                            if (data == null) { w.Long(-1); break; }
                            w.Long(data.Length); if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); } w.Int(0);
                        }
                        else if (data == null) w.UShort(0xFFFF);
                        else { w.UShort(data.Length); w.Bytes(data); }
                        break;
                    }
            }
        }

        // Reads one RPC parameter: name, status, TYPE_INFO and value, for the types the program's parameters have
        // (int, bit, datetime, varchar, nvarchar, text).
        static Param ReadParam(TdsReader r)
        {
            var p = new Param { Name = r.BVarChar() };
            // Output parameters are refused, while SQL Server returns them in RETURNVALUE tokens.
            if ((r.Byte() & 1) != 0) throw new SqlErrorException(8016, "Parameter " + p.Name + ": output parameters are not handled by this stand-in.");
            byte t = r.Byte();
            object v = null;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6F:
                    {
                        int max = r.Byte(), n = r.Byte();
                        p.Type = t switch { 0x68 => SqlType.Bit, 0x6F => SqlType.DateTime, _ => SqlType.Int };
                        if (n == 0) break;
                        if (n != max || t == 0x26 && n != 4) throw new SqlErrorException(8016, "Parameter " + p.Name + ": this length is not handled by this stand-in.");
                        v = t switch
                        {
                            0x68 => r.Byte() != 0,
                            0x6F => new DateTime(1900, 1, 1).AddDays(r.Int()).AddTicks((long)Math.Round(r.UInt() * (TimeSpan.TicksPerSecond / 300.0))),
                            _ => r.Int()
                        };
                        break;
                    }
                case 0xA7: case 0xE7:
                    {
                        int max = r.UShort();
                        r.Bytes(5);   // collation
                        p.Type = t == 0xE7 ? SqlType.NVarChar : SqlType.VarChar;
                        // A (max) parameter is refused, though SQL Server accepts it as PLP data.
                        if (max == 0xFFFF) throw new SqlErrorException(8016, "Parameter " + p.Name + ": a (max) length is not handled by this stand-in.");
                        int n = r.UShort();
                        if (n != 0xFFFF) v = t == 0xE7 ? Encoding.Unicode.GetString(r.Bytes(n)) : Ansi.GetString(r.Bytes(n));
                        break;
                    }
                case 0x23:
                    {
                        r.Int(); r.Bytes(5);   // maximum length, collation
                        p.Type = SqlType.Text;
                        int n = r.Int();
                        if (n >= 0) v = Ansi.GetString(r.Bytes(n));
                        break;
                    }
                default: throw new SqlErrorException(8016, "Parameter " + p.Name + ": TDS type 0x" + t.ToString("X2") + " is not handled by this stand-in.");
            }
            p.Value = v;
            return p;
        }

        // Token helpers: Begin writes the token and a length placeholder, End fills the length in.
        static int Begin(TdsWriter w, int token) { w.Byte(token); int at = w.Length; w.UShort(0); return at; }
        static void End(TdsWriter w, int at) => w.PatchUShort(at, w.Length - at - 2);

        static int Done(TdsWriter w, int token, int status, int cmd, long count)
        {
            w.Byte(token); int at = w.Length; w.UShort(status); w.UShort(cmd); w.Long(count); return at;
        }

        void ErrorFrom(TdsWriter w, Exception e)
        {
            if (e is SqlErrorException se) Error(w, se.Number, se.Class, se.Message, se.State, se.LineNumber);
            else Error(w, 50000, 16, e.Message);
        }

        void Error(TdsWriter w, int number, byte cls, string message, byte state = 1, int line = 1) => Message(w, 0xAA, number, state, cls, message, line);
        void Info(TdsWriter w, int number, byte state, byte cls, string message) => Message(w, 0xAB, number, state, cls, message, 0);

        void Message(TdsWriter w, int token, int number, byte state, byte cls, string message, int line)
        {
            int at = Begin(w, token);
            // The procedure name is always empty, where SQL Server names the procedure that raised
            // the message.
            w.Int(number); w.Byte(state); w.Byte(cls); w.USVarChar(message); w.BVarChar(serverName); w.BVarChar(""); w.Int(line);
            End(w, at);
        }

        static void EnvString(TdsWriter w, int type, string newValue, string oldValue)
        {
            int at = Begin(w, 0xE3); w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); End(w, at);
        }

        static void EnvBytes(TdsWriter w, int type, byte[] newValue, byte[] oldValue)
        {
            int at = Begin(w, 0xE3); w.Byte(type); w.Byte(newValue.Length); w.Bytes(newValue); w.Byte(oldValue.Length); w.Bytes(oldValue); End(w, at);
        }
    }
}
