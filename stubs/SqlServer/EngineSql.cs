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
        public static string Lit(object v) => v is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(v, CultureInfo.InvariantCulture);
        static Column C(SqlType t, int len = 0, int p = 0) => new() { Type = t, Length = len, Precision = (byte)p };
        static Column Clone(Column c, string name) => c == null ? new Column { Name = name } : new Column { Name = name, Type = c.Type, Length = c.Length, Precision = c.Precision, Nullable = c.Nullable };
        internal static bool IsStr(Column c) => c != null && c.Type is SqlType.VarChar or SqlType.NVarChar or SqlType.Text;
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
                case QuerySpecification qs: return Spec(qs, out cols);
                case QueryParenthesisExpression qp:
                    {
                        var s = Query(qp.QueryExpression, out cols);
                        return s + Tail(qp, null, cols);
                    }
            }
            // Only a plain SELECT or a parenthesised one gets past the switch above. Set operators
            // such as UNION, which SQL Server accepts, end here as error 40000.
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
            // SQL Server accepts ORDER BY with OFFSET/FETCH and FOR XML or FOR JSON. Here either
            // clause is refused with error 40000.
            if (q.OffsetClause != null || q.ForClause != null) throw No(q);
            if (limit != null) s += " LIMIT " + limit;
            return s;
        }

        string Spec(QuerySpecification qs, out List<Column> cols)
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
                        // Only an unqualified star is taken. A qualified star such as t.*, which
                        // SQL Server expands to that table's columns, falls to the default case
                        // and is refused.
                        case SelectStarExpression ss when ss.Qualifier == null:
                            sel.Add("*");
                            foreach (var s in scopes[^1]) cols.AddRange(s.Cols.Select(c => Clone(c, c.Name)));
                            break;
                        default: throw No(el);
                    }
                }
                var s2 = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", sel) + from;
                if (qs.WhereClause != null) { if (qs.WhereClause.Cursor != null) throw No(qs.WhereClause); s2 += " WHERE " + Bool(qs.WhereClause.SearchCondition); }
                if (qs.GroupByClause != null || qs.HavingClause != null) throw No(qs);
                string limit = null;
                if (qs.TopRowFilter != null)
                {
                    if (qs.TopRowFilter.WithTies || qs.TopRowFilter.Percent) throw No(qs.TopRowFilter);
                    limit = Expr(qs.TopRowFilter.Expression, out _);
                }
                return s2 + Tail(qs, limit, cols);
            }
            finally { scopes.RemoveAt(scopes.Count - 1); }
        }

        string Table(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference nt:
                    {
                        var so = nt.SchemaObject; var name = so.BaseIdentifier.Value;
                        // Any table alias is refused here, along with temporal and TABLESAMPLE
                        // clauses, though SQL Server accepts all three. This is why a source's
                        // Alias is always the bare table name.
                        if (nt.Alias != null || nt.TemporalClause != null || nt.TableSampleClause != null) throw No(nt);
                        if (string.Equals(so.SchemaIdentifier?.Value, "sys", StringComparison.OrdinalIgnoreCase))
                        {
                            // Of the catalog views in the sys schema, only sys.objects is offered,
                            // with just four of its columns. SQL Server has many more views and
                            // many more columns.
                            if (!name.Equals("objects", StringComparison.OrdinalIgnoreCase)) throw No(nt, "sys." + name);
                            var cols = new List<Column> { C(SqlType.Int, 0, 10), C(SqlType.NVarChar, 128), C(SqlType.VarChar, 2), C(SqlType.Int, 0, 10) };
                            cols[0].Name = "object_id"; cols[1].Name = "name"; cols[2].Name = "type"; cols[3].Name = "parent_object_id";
                            scopes[^1].Add(new Src { Alias = name, Table = name, Cols = cols });
                            return $"(SELECT o.id AS object_id, o.name AS name, o.type AS type, (SELECT p.id FROM __ss_objects p WHERE p.name = o.parent) AS parent_object_id FROM __ss_objects o) AS {Q(name)}";
                        }
                        ex.Db.Tables.TryGetValue(name, out var ti);
                        if (ti == null) throw new SqlErrorException(208, $"Invalid object name '{name}'.");
                        scopes[^1].Add(new Src { Alias = name, Table = ti.Name, Cols = ti.Cols });
                        return Q(ti.Name);
                    }
                // Only inner joins without hints are translated. LEFT, RIGHT and FULL outer joins
                // and CROSS JOIN, all valid in SQL Server, fall through to the throw below.
                case QualifiedJoin qj when qj.QualifiedJoinType == QualifiedJoinType.Inner && qj.JoinHint == JoinHint.None:
                    return $"{Table(qj.FirstTableReference)} INNER JOIN {Table(qj.SecondTableReference)} ON {Bool(qj.SearchCondition)}";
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
                        // SQL Server allows an INSERT without a column list, which fills every
                        // column in table order. Here that form is refused.
                        if (sp.Columns.Count == 0) throw No(ins, "INSERT without a column list");
                        table = Target(sp.Target);
                        var t = table;
                        var cols = sp.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                        var head = $"INSERT INTO {Q(t.Name)} (" + string.Join(", ", cols.Select(Q)) + ")";
                        switch (sp.InsertSource)
                        {
                            case ValuesInsertSource vs when !vs.IsDefaultValues:
                                var rows = vs.RowValues.Select(rv => "(" + string.Join(", ", rv.ColumnValues.Select((v, i) => Assign(t.Find(cols[i]), v))) + ")");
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

        (TableInfo, string) TargetAndFilter(TableReference target, FromClause from, WhereClause where)
        {
            // SQL Server allows a FROM clause in UPDATE and DELETE and allows WHERE CURRENT OF a
            // cursor. Both are refused here.
            if (from != null || where?.Cursor != null) throw No(target, "UPDATE or DELETE with FROM or WHERE CURRENT OF");
            var t = Target(target);
            scopes.Add(new List<Src> { new Src { Alias = t.Name, Table = t.Name, Cols = t.Cols } });
            try { return (t, where == null ? "" : " WHERE " + Bool(where.SearchCondition)); }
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
                        // The != form of not-equal is rejected here, though SQL Server accepts it
                        // as a synonym for <>. So are the !< and !> operators.
                        var op = c.ComparisonType switch
                        {
                            BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                            BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
                            BooleanComparisonType.NotEqualToBrackets => "<>", _ => throw No(c)
                        };
                        return $"({l} {op} {r}{Coll(lt, rt)})";
                    }
                case BooleanBinaryExpression bb:
                    return $"({Bool(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {Bool(bb.SecondExpression)})";
                case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
                // IS NOT NULL does not match this case because IsNot must be false. It ends at the
                // throw, though SQL Server accepts it.
                case BooleanIsNullExpression isn when !isn.IsNot: return $"({Expr(isn.Expression, out _)} IS NULL)";
                // NOT LIKE and LIKE with an ESCAPE clause are refused here, though SQL Server
                // supports both.
                case LikePredicate lp when !lp.NotDefined && !lp.OdbcEscape && lp.EscapeExpression == null:
                    return $"({Expr(lp.FirstExpression, out _)} LIKE {Expr(lp.SecondExpression, out _)})";
                case BooleanTernaryExpression bt when bt.TernaryExpressionType == BooleanTernaryExpressionType.Between:
                    {
                        var x = Expr(bt.FirstExpression, out var xt); var a = Expr(bt.SecondExpression, out var at); var z = Expr(bt.ThirdExpression, out var zt);
                        return $"({x} BETWEEN {a}{Coll(xt, at)} AND {z}{Coll(xt, zt)})";
                    }
                case InPredicate ip:
                    {
                        var x = Expr(ip.Expression, out var xt);
                        string list;
                        if (ip.Subquery != null) list = Query(ip.Subquery.QueryExpression, out _);
                        else list = string.Join(", ", ip.Values.Select(v => Expr(v, out _)));
                        return $"({x}{(IsStr(xt) ? " COLLATE SSCI" : "")} {(ip.NotDefined ? "NOT " : "")}IN ({list}))";
                    }
                case ExistsPredicate ep: return $"(EXISTS ({Query(ep.Subquery.QueryExpression, out _)}))";
            }
            throw No(b);
        }

        static string Coll(Column a, Column b) => IsStr(a) || IsStr(b) ? " COLLATE SSCI" : "";

        // ---------------- scalar expressions
        public string Expr(ScalarExpression e, out Column t)
        {
            t = null;
            switch (e)
            {
                case IntegerLiteral il: t = C(SqlType.Int, 0, 10); return il.Value;
                case StringLiteral sl: t = C(sl.IsNational ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, sl.Value.Length)); return Lit(sl.Value);
                case NullLiteral: return "NULL";
                case VariableReference vr: t = ex.GetVar(vr.Name).T; return VarRef(vr.Name);
                case ColumnReferenceExpression cr: return ColumnRef(cr, out t);
                case ParenthesisExpression pe: { var s = Expr(pe.Expression, out t); return "(" + s + ")"; }
                case ScalarSubquery sq:
                    {
                        var s = Query(sq.QueryExpression, out var cols);
                        if (cols.Count != 1) throw new SqlErrorException(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                        t = Clone(cols[0], null); return "(" + s + ")";
                    }
                case FunctionCall fc: return Function(fc, out t);
            }
            throw No(e);
        }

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

        static string ObjName(string s)
        {
            var b = s.Split('.')[^1].Trim();
            return b.StartsWith("[") && b.EndsWith("]") ? b[1..^1] : b;
        }

        string Function(FunctionCall fc, out Column t)
        {
            // Windowed calls with OVER and method calls on a target are refused. SQL Server
            // supports both.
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
                case "getdate": Need(0, 0); t = C(SqlType.DateTime, 0, 23); UsesNow = true; return Engine.NowSql;
                case "dateadd":
                    {
                        Need(3, 3); var p = (ps[0] as IdentifierLiteral)?.Value ?? throw No(fc, "this DATEADD");
                        a.Add(null); at.Add(null); Args(1); t = C(SqlType.DateTime, 0, 23);
                        return $"ss_dateadd({Lit(p)}, {A(1)}, {A(2)})";
                    }
                case "space":
                    Need(1, 1); t = C(SqlType.VarChar, 8000);
                    if (ps[0] is not IntegerLiteral il) throw No(fc, "SPACE of an expression");
                    t.Length = Math.Max(1, int.Parse(il.Value)); return Lit(new string(' ', int.Parse(il.Value)));
                case "host_name": Need(0, 0); t = C(SqlType.NVarChar, 128); return Lit(Environment.MachineName);
                case "scope_identity": Need(0, 0); t = C(SqlType.Int, 0, 10); return Bind(ex.St.Identity);
                case "object_id":
                    {
                        Need(1, 1); t = C(SqlType.Int, 0, 10);
                        // For a literal, only the text after the last dot is matched, so any
                        // schema prefix is dropped. For any other expression, only the text dbo.
                        // and square brackets are removed. SQL Server resolves the named schema.
                        // It also accepts an optional second argument for the object type, which
                        // Need(1, 1) forbids here.
                        var n = ps[0] is StringLiteral sl ? Lit(ObjName(sl.Value)) : $"replace(replace(replace({Expr(ps[0], out _)}, 'dbo.', ''), '[', ''), ']', '')";
                        return $"(SELECT id FROM __ss_objects WHERE name = {n})";
                    }
                case "columnproperty":
                    {
                        Need(3, 3);
                        if (!"precision".Equals((ps[2] as StringLiteral)?.Value, StringComparison.OrdinalIgnoreCase)) throw No(fc, "this COLUMNPROPERTY");
                        Args(); t = C(SqlType.Int, 0, 10);
                        return $"(SELECT c.prec FROM __ss_columns c JOIN __ss_objects o ON o.name = c.tbl AND o.type = 'U' WHERE o.id = {A(0)} AND c.name = {A(1)})";
                    }
                // COUNT(DISTINCT ...) is not matched and ends as error 195. SQL Server supports
                // it.
                case "count" when fc.UniqueRowFilter != UniqueRowFilter.Distinct:
                    Args(); t = C(SqlType.Int, 0, 10); t.Nullable = false;
                    return $"count({string.Join(", ", a)})";
            }
            // Any function not listed above gets error 195 as if it were unknown, even real SQL
            // Server built-ins such as LEN or SUM.
            throw new SqlErrorException(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
        }
    }
}
