// Stand-in for SQL Server (none can be had here): one client connection speaking just the TDS 7.4 that
// Mono's SqlClient sends for this program (PRELOGIN without encryption, LOGIN7, SQL batches, RPC,
// transaction-manager requests, attention); the statements themselves go to the Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class TdsServer
    {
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
                    // A pooled connection reopened (reset flag): SQL Server rolls back what the last user left open.
                    if ((m.Status & 0x08) != 0 && session != null && session.InTransaction) lock (engine) engine.Rollback(session);
                    switch (m.Type)
                    {
                        case 18: PreLogin(w); break;
                        case 16: if (!Login(m, w)) { w.Send(stream, 4, packetSize, spid); return; } break;
                        case 1: Batch(m, w); break;
                        case 3: Rpc(m, w); break;
                        case 14: TransactionManager(m, w); break;
                        case 6: Done(w, 0xFD, 0x20, 0, 0); break;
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
            bool wasIn = session.InTransaction;
            try
            {
                List<StatementResult> results;
                lock (engine) results = engine.ExecuteBatch(session, sql, new Param[0]);
                lastDone = Results(w, results, 0xFD);
                TransactionChange(w, wasIn);
                if (lastDone < 0) lastDone = Done(w, 0xFD, 1, 0, 0);
            }
            catch (Exception e)
            {
                Results(w, (e as SqlErrorException)?.Before, 0xFD);
                ErrorFrom(w, e);
                TransactionChange(w, wasIn);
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
                string name = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "sp_unknown") : r.UStr(nameLen);
                r.UShort();   // option flags
                var ps = new List<Param>(); var cols = new List<Column>();
                bool wasIn = session.InTransaction, read = false;
                try
                {
                    while (!r.End && r.Peek() != 0xFF && r.Peek() != 0xFE) { var c = new Column(); ps.Add(ReadParam(r, c)); cols.Add(c); }
                    if (!r.End) r.Byte();   // batch separator
                    read = true;
                    int status = 0; bool isExec = name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
                    List<StatementResult> results;
                    lock (engine)
                    {
                        if (isExec)
                        {
                            if (ps.Count == 0 || !(ps[0].Value is string)) throw new SqlErrorException(8144, "sp_executesql needs its statement.");
                            results = engine.ExecuteBatch(session, (string)ps[0].Value, ps.Count > 2 ? ps.GetRange(2, ps.Count - 2) : new List<Param>());
                        }
                        else results = engine.ExecuteProcedure(session, name, ps, out status);
                    }
                    Results(w, results, 0xFF);
                    if (!isExec) { w.Byte(0x79); w.Int(status); }
                    for (int i = 0; i < ps.Count; i++)
                        if (ps[i].IsOutput)
                        {
                            w.Byte(0xAC); w.UShort(i); w.BVarChar(ps[i].Name); w.Byte(1); w.Int(0); w.UShort(1);
                            TypeInfo(w, cols[i], false); Value(w, cols[i], ps[i].Value);
                        }
                    TransactionChange(w, wasIn);
                    lastDone = Done(w, 0xFE, 1, 0, 0);
                }
                catch (Exception e)
                {
                    Results(w, (e as SqlErrorException)?.Before, 0xFF);
                    ErrorFrom(w, e);
                    TransactionChange(w, wasIn);
                    lastDone = Done(w, 0xFE, 1 | 2, 0, 0);
                    if (!read) break;   // the rest of the request cannot be read past a parameter it does not know
                }
            }
            if (lastDone < 0) lastDone = Done(w, 0xFD, 1, 0, 0);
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
                    if (request == 5) { engine.BeginTransaction(session); NewTransaction(w); }
                    else if (request == 7 || request == 8)
                    {
                        r.BVarChar();
                        bool andBegin = !r.End && (r.Byte() & 1) != 0;
                        if (request == 7) engine.Commit(session); else engine.Rollback(session);
                        EnvBytes(w, request == 7 ? 9 : 10, new byte[0], transaction); transaction = new byte[0];
                        if (andBegin) { engine.BeginTransaction(session); NewTransaction(w); }
                    }
                    else if (request != 9) throw new SqlErrorException(50000, "Transaction manager request " + request + " is not handled by this stand-in.");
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

        // A statement that began, committed or rolled back a transaction is told to the client as SQL Server does.
        void TransactionChange(TdsWriter w, bool wasIn)
        {
            if (wasIn == session.InTransaction) return;
            if (session.InTransaction) NewTransaction(w);
            else { EnvBytes(w, 10, new byte[0], transaction); transaction = new byte[0]; }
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
                        if (isFixed[i]) w.Byte(FixedType(c)); else TypeInfo(w, c, true);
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

        static bool IsPlp(Column c) => c.Length < 0 || (c.Type is SqlType.VarChar or SqlType.Char or SqlType.VarBinary ? c.Length > 8000 : c.Type is SqlType.NVarChar or SqlType.NChar && c.Length > 4000);
        static int DecimalLength(byte p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;
        static byte Precision(Column c) => c.Precision == 0 ? (byte)38 : c.Precision;

        static int FixedType(Column c) => c.Type switch
        {
            SqlType.Int => 0x38, SqlType.BigInt => 0x7F, SqlType.SmallInt => 0x34, SqlType.TinyInt => 0x30, SqlType.Bit => 0x32,
            SqlType.DateTime => 0x3D, SqlType.Float => 0x3E, SqlType.Money => 0x3C, _ => 0
        };

        static void TypeInfo(TdsWriter w, Column c, bool withTable)
        {
            switch (c.Type)
            {
                case SqlType.Int: w.Byte(0x26); w.Byte(4); break;
                case SqlType.BigInt: w.Byte(0x26); w.Byte(8); break;
                case SqlType.SmallInt: w.Byte(0x26); w.Byte(2); break;
                case SqlType.TinyInt: w.Byte(0x26); w.Byte(1); break;
                case SqlType.Bit: w.Byte(0x68); w.Byte(1); break;
                case SqlType.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case SqlType.Float: w.Byte(0x6D); w.Byte(8); break;
                case SqlType.Money: w.Byte(0x6E); w.Byte(8); break;
                case SqlType.UniqueIdentifier: w.Byte(0x24); w.Byte(16); break;
                case SqlType.Decimal: w.Byte(0x6A); w.Byte(DecimalLength(Precision(c))); w.Byte(Precision(c)); w.Byte(c.Scale); break;
                case SqlType.VarChar: case SqlType.Char:
                    w.Byte(c.Type == SqlType.Char && !IsPlp(c) ? 0xAF : 0xA7); w.UShort(IsPlp(c) ? 0xFFFF : c.Length == 0 ? 8000 : c.Length); w.Bytes(Collation); break;
                case SqlType.NVarChar: case SqlType.NChar:
                    w.Byte(c.Type == SqlType.NChar && !IsPlp(c) ? 0xEF : 0xE7); w.UShort(IsPlp(c) ? 0xFFFF : c.Length == 0 ? 8000 : c.Length * 2); w.Bytes(Collation); break;
                case SqlType.VarBinary: w.Byte(0xA5); w.UShort(IsPlp(c) ? 0xFFFF : c.Length == 0 ? 8000 : c.Length); break;
                case SqlType.Text: case SqlType.NText: case SqlType.Image:
                    w.Byte(c.Type == SqlType.Text ? 0x23 : c.Type == SqlType.NText ? 0x63 : 0x22);
                    w.Int(c.Type == SqlType.NText ? 0x3FFFFFFF : 0x7FFFFFFF);
                    if (c.Type != SqlType.Image) w.Bytes(Collation);
                    if (withTable) w.Byte(0);   // no table name parts
                    break;
                default: throw new InvalidOperationException("column type " + c.Type);
            }
        }

        static void Value(TdsWriter w, Column c, object v, bool withLength = true)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                    {
                        int n = c.Type switch { SqlType.Int => 4, SqlType.BigInt => 8, SqlType.SmallInt => 2, _ => 1 };
                        if (isNull) { w.Byte(0); break; }
                        long x = Convert.ToInt64(v, CultureInfo.InvariantCulture); if (withLength) w.Byte(n);
                        for (int i = 0; i < n; i++) w.Byte((int)(x >> (8 * i)));
                        break;
                    }
                case SqlType.Bit: if (isNull) w.Byte(0); else { if (withLength) w.Byte(1); w.Byte(Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? 1 : 0); } break;
                case SqlType.Float: if (isNull) w.Byte(0); else { if (withLength) w.Byte(8); w.Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, CultureInfo.InvariantCulture))); } break;
                case SqlType.Money:
                    if (isNull) { w.Byte(0); break; }
                    long money = (long)Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture) * 10000m);
                    if (withLength) w.Byte(8); w.Int((int)(money >> 32)); w.Int((int)money); break;
                case SqlType.UniqueIdentifier:
                    if (isNull) w.Byte(0); else { w.Byte(16); w.Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); } break;
                case SqlType.DateTime:
                    {
                        if (isNull) { w.Byte(0); break; }
                        DateTime d = v is DateTime dt ? dt : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        if (withLength) w.Byte(8); w.Int(days); w.Int((int)ticks); break;
                    }
                case SqlType.Decimal:
                    {
                        if (isNull) { w.Byte(0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), Math.Min((int)c.Scale, 28));
                        int[] bits = decimal.GetBits(d); int scale = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mag *= BigInteger.Pow(10, c.Scale - scale);
                        int len = DecimalLength(Precision(c)); byte[] mb = mag.ToByteArray();
                        w.Byte(len); w.Byte(d < 0 ? 0 : 1);
                        for (int i = 0; i < len - 1; i++) w.Byte(i < mb.Length ? mb[i] : 0);
                        break;
                    }
                default:
                    {
                        byte[] data = isNull ? null : c.Type switch
                        {
                            SqlType.VarBinary or SqlType.Image => v is byte[] b ? b : throw new InvalidOperationException("binary column " + c.Name + " holds " + v.GetType().Name),
                            SqlType.NVarChar or SqlType.NChar or SqlType.NText => Encoding.Unicode.GetBytes(Text(v)),
                            _ => Ansi.GetBytes(Text(v))
                        };
                        if (c.Type is SqlType.Text or SqlType.NText or SqlType.Image)
                        {
                            if (data == null) { w.Byte(0); break; }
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

        static string Text(object v) => v is string s ? s : v is DateTime d ? d.ToString("MMM d yyyy h:mmtt", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);

        // Reads one RPC parameter: name, status, TYPE_INFO and value; c gets the type so output values go back alike.
        static Param ReadParam(TdsReader r, Column c)
        {
            var p = new Param { Name = r.BVarChar() };
            p.IsOutput = (r.Byte() & 1) != 0;
            byte t = r.Byte();
            object v = null;
            switch (t)
            {
                case 0x1F: c.Type = SqlType.VarChar; c.Length = 1; break;
                case 0x30: c.Type = SqlType.TinyInt; v = r.Byte(); break;
                case 0x32: c.Type = SqlType.Bit; v = r.Byte() != 0; break;
                case 0x34: c.Type = SqlType.SmallInt; v = (short)r.UShort(); break;
                case 0x38: c.Type = SqlType.Int; v = r.Int(); break;
                case 0x7F: c.Type = SqlType.BigInt; v = r.Long(); break;
                case 0x3B: c.Type = SqlType.Float; v = (double)BitConverter.Int32BitsToSingle(r.Int()); break;
                case 0x3E: c.Type = SqlType.Float; v = BitConverter.Int64BitsToDouble(r.Long()); break;
                case 0x3C: c.Type = SqlType.Money; v = Money(r, 8); break;
                case 0x7A: c.Type = SqlType.Money; v = Money(r, 4); break;
                case 0x3D: c.Type = SqlType.DateTime; v = DateTimeValue(r, 8); break;
                case 0x3A: c.Type = SqlType.DateTime; v = DateTimeValue(r, 4); break;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        r.Byte();
                        int n = r.Byte();
                        c.Type = t switch { 0x68 => SqlType.Bit, 0x6D => SqlType.Float, 0x6E => SqlType.Money, 0x6F => SqlType.DateTime, 0x24 => SqlType.UniqueIdentifier, _ => SqlType.Int };
                        if (n == 0) { if (t == 0x26) c.Type = SqlType.Int; break; }
                        switch (t)
                        {
                            case 0x26:
                                c.Type = n switch { 1 => SqlType.TinyInt, 2 => SqlType.SmallInt, 8 => SqlType.BigInt, _ => SqlType.Int };
                                v = n switch { 1 => r.Byte(), 2 => (short)r.UShort(), 8 => r.Long(), _ => (object)r.Int() };
                                break;
                            case 0x68: v = r.Byte() != 0; break;
                            case 0x6D: v = n == 4 ? BitConverter.Int32BitsToSingle(r.Int()) : BitConverter.Int64BitsToDouble(r.Long()); break;
                            case 0x6E: v = Money(r, n); break;
                            case 0x6F: v = DateTimeValue(r, n); break;
                            case 0x24: v = new Guid(r.Bytes(16)); break;
                        }
                        break;
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = t == 0x28 ? 0 : r.Byte(), n = r.Byte();
                        c.Type = SqlType.DateTime;
                        if (n == 0) break;
                        long time = 0;
                        if (t != 0x28) { int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; for (int i = 0; i < tl; i++) time |= (long)r.Byte() << (8 * i); }
                        int days = t == 0x29 ? 0 : r.Byte() | r.Byte() << 8 | r.Byte() << 16;
                        var d = new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x2B) d = d.AddMinutes((short)r.UShort());
                        v = t == 0x29 ? new DateTime(1900, 1, 1).Add(d - new DateTime(1, 1, 1)) : d;
                        break;
                    }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    {
                        r.Byte(); c.Type = SqlType.Decimal; c.Precision = r.Byte(); c.Scale = r.Byte();
                        int n = r.Byte();
                        if (n == 0) break;
                        bool positive = r.Byte() == 1;
                        var mag = new BigInteger(r.Bytes(n - 1), isUnsigned: true);
                        decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, c.Scale);
                        v = positive ? d : -d;
                        break;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = r.UShort();
                        bool chars = t != 0xA5 && t != 0xAD, wide = t == 0xE7 || t == 0xEF;
                        if (chars) r.Bytes(5);
                        c.Type = t switch { 0xA7 => SqlType.VarChar, 0xAF => SqlType.Char, 0xE7 => SqlType.NVarChar, 0xEF => SqlType.NChar, _ => SqlType.VarBinary };
                        c.Length = max == 0xFFFF ? -1 : wide ? max / 2 : max;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = r.ULong();
                            if (total == ulong.MaxValue) data = null;
                            else
                            {
                                var ms = new MemoryStream();
                                for (uint chunk; (chunk = r.UInt()) != 0;) ms.Write(r.Bytes((int)chunk));
                                data = ms.ToArray();
                            }
                        }
                        else { int n = r.UShort(); data = n == 0xFFFF ? null : r.Bytes(n); }
                        v = data == null ? null : !chars ? data : wide ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                        break;
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        r.Int();
                        if (t != 0x22) r.Bytes(5);
                        c.Type = t == 0x23 ? SqlType.Text : t == 0x63 ? SqlType.NText : SqlType.Image;
                        c.Length = -1;
                        int n = r.Int();
                        if (n < 0) break;
                        byte[] data = r.Bytes(n);
                        v = t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : (object)Ansi.GetString(data);
                        break;
                    }
                case 0x27: case 0x2F: case 0x25: case 0x2D:
                    {
                        int max = r.Byte(); bool chars = t == 0x27 || t == 0x2F;
                        if (chars) r.Bytes(5);
                        c.Type = chars ? (t == 0x2F ? SqlType.Char : SqlType.VarChar) : SqlType.VarBinary; c.Length = max;
                        int n = r.Byte();
                        if (n == 0) break;
                        byte[] data = r.Bytes(n);
                        v = chars ? Ansi.GetString(data) : data;
                        break;
                    }
                default: throw new SqlErrorException(8016, "Parameter " + p.Name + ": TDS type 0x" + t.ToString("X2") + " is not handled by this stand-in.");
            }
            p.Type = c.Type; p.Value = v;
            return p;
        }

        static decimal Money(TdsReader r, int n) => n == 4 ? r.Int() / 10000m : (((long)r.Int() << 32) | r.UInt()) / 10000m;

        static DateTime DateTimeValue(TdsReader r, int n) => n == 4
            ? new DateTime(1900, 1, 1).AddDays(r.UShort()).AddMinutes(r.UShort())
            : new DateTime(1900, 1, 1).AddDays(r.Int()).AddTicks((long)Math.Round(r.UInt() * (TimeSpan.TicksPerSecond / 300.0)));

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
