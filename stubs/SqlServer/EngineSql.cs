// Stand-in for SQL Server (none can be had on this machine): translates T-SQL queries, DML and expressions
// (as parsed by ScriptDom) into SQLite SQL, and works out the T-SQL type of every expression so result
// columns carry the declared types. Variables become SQLite parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class Tx
    {
        sealed class Src { public string Alias, Table; public List<Column> Cols; }

        readonly Exec ex;
        public readonly Dictionary<string, object> Binds = new();
        readonly List<List<Src>> scopes = new();
        public bool UsesNow;

        public Tx(Exec e, TableInfo only = null)
        {
            ex = e;
            if (only != null) scopes.Add(new List<Src> { new Src { Alias = only.Name, Table = only.Name, Cols = only.Cols } });
        }

        public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
        public static string Lit(object v) => v switch
        {
            null => "NULL", string s => "'" + s.Replace("'", "''") + "'", double d => d.ToString("R", CultureInfo.InvariantCulture),
            byte[] b => "X'" + Convert.ToHexString(b) + "'", _ => Convert.ToString(v, CultureInfo.InvariantCulture)
        };
        static Column C(SqlType t, int len = 0, int p = 0, int s = 0) => new() { Type = t, Length = len, Precision = (byte)p, Scale = (byte)s };
        static Column Clone(Column c, string name) => c == null ? new Column { Name = name } : new Column { Name = name, Type = c.Type, Length = c.Length, Precision = c.Precision, Scale = c.Scale, Nullable = c.Nullable };
        internal static bool IsStr(Column c) => c != null && c.Type is SqlType.VarChar or SqlType.NVarChar or SqlType.Char or SqlType.NChar or SqlType.Text or SqlType.NText;
        static bool IsNum(Column c) => c != null && c.Type is SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt or SqlType.Bit or SqlType.Decimal or SqlType.Money or SqlType.Float;
        static bool IsDate(Column c) => c != null && c.Type == SqlType.DateTime;

        SqlErrorException No(TSqlFragment f, string what = null) =>
            new(40000, $"The SQL Server stand-in does not handle {what ?? f.GetType().Name} (line {f.StartLine}, column {f.StartColumn}).");

        string Bind(object v) { var n = "@p" + Binds.Count; Binds[n] = v; return n; }

        string VarRef(string name)
        {
            var v = ex.GetVar(name);
            var key = "@v_" + new string(name.TrimStart('@').ToLowerInvariant().Select(ch => char.IsLetterOrDigit(ch) ? ch : '_').ToArray());
            Binds[key] = v.V;
            return key;
        }

        // ---------------- queries
        public string Query(QueryExpression q, out List<Column> cols)
        {
            switch (q)
            {
                case QuerySpecification qs: return Spec(qs, out cols, null);
                case QueryParenthesisExpression qp:
                    {
                        var s = Query(qp.QueryExpression, out cols);
                        return s + Tail(qp, null, cols);
                    }
                case BinaryQueryExpression bq:
                    {
                        var l = Query(bq.FirstQueryExpression, out cols); var r = Query(bq.SecondQueryExpression, out _);
                        var op = bq.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => bq.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" };
                        return $"{l} {op} {r}" + Tail(bq, null, cols);
                    }
            }
            throw No(q);
        }

        // ORDER BY may also name a column of the select list by its alias
        string OrderItem(ScalarExpression e, List<Column> names)
        {
            try { return Expr(e, out _); }
            catch (SqlErrorException x) when (x.Number == 207 && e is ColumnReferenceExpression c && c.MultiPartIdentifier.Count == 1
                                              && names != null && names.Any(n => n.Name.Equals(c.MultiPartIdentifier[0].Value, StringComparison.OrdinalIgnoreCase)))
            { return Q(c.MultiPartIdentifier[0].Value); }
        }

        string Tail(QueryExpression q, string limit, List<Column> names = null)
        {
            var s = "";
            if (q.OrderByClause != null)
                s += " ORDER BY " + string.Join(", ", q.OrderByClause.OrderByElements.Select(o => OrderItem(o.Expression, names) + (o.SortOrder == SortOrder.Descending ? " DESC" : "")));
            if (q.OffsetClause != null) s += $" LIMIT {Expr(q.OffsetClause.FetchExpression, out _)} OFFSET {Expr(q.OffsetClause.OffsetExpression, out _)}";
            else if (limit != null) s += " LIMIT " + limit;
            if (q.ForClause != null) throw No(q.ForClause);
            return s;
        }

        string Spec(QuerySpecification qs, out List<Column> cols, List<(string name, Column type)> assign)
        {
            scopes.Add(new List<Src>());
            try
            {
                var from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(Table));
                var sel = new List<string>(); cols = new List<Column>();
                foreach (var el in qs.SelectElements)
                {
                    switch (el)
                    {
                        case SelectScalarExpression se:
                            {
                                var e = Expr(se.Expression, out var t);
                                var name = se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value ?? "";
                                sel.Add(se.ColumnName != null ? e + " AS " + Q(name) : e);
                                var c = Clone(t, name); if (t == null) c.Nullable = true;
                                cols.Add(c);
                                break;
                            }
                        case SelectStarExpression ss:
                            {
                                var q = ss.Qualifier?.Identifiers[^1].Value;
                                var srcs = scopes[^1].Where(s => q == null || s.Alias.Equals(q, StringComparison.OrdinalIgnoreCase)).ToList();
                                if (q != null && srcs.Count == 0) throw new SqlErrorException(4104, $"The multi-part identifier \"{q}\" could not be bound.");
                                sel.Add(q == null ? "*" : Q(q) + ".*");
                                foreach (var s in srcs) if (s.Cols != null) cols.AddRange(s.Cols.Select(c => Clone(c, c.Name))); else cols.Add(new Column { Name = "?" });
                                break;
                            }
                        case SelectSetVariable sv when assign != null:
                            {
                                var e = Expr(sv.Expression, out var t);
                                if (sv.AssignmentKind != AssignmentKind.Equals) throw No(sv, "compound assignment in SELECT");
                                sel.Add(e); assign.Add((sv.Variable.Name, t));
                                break;
                            }
                        default: throw No(el);
                    }
                }
                var s2 = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", sel) + from;
                if (qs.WhereClause != null) { if (qs.WhereClause.Cursor != null) throw No(qs.WhereClause); s2 += " WHERE " + Bool(qs.WhereClause.SearchCondition); }
                if (qs.GroupByClause != null)
                {
                    if (qs.GroupByClause.All || qs.GroupByClause.GroupByOption != GroupByOption.None) throw No(qs.GroupByClause);
                    s2 += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Expr(eg.Expression, out _) : throw No(g)));
                }
                if (qs.HavingClause != null) s2 += " HAVING " + Bool(qs.HavingClause.SearchCondition);
                string limit = null;
                if (qs.TopRowFilter != null)
                {
                    if (qs.TopRowFilter.WithTies) throw No(qs.TopRowFilter, "TOP ... WITH TIES");
                    limit = Expr(qs.TopRowFilter.Expression, out _);
                    if (qs.TopRowFilter.Percent) { if (limit != "100") throw No(qs.TopRowFilter, "TOP ... PERCENT"); limit = null; }
                }
                return s2 + Tail(qs, limit, cols);
            }
            finally { scopes.RemoveAt(scopes.Count - 1); }
        }

        public string AssignQuery(QuerySpecification qs, out List<(string name, Column type)> targets)
        {
            targets = new();
            if (qs.SelectElements.Any(e => e is not SelectSetVariable)) throw new SqlErrorException(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            return Spec(qs, out _, targets);
        }

        string Table(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference nt:
                    {
                        var so = nt.SchemaObject; var name = so.BaseIdentifier.Value; var alias = nt.Alias?.Value;
                        if (nt.TemporalClause != null || nt.TableSampleClause != null) throw No(nt);
                        if (string.Equals(so.SchemaIdentifier?.Value, "sys", StringComparison.OrdinalIgnoreCase))
                        {
                            var where = name.ToLowerInvariant() switch { "objects" => "", "tables" => " WHERE type = 'U'", "procedures" => " WHERE type = 'P'", _ => throw No(nt, "sys." + name) };
                            var cols = new List<Column> { C(SqlType.Int, 0, 10), C(SqlType.NVarChar, 128), C(SqlType.Char, 2), C(SqlType.Int, 0, 10) };
                            cols[0].Name = "object_id"; cols[1].Name = "name"; cols[2].Name = "type"; cols[3].Name = "parent_object_id";
                            scopes[^1].Add(new Src { Alias = alias ?? name, Table = name, Cols = cols });
                            return $"(SELECT o.id AS object_id, o.name AS name, o.type AS type, (SELECT p.id FROM __ss_objects p WHERE p.name = o.parent) AS parent_object_id FROM __ss_objects o{where}) AS {Q(alias ?? name)}";
                        }
                        if (name.StartsWith("#") || name.StartsWith("__ss_", StringComparison.OrdinalIgnoreCase)) throw new SqlErrorException(208, $"Invalid object name '{name}'.");
                        ex.Db.Tables.TryGetValue(name, out var ti);
                        if (ti == null) throw new SqlErrorException(208, $"Invalid object name '{name}'.");
                        scopes[^1].Add(new Src { Alias = alias ?? name, Table = ti.Name, Cols = ti.Cols });
                        return Q(ti.Name) + (alias != null ? " AS " + Q(alias) : "");
                    }
                case QualifiedJoin qj:
                    {
                        var l = Table(qj.FirstTableReference); var r = Table(qj.SecondTableReference);
                        if (qj.JoinHint != JoinHint.None) throw No(qj, "join hints");
                        var k = qj.QualifiedJoinType switch
                        {
                            QualifiedJoinType.Inner => "INNER JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN"
                        };
                        return $"{l} {k} {r} ON {Bool(qj.SearchCondition)}";
                    }
                case UnqualifiedJoin uj:
                    if (uj.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw No(uj, "APPLY");
                    return $"{Table(uj.FirstTableReference)} CROSS JOIN {Table(uj.SecondTableReference)}";
                case JoinParenthesisTableReference jp: return "(" + Table(jp.Join) + ")";
                case QueryDerivedTable qd:
                    {
                        var s = Query(qd.QueryExpression, out var cols);
                        var a = qd.Alias?.Value ?? throw No(qd, "a derived table without alias");
                        scopes[^1].Add(new Src { Alias = a, Cols = cols });
                        return $"({s}) AS {Q(a)}";
                    }
            }
            throw No(t);
        }

        // ---------------- DML
        public string Dml(DataModificationStatement d, out TableInfo table)
        {
            if (d.WithCtesAndXmlNamespaces != null) throw No(d, "WITH (common table expressions)");
            switch (d)
            {
                case InsertStatement ins:
                    {
                        var sp = ins.InsertSpecification;
                        if (sp.OutputClause != null || sp.OutputIntoClause != null || sp.TopRowFilter != null) throw No(ins, "INSERT with OUTPUT or TOP");
                        table = Target(sp.Target);
                        var t = table;
                        var cols = sp.Columns.Count > 0 ? sp.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
                                                        : t.Cols.Where(c => c.Name != t.Identity).Select(c => c.Name).ToList();
                        foreach (var c in cols)
                        {
                            if (t.Find(c) == null) throw new SqlErrorException(207, $"Invalid column name '{c}'.");
                            if (c.Equals(t.Identity, StringComparison.OrdinalIgnoreCase))
                                throw new SqlErrorException(544, $"Cannot insert explicit value for identity column in table '{t.Name}' when IDENTITY_INSERT is set to OFF.");
                        }
                        var head = $"INSERT INTO {Q(t.Name)}" + (cols.Count > 0 ? " (" + string.Join(", ", cols.Select(Q)) + ")" : "");
                        switch (sp.InsertSource)
                        {
                            case ValuesInsertSource vs when vs.IsDefaultValues: return $"INSERT INTO {Q(t.Name)} DEFAULT VALUES";
                            case ValuesInsertSource vs:
                                var rows = vs.RowValues.Select(rv =>
                                {
                                    if (rv.ColumnValues.Count != cols.Count) throw new SqlErrorException(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                                    return "(" + string.Join(", ", rv.ColumnValues.Select((v, i) => Assign(t.Find(cols[i]), v))) + ")";
                                });
                                return head + " VALUES " + string.Join(", ", rows);
                            case SelectInsertSource ss:
                                {
                                    var q = Query(ss.Select, out _);
                                    return head + " " + q;
                                }
                        }
                        throw No(sp.InsertSource);
                    }
                case UpdateStatement up:
                    {
                        var sp = up.UpdateSpecification;
                        if (sp.OutputClause != null || sp.OutputIntoClause != null || sp.TopRowFilter != null) throw No(up, "UPDATE with OUTPUT or TOP");
                        var (t, filter) = TargetAndFilter(sp.Target, sp.FromClause, sp.WhereClause);
                        table = t;
                        scopes.Add(new List<Src> { new Src { Alias = t.Name, Table = t.Name, Cols = t.Cols } });
                        var sets = sp.SetClauses.Select(sc =>
                        {
                            if (sc is not AssignmentSetClause a || a.Variable != null || a.Column == null || a.AssignmentKind != AssignmentKind.Equals) throw No(sc, "this SET clause");
                            var cn = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
                            var col = t.Find(cn) ?? throw new SqlErrorException(207, $"Invalid column name '{cn}'.");
                            if (cn.Equals(t.Identity, StringComparison.OrdinalIgnoreCase)) throw new SqlErrorException(8102, $"Cannot update identity column '{cn}'.");
                            return Q(col.Name) + " = " + Assign(col, a.NewValue);
                        }).ToList();
                        scopes.RemoveAt(scopes.Count - 1);
                        return $"UPDATE {Q(t.Name)} SET {string.Join(", ", sets)}{filter}";
                    }
                case DeleteStatement de:
                    {
                        var sp = de.DeleteSpecification;
                        if (sp.OutputClause != null || sp.OutputIntoClause != null || sp.TopRowFilter != null) throw No(de, "DELETE with OUTPUT or TOP");
                        var (t, filter) = TargetAndFilter(sp.Target, sp.FromClause, sp.WhereClause);
                        table = t;
                        return $"DELETE FROM {Q(t.Name)}{filter}";
                    }
            }
            throw No(d);
        }

        TableInfo Target(TableReference r)
        {
            if (r is not NamedTableReference nt) throw No(r, "this target");
            var n = nt.SchemaObject.BaseIdentifier.Value;
            return ex.Db.Tables.TryGetValue(n, out var t) ? t : throw new SqlErrorException(208, $"Invalid object name '{n}'.");
        }

        // T-SQL's UPDATE/DELETE ... FROM ... JOIN becomes "WHERE rowid IN (SELECT target.rowid FROM ... WHERE ...)".
        (TableInfo, string) TargetAndFilter(TableReference target, FromClause from, WhereClause where)
        {
            if (where?.Cursor != null) throw No(where, "WHERE CURRENT OF");
            if (from == null)
            {
                var t = Target(target);
                scopes.Add(new List<Src> { new Src { Alias = t.Name, Table = t.Name, Cols = t.Cols } });
                try { return (t, where == null ? "" : " WHERE " + Bool(where.SearchCondition)); }
                finally { scopes.RemoveAt(scopes.Count - 1); }
            }
            var tn = (target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value ?? throw No(target, "this target");
            scopes.Add(new List<Src>());
            try
            {
                var f = string.Join(", ", from.TableReferences.Select(Table));
                var src = scopes[^1].FirstOrDefault(s => s.Alias.Equals(tn, StringComparison.OrdinalIgnoreCase))
                          ?? scopes[^1].SingleOrDefault(s => tn.Equals(s.Table, StringComparison.OrdinalIgnoreCase))
                          ?? throw new SqlErrorException(208, $"Invalid object name '{tn}'.");
                var t = ex.Db.Tables[src.Table];
                var w = where == null ? "" : " WHERE " + Bool(where.SearchCondition);
                return (t, $" WHERE rowid IN (SELECT {Q(src.Alias)}.rowid FROM {f}{w})");
            }
            finally { scopes.RemoveAt(scopes.Count - 1); }
        }

        string Assign(Column target, ScalarExpression v)
        {
            if (v is DefaultLiteral) throw No(v, "DEFAULT in a value list");
            var s = Expr(v, out var t);
            if (IsDate(target) && !IsDate(t)) return $"ss_dt({s})";
            if (target?.Type == SqlType.Bit && t != null && t.Type != SqlType.Bit) return $"(CASE WHEN {s} IS NULL THEN NULL WHEN {s} IN ('0', 0, 'false', 'False', 'FALSE') THEN 0 ELSE 1 END)";
            return s;
        }

        // ---------------- boolean expressions
        public string Bool(BooleanExpression b)
        {
            switch (b)
            {
                case BooleanComparisonExpression c:
                    {
                        var l = Expr(c.FirstExpression, out var lt); var r = Expr(c.SecondExpression, out var rt);
                        (l, r) = Align(l, lt, r, rt);
                        var op = c.ComparisonType switch
                        {
                            BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                            BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                            BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                            BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>", _ => throw No(c)
                        };
                        return $"({l} {op} {r}{Coll(lt, rt)})";
                    }
                case BooleanBinaryExpression bb:
                    return $"({Bool(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {Bool(bb.SecondExpression)})";
                case BooleanNotExpression n: return $"(NOT {Bool(n.Expression)})";
                case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
                case BooleanIsNullExpression isn: return $"({Expr(isn.Expression, out _)} IS {(isn.IsNot ? "NOT " : "")}NULL)";
                case LikePredicate lp:
                    {
                        if (lp.OdbcEscape) throw No(lp);
                        var s = $"({Expr(lp.FirstExpression, out _)} {(lp.NotDefined ? "NOT " : "")}LIKE {Expr(lp.SecondExpression, out _)}";
                        if (lp.EscapeExpression != null) s += " ESCAPE " + Expr(lp.EscapeExpression, out _);
                        return s + ")";
                    }
                case BooleanTernaryExpression bt:
                    {
                        var x = Expr(bt.FirstExpression, out var xt); var a = Expr(bt.SecondExpression, out var at); var z = Expr(bt.ThirdExpression, out var zt);
                        (_, a) = Align(x, xt, a, at); (_, z) = Align(x, xt, z, zt);
                        return $"({x} {(bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {a}{Coll(xt, at)} AND {z}{Coll(xt, zt)})";
                    }
                case InPredicate ip:
                    {
                        var x = Expr(ip.Expression, out var xt);
                        string list;
                        if (ip.Subquery != null) list = Query(ip.Subquery.QueryExpression, out _);
                        else list = string.Join(", ", ip.Values.Select(v => { var s = Expr(v, out var vt); return Align(x, xt, s, vt).Item2; }));
                        return $"({x}{(IsStr(xt) ? " COLLATE SSCI" : "")} {(ip.NotDefined ? "NOT " : "")}IN ({list}))";
                    }
                case ExistsPredicate ep: return $"(EXISTS ({Query(ep.Subquery.QueryExpression, out _)}))";
            }
            throw No(b);
        }

        static string Coll(Column a, Column b) => IsStr(a) || IsStr(b) ? " COLLATE SSCI" : "";

        // a datetime compared with text: the text is brought to the stored datetime form
        static (string, string) Align(string l, Column lt, string r, Column rt)
        {
            if (IsDate(lt) && !IsDate(rt) && !IsNum(rt)) r = $"ss_dt({r})";
            else if (IsDate(rt) && !IsDate(lt) && !IsNum(lt)) l = $"ss_dt({l})";
            return (l, r);
        }

        // ---------------- scalar expressions
        public string Expr(ScalarExpression e, out Column t)
        {
            t = null;
            switch (e)
            {
                case IntegerLiteral il:
                    t = long.TryParse(il.Value, out var iv) && iv is >= int.MinValue and <= int.MaxValue ? C(SqlType.Int, 0, 10) : C(SqlType.BigInt, 0, 19);
                    return il.Value;
                case NumericLiteral nl:
                    {
                        var digits = nl.Value.Replace(".", "").TrimStart('-', '+').Length; var sc = nl.Value.Contains('.') ? nl.Value.Length - nl.Value.IndexOf('.') - 1 : 0;
                        t = C(SqlType.Decimal, 0, Math.Max(digits, 1), sc); return nl.Value;
                    }
                case RealLiteral rl: t = C(SqlType.Float, 0, 53); return rl.Value;
                case MoneyLiteral ml: t = C(SqlType.Money, 0, 19, 4); return ml.Value.TrimStart('$');
                case StringLiteral sl: t = C(sl.IsNational ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, sl.Value.Length)); return Lit(sl.Value);
                case NullLiteral: return "NULL";
                case BinaryLiteral bl: t = C(SqlType.VarBinary, Math.Max(1, (bl.Value.Length - 2) / 2)); return "X'" + bl.Value.Substring(2) + "'";
                case VariableReference vr: t = ex.GetVar(vr.Name).T; return VarRef(vr.Name);
                case GlobalVariableExpression gv:
                    switch (gv.Name.ToUpperInvariant())
                    {
                        case "@@IDENTITY": t = C(SqlType.Decimal, 0, 38, 0); return Bind(ex.St.Identity);
                        case "@@ROWCOUNT": t = C(SqlType.Int, 0, 10); return Bind(ex.St.RowCount);
                        case "@@TRANCOUNT": t = C(SqlType.Int, 0, 10); return ex.St.Con.AutoCommit() ? "0" : "1";
                        case "@@ERROR": t = C(SqlType.Int, 0, 10); return "0";
                        case "@@SPID": t = C(SqlType.SmallInt, 0, 5); return "51";
                    }
                    throw No(gv, gv.Name);
                case ColumnReferenceExpression cr: return ColumnRef(cr, out t);
                case ParenthesisExpression pe: { var s = Expr(pe.Expression, out t); return "(" + s + ")"; }
                case ScalarSubquery sq:
                    {
                        var s = Query(sq.QueryExpression, out var cols);
                        if (cols.Count != 1) throw new SqlErrorException(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                        t = Clone(cols[0], null); return "(" + s + ")";
                    }
                case UnaryExpression ue:
                    {
                        var s = Expr(ue.Expression, out t);
                        return ue.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + s + ")", UnaryExpressionType.Positive => s, _ => "(~" + s + ")" };
                    }
                case BinaryExpression be: return Binary(be, out t);
                case CastCall cc: return Cast(Expr(cc.Parameter, out _), t = Exec.TypeOf(cc.DataType));
                case ConvertCall cv: return Cast(Expr(cv.Parameter, out _), t = Exec.TypeOf(cv.DataType));
                case SearchedCaseExpression sc:
                    {
                        var parts = sc.WhenClauses.Select(w => { var r = Expr(w.ThenExpression, out var wt); return (w: Bool(w.WhenExpression), r, wt); }).ToList();
                        t = parts.Select(p => p.wt).FirstOrDefault(x => x != null);
                        var el = sc.ElseExpression == null ? "" : " ELSE " + Expr(sc.ElseExpression, out _);
                        return "(CASE" + string.Concat(parts.Select(p => $" WHEN {p.w} THEN {p.r}")) + el + " END)";
                    }
                case SimpleCaseExpression sce:
                    {
                        var inp = Expr(sce.InputExpression, out var it);
                        var parts = sce.WhenClauses.Select(w => { var r = Expr(w.ThenExpression, out var wt); return (w: Expr(w.WhenExpression, out _), r, wt); }).ToList();
                        t = parts.Select(p => p.wt).FirstOrDefault(x => x != null);
                        var el = sce.ElseExpression == null ? "" : " ELSE " + Expr(sce.ElseExpression, out _);
                        return $"(CASE {inp}{(IsStr(it) ? " COLLATE SSCI" : "")}" + string.Concat(parts.Select(p => $" WHEN {p.w} THEN {p.r}")) + el + " END)";
                    }
                case CoalesceExpression ce:
                    {
                        var ps = ce.Expressions.Select(x => { var s = Expr(x, out var xt); return (s, xt); }).ToList();
                        t = ps.Select(p => p.xt).FirstOrDefault(x => x != null);
                        return "coalesce(" + string.Join(", ", ps.Select(p => p.s)) + ")";
                    }
                case NullIfExpression ni: { var a = Expr(ni.FirstExpression, out t); return $"nullif({a}, {Expr(ni.SecondExpression, out _)})"; }
                case IIfCall ii: { var a = Expr(ii.ThenExpression, out t); return $"(CASE WHEN {Bool(ii.Predicate)} THEN {a} ELSE {Expr(ii.ElseExpression, out _)} END)"; }
                case LeftFunctionCall lf: { var a = Expr(lf.Parameters[0], out t); t = Str(t); return $"substr({a}, 1, {Expr(lf.Parameters[1], out _)})"; }
                case RightFunctionCall rf: { var a = Expr(rf.Parameters[0], out t); t = Str(t); return $"ss_right({a}, {Expr(rf.Parameters[1], out _)})"; }
                case ParameterlessCall pc:
                    if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) { t = C(SqlType.DateTime, 0, 23, 3); UsesNow = true; return Engine.NowSql; }
                    t = C(SqlType.NVarChar, 128); return "'dbo'";
                case FunctionCall fc: return Function(fc, out t);
            }
            throw No(e);
        }

        static Column Str(Column t) => IsStr(t) ? Clone(t, null) : C(SqlType.VarChar, 8000);

        string ColumnRef(ColumnReferenceExpression cr, out Column t)
        {
            t = null;
            if (cr.ColumnType == ColumnType.Wildcard) return "*";
            if (cr.ColumnType != ColumnType.Regular || cr.MultiPartIdentifier == null) throw No(cr, "this column reference");
            var ids = cr.MultiPartIdentifier.Identifiers;
            var col = ids[^1].Value;
            if (ids.Count == 1)
            {
                for (int i = scopes.Count - 1; i >= 0; i--)
                {
                    var hits = scopes[i].Where(s => s.Cols != null && s.Cols.Any(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))).ToList();
                    if (hits.Count > 1) throw new SqlErrorException(209, $"Ambiguous column name '{col}'.");
                    if (hits.Count == 1)
                    {
                        var c = hits[0].Cols.First(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase)); t = c;
                        return i == scopes.Count - 1 ? Q(c.Name) : Q(hits[0].Alias) + "." + Q(c.Name);
                    }
                }
                if (scopes.Count > 0) throw new SqlErrorException(207, $"Invalid column name '{col}'.");
                throw No(cr, $"the name '{col}' here");
            }
            var qual = ids[^2].Value;
            for (int i = scopes.Count - 1; i >= 0; i--)
            {
                var s = scopes[i].FirstOrDefault(x => x.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase));
                if (s == null) continue;
                var c = s.Cols?.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (c == null) throw new SqlErrorException(207, $"Invalid column name '{col}'.");
                t = c;
                return Q(s.Alias) + "." + Q(c.Name);
            }
            throw new SqlErrorException(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(x => x.Value))}\" could not be bound.");
        }

        string Binary(BinaryExpression be, out Column t)
        {
            var l = Expr(be.FirstExpression, out var lt); var r = Expr(be.SecondExpression, out var rt);
            t = null;
            if (be.BinaryExpressionType == BinaryExpressionType.Add)
            {
                if (IsStr(lt) || IsStr(rt))
                {
                    t = C(lt?.Type == SqlType.NVarChar || rt?.Type == SqlType.NVarChar ? SqlType.NVarChar : SqlType.VarChar,
                          lt?.Length < 0 || rt?.Length < 0 ? -1 : Math.Min(8000, Math.Max(1, (lt?.Length ?? 0) + (rt?.Length ?? 0))));
                    return $"({l} || {r})";
                }
                if (IsDate(lt) && IsNum(rt)) { t = lt; return $"ss_dateadd('day', {r}, {l})"; }
                if (IsDate(rt) && IsNum(lt)) { t = rt; return $"ss_dateadd('day', {l}, {r})"; }
                if (!(IsNum(lt) && IsNum(rt))) { t = lt ?? rt; return $"ss_add({l}, {r})"; }
            }
            t = lt?.Type == SqlType.Float || rt?.Type == SqlType.Float ? C(SqlType.Float, 0, 53)
              : lt?.Type is SqlType.Decimal or SqlType.Money || rt?.Type is SqlType.Decimal or SqlType.Money ? C(SqlType.Decimal, 0, 38, Math.Max(lt?.Scale ?? 0, rt?.Scale ?? 0))
              : lt?.Type == SqlType.BigInt || rt?.Type == SqlType.BigInt ? C(SqlType.BigInt, 0, 19) : C(SqlType.Int, 0, 10);
            return be.BinaryExpressionType switch
            {
                BinaryExpressionType.Add => $"({l} + {r})", BinaryExpressionType.Subtract => $"({l} - {r})", BinaryExpressionType.Multiply => $"({l} * {r})",
                BinaryExpressionType.Divide => $"({l} / {r})", BinaryExpressionType.Modulo => $"({l} % {r})",
                BinaryExpressionType.BitwiseAnd => $"({l} & {r})", BinaryExpressionType.BitwiseOr => $"({l} | {r})",
                BinaryExpressionType.BitwiseXor => $"(({l} | {r}) - ({l} & {r}))", _ => throw No(be)
            };
        }

        static string Cast(string s, Column to) => to.Type switch
        {
            SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt => $"CAST({s} AS INTEGER)",
            SqlType.Bit => $"(CASE WHEN {s} IS NULL THEN NULL WHEN {s} IN ('0', 0, 'false', 'False', 'FALSE') THEN 0 ELSE 1 END)",
            SqlType.DateTime => $"ss_dt({s})", SqlType.Decimal or SqlType.Money => $"round(CAST({s} AS REAL), {to.Scale})", SqlType.Float => $"CAST({s} AS REAL)",
            SqlType.VarBinary or SqlType.Image => $"CAST({s} AS BLOB)",
            _ when to.Length > 0 => $"substr(CAST({s} AS TEXT), 1, {to.Length})", _ => $"CAST({s} AS TEXT)"
        };

        static string DatePartName(ScalarExpression e) => e switch
        {
            ColumnReferenceExpression c when c.MultiPartIdentifier?.Count == 1 => c.MultiPartIdentifier.Identifiers[0].Value,
            IdentifierLiteral il => il.Value,
            StringLiteral s => s.Value, _ => null
        };

        static string ObjName(string s)
        {
            var b = s.Split('.')[^1].Trim();
            return b.StartsWith("[") && b.EndsWith("]") ? b[1..^1] : b;
        }

        string Function(FunctionCall fc, out Column t)
        {
            if (fc.CallTarget != null || fc.OverClause != null || fc.WithinGroupClause != null) throw No(fc, "this function call");
            var name = fc.FunctionName.Value.ToLowerInvariant();
            var ps = fc.Parameters;
            var a = new List<string>(); var at = new List<Column>();
            string A(int i) { return a[i]; }
            void Args(int from = 0) { for (int i = from; i < ps.Count; i++) { a.Add(Expr(ps[i], out var x)); at.Add(x); } }
            void Need(int min, int max) { if (ps.Count < min || ps.Count > max) throw new SqlErrorException(174, $"The {name} function requires {min} argument(s)."); }
            t = null;
            switch (name)
            {
                case "getdate": case "sysdatetime": case "current_timestamp": Need(0, 0); t = C(SqlType.DateTime, 0, 23, 3); UsesNow = true; return Engine.NowSql;
                case "getutcdate": Need(0, 0); t = C(SqlType.DateTime, 0, 23, 3); UsesNow = true; return "ss_dt(strftime('%Y-%m-%d %H:%M:%f','now'))";
                case "dateadd":
                    {
                        Need(3, 3); var p = DatePartName(ps[0]) ?? throw No(fc, "this DATEADD");
                        a.Add(null); at.Add(null); Args(1); t = C(SqlType.DateTime, 0, 23, 3);
                        return $"ss_dateadd({Lit(p)}, {A(1)}, {A(2)})";
                    }
                case "datediff":
                    { Need(3, 3); var p = DatePartName(ps[0]) ?? throw No(fc, "this DATEDIFF"); a.Add(null); at.Add(null); Args(1); t = C(SqlType.Int, 0, 10); return $"ss_datediff({Lit(p)}, {A(1)}, {A(2)})"; }
                case "datename":
                    { Need(2, 2); var p = DatePartName(ps[0]) ?? throw No(fc, "this DATENAME"); a.Add(null); at.Add(null); Args(1); t = C(SqlType.NVarChar, 30); return $"ss_datename({Lit(p)}, {A(1)})"; }
                case "datepart":
                    { Need(2, 2); var p = DatePartName(ps[0]) ?? throw No(fc, "this DATEPART"); a.Add(null); at.Add(null); Args(1); t = C(SqlType.Int, 0, 10); return $"ss_datepart({Lit(p)}, {A(1)})"; }
                case "year": case "month": case "day": Need(1, 1); Args(); t = C(SqlType.Int, 0, 10); return $"ss_datepart('{name}', {A(0)})";
                case "space":
                    Need(1, 1); t = C(SqlType.VarChar, 8000);
                    if (ps[0] is IntegerLiteral il) { t.Length = Math.Max(1, int.Parse(il.Value)); return Lit(new string(' ', int.Parse(il.Value))); }
                    Args(); return $"ss_space({A(0)})";
                case "isnull": Need(2, 2); Args(); t = at[0] ?? at[1]; return $"ifnull({A(0)}, {A(1)})";
                case "coalesce": Args(); t = at.FirstOrDefault(x => x != null); return $"coalesce({string.Join(", ", a)})";
                case "replace": Need(3, 3); Args(); t = Str(at[0]); return $"ss_replace({A(0)}, {A(1)}, {A(2)})";
                case "substring": Need(3, 3); Args(); t = Str(at[0]); return $"substr({A(0)}, {A(1)}, {A(2)})";
                case "left": Need(2, 2); Args(); t = Str(at[0]); return $"substr({A(0)}, 1, {A(1)})";
                case "right": Need(2, 2); Args(); t = Str(at[0]); return $"ss_right({A(0)}, {A(1)})";
                case "len": Need(1, 1); Args(); t = C(SqlType.Int, 0, 10); return $"length(rtrim({A(0)}, ' '))";
                case "datalength": Need(1, 1); Args(); t = C(SqlType.Int, 0, 10); return $"length(CAST({A(0)} AS BLOB))";
                case "upper": case "lower": Need(1, 1); Args(); t = Str(at[0]); return $"{name}({A(0)})";
                case "ltrim": case "rtrim": Need(1, 1); Args(); t = Str(at[0]); return $"{name}({A(0)}, ' ')";
                case "trim": Need(1, 1); Args(); t = Str(at[0]); return $"trim({A(0)}, ' ')";
                case "charindex": Need(2, 2); Args(); t = C(SqlType.Int, 0, 10); return $"instr(lower({A(1)}), lower({A(0)}))";
                case "abs": Need(1, 1); Args(); t = at[0]; return $"abs({A(0)})";
                case "round": Need(2, 2); Args(); t = at[0]; return $"round({A(0)}, {A(1)})";
                case "newid": Need(0, 0); t = C(SqlType.UniqueIdentifier); return "ss_newid()";
                case "host_name": Need(0, 0); t = C(SqlType.NVarChar, 128); return Lit(Environment.MachineName);
                case "db_name": Need(0, 0); t = C(SqlType.NVarChar, 128); return Lit(ex.Db.Name);
                case "user_name": case "suser_sname": case "system_user": Need(0, 0); t = C(SqlType.NVarChar, 128); return "'dbo'";
                case "scope_identity": case "ident_current":
                    if (name == "ident_current") { Need(1, 1); t = C(SqlType.Decimal, 0, 38, 0); return $"(SELECT seq FROM sqlite_sequence WHERE name = {Lit(ObjName(((StringLiteral)ps[0]).Value))})"; }
                    Need(0, 0); t = C(SqlType.Decimal, 0, 38, 0); return Bind(ex.St.Identity);
                case "object_id":
                    {
                        Need(1, 2); t = C(SqlType.Int, 0, 10);
                        var n = ps[0] is StringLiteral sl ? Lit(ObjName(sl.Value)) : $"replace(replace(replace({Expr(ps[0], out _)}, 'dbo.', ''), '[', ''), ']', '')";
                        return $"(SELECT id FROM __ss_objects WHERE name = {n})";
                    }
                case "columnproperty":
                    {
                        Need(3, 3);
                        var prop = (ps[2] as StringLiteral)?.Value.ToLowerInvariant();
                        var field = prop switch { "precision" => "prec", "scale" => "scale", "allowsnull" => "nullable", "isidentity" => "ident", _ => throw No(fc, "COLUMNPROPERTY " + prop) };
                        Args(); t = C(SqlType.Int, 0, 10);
                        return $"(SELECT c.{field} FROM __ss_columns c JOIN __ss_objects o ON o.name = c.tbl AND o.type = 'U' WHERE o.id = {A(0)} AND c.name = {A(1)})";
                    }
                case "count": case "count_big":
                    Args(); t = C(name == "count" ? SqlType.Int : SqlType.BigInt, 0, 10); t.Nullable = false;
                    return $"count({(fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "")}{string.Join(", ", a)})";
                case "sum": case "avg": case "min": case "max":
                    {
                        Need(1, 1); Args(); t = at[0] == null ? null : Clone(at[0], null);
                        if (t?.Type is SqlType.TinyInt or SqlType.SmallInt or SqlType.Bit && name is "sum" or "avg") t = C(SqlType.Int, 0, 10);
                        var d = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                        var s = name == "avg" && t?.Type is SqlType.Int or SqlType.BigInt ? $"CAST(avg({d}{A(0)}) AS INTEGER)" : $"{name}({d}{A(0)})";
                        return s;
                    }
            }
            throw new SqlErrorException(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
        }
    }
}
