// Stand-in for SQL Server (none can be had on this machine): runs parsed T-SQL statements. Control flow
// (DECLARE, SET, IF, WHILE, RETURN, EXECUTE) is interpreted here; queries and DML are translated to SQLite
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
        sealed class ReturnSignal : Exception { public int Status; }
        sealed class BreakSignal : Exception { public bool Continue; }

        readonly Engine eng; internal readonly St St; readonly Session sess;
        internal Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
        readonly List<StatementResult> results;
        string src = "";

        public Exec(Engine e, St st, Session s, List<StatementResult> res = null) { eng = e; St = st; sess = s; results = res ?? new(); }
        internal Db Db => St.Db;

        static TSqlFragment Parse(string sql)
        {
            var f = new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> errs);
            if (errs.Count > 0) throw new SqlErrorException(102, errs[0].Message) { LineNumber = errs[0].Line };
            return f;
        }

        public List<StatementResult> Batch(string sql, IReadOnlyList<Param> ps)
        {
            try
            {
                foreach (var p in ps ?? Array.Empty<Param>()) Vars[At(p.Name)] = new Var { T = Ty(p.Type), V = p.Value is DBNull ? null : p.Value };
                src = sql;
                var script = (TSqlScript)Parse(sql);
                try { foreach (var b in script.Batches) foreach (var x in b.Statements) Run(x); }
                catch (ReturnSignal) { }
                foreach (var p in ps ?? Array.Empty<Param>()) if (p.IsOutput) p.Value = Vars[At(p.Name)].V;
                return results;
            }
            catch (SqlErrorException e) { e.Before = results; throw; }
        }

        public List<StatementResult> Rpc(string name, IReadOnlyList<Param> ps, out int status)
        {
            try
            {
                name = BaseName(name);
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    status = 0;
                    var sql = Convert.ToString(ps.Count > 0 ? ps[0].Value : null);
                    var rest = ps.Skip(2).ToList();
                    var r = Batch(sql, rest); return r;
                }
                var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in ps ?? Array.Empty<Param>()) args[At(p.Name)] = p.Value is DBNull ? null : p.Value;
                var outs = Call(name, args, out status);
                foreach (var p in ps ?? Array.Empty<Param>()) if (p.IsOutput && outs.TryGetValue(At(p.Name), out var v)) p.Value = v;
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

        Dictionary<string, object> Call(string name, Dictionary<string, object> args, out int status)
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
                inner.Vars[pn] = new Var { T = t, V = Coerce(v, t) };
            }
            foreach (var a in args.Keys) if (!inner.Vars.ContainsKey(a)) throw new SqlErrorException(8145, $"{a} is not a parameter for procedure {name}.");
            bool nocount = St.NoCount; status = 0;
            try { foreach (var x in cp.StatementList.Statements) inner.Run(x); }
            catch (ReturnSignal r) { status = r.Status; }
            finally { St.NoCount = nocount; }
            var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in cp.Parameters) if (p.Modifier == ParameterModifier.Output) outs[p.VariableName.Value] = inner.Vars[p.VariableName.Value].V;
            return outs;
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
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var t = TypeOf(d.DataType);
                        Vars[d.VariableName.Value] = new Var { T = t, V = d.Value == null ? null : Coerce(Eval(d.Value), t) };
                    }
                    break;
                case SetVariableStatement sv:
                    {
                        if (sv.Expression == null || sv.CursorDefinition != null || sv.FunctionCallExists) throw Unsupported(x);
                        var v = GetVar(sv.Variable.Name);
                        var e = sv.AssignmentKind == AssignmentKind.Equals ? sv.Expression
                            : new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = sv.AssignmentKind switch
                            {
                                AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                                AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide, _ => throw Unsupported(x)
                            } };
                        v.V = Coerce(Eval(e), v.T);
                        break;
                    }
                case IfStatement ifs:
                    if (EvalBool(ifs.Predicate)) Run(ifs.ThenStatement); else if (ifs.ElseStatement != null) Run(ifs.ElseStatement);
                    break;
                case WhileStatement ws:
                    while (EvalBool(ws.Predicate))
                    {
                        try { Run(ws.Statement); }
                        catch (BreakSignal b) { if (!b.Continue) break; }
                    }
                    break;
                case BreakStatement: throw new BreakSignal();
                case ContinueStatement: throw new BreakSignal { Continue = true };
                case BeginEndBlockStatement be: foreach (var s in be.StatementList.Statements) Run(s); break;
                case ReturnStatement rs: throw new ReturnSignal { Status = rs.Expression == null ? 0 : Convert.ToInt32(Eval(rs.Expression) ?? 0, CultureInfo.InvariantCulture) };
                case ExecuteStatement es: ExecProc(es); break;
                case PredicateSetStatement ps:
                    if (ps.Options.HasFlag(SetOptions.NoCount)) St.NoCount = ps.IsOn;
                    break; // ANSI_PADDING, ANSI_NULLS, QUOTED_IDENTIFIER...: SQLite has no such settings
                case SetTransactionIsolationLevelStatement: break;
                case BeginTransactionStatement: if (St.Con.AutoCommit()) Engine.Run(St.Con, "BEGIN"); break;
                case CommitTransactionStatement: if (!St.Con.AutoCommit()) Engine.Run(St.Con, "COMMIT"); break;
                case RollbackTransactionStatement rt:
                    if (rt.Name != null) throw Unsupported(x);
                    if (St.Con.AutoCommit()) throw new SqlErrorException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    Engine.Run(St.Con, "ROLLBACK"); ReloadCatalog();
                    break;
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
                        if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE type = 'P' AND name = @n", new() { ["@n"] = n }) == null)
                        {
                            if (dp.IsIfExists) continue;
                            throw new SqlErrorException(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.");
                        }
                        Engine.Run(St.Con, "DELETE FROM __ss_objects WHERE type = 'P' AND name = @n", new() { ["@n"] = n });
                        Db.Procs.TryRemove(n, out _);
                    }
                    break;
                case DropTableStatement dt:
                    foreach (var o in dt.Objects)
                    {
                        var n = o.BaseIdentifier.Value;
                        if (!Db.Tables.ContainsKey(n)) { if (dt.IsIfExists) continue; throw new SqlErrorException(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                        Engine.Run(St.Con, $"DROP TABLE {Tx.Q(n)}; DELETE FROM __ss_columns WHERE tbl = @n; DELETE FROM __ss_objects WHERE name = @n OR (parent = @n AND type <> 'P');", new() { ["@n"] = n });
                        Db.Tables.TryRemove(n, out _);
                    }
                    break;
                case BackupDatabaseStatement bd: Backup(bd); break;
                case DbccStatement dc:
                    if (dc.Command != DbccCommand.ShrinkDatabase) throw Unsupported(x);
                    if (!St.Con.AutoCommit()) throw new SqlErrorException(2555, "Cannot perform SHRINKDATABASE operation inside a user transaction.");
                    Engine.Run(St.Con, "VACUUM");
                    break;
                case PrintStatement: break;
                case RaiseErrorStatement re:
                    {
                        var msg = Convert.ToString(Eval(re.FirstParameter), CultureInfo.InvariantCulture);
                        var sev = Convert.ToInt32(Eval(re.SecondParameter) ?? 16, CultureInfo.InvariantCulture);
                        if (sev <= 10) break;
                        throw new SqlErrorException(50000, msg) { Class = (byte)Math.Min(sev, 18), LineNumber = x.StartLine };
                    }
                default: throw Unsupported(x);
            }
        }

        internal void ReloadCatalog() => Engine.LoadCatalog(St);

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

        internal static Column Ty(SqlType t) => t switch
        {
            SqlType.VarChar or SqlType.NVarChar or SqlType.Char or SqlType.NChar or SqlType.VarBinary => new Column { Type = t, Length = -1 },
            SqlType.Decimal => new Column { Type = t, Precision = 38, Scale = 10 }, SqlType.Money => new Column { Type = t, Precision = 19, Scale = 4 },
            _ => new Column { Type = t }
        };

        internal static Column TypeOf(DataTypeReference d)
        {
            if (d is not SqlDataTypeReference s)
            {
                var n = (d as UserDataTypeReference)?.Name.BaseIdentifier.Value;
                if (string.Equals(n, "sysname", StringComparison.OrdinalIgnoreCase)) return new Column { Type = SqlType.NVarChar, Length = 128 };
                throw new SqlErrorException(2715, $"Column, parameter, or variable: Cannot find data type {n}.");
            }
            int P(int i, int def) => s.Parameters.Count > i ? (s.Parameters[i] is MaxLiteral ? -1 : int.Parse(s.Parameters[i].Value, CultureInfo.InvariantCulture)) : def;
            Column C(SqlType t, int len = 0, int p = 0, int sc = 0) => new() { Type = t, Length = len, Precision = (byte)p, Scale = (byte)sc };
            return s.SqlDataTypeOption switch
            {
                SqlDataTypeOption.Int => C(SqlType.Int, 0, 10), SqlDataTypeOption.BigInt => C(SqlType.BigInt, 0, 19), SqlDataTypeOption.SmallInt => C(SqlType.SmallInt, 0, 5),
                SqlDataTypeOption.TinyInt => C(SqlType.TinyInt, 0, 3), SqlDataTypeOption.Bit => C(SqlType.Bit, 0, 1),
                SqlDataTypeOption.VarChar => C(SqlType.VarChar, P(0, 1)), SqlDataTypeOption.NVarChar => C(SqlType.NVarChar, P(0, 1)),
                SqlDataTypeOption.Char => C(SqlType.Char, P(0, 1)), SqlDataTypeOption.NChar => C(SqlType.NChar, P(0, 1)),
                SqlDataTypeOption.Text => C(SqlType.Text, -1), SqlDataTypeOption.NText => C(SqlType.NText, -1),
                SqlDataTypeOption.DateTime or SqlDataTypeOption.SmallDateTime or SqlDataTypeOption.Date or SqlDataTypeOption.DateTime2 => C(SqlType.DateTime, 0, 23, 3),
                SqlDataTypeOption.Decimal or SqlDataTypeOption.Numeric => C(SqlType.Decimal, 0, P(0, 18), P(1, 0)),
                SqlDataTypeOption.Money or SqlDataTypeOption.SmallMoney => C(SqlType.Money, 0, 19, 4),
                SqlDataTypeOption.Float or SqlDataTypeOption.Real => C(SqlType.Float, 0, 53),
                SqlDataTypeOption.VarBinary or SqlDataTypeOption.Binary => C(SqlType.VarBinary, P(0, 1)), SqlDataTypeOption.Image => C(SqlType.Image, -1),
                SqlDataTypeOption.UniqueIdentifier => C(SqlType.UniqueIdentifier, 0),
                _ => throw new SqlErrorException(2715, $"Column, parameter, or variable: Cannot find data type {s.SqlDataTypeOption}.")
            };
        }

        // ---- queries and DML
        void Select(SelectStatement sel)
        {
            if (sel.Into != null || sel.ComputeClauses?.Count > 0) throw Unsupported(sel);
            if (sel.QueryExpression is QuerySpecification qs && qs.SelectElements.OfType<SelectSetVariable>().Any())
            {
                var tx = new Tx(this); var sql = tx.AssignQuery(qs, out var targets);
                using var cmd = St.Con.CreateCommand(); cmd.CommandText = sql; Engine.Bind(cmd, tx.Binds);
                using var r = cmd.ExecuteReader(); long n = 0;
                while (r.Read())
                {
                    n++;
                    for (int i = 0; i < targets.Count; i++) { var v = GetVar(targets[i].name); v.V = Coerce(r.IsDBNull(i) ? null : targets[i].type != null ? Engine.ToClr(r.GetValue(i), targets[i].type) : r.GetValue(i), v.T); }
                }
                St.RowCount = n;
                return;
            }
            var t2 = new Tx(this); var q = t2.Query(sel.QueryExpression, out var cols);
            results.Add(Read(q, t2.Binds, cols));
        }

        StatementResult Read(string sql, Dictionary<string, object> binds, List<Column> cols)
        {
            using var cmd = St.Con.CreateCommand(); cmd.CommandText = sql; Engine.Bind(cmd, binds);
            using var r = cmd.ExecuteReader();
            if (cols.Count != r.FieldCount) cols = Enumerable.Range(0, r.FieldCount).Select(i => new Column { Name = r.GetName(i) }).ToList();
            var raw = new List<object[]>();
            while (r.Read()) { var a = new object[r.FieldCount]; r.GetValues(a); raw.Add(a); }
            for (int i = 0; i < cols.Count; i++)
            {
                if (cols[i].Type != 0 || cols[i].Length != 0 || cols[i].Precision != 0 || !cols[i].Nullable || cols[i].Name == null) { cols[i].Name ??= ""; continue; }
                var v = raw.Select(a => a[i]).FirstOrDefault(o => o != null && o is not DBNull);
                cols[i] = v switch
                {
                    long l => new Column { Name = cols[i].Name, Type = l is >= int.MinValue and <= int.MaxValue ? SqlType.Int : SqlType.BigInt },
                    double => new Column { Name = cols[i].Name, Type = SqlType.Float },
                    byte[] => new Column { Name = cols[i].Name, Type = SqlType.VarBinary, Length = -1 },
                    _ => new Column { Name = cols[i].Name, Type = SqlType.VarChar, Length = Math.Max(1, raw.Select(a => a[i] is string s ? s.Length : 0).DefaultIfEmpty(1).Max()) }
                };
            }
            var rs = new ResultSet { Columns = cols };
            foreach (var a in raw) rs.Rows.Add(a.Select((o, i) => Engine.ToClr(o, cols[i])).ToArray());
            St.RowCount = rs.Rows.Count;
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
            St.RowCount = n;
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

        void ExecProc(ExecuteStatement es)
        {
            if (es.ExecuteSpecification.ExecutableEntity is not ExecutableProcedureReference epr || epr.ProcedureReference?.ProcedureReference == null) throw Unsupported(es);
            var name = epr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            var (_, cp) = Proc(name);
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < epr.Parameters.Count; i++)
            {
                var p = epr.Parameters[i];
                var pn = p.Variable?.Name ?? (i < cp.Parameters.Count ? cp.Parameters[i].VariableName.Value : throw new SqlErrorException(8144, $"Procedure or function {name} has too many arguments specified."));
                args[pn] = p.ParameterValue is DefaultLiteral ? cp.Parameters.First(q => q.VariableName.Value.Equals(pn, StringComparison.OrdinalIgnoreCase)).Value is { } dv ? Eval(dv) : null : Eval(p.ParameterValue);
            }
            var outs = Call(name, args, out var status);
            for (int i = 0; i < epr.Parameters.Count; i++)
            {
                var p = epr.Parameters[i];
                if (p.IsOutput && p.ParameterValue is VariableReference vr)
                {
                    var pn = p.Variable?.Name ?? cp.Parameters[i].VariableName.Value;
                    if (outs.TryGetValue(pn, out var v)) { var t = GetVar(vr.Name); t.V = Coerce(v, t.T); }
                }
            }
            if (es.ExecuteSpecification.Variable != null) GetVar(es.ExecuteSpecification.Variable.Name).V = status;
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

        static bool IsText(SqlType t) => t is SqlType.VarChar or SqlType.NVarChar or SqlType.Char or SqlType.NChar or SqlType.Text or SqlType.NText or SqlType.UniqueIdentifier;

        static string SqliteType(Column c) => c.Type switch
        {
            SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt or SqlType.Bit => "INTEGER",
            SqlType.DateTime => "TEXT", SqlType.Decimal or SqlType.Money => "NUMERIC", SqlType.Float => "REAL",
            SqlType.VarBinary or SqlType.Image => "BLOB", _ => "TEXT COLLATE SSCI"
        };

        static int Prec(Column c) => c.Type switch
        {
            SqlType.VarChar or SqlType.NVarChar or SqlType.Char or SqlType.NChar or SqlType.VarBinary => c.Length,
            SqlType.Text or SqlType.Image => int.MaxValue, SqlType.NText => 1073741823, SqlType.UniqueIdentifier => 36, _ => c.Precision
        };

        // One column: its SQLite text, and its catalog row. nowLiteral: write a GETDATE() default as a constant (ALTER TABLE ADD).
        string ColumnDef(ColumnDefinition cd, Column c, TableInfo t, bool identity, bool nowLiteral, out bool usesNow)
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
            if (c.Length > 0 && (IsText(c.Type) || c.Type == SqlType.VarBinary)) sb.Append($" CHECK (length({Tx.Q(c.Name)}) <= {c.Length})"); // SQL Server's error 8152
            foreach (var k in cd.Constraints)
                if (k is CheckConstraintDefinition or ForeignKeyConstraintDefinition) sb.Append(" " + ConstraintSql(k, t, c.Name));
                else if (k is UniqueConstraintDefinition u && !u.IsPrimaryKey) sb.Append($" CONSTRAINT {Tx.Q(ConstraintName(k, t))} UNIQUE");
            return sb.ToString();
        }

        string ConstraintName(ConstraintDefinition k, TableInfo t) => k.ConstraintIdentifier?.Value ?? k switch
        {
            UniqueConstraintDefinition u => (u.IsPrimaryKey ? "PK__" : "UQ__") + t.Name, CheckConstraintDefinition => "CK__" + t.Name + "__" + k.StartOffset,
            _ => "FK__" + t.Name + "__" + k.StartOffset
        };

        string ConstraintSql(ConstraintDefinition k, TableInfo t, string col)
        {
            var name = Tx.Q(ConstraintName(k, t));
            switch (k)
            {
                case CheckConstraintDefinition ck:
                    {
                        var tx = new Tx(this, t); var b = tx.Bool(ck.CheckCondition);
                        if (tx.Binds.Count > 0) throw Unsupported(k);
                        return $"CONSTRAINT {name} CHECK ({b})";
                    }
                case ForeignKeyConstraintDefinition fk:
                    {
                        var cols = fk.Columns.Count > 0 ? fk.Columns.Select(c => Tx.Q(c.Value)) : new[] { Tx.Q(col) };
                        var s = $"CONSTRAINT {name} FOREIGN KEY ({string.Join(", ", cols)}) REFERENCES {Tx.Q(fk.ReferenceTableName.BaseIdentifier.Value)}";
                        if (fk.ReferencedTableColumns.Count > 0) s += $" ({string.Join(", ", fk.ReferencedTableColumns.Select(c => Tx.Q(c.Value)))})";
                        if (fk.DeleteAction == DeleteUpdateAction.Cascade) s += " ON DELETE CASCADE";
                        if (fk.UpdateAction == DeleteUpdateAction.Cascade) s += " ON UPDATE CASCADE";
                        return s;
                    }
                case UniqueConstraintDefinition u:
                    return $"CONSTRAINT {name} {(u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE")} ({string.Join(", ", u.Columns.Select(c => Tx.Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value)))})";
            }
            throw Unsupported(k);
        }

        void AddConstraintObject(ConstraintDefinition k, TableInfo t)
        {
            var type = k switch { UniqueConstraintDefinition u => u.IsPrimaryKey ? "PK" : "UQ", CheckConstraintDefinition => "C", ForeignKeyConstraintDefinition => "F", _ => null };
            if (type == null) return;
            var name = ConstraintName(k, t);
            if (Engine.Scalar(St.Con, "SELECT 1 FROM __ss_objects WHERE name = @n", new() { ["@n"] = name }) != null)
                throw new SqlErrorException(2714, $"There is already an object named '{name}' in the database.");
            Engine.Run(St.Con, "INSERT INTO __ss_objects(name, type, parent, body) VALUES (@n, @t, @p, @b)",
                new() { ["@n"] = name, ["@t"] = type, ["@p"] = t.Name, ["@b"] = (k as ForeignKeyConstraintDefinition)?.ReferenceTableName.BaseIdentifier.Value });
        }

        void SaveColumn(TableInfo t, Column c, bool ident) =>
            Engine.Run(St.Con, "INSERT INTO __ss_columns(tbl, ord, name, type, len, prec, scale, nullable, ident) VALUES (@t, @o, @n, @ty, @l, @p, @s, @nu, @i)",
                new() { ["@t"] = t.Name, ["@o"] = t.Cols.IndexOf(c), ["@n"] = c.Name, ["@ty"] = c.Type.ToString(), ["@l"] = c.Length, ["@p"] = Prec(c), ["@s"] = (int)c.Scale, ["@nu"] = c.Nullable, ["@i"] = ident });

        void CreateTable(CreateTableStatement ct)
        {
            var n = ct.SchemaObjectName.BaseIdentifier.Value;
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
                var colPk = cd.Constraints.OfType<UniqueConstraintDefinition>().FirstOrDefault(u => u.IsPrimaryKey);
                if (colPk != null) { pk = colPk; pkCols = new List<string> { c.Name }; }
                c.Nullable = cd.IdentityOptions == null && !pkCols.Contains(c.Name, StringComparer.OrdinalIgnoreCase) && cd.Constraints.OfType<NullableConstraintDefinition>().All(k => k.Nullable);
                if (cd.IdentityOptions != null) t.Identity = c.Name;
                t.Cols.Add(c);
            }
            if (t.Identity != null && pk != null && !(pkCols.Count == 1 && pkCols[0].Equals(t.Identity, StringComparison.OrdinalIgnoreCase)))
                throw Unsupported(ct); // SQLite numbers rows itself only through the INTEGER PRIMARY KEY
            var parts = new List<string>();
            foreach (var cd in def.ColumnDefinitions)
            {
                var c = t.Find(cd.ColumnIdentifier.Value);
                parts.Add(ColumnDef(cd, c, t, c.Name == t.Identity, false, out _));
            }
            foreach (var k in def.TableConstraints)
            {
                if (k == pk && t.Identity != null) continue;
                parts.Add(ConstraintSql(k, t, null));
            }
            Engine.Run(St.Con, $"CREATE TABLE {Tx.Q(n)} (\n  {string.Join(",\n  ", parts)}\n)");
            Engine.Run(St.Con, "INSERT INTO __ss_objects(name, type) VALUES (@n, 'U')", new() { ["@n"] = n });
            foreach (var c in t.Cols) SaveColumn(t, c, c.Name == t.Identity);
            if (pk != null) AddConstraintObject(pk, t);
            foreach (var k in def.TableConstraints.Where(k => k != pk)) AddConstraintObject(k, t);
            foreach (var k in def.ColumnDefinitions.SelectMany(cd => cd.Constraints).Where(k => k != pk)) AddConstraintObject(k, t);
            var seed = def.ColumnDefinitions.FirstOrDefault(cd => cd.IdentityOptions?.IdentitySeed != null)?.IdentityOptions.IdentitySeed;
            if (seed != null && Convert.ToInt64(Eval(seed)) != 1)
                Engine.Run(St.Con, "INSERT INTO sqlite_sequence(name, seq) VALUES (@n, @s)", new() { ["@n"] = n, ["@s"] = Convert.ToInt64(Eval(seed)) - 1 });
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
                if (t.Find(c.Name) != null) throw new SqlErrorException(2705, $"Column names in each table must be unique. Column name '{c.Name}' in table '{n}' is specified more than once.");
                c.Nullable = cd.Constraints.OfType<NullableConstraintDefinition>().All(k => k.Nullable);
                if (!c.Nullable && cd.DefaultConstraint == null && Engine.Scalar(St.Con, $"SELECT 1 FROM {Tx.Q(n)} LIMIT 1") != null)
                    throw new SqlErrorException(4901, $"ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '{c.Name}' cannot be added to non-empty table '{n}' because it does not satisfy these conditions.");
                t.Cols.Add(c);
                var sql = ColumnDef(cd, c, t, false, true, out var usesNow);
                if (!c.Nullable && cd.DefaultConstraint == null)
                {   // empty table: SQLite still wants a default for a NOT NULL column, so the declared text is put back afterwards
                    Engine.Run(St.Con, $"ALTER TABLE {Tx.Q(n)} ADD COLUMN {sql} DEFAULT ''");
                    RewriteSchema(n, s => s.Replace(sql + " DEFAULT ''", sql));
                }
                else
                {
                    Engine.Run(St.Con, $"ALTER TABLE {Tx.Q(n)} ADD COLUMN {sql}");
                    if (usesNow)
                    {   // SQLite adds a column only with a constant default: existing rows take the time now, new rows GETDATE()
                        Engine.Run(St.Con, $"UPDATE {Tx.Q(n)} SET {Tx.Q(c.Name)} = {Tx.Q(c.Name)}");
                        var real = ColumnDef(cd, c, t, false, false, out _);
                        RewriteSchema(n, s => s.Replace(sql, real));
                    }
                }
                SaveColumn(t, c, false);
            }
            foreach (var k in def.TableConstraints)
            {
                var clause = ConstraintSql(k, t, null);
                if (at.ExistingRowsCheckEnforcement != ConstraintEnforcement.NoCheck)
                {
                    string bad = null;
                    if (k is CheckConstraintDefinition ck) { var tx = new Tx(this, t); bad = $"SELECT 1 FROM {Tx.Q(n)} WHERE NOT ({tx.Bool(ck.CheckCondition)}) LIMIT 1"; }
                    if (k is ForeignKeyConstraintDefinition fk && fk.ReferencedTableColumns.Count == fk.Columns.Count)
                        bad = $"SELECT 1 FROM {Tx.Q(n)} c WHERE {string.Join(" AND ", fk.Columns.Select(x => "c." + Tx.Q(x.Value) + " IS NOT NULL"))} AND NOT EXISTS (SELECT 1 FROM {Tx.Q(fk.ReferenceTableName.BaseIdentifier.Value)} p WHERE {string.Join(" AND ", fk.Columns.Select((x, i) => "p." + Tx.Q(fk.ReferencedTableColumns[i].Value) + " = c." + Tx.Q(x.Value)))}) LIMIT 1";
                    if (bad != null && Engine.Scalar(St.Con, bad) != null)
                        throw new SqlErrorException(547, $"The ALTER TABLE statement conflicted with the {(k is CheckConstraintDefinition ? "CHECK" : "FOREIGN KEY")} constraint \"{ConstraintName(k, t)}\". The conflict occurred in database \"{Db.Name}\", table \"dbo.{n}\".");
                }
                if (k is UniqueConstraintDefinition)
                {   // a key added later: a unique index does the same work in SQLite
                    var u = (UniqueConstraintDefinition)k;
                    Engine.Run(St.Con, $"CREATE UNIQUE INDEX {Tx.Q(ConstraintName(k, t))} ON {Tx.Q(n)} ({string.Join(", ", u.Columns.Select(c => Tx.Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value)))})");
                }
                else RewriteSchema(n, s => s.Substring(0, s.LastIndexOf(')')).TrimEnd() + ",\n  " + clause + "\n)");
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
                if (File.Exists(file)) File.Delete(file);
                Engine.Run(con, "VACUUM INTO @f", new() { ["@f"] = file });
            }
            finally { if (own) con.Dispose(); }
        }
    }
}
