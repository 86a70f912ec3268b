// Stand-in for SQL Server (none can be had on this machine): engine core. Each catalog is one SQLite
// file in the data folder; the declared T-SQL column types and the stored procedures live in catalog
// tables of the stand-in's own (__ss_objects, __ss_columns) inside that file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class TableInfo
    {
        public string Name; public List<Column> Cols = new(); public string Identity;
        public Column Find(string n) => Cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase));
    }

    sealed class Db
    {
        public string Name, Path;
        // shared by the sessions of one catalog, each running on its own connection (SQLite does the locking)
        public ConcurrentDictionary<string, TableInfo> Tables = new(StringComparer.OrdinalIgnoreCase);
        public ConcurrentDictionary<string, (string, CreateProcedureStatement)> Procs = new(StringComparer.OrdinalIgnoreCase);
    }

    sealed class St
    {
        public Db Db; public SqliteConnection Con; public bool NoCount; public object Identity;
    }

    public sealed partial class Engine
    {
        string folder;
        readonly Dictionary<string, Db> dbs = new(StringComparer.OrdinalIgnoreCase);
        internal const string DtFormat = "yyyy-MM-dd HH:mm:ss.fff";
        internal const string NowSql = "ss_now()";

        void Init(string dataFolder) { folder = dataFolder; Directory.CreateDirectory(folder); }

        Session OpenCore(string database)
        {
            if (database.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlErrorException(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            Db db;
            lock (dbs)
                if (!dbs.TryGetValue(database, out db))
                {   // catalog names are not case-sensitive: an existing file of any case is that catalog
                    var path = Directory.GetFiles(folder, "*.sqlite").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), database, StringComparison.OrdinalIgnoreCase));
                    // A catalog name with no file gets a new empty file here, so any valid name
                    // opens; SQL Server refuses a database that does not exist with error 4060.
                    dbs[database] = db = new Db { Name = database, Path = path ?? Path.Combine(folder, database + ".sqlite") };
                }
            var st = new St { Db = db, Con = Connect(db.Path) };
            lock (db)
            {
                Run(st.Con, "PRAGMA journal_mode=WAL;");
                Run(st.Con, @"CREATE TABLE IF NOT EXISTS __ss_objects(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL COLLATE SSCI UNIQUE, type TEXT NOT NULL, parent TEXT COLLATE SSCI, body TEXT);
                    CREATE TABLE IF NOT EXISTS __ss_columns(tbl TEXT NOT NULL COLLATE SSCI, ord INTEGER, name TEXT NOT NULL COLLATE SSCI, type TEXT, len INTEGER, prec INTEGER, nullable INTEGER, ident INTEGER);");
                LoadCatalog(st);
            }
            return new Session { Database = database, EngineState = st };
        }

        static readonly CompareInfo Ci = CultureInfo.InvariantCulture.CompareInfo;

        internal static SqliteConnection Connect(string path)
        {
            var con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 30 }.ToString());
            con.Open();
            // SQL Server's default collation: case-insensitive, trailing blanks ignored.
            con.CreateCollation("SSCI", (a, b) => Ci.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CompareOptions.IgnoreCase));
            con.CreateFunction("ss_dt", (object v) => v == null ? null : Canon(ToDate(v)), true);
            con.CreateFunction("ss_dateadd", (string part, object n, object d) => d == null || n == null ? null : Canon(DateAdd(part, Convert.ToDouble(n, CultureInfo.InvariantCulture), ToDate(d))), true);
            con.CreateFunction("ss_now", () => Canon(DateTime.Now), false);
            Run(con, "PRAGMA foreign_keys=ON;");
            return con;
        }

        static string Str(object o) => Convert.ToString(o, CultureInfo.InvariantCulture);

        internal static void Run(SqliteConnection con, string sql, Dictionary<string, object> ps = null)
        {
            using var cmd = con.CreateCommand(); cmd.CommandText = sql; Bind(cmd, ps); cmd.ExecuteNonQuery();
        }

        internal static void Bind(SqliteCommand cmd, Dictionary<string, object> ps)
        {
            if (ps == null) return;
            foreach (var kv in ps) cmd.Parameters.AddWithValue(kv.Key, ToSqlite(kv.Value));
        }

        internal static object ToSqlite(object v) => v switch { null => DBNull.Value, DateTime d => Canon(d), bool b => b ? 1L : 0L, int i => (long)i, _ => v };

        internal static void LoadCatalog(St st)
        {
            var db = st.Db; db.Procs.Clear();
            var tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
            using var cmd = st.Con.CreateCommand();
            cmd.CommandText = "SELECT o.name, c.name, c.type, c.len, c.prec, c.nullable, c.ident FROM __ss_objects o JOIN __ss_columns c ON c.tbl = o.name WHERE o.type = 'U' ORDER BY o.name, c.ord";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                if (!tables.TryGetValue(r.GetString(0), out var t)) tables[r.GetString(0)] = t = new TableInfo { Name = r.GetString(0) };
                var c = new Column { Name = r.GetString(1), Type = Enum.Parse<SqlType>(r.GetString(2)), Length = r.GetInt32(3), Precision = (byte)(r.GetString(2) is "VarChar" or "NVarChar" or "Text" ? 0 : r.GetInt32(4)), Nullable = r.GetInt32(5) != 0 };
                t.Cols.Add(c); if (r.GetInt32(6) != 0) t.Identity = c.Name;
            }
            foreach (var k in db.Tables.Keys.Except(tables.Keys, StringComparer.OrdinalIgnoreCase).ToList()) db.Tables.TryRemove(k, out _);
            foreach (var kv in tables) db.Tables[kv.Key] = kv.Value;
        }

        static St S(Session s) => (St)s.EngineState ?? throw new SqlErrorException(40000, "The session is closed.");

        List<StatementResult> BatchCore(Session s, string sql, IReadOnlyList<Param> ps)
        {
            var st = S(s);
            try { return new Exec(this, st, s).Batch(sql, ps); } finally { s.InTransaction = !st.Con.AutoCommit(); }
        }

        List<StatementResult> ProcedureCore(Session s, string name, IReadOnlyList<Param> ps)
        {
            var st = S(s);
            try { return new Exec(this, st, s).Rpc(name, ps); } finally { s.InTransaction = !st.Con.AutoCommit(); }
        }

        void BeginCore(Session s) { var st = S(s); if (st.Con.AutoCommit()) Run(st.Con, "BEGIN"); s.InTransaction = true; }
        void CommitCore(Session s) { var st = S(s); if (!st.Con.AutoCommit()) Run(st.Con, "COMMIT"); s.InTransaction = false; }
        void RollbackCore(Session s) { var st = S(s); if (!st.Con.AutoCommit()) { Run(st.Con, "ROLLBACK"); LoadCatalog(st); } s.InTransaction = false; }
        void CloseCore(Session s)
        {
            if (s.EngineState is not St st) return;
            if (!st.Con.AutoCommit()) try { Run(st.Con, "ROLLBACK"); } catch (SqliteException) { }
            st.Con.Dispose();
            s.EngineState = null;
        }

        // ---- dates: stored as sortable text "yyyy-MM-dd HH:mm:ss.fff"
        // rounded as SQL Server's datetime is, to 1/300 of a second, so a value read and sent back compares equal
        internal static string Canon(DateTime d)
        {
            const double tick = TimeSpan.TicksPerSecond / 300.0;
            var t = d.Date.AddTicks((long)Math.Round(Math.Round(d.TimeOfDay.Ticks / tick) * tick));
            return t.ToString(DtFormat, CultureInfo.InvariantCulture);
        }
        static readonly string[] DateFormats = { DtFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.FFFFFFF" };
        internal static DateTime ToDate(object v)
        {
            switch (v)
            {
                case DateTime d: return d;
                case string s:
                    s = s.Trim();
                    if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d1)) return d1;
                    if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d1)) return d1;
                    if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out d1)) return d1;
                    break;
                case long l: return new DateTime(1900, 1, 1).AddDays(l);
                case double x: return new DateTime(1900, 1, 1).AddDays(x);
            }
            throw new SqlErrorException(241, "Conversion failed when converting date and/or time from character string.");
        }
        // DATEADD: the program adds days only.
        static DateTime DateAdd(string p, double n, DateTime d) =>
            p.ToLowerInvariant() is "dd" or "d" or "day" ? d.AddDays((int)Math.Truncate(n)) : throw new SqlErrorException(155, $"'{p}' is not a recognized datepart option.");

        // ---- values read from SQLite, converted to the CLR type of the declared column type
        internal static object ToClr(object v, Column c)
        {
            if (v == null || v is DBNull) return null;
            var ci = CultureInfo.InvariantCulture;
            try
            {
                switch (c.Type)
                {
                    // A string is parsed as a decimal first, so '1.5' becomes 2 and '2.5' becomes
                    // 2 (Convert rounds half to even), and a stored REAL is rounded the same way;
                    // SQL Server fails on '1.5' with error 245 and truncates a float.
                    case SqlType.Int: return Convert.ToInt32(v is string s0 ? decimal.Parse(s0, ci) : v, ci);
                    // Only numbers convert: a string such as 'true' fails with 245 here, while SQL
                    // Server takes 'TRUE' and 'FALSE' for bit.
                    case SqlType.Bit: return Convert.ToDouble(v, ci) != 0;
                    case SqlType.DateTime: return ToDate(v);
                    default: return Str(v);
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                throw new SqlErrorException(245, $"Conversion failed when converting the value '{Str(v)}' to data type {c.Type.ToString().ToLowerInvariant()}.");
            }
        }

        // ---- SQLite errors as SQL Server errors
        internal static SqlErrorException Map(SqliteException e, St st, string verb, string table)
        {
            string m = e.Message, db = st.Db.Name;
            int i = m.IndexOf("SQLite Error", StringComparison.Ordinal); if (i >= 0) { int j = m.IndexOf(": '", i); if (j > 0) m = m.Substring(j + 3).TrimEnd('.', '\''); }
            string Obj(string t) => "dbo." + t;
            switch (e.SqliteExtendedErrorCode)
            {
                case 787: // foreign key
                    {
                        // SQLite does not say which key failed: named when only one key can have failed
                        var fks = Names(st, verb == "DELETE" ? "body" : "parent", table);
                        // The key is named only when exactly one key can have failed, otherwise
                        // the quotes stay empty, and the message leaves off the column that SQL
                        // Server names at its end.
                        if (verb == "DELETE")
                            return new SqlErrorException(547, $"The DELETE statement conflicted with the REFERENCE constraint \"{(fks.Count == 1 ? fks[0].name : "")}\". The conflict occurred in database \"{db}\", table \"{Obj(fks.Count == 1 ? fks[0].parent : table)}\".");
                        return new SqlErrorException(547, $"The {verb} statement conflicted with the FOREIGN KEY constraint \"{(fks.Count == 1 ? fks[0].name : "")}\". The conflict occurred in database \"{db}\", table \"{Obj(fks.Count == 1 ? fks[0].body : table)}\".");
                    }
                case 275:
                    if (m.Contains("length(")) return new SqlErrorException(8152, "String or binary data would be truncated.") { State = 14 };
                    var ck = m.Contains(": ") ? m.Substring(m.LastIndexOf(": ", StringComparison.Ordinal) + 2) : "";
                    return new SqlErrorException(547, $"The {verb} statement conflicted with the CHECK constraint \"{ck}\". The conflict occurred in database \"{db}\", table \"{Obj(table)}\".");
                case 1299:
                    var col = m.Contains('.') ? m.Substring(m.LastIndexOf('.') + 1) : m;
                    return new SqlErrorException(515, $"Cannot insert the value NULL into column '{col}', table '{db}.dbo.{table}'; column does not allow nulls. {verb} fails.");
            }
            if (m.StartsWith("no such table: ")) return new SqlErrorException(208, $"Invalid object name '{m.Substring(15).Replace("main.", "")}'.");
            if (m.StartsWith("no such column: ")) return new SqlErrorException(207, $"Invalid column name '{m.Substring(16).Split('.').Last()}'.");
            if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new SqlErrorException(1222, "Lock request time out period exceeded.");
            return new SqlErrorException(50000, "SQLite: " + m);
        }

        static List<(string name, string parent, string body)> Names(St st, string field, string table)
        {
            var l = new List<(string, string, string)>();
            using var cmd = st.Con.CreateCommand();
            cmd.CommandText = $"SELECT name, parent, body FROM __ss_objects WHERE type = 'F' AND {field} = @t"; cmd.Parameters.AddWithValue("@t", table);
            using var r = cmd.ExecuteReader();
            while (r.Read()) l.Add((r.GetString(0), r.GetString(1), r.GetString(2)));
            return l;
        }

        internal static object Scalar(SqliteConnection con, string sql, Dictionary<string, object> ps = null)
        {
            using var cmd = con.CreateCommand(); cmd.CommandText = sql; Bind(cmd, ps);
            var r = cmd.ExecuteScalar(); return r is DBNull ? null : r;
        }
    }

    static class SqliteExt
    {
        // SQLite's own autocommit flag says whether a transaction is open on the connection.
        public static bool AutoCommit(this SqliteConnection c) => SQLitePCL.raw.sqlite3_get_autocommit(c.Handle) != 0;
    }
}
