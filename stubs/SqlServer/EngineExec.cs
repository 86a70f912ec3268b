// Stand-in for SQL Server (none can be had on this machine): runs parsed T-SQL statements. Control flow
// (SET, IF, BEGIN...END) is interpreted here; queries and DML are translated to SQLite
// (EngineSql.cs); DDL is turned into SQLite DDL plus rows in the stand-in's catalog tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class Var { public Column T; public object V; }

    sealed class Exec
    {
        readonly Engine eng; internal readonly St St; readonly Session sess;
        internal Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
        readonly List<StatementResult> results;
        string src = "";

        public Exec(Engine e, St st, Session s, List<StatementResult> res = null) { eng = e; St = st; sess = s; results = res ?? new(); }
        internal Db Db => St.Db;

        static TSqlFragment Parse(string sql)
        {
            var f = new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> errs);
            // Every parse error gets number 102 with the parser's own text, where SQL Server uses
            // several numbers, such as 156 near a keyword and 105 for an unclosed quote.
            if (errs.Count > 0) throw new SqlErrorException(102, errs[0].Message) { LineNumber = errs[0].Line };
            return f;
        }

        public List<StatementResult> Batch(string sql, IReadOnlyList<Param> ps)
        {
            try
            {
                foreach (var p in ps) Vars[At(p.Name)] = new Var { T = Ty(p.Type), V = p.Value is DBNull ? null : p.Value };
                src = sql;
                var script = (TSqlScript)Parse(sql);
                // GO splits the text into batches that all run in this one call, though SQL Server
                // itself takes GO as a syntax error; and any error ends the whole call, while SQL
                // Server goes on to the next statement after many errors, a constraint conflict
                // among them.
                foreach (var b in script.Batches) foreach (var x in b.Statements) Run(x);
                return results;
            }
            catch (SqlErrorException e) { e.Before = results; throw; }
        }

        public List<StatementResult> Rpc(string name, IReadOnlyList<Param> ps)
        {
            try
            {
                var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in ps) args[At(p.Name)] = p.Value is DBNull ? null : p.Value;
                Call(BaseName(name), args);
                return results;
            }
            catch (SqlErrorException e) { e.Before = results; throw; }
        }

        static string At(string n) => n.StartsWith("@") ? n : "@" + n;

        static string BaseName(string n)
        {
            var parts = n.Split('.'); var b = parts[^1].Trim();
            return b.StartsWith("[") && b.EndsWith("]") ? b[1..^1] : b;
        }

        (string text, CreateProcedureStatement p) Proc(string name)
        {
            if (Db.Procs.TryGetValue(name, out var c)) return c;
            var body = Engine.Scalar(St.Con, "SELECT body FROM __ss_objects WHERE type = 'P' AND name = @n", new() { ["@n"] = name }) as string;
            if (body == null) throw new SqlErrorException(2812, $"Could not find stored procedure '{name}'.");
            var script = (TSqlScript)Parse(body);
            var cp = script.Batches.SelectMany(b => b.Statements).OfType<CreateProcedureStatement>().FirstOrDefault()
                     ?? throw new SqlErrorException(2812, $"Could not find stored procedure '{name}'.");
            return Db.Procs[name] = (body, cp);
        }

        void Call(string name, Dictionary<string, object> args)
        {
            var (text, cp) = Proc(name);
            var inner = new Exec(eng, St, sess, results) { src = text };
            foreach (var p in cp.Parameters)
            {
                var pn = p.VariableName.Value; var t = TypeOf(p.DataType);
                object v;
                if (args.TryGetValue(pn, out var given)) v = given;
                else if (p.Value != null) v = Eval(p.Value);
                else throw new SqlErrorException(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
                // Arguments only go in: OUTPUT parameters are never sent back to the caller,
                // unlike SQL Server.
                inner.Vars[pn] = new Var { T = t, V = Coerce(v, t) };
            }
            foreach (var a in args.Keys) if (!inner.Vars.ContainsKey(a)) throw new SqlErrorException(8145, $"{a} is not a parameter for procedure {name}.");
            bool nocount = St.NoCount;
            try { foreach (var x in cp.StatementList.Statements) inner.Run(x); }
            finally { St.NoCount = nocount; }
        }

        string Text(TSqlFragment f) => f.StartOffset >= 0 && f.StartOffset + f.FragmentLength <= src.Length ? src.Substring(f.StartOffset, f.FragmentLength) : f.GetType().Name;

        SqlErrorException Unsupported(TSqlFragment f)
        {
            var t = System.Text.RegularExpressions.Regex.Replace(Text(f), @"\s+", " ").Trim();
            if (t.Length > 200) t = t[..200] + "...";
            return new SqlErrorException(40000, $"The SQL Server stand-in does not handle this statement: {t}") { LineNumber = f.StartLine };
        }

        void Run(TSqlStatement x)
        {
            try { RunCore(x); }
            catch (SqliteException e) { throw Engine.Map(e, St, Verb(x), TargetName(x)); }
            catch (SqlErrorException e) when (e.LineNumber == 1 && x.StartLine > 1) { e.LineNumber = x.StartLine; throw; }
        }

        static string Verb(TSqlStatement x) => x switch { InsertStatement => "INSERT", UpdateStatement => "UPDATE", DeleteStatement => "DELETE", _ => "ALTER TABLE" };
        static string TargetName(TSqlStatement x) => (x switch
        {
            InsertStatement i => i.InsertSpecification.Target, UpdateStatement u => u.UpdateSpecification.Target, DeleteStatement d => d.DeleteSpecification.Target, _ => null
        } as NamedTableReference)?.SchemaObject.BaseIdentifier.Value ?? (x as AlterTableStatement)?.SchemaObjectName.BaseIdentifier.Value ?? "";

        void RunCore(TSqlStatement x)
        {
            switch (x)
            {
                case SelectStatement sel: Select(sel); break;
                case InsertStatement or UpdateStatement or DeleteStatement: Dml((DataModificationStatement)x); break;
                case SetVariableStatement sv:
                    {
                        // Compound assignment such as SET @x += 1, and the cursor and method-call
                        // forms, raise 40000 here; SQL Server runs them.
                        if (sv.Expression == null || sv.CursorDefinition != null || sv.FunctionCallExists || sv.AssignmentKind != AssignmentKind.Equals) throw Unsupported(x);
                        var v = GetVar(sv.Variable.Name);
                        v.V = Coerce(Eval(sv.Expression), v.T);
                        break;
                    }
                case IfStatement ifs:
                    if (EvalBool(ifs.Predicate)) Run(ifs.ThenStatement); else if (ifs.ElseStatement != null) Run(ifs.ElseStatement);
                    break;
                case BeginEndBlockStatement be: foreach (var s in be.StatementList.Statements) Run(s); break;
                case PredicateSetStatement ps:
                    // Every other ON/OFF option, XACT_ABORT among them, is accepted and has no
                    // effect.
                    if (ps.Options.HasFlag(SetOptions.NoCount)) St.NoCount = ps.IsOn;
                    break; // ANSI_PADDING: SQLite has no such setting
                case CreateTableStatement ct: CreateTable(ct); break;
                case AlterTableAddTableElementStatement at: AlterAdd(at); break;
                case AlterTableConstraintModificationStatement ac:
                    if (ac.ConstraintEnforcement != ConstraintEnforcement.Check) throw Unsupported(x);
                    if (!Db.Tables.ContainsKey(ac.SchemaObjectName.BaseIdentifier.Value)) throw NoObject(ac.SchemaObjectName.BaseIdentifier.Value);
                    break; // constraints added by ALTER TABLE are enforced from the start
                case CreateProcedureStatement cp: CreateProc(cp); break;
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                    {
                        var n = o.BaseIdentifier.Value;
                        // IF EXISTS is not consulted: a missing procedure raises 3701 even where
                        // SQL Server would skip it.
                        if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE type = 'P' AND name = @n", new() { ["@n"] = n }) == null)
                            throw new SqlErrorException(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.");
                        Engine.Run(St.Con, "DELETE FROM __ss_objects WHERE type = 'P' AND name = @n", new() { ["@n"] = n });
                        Db.Procs.TryRemove(n, out _);
                    }
                    break;
                case BackupDatabaseStatement bd: Backup(bd); break;
                case DbccStatement dc:
                    // The database named in the call, a target percentage and TRUNCATEONLY or
                    // NOTRUNCATE are all ignored: the session's own file is rebuilt whole.
                    if (dc.Command != DbccCommand.ShrinkDatabase) throw Unsupported(x);
                    if (!St.Con.AutoCommit()) throw new SqlErrorException(2555, "Cannot perform SHRINKDATABASE operation inside a user transaction.");
                    Engine.Run(St.Con, "VACUUM");
                    break;
                // DECLARE, WHILE, RETURN, EXEC inside a batch, DROP TABLE and every other
                // statement not matched above raise 40000, where SQL Server runs them.
                default: throw Unsupported(x);
            }
        }

        static SqlErrorException NoObject(string n) => new(4902, $"Cannot find the object \"{n}\" because it does not exist or you do not have permissions.");

        internal Var GetVar(string name) => Vars.TryGetValue(name, out var v) ? v : throw new SqlErrorException(137, $"Must declare the scalar variable \"{name}\".");

        // ---- values
        internal object Eval(ScalarExpression e)
        {
            var tx = new Tx(this); var sql = tx.Expr(e, out var t);
            using var cmd = St.Con.CreateCommand(); cmd.CommandText = "SELECT " + sql; Engine.Bind(cmd, tx.Binds);
            var r = cmd.ExecuteScalar();
            return r is DBNull || r == null ? null : t != null ? Engine.ToClr(r, t) : r;
        }

        bool EvalBool(BooleanExpression b)
        {
            var tx = new Tx(this); var sql = tx.Bool(b);
            using var cmd = St.Con.CreateCommand(); cmd.CommandText = $"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END"; Engine.Bind(cmd, tx.Binds);
            return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
        }

        internal static object Coerce(object v, Column t)
        {
            if (v == null || v is DBNull) return null;
            var r = Engine.ToClr(Engine.ToSqlite(v), t);
            if (r is string s && t.Length > 0 && s.Length > t.Length) r = s[..t.Length];
            return r;
        }

        internal static Column Ty(SqlType t) => new Column { Type = t, Length = t is SqlType.VarChar or SqlType.NVarChar ? -1 : 0 };

        internal static Column TypeOf(DataTypeReference d)
        {
            if (d is not SqlDataTypeReference s) throw new SqlErrorException(2715, $"Column, parameter, or variable: Cannot find data type {d.Name.BaseIdentifier.Value}.");
            int P(int i, int def) => s.Parameters.Count > i ? (s.Parameters[i] is MaxLiteral ? -1 : int.Parse(s.Parameters[i].Value, CultureInfo.InvariantCulture)) : def;
            Column C(SqlType t, int len = 0, int p = 0) => new() { Type = t, Length = len, Precision = (byte)p };
            // Only int, bit, varchar, nvarchar, nchar, text and datetime are known; any other
            // type, such as bigint, decimal or char, raises 2715 where SQL Server accepts it.
            return s.SqlDataTypeOption switch
            {
                SqlDataTypeOption.Int => C(SqlType.Int, 0, 10), SqlDataTypeOption.Bit => C(SqlType.Bit, 0, 1),
                SqlDataTypeOption.VarChar => C(SqlType.VarChar, P(0, 1)),
                // The one nchar column (UserTable's Workstation) is only written and compared, never read back.
                SqlDataTypeOption.NVarChar or SqlDataTypeOption.NChar => C(SqlType.NVarChar, P(0, 1)),
                SqlDataTypeOption.Text => C(SqlType.Text, -1), SqlDataTypeOption.DateTime => C(SqlType.DateTime, 0, 23),
                _ => throw new SqlErrorException(2715, $"Column, parameter, or variable: Cannot find data type {s.SqlDataTypeOption}.")
            };
        }

        // ---- queries and DML
        void Select(SelectStatement sel)
        {
            // SELECT ... INTO raises 40000, where SQL Server creates the new table and fills it.
            if (sel.Into != null || sel.ComputeClauses?.Count > 0) throw Unsupported(sel);
            var t2 = new Tx(this); var q = t2.Query(sel.QueryExpression, out var cols);
            results.Add(Read(q, t2.Binds, cols));
        }

        StatementResult Read(string sql, Dictionary<string, object> binds, List<Column> cols)
        {
            using var cmd = St.Con.CreateCommand(); cmd.CommandText = sql; Engine.Bind(cmd, binds);
            using var r = cmd.ExecuteReader();
            var rs = new ResultSet { Columns = cols };
            while (r.Read()) { var a = new object[r.FieldCount]; r.GetValues(a); rs.Rows.Add(a.Select((o, i) => Engine.ToClr(o, cols[i])).ToArray()); }
            return new StatementResult { Rows = rs, RowCount = rs.Rows.Count, HasCount = !St.NoCount, Kind = DoneKind.Select };
        }

        void Dml(DataModificationStatement d)
        {
            var tx = new Tx(this); var sql = tx.Dml(d, out var table);
            using var cmd = St.Con.CreateCommand(); cmd.CommandText = sql; Engine.Bind(cmd, tx.Binds);
            long n;
            try { n = cmd.ExecuteNonQuery(); }
            catch (SqliteException e) when (e.SqliteExtendedErrorCode == 787 && table != null) { throw ForeignKeyError(cmd, d is DeleteStatement ? "DELETE" : d is InsertStatement ? "INSERT" : "UPDATE", table.Name); }
            var kind = d is InsertStatement ? DoneKind.Insert : d is UpdateStatement ? DoneKind.Update : DoneKind.Delete;
            if (kind == DoneKind.Insert && n > 0 && table?.Identity != null) St.Identity = SQLitePCL.raw.sqlite3_last_insert_rowid(St.Con.Handle);
            if (!St.NoCount) results.Add(new StatementResult { RowCount = n, HasCount = true, Kind = kind });
        }

        // SQLite does not say which foreign key failed: the statement is run again with the keys deferred,
        // foreign_key_check names the key, and the savepoint takes the statement back.
        SqlErrorException ForeignKeyError(SqliteCommand cmd, string verb, string table)
        {
            (string child, string parent, string col)? hit = null;
            Engine.Run(St.Con, "SAVEPOINT ss_fk; PRAGMA defer_foreign_keys = ON;");
            try
            {
                cmd.ExecuteNonQuery();
                using var chk = St.Con.CreateCommand();
                chk.CommandText = verb == "DELETE" ? "SELECT f.\"table\", f.parent, f.fkid FROM pragma_foreign_key_check() f WHERE f.parent = @t LIMIT 1"
                                                   : "SELECT f.\"table\", f.parent, f.fkid FROM pragma_foreign_key_check(@t) f LIMIT 1";
                chk.Parameters.AddWithValue("@t", table);
                using (var r = chk.ExecuteReader())
                    if (r.Read()) hit = (r.GetString(0), r.GetString(1), null);
                if (hit != null)
                {
                    var fk = hit.Value;
                    var col = Engine.Scalar(St.Con, "SELECT \"from\" FROM pragma_foreign_key_list(@c) WHERE \"table\" = @p COLLATE NOCASE LIMIT 1", new() { ["@c"] = fk.child, ["@p"] = fk.parent }) as string;
                    hit = (fk.child, fk.parent, col);
                }
            }
            catch (SqliteException) { }
            finally { Engine.Run(St.Con, "PRAGMA defer_foreign_keys = OFF; ROLLBACK TO ss_fk; RELEASE ss_fk;"); }
            if (hit == null) return Engine.Map(new SqliteException("FOREIGN KEY constraint failed", 19, 787), St, verb, table);
            var (c, p, cl) = hit.Value;
            var name = Engine.Scalar(St.Con, "SELECT name FROM __ss_objects WHERE type = 'F' AND parent = @c AND body = @p ORDER BY id LIMIT 1", new() { ["@c"] = c, ["@p"] = p }) as string ?? "";
            if (verb == "DELETE")
                return new SqlErrorException(547, $"The DELETE statement conflicted with the REFERENCE constraint \"{name}\". The conflict occurred in database \"{Db.Name}\", table \"dbo.{c}\", column '{cl}'.");
            var pcol = Engine.Scalar(St.Con, "SELECT \"to\" FROM pragma_foreign_key_list(@c) WHERE \"from\" = @f LIMIT 1", new() { ["@c"] = c, ["@f"] = cl }) as string ?? cl;
            return new SqlErrorException(547, $"The {verb} statement conflicted with the FOREIGN KEY constraint \"{name}\". The conflict occurred in database \"{Db.Name}\", table \"dbo.{p}\", column '{pcol}'.");
        }

        // ---- DDL
        void CreateProc(CreateProcedureStatement cp)
        {
            var n = cp.ProcedureReference.Name.BaseIdentifier.Value;
            if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE name = @n", new() { ["@n"] = n }) != null)
                throw new SqlErrorException(2714, $"There is already an object named '{n}' in the database.");
            Engine.Run(St.Con, "INSERT INTO __ss_objects(name, type, body) VALUES (@n, 'P', @b)", new() { ["@n"] = n, ["@b"] = Text(cp) });
            Db.Procs.TryRemove(n, out _);
        }

        static string SqliteType(Column c) => c.Type switch { SqlType.Int or SqlType.Bit => "INTEGER", SqlType.DateTime => "TEXT", _ => "TEXT COLLATE SSCI" };

        static int Prec(Column c) => c.Type switch { SqlType.VarChar or SqlType.NVarChar => c.Length, SqlType.Text => int.MaxValue, _ => c.Precision };

        // One column: its SQLite text, and its catalog row. nowLiteral: write a GETDATE() default as a constant (ALTER TABLE ADD).
        string ColumnDef(ColumnDefinition cd, Column c, bool identity, bool nowLiteral, out bool usesNow)
        {
            var sb = new System.Text.StringBuilder(Tx.Q(c.Name) + " " + SqliteType(c));
            usesNow = false;
            if (identity) sb.Append(" PRIMARY KEY AUTOINCREMENT");
            if (!c.Nullable) sb.Append(" NOT NULL");
            if (cd.DefaultConstraint != null)
            {
                var tx = new Tx(this); var d = tx.Expr(cd.DefaultConstraint.Expression, out _);
                if (tx.Binds.Count > 0) throw Unsupported(cd);
                if (tx.UsesNow && !nowLiteral) { sb.Append($" DEFAULT ({d})"); usesNow = true; }
                else
                {
                    var v = Engine.Scalar(St.Con, "SELECT " + d);
                    if (v != null && c.Type == SqlType.DateTime) v = Engine.Canon(Engine.ToDate(v));
                    usesNow = tx.UsesNow;
                    sb.Append(" DEFAULT " + Tx.Lit(v));
                }
            }
            if (cd.Constraints.Any(k => k is not NullableConstraintDefinition)) throw Unsupported(cd);
            if (c.Length > 0 && Tx.IsStr(c)) sb.Append($" CHECK (length({Tx.Q(c.Name)}) <= {c.Length})"); // SQL Server's error 8152
            return sb.ToString();
        }

        string ConstraintName(ConstraintDefinition k) => k.ConstraintIdentifier?.Value ?? throw Unsupported(k);

        string ConstraintSql(ConstraintDefinition k, TableInfo t)
        {
            var name = Tx.Q(ConstraintName(k));
            switch (k)
            {
                case CheckConstraintDefinition ck:
                    {
                        var tx = new Tx(this, t); var b = tx.Bool(ck.CheckCondition);
                        if (tx.Binds.Count > 0) throw Unsupported(k);
                        return $"CONSTRAINT {name} CHECK ({b})";
                    }
                case ForeignKeyConstraintDefinition fk when fk.DeleteAction == DeleteUpdateAction.NotSpecified && fk.UpdateAction == DeleteUpdateAction.NotSpecified:
                    return $"CONSTRAINT {name} FOREIGN KEY ({string.Join(", ", fk.Columns.Select(c => Tx.Q(c.Value)))}) REFERENCES {Tx.Q(fk.ReferenceTableName.BaseIdentifier.Value)}"
                        + $" ({string.Join(", ", fk.ReferencedTableColumns.Select(c => Tx.Q(c.Value)))})";
            }
            throw Unsupported(k);
        }

        void AddConstraintObject(ConstraintDefinition k, TableInfo t)
        {
            var type = k switch { UniqueConstraintDefinition => "PK", CheckConstraintDefinition => "C", _ => "F" };
            var name = ConstraintName(k);
            if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE name = @n", new() { ["@n"] = name }) != null)
                throw new SqlErrorException(2714, $"There is already an object named '{name}' in the database.");
            Engine.Run(St.Con, "INSERT INTO __ss_objects(name, type, parent, body) VALUES (@n, @t, @p, @b)",
                new() { ["@n"] = name, ["@t"] = type, ["@p"] = t.Name, ["@b"] = (k as ForeignKeyConstraintDefinition)?.ReferenceTableName.BaseIdentifier.Value });
        }

        void SaveColumn(TableInfo t, Column c, bool ident) =>
            Engine.Run(St.Con, "INSERT INTO __ss_columns(tbl, ord, name, type, len, prec, nullable, ident) VALUES (@t, @o, @n, @ty, @l, @p, @nu, @i)",
                new() { ["@t"] = t.Name, ["@o"] = t.Cols.IndexOf(c), ["@n"] = c.Name, ["@ty"] = c.Type.ToString(), ["@l"] = c.Length, ["@p"] = Prec(c), ["@nu"] = c.Nullable, ["@i"] = ident });

        void CreateTable(CreateTableStatement ct)
        {
            var n = ct.SchemaObjectName.BaseIdentifier.Value;
            // Temporary (#) tables raise 40000; SQL Server creates them in tempdb.
            if (n.StartsWith("#") || ct.AsNode || ct.AsEdge || ct.SelectStatement != null) throw Unsupported(ct);
            if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE name = @n", new() { ["@n"] = n }) != null)
                throw new SqlErrorException(2714, $"There is already an object named '{n}' in the database.");
            var t = new TableInfo { Name = n };
            var def = ct.Definition;
            var pk = def.TableConstraints.OfType<UniqueConstraintDefinition>().FirstOrDefault(u => u.IsPrimaryKey);
            var pkCols = pk?.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList() ?? new List<string>();
            foreach (var cd in def.ColumnDefinitions)
            {
                if (cd.ComputedColumnExpression != null) throw Unsupported(cd);
                var c = TypeOf(cd.DataType); c.Name = cd.ColumnIdentifier.Value;
                c.Nullable = cd.IdentityOptions == null && !pkCols.Contains(c.Name, StringComparer.OrdinalIgnoreCase) && cd.Constraints.OfType<NullableConstraintDefinition>().All(k => k.Nullable);
                // The seed and increment of IDENTITY(seed, increment) are not read: SQLite numbers
                // rows itself, the first as 1 and each next one above the largest used, where SQL
                // Server starts at the seed and steps by the increment.
                if (cd.IdentityOptions != null) t.Identity = c.Name;
                t.Cols.Add(c);
            }
            if (pk != null && !(pkCols.Count == 1 && pkCols[0].Equals(t.Identity, StringComparison.OrdinalIgnoreCase)))
                throw Unsupported(ct); // a key is the identity column: SQLite numbers rows itself only through the INTEGER PRIMARY KEY
            var parts = new List<string>();
            foreach (var cd in def.ColumnDefinitions)
            {
                var c = t.Find(cd.ColumnIdentifier.Value);
                parts.Add(ColumnDef(cd, c, c.Name == t.Identity, false, out _));
            }
            // Table-level UNIQUE constraints and foreign keys with ON DELETE or ON UPDATE actions
            // raise 40000 through ConstraintSql, as a primary key off the identity column does
            // above; SQL Server accepts each.
            foreach (var k in def.TableConstraints.Where(k => k != pk)) parts.Add(ConstraintSql(k, t));
            Engine.Run(St.Con, $"CREATE TABLE {Tx.Q(n)} (\n  {string.Join(",\n  ", parts)}\n)");
            Engine.Run(St.Con, "INSERT INTO __ss_objects(name, type) VALUES (@n, 'U')", new() { ["@n"] = n });
            foreach (var c in t.Cols) SaveColumn(t, c, c.Name == t.Identity);
            foreach (var k in def.TableConstraints) AddConstraintObject(k, t);
            Db.Tables[n] = t;
        }

        void AlterAdd(AlterTableAddTableElementStatement at)
        {
            var n = at.SchemaObjectName.BaseIdentifier.Value;
            if (!Db.Tables.TryGetValue(n, out var t)) throw NoObject(n);
            var def = at.Definition;
            foreach (var cd in def.ColumnDefinitions)
            {
                if (cd.IdentityOptions != null || cd.ComputedColumnExpression != null) throw Unsupported(cd);
                var c = TypeOf(cd.DataType); c.Name = cd.ColumnIdentifier.Value;
                c.Nullable = cd.Constraints.OfType<NullableConstraintDefinition>().All(k => k.Nullable);
                // NOT NULL without a DEFAULT is refused even on an empty table; SQL Server allows
                // it there and fails only when rows exist.
                if (!c.Nullable && cd.DefaultConstraint == null) throw Unsupported(cd);
                t.Cols.Add(c);
                var sql = ColumnDef(cd, c, false, true, out var usesNow);
                Engine.Run(St.Con, $"ALTER TABLE {Tx.Q(n)} ADD COLUMN {sql}");
                if (usesNow)
                {   // SQLite adds a column only with a constant default: existing rows take the time now, new rows GETDATE()
                    Engine.Run(St.Con, $"UPDATE {Tx.Q(n)} SET {Tx.Q(c.Name)} = {Tx.Q(c.Name)}");
                    var real = ColumnDef(cd, c, false, false, out _);
                    RewriteSchema(n, s => s.Replace(sql, real));
                }
                SaveColumn(t, c, false);
            }
            foreach (var k in def.TableConstraints)
            {
                var clause = ConstraintSql(k, t);
                // Only foreign keys are tested against existing rows: a CHECK constraint added
                // this way is not, where SQL Server's default WITH CHECK tests both kinds.
                if (at.ExistingRowsCheckEnforcement != ConstraintEnforcement.NoCheck && k is ForeignKeyConstraintDefinition fk)
                {
                    var bad = $"SELECT 1 FROM {Tx.Q(n)} c WHERE {string.Join(" AND ", fk.Columns.Select(x => "c." + Tx.Q(x.Value) + " IS NOT NULL"))} AND NOT EXISTS (SELECT 1 FROM {Tx.Q(fk.ReferenceTableName.BaseIdentifier.Value)} p WHERE {string.Join(" AND ", fk.Columns.Select((x, i) => "p." + Tx.Q(fk.ReferencedTableColumns[i].Value) + " = c." + Tx.Q(x.Value)))}) LIMIT 1";
                    if (Engine.Scalar(St.Con, bad) != null)
                        throw new SqlErrorException(547, $"The ALTER TABLE statement conflicted with the FOREIGN KEY constraint \"{ConstraintName(k)}\". The conflict occurred in database \"{Db.Name}\", table \"dbo.{n}\".");
                }
                RewriteSchema(n, s => s.Substring(0, s.LastIndexOf(')')).TrimEnd() + ",\n  " + clause + "\n)");
                AddConstraintObject(k, t);
            }
        }

        // SQLite takes foreign keys and checks only in CREATE TABLE: the stored CREATE TABLE text is edited in
        // place (they change nothing in how rows are stored), as SQLite's documentation describes for such changes.
        void RewriteSchema(string table, Func<string, string> edit)
        {
            var old = (string)Engine.Scalar(St.Con, "SELECT sql FROM sqlite_schema WHERE type = 'table' AND name = @n", new() { ["@n"] = table });
            var sql = edit(old);
            var ver = Convert.ToInt64(Engine.Scalar(St.Con, "PRAGMA schema_version"));
            Engine.Run(St.Con, "PRAGMA writable_schema = ON");
            try { Engine.Run(St.Con, "UPDATE sqlite_schema SET sql = @s WHERE type = 'table' AND name = @n", new() { ["@s"] = sql, ["@n"] = table }); }
            finally { Engine.Run(St.Con, $"PRAGMA schema_version = {ver + 1}"); Engine.Run(St.Con, "PRAGMA writable_schema = OFF"); }
        }

        void Backup(BackupDatabaseStatement bd)
        {
            var dbName = bd.DatabaseName.Value ?? Convert.ToString(Eval((ScalarExpression)bd.DatabaseName.ValueExpression));
            if (bd.Devices.Count != 1 || bd.Devices[0].DeviceType != DeviceType.Disk || bd.Files.Count > 0) throw Unsupported(bd);
            var file = Convert.ToString(Eval(bd.Devices[0].PhysicalDevice), CultureInfo.InvariantCulture);
            if (!St.Con.AutoCommit()) throw new SqlErrorException(3021, "Cannot perform a backup or restore operation within a transaction.");
            var dir = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!Directory.Exists(dir)) throw new SqlErrorException(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
            SqliteConnection con = St.Con; bool own = false;
            if (!dbName.Equals(Db.Name, StringComparison.OrdinalIgnoreCase))
            {
                var path = Path.Combine(Path.GetDirectoryName(Db.Path), dbName + ".sqlite");
                if (!File.Exists(path)) throw new SqlErrorException(911, $"Database '{dbName}' does not exist. Make sure that the name is entered correctly.");
                con = Engine.Connect(path); own = true;
            }
            try
            {
                // An existing file is replaced by a SQLite copy of the database and WITH options
                // are not read; SQL Server writes its own backup format and by default appends a
                // new backup set to an existing file.
                if (File.Exists(file)) File.Delete(file);
                Engine.Run(con, "VACUUM INTO @f", new() { ["@f"] = file });
            }
            finally { if (own) con.Dispose(); }
        }
    }
}
