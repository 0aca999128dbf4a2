// Stand-in for SQL Server: turns the T-SQL that ScriptDom parsed into SQLite SQL, typing every
// expression as SQL Server would (column types from the database's catalogue, parameter and variable
// types from their declarations) so that comparisons, + and the result columns behave and come back
// as SQL Server's do.
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

class ColumnInfo { public string Name; public SType Type; }

class TableInfo
{
    public string Name;
    public List<ColumnInfo> Columns = new();
    public ColumnInfo Find(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
}

/// <summary>A result column: the name SQL Server gives it and its type.</summary>
class OutColumn { public string Name; public SType Type; }

/// <summary>A translated statement: SQLite text, the variables it reads, its result columns.</summary>
class Translated
{
    public string Sql;
    public List<OutColumn> Columns;           // null when it returns no rows
    public HashSet<string> Vars = new();       // variable names (lower case, with @)
    public List<(string Var, SType Type)> Assign; // SELECT @v = ... targets, in select-list order
}

interface ICatalog
{
    TableInfo Table(string name);
}

class Var { public SType Type; public object Value = DBNull.Value; }

class Translator
{
    readonly ICatalog cat;
    readonly Func<string, Var> vars;
    readonly HashSet<string> usedVars = new();
    public HashSet<string> UsedVars => usedVars;

    public Translator(ICatalog cat, Func<string, Var> vars) { this.cat = cat; this.vars = vars; }

    class Source { public string Exposed; public string SqlName; public List<ColumnInfo> Cols; }

    class Scope
    {
        public List<Source> Sources = new();
        public Scope Parent;
        public List<OutColumn> SelectAliases; // for ORDER BY
    }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    public static string VarParam(string name) => "@v_" + System.Text.RegularExpressions.Regex.Replace(name.ToLowerInvariant(), "[^a-z0-9_]", "_");

    static SqlError Invalid(string what, string name) => what switch
    {
        "object" => new SqlError(208, $"Invalid object name '{name}'."),
        _ => new SqlError(207, $"Invalid column name '{name}'."),
    };

    public static string BaseName(SchemaObjectName n) => n.BaseIdentifier.Value;

    public TableInfo Table(SchemaObjectName n)
    {
        var t = cat.Table(BaseName(n));
        if (t == null) throw Invalid("object", string.Join(".", n.Identifiers.Select(i => i.Value)));
        return t;
    }

    // ---------------- statements ----------------

    public Translated Select(QueryExpression q, bool allowAssign = false)
    {
        var r = new Translated();
        var (sql, cols) = Query(q, null, allowAssign ? r : null);
        r.Sql = sql; r.Columns = cols;
        r.Vars = usedVars;
        return r;
    }

    (string, List<OutColumn>) Query(QueryExpression q, Scope parent, Translated assign = null, bool positional = false)
    {
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, parent, assign, positional);
            case QueryParenthesisExpression p:
                {
                    var (s, c) = Query(p.QueryExpression, parent, null, positional);
                    return ("SELECT * FROM (" + s + ")" + OrderTail(p, parent, c), c);
                }
            case BinaryQueryExpression b:
                {
                    var (s1, c1) = Query(b.FirstQueryExpression, parent, null, positional);
                    var (s2, _) = Query(b.SecondQueryExpression, parent, null, positional);
                    string op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                        BinaryQueryExpressionType.Except => "EXCEPT",
                        _ => "INTERSECT",
                    };
                    return ("SELECT * FROM (" + s1 + ") " + op + " SELECT * FROM (" + s2 + ")" + OrderTail(b, parent, c1), c1);
                }
        }
        throw NotSupported(q);
    }

    string OrderTail(QueryExpression q, Scope parent, List<OutColumn> cols)
    {
        if (q.OrderByClause == null) return "";
        var sc = new Scope { Parent = parent, SelectAliases = cols };
        return " ORDER BY " + string.Join(", ", q.OrderByClause.OrderByElements.Select(o => OrderItem(o, sc)));
    }

    static Exception NotSupported(TSqlFragment f) =>
        new SqlError(40000, $"The SQL Server stand-in does not support {f.GetType().Name}: {Text(f)}");

    public static string Text(TSqlFragment f)
    {
        if (f.ScriptTokenStream == null || f.FirstTokenIndex < 0) return f.GetType().Name;
        var sb = new StringBuilder();
        for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++) sb.Append(f.ScriptTokenStream[i].Text);
        return sb.ToString();
    }

    (string, List<OutColumn>) Spec(QuerySpecification qs, Scope parent, Translated assign, bool positional)
    {
        var scope = new Scope { Parent = parent };
        string from = "";
        if (qs.FromClause != null)
            from = " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => TableRef(t, scope)));
        var cols = new List<OutColumn>();
        var items = new List<string>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression star:
                    {
                        IEnumerable<Source> srcs = scope.Sources;
                        if (star.Qualifier != null)
                        {
                            string qn = star.Qualifier.Identifiers.Last().Value;
                            srcs = scope.Sources.Where(s => s.Exposed.Equals(qn, StringComparison.OrdinalIgnoreCase)).ToList();
                            if (!srcs.Any()) throw new SqlError(4104, $"The multi-part identifier \"{string.Join(".", star.Qualifier.Identifiers.Select(i => i.Value))}\" could not be bound.");
                        }
                        if (!scope.Sources.Any()) throw new SqlError(263, "Must specify table to select from.");
                        foreach (var s in srcs)
                            foreach (var c in s.Cols)
                            {
                                items.Add(Q(s.SqlName) + "." + Q(c.Name) + (positional ? " AS " + Q("c" + items.Count) : ""));
                                cols.Add(new OutColumn { Name = c.Name, Type = c.Type });
                            }
                        break;
                    }
                case SelectScalarExpression se:
                    {
                        var (e, t) = Expr(se.Expression, scope);
                        string name = se.ColumnName != null ? (se.ColumnName.Value ?? se.ColumnName.Identifier?.Value ?? "")
                            : se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value : "";
                        items.Add(e + " AS " + Q(name.Length > 0 && !positional ? name : "c" + items.Count));
                        cols.Add(new OutColumn { Name = name, Type = t });
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        if (assign == null) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                        var (e, t) = Expr(sv.Expression, scope);
                        string vn = sv.Variable.Name.ToLowerInvariant();
                        var v = vars(vn) ?? throw new SqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".");
                        if (sv.AssignmentKind != AssignmentKind.Equals)
                        {
                            string cur = VarRef(sv.Variable.Name);
                            e = Arith(sv.AssignmentKind switch
                            {
                                AssignmentKind.AddEquals => BinaryExpressionType.Add,
                                AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                                AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply,
                                _ => BinaryExpressionType.Divide,
                            }, cur, v.Type, e, t, out t);
                        }
                        items.Add(e + " AS " + Q("c" + items.Count));
                        (assign.Assign ??= new()).Add((vn, t));
                        cols.Add(new OutColumn { Name = "", Type = t });
                        break;
                    }
                default: throw NotSupported(el);
            }
        }
        if (assign?.Assign != null && assign.Assign.Count != cols.Count)
            throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        sb.Append(string.Join(", ", items));
        sb.Append(from);
        if (qs.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition, scope));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? Collated(Expr(eg.Expression, scope)) : throw NotSupported(g))));
        if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition, scope));
        if (qs.OrderByClause != null)
        {
            scope.SelectAliases = cols;
            sb.Append(" ORDER BY ").Append(string.Join(", ", qs.OrderByClause.OrderByElements.Select(o => OrderItem(o, scope))));
        }
        else if (qs.UniqueRowFilter == UniqueRowFilter.Distinct && assign?.Assign == null)
            // SQL Server answers a DISTINCT through a sort, so its rows come back in order
            sb.Append(" ORDER BY ").Append(string.Join(", ", cols.Select((c, i) => (i + 1).ToString(CultureInfo.InvariantCulture))));
        if (qs.TopRowFilter != null)
        {
            if (qs.TopRowFilter.Percent) throw NotSupported(qs.TopRowFilter);
            sb.Append(" LIMIT ").Append(Expr(qs.TopRowFilter.Expression, scope).Sql);
        }
        if (qs.OffsetClause != null)
        {
            if (qs.TopRowFilter == null) sb.Append(" LIMIT ").Append(qs.OffsetClause.FetchExpression != null ? Expr(qs.OffsetClause.FetchExpression, scope).Sql : "-1");
            sb.Append(" OFFSET ").Append(Expr(qs.OffsetClause.OffsetExpression, scope).Sql);
        }
        return (sb.ToString(), cols);
    }

    static string Collated((string Sql, SType Type) e) => e.Type.IsText ? e.Sql + " COLLATE SSCI" : e.Sql;

    string OrderItem(ExpressionWithSortOrder o, Scope scope)
    {
        string e;
        // ORDER BY may name a select-list alias
        if (o.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1 && scope.SelectAliases != null
            && !TryColumn(cr, scope, out _, out _))
        {
            string n = cr.MultiPartIdentifier.Identifiers[0].Value;
            var a = scope.SelectAliases.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
            if (a == null) throw Invalid("column", n);
            e = Q(a.Name) + (a.Type.IsText ? " COLLATE SSCI" : "");
        }
        else if (o.Expression is IntegerLiteral il) e = il.Value;
        else e = Collated(Expr(o.Expression, scope));
        return e + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
    }

    string TableRef(TableReference t, Scope scope)
    {
        switch (t)
        {
            case NamedTableReference n:
                {
                    var ti = Table(n.SchemaObject);
                    string exposed = n.Alias?.Value ?? ti.Name;
                    if (scope.Sources.Any(s => s.Exposed.Equals(exposed, StringComparison.OrdinalIgnoreCase)))
                        throw new SqlError(1013, $"The objects \"{exposed}\" and \"{exposed}\" in the FROM clause have the same exposed names. Use correlation names to distinguish them.");
                    scope.Sources.Add(new Source { Exposed = exposed, SqlName = exposed, Cols = ti.Columns });
                    return Q(ti.Name) + (n.Alias != null ? " AS " + Q(n.Alias.Value) : "");
                }
            case QualifiedJoin j:
                {
                    string a = TableRef(j.FirstTableReference, scope);
                    string b = TableRef(j.SecondTableReference, scope);
                    string kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.Inner => "INNER JOIN",
                        QualifiedJoinType.LeftOuter => "LEFT JOIN",
                        QualifiedJoinType.RightOuter => "RIGHT JOIN",
                        _ => "FULL JOIN",
                    };
                    return a + " " + kind + " " + b + " ON " + Bool(j.SearchCondition, scope);
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableRef(u.FirstTableReference, scope) + " CROSS JOIN " + TableRef(u.SecondTableReference, scope);
            case JoinParenthesisTableReference p:
                return "(" + TableRef(p.Join, scope) + ")";
            case QueryDerivedTable d:
                {
                    var (s, cols) = Query(d.QueryExpression, scope.Parent);
                    string alias = d.Alias?.Value ?? throw new SqlError(1038, "An object or column name is missing or empty.");
                    scope.Sources.Add(new Source { Exposed = alias, SqlName = alias, Cols = cols.Select(c => new ColumnInfo { Name = c.Name, Type = c.Type }).ToList() });
                    return "(" + s + ") AS " + Q(alias);
                }
        }
        throw NotSupported(t);
    }

    // ---------------- expressions ----------------

    bool TryColumn(ColumnReferenceExpression cr, Scope scope, out string sql, out SType type)
    {
        sql = null; type = SType.Unknown;
        var ids = cr.MultiPartIdentifier.Identifiers;
        string col = ids.Last().Value;
        string qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
        for (var s = scope; s != null; s = s.Parent)
        {
            var hits = new List<(Source, ColumnInfo)>();
            foreach (var src in s.Sources)
            {
                if (qual != null && !src.Exposed.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                var c = src.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (c != null) hits.Add((src, c));
            }
            if (hits.Count > 1) throw new SqlError(209, $"Ambiguous column name '{col}'.");
            if (hits.Count == 1)
            {
                sql = Q(hits[0].Item1.SqlName) + "." + Q(hits[0].Item2.Name);
                type = hits[0].Item2.Type;
                return true;
            }
        }
        return false;
    }

    (string Sql, SType Type) Column(ColumnReferenceExpression cr, Scope scope)
    {
        if (cr.ColumnType == ColumnType.Wildcard) return ("*", SType.Unknown);
        if (cr.MultiPartIdentifier == null) throw NotSupported(cr);
        if (TryColumn(cr, scope, out var sql, out var type)) return (sql, type);
        var ids = cr.MultiPartIdentifier.Identifiers;
        if (ids.Count >= 2)
        {
            string qual = ids[ids.Count - 2].Value;
            bool known = false;
            for (var s = scope; s != null && !known; s = s.Parent)
                known = s.Sources.Any(x => x.Exposed.Equals(qual, StringComparison.OrdinalIgnoreCase));
            if (!known) throw new SqlError(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        }
        throw Invalid("column", ids.Last().Value);
    }

    string VarRef(string name)
    {
        string n = name.ToLowerInvariant();
        if (vars(n) == null) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        usedVars.Add(n);
        return VarParam(n);
    }

    public (string Sql, SType Type) Expr(ScalarExpression e, object scopeObj = null) => Expr(e, scopeObj as Scope ?? new Scope());

    (string Sql, SType Type) Expr(ScalarExpression e, Scope scope)
    {
        switch (e)
        {
            case ColumnReferenceExpression cr: return Column(cr, scope);
            case VariableReference v:
                {
                    string sql = VarRef(v.Name);
                    return (sql, vars(v.Name.ToLowerInvariant()).Type);
                }
            case GlobalVariableExpression g:
                {
                    string n = g.Name.ToLowerInvariant();
                    var v = vars(n) ?? throw NotSupported(g);
                    usedVars.Add(n);
                    return (VarParam(n), v.Type);
                }
            case StringLiteral s: return (Lit(s.Value), new SType(s.IsNational ? TT.NVarChar : TT.VarChar, Math.Max(s.Value.Length, 1)));
            case IntegerLiteral i:
                {
                    long v = long.Parse(i.Value, CultureInfo.InvariantCulture);
                    // A whole-number literal beyond the int range is typed bigint here. SQL Server
                    // types such a literal as numeric with scale 0 (2147483648 becomes
                    // numeric(10,0)), so results built from it get a different type than on SQL
                    // Server.
                    return (i.Value, v is > int.MaxValue or < int.MinValue ? SType.BigInt : SType.Int);
                }
            case NumericLiteral n:
                {
                    int dot = n.Value.IndexOf('.');
                    int scale = dot < 0 ? 0 : n.Value.Length - dot - 1;
                    return (n.Value.StartsWith(".") ? "0" + n.Value : n.Value, new SType(TT.Decimal, 0, Math.Max(n.Value.Length - 1, 1), scale));
                }
            case RealLiteral r: return (r.Value, SType.Float);
            case MoneyLiteral m: return (m.Value.TrimStart('$'), new SType(TT.Money));
            case NullLiteral: return ("NULL", SType.Unknown);
            case BinaryLiteral b:
                {
                    string hex = b.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? b.Value.Substring(2) : b.Value;
                    if (hex.Length % 2 == 1) hex = "0" + hex;
                    return ("X'" + hex + "'", new SType(TT.VarBinary, Math.Max(hex.Length / 2, 1)));
                }
            case ParenthesisExpression p:
                {
                    var (s, t) = Expr(p.Expression, scope);
                    return ("(" + s + ")", t);
                }
            case UnaryExpression u:
                {
                    var (s, t) = Expr(u.Expression, scope);
                    if (t.IsText) { s = Conv1(s, t, SType.Float); t = SType.Float; }
                    return (u.UnaryExpressionType switch
                    {
                        UnaryExpressionType.Negative => "(-" + s + ")",
                        UnaryExpressionType.BitwiseNot => "(~" + s + ")",
                        _ => s,
                    }, t);
                }
            case BinaryExpression b:
                {
                    var (s1, t1) = Expr(b.FirstExpression, scope);
                    var (s2, t2) = Expr(b.SecondExpression, scope);
                    string s = Arith(b.BinaryExpressionType, s1, t1, s2, t2, out var t);
                    return (s, t);
                }
            case CastCall c: return Cast(c.Parameter, c.DataType, null, scope);
            case ConvertCall c: return Cast(c.Parameter, c.DataType, c.Style, scope);
            // TRY_CAST and TRY_CONVERT produce exactly the same SQL as CAST and CONVERT, so a
            // failed conversion behaves identically for both pairs. On SQL Server, the TRY_ forms
            // return NULL where CAST and CONVERT raise an error.
            case TryCastCall c: return Cast(c.Parameter, c.DataType, null, scope);
            case TryConvertCall c: return Cast(c.Parameter, c.DataType, c.Style, scope);
            case LeftFunctionCall l:
                {
                    var a = Args(l.Parameters, scope, 2, "left");
                    return ($"ss_left({a[0].Sql}, {a[1].Sql})", TextOf(a[0].Type));
                }
            case RightFunctionCall r:
                {
                    var a = Args(r.Parameters, scope, 2, "right");
                    return ($"ss_right({a[0].Sql}, {a[1].Sql})", TextOf(a[0].Type));
                }
            case FunctionCall f: return Function(f, scope);
            case CoalesceExpression c:
                {
                    var a = c.Expressions.Select(x => Expr(x, scope)).ToList();
                    return ("coalesce(" + string.Join(", ", a.Select(x => x.Sql)) + ")", Wider(a.Select(x => x.Type)));
                }
            case NullIfExpression n:
                {
                    var (s1, t1) = Expr(n.FirstExpression, scope);
                    var (s2, t2) = Expr(n.SecondExpression, scope);
                    var (a, b2) = Coordinate(s1, t1, s2, t2);
                    return ($"nullif({a}, {b2})", t1);
                }
            case IIfCall i:
                {
                    var (s1, t1) = Expr(i.ThenExpression, scope);
                    var (s2, t2) = Expr(i.ElseExpression, scope);
                    return ($"(CASE WHEN {Bool(i.Predicate, scope)} THEN {s1} ELSE {s2} END)", Wider(new[] { t1, t2 }));
                }
            case SearchedCaseExpression sc:
                {
                    var sb = new StringBuilder("(CASE");
                    var types = new List<SType>();
                    foreach (var w in sc.WhenClauses)
                    {
                        var (th, tt) = Expr(w.ThenExpression, scope);
                        types.Add(tt);
                        sb.Append(" WHEN ").Append(Bool(w.WhenExpression, scope)).Append(" THEN ").Append(th);
                    }
                    if (sc.ElseExpression != null) { var (el, et) = Expr(sc.ElseExpression, scope); types.Add(et); sb.Append(" ELSE ").Append(el); }
                    return (sb.Append(" END)").ToString(), Wider(types));
                }
            case SimpleCaseExpression sc:
                {
                    var (inp, it) = Expr(sc.InputExpression, scope);
                    var sb = new StringBuilder("(CASE");
                    var types = new List<SType>();
                    foreach (var w in sc.WhenClauses)
                    {
                        var (wv, wt) = Expr(w.WhenExpression, scope);
                        var (th, tt) = Expr(w.ThenExpression, scope);
                        types.Add(tt);
                        sb.Append(" WHEN ").Append(Compare(inp, it, "=", wv, wt)).Append(" THEN ").Append(th);
                    }
                    if (sc.ElseExpression != null) { var (el, et) = Expr(sc.ElseExpression, scope); types.Add(et); sb.Append(" ELSE ").Append(el); }
                    return (sb.Append(" END)").ToString(), Wider(types));
                }
            case ScalarSubquery sq:
                {
                    var (s, cols) = Query(sq.QueryExpression, scope);
                    if (cols.Count != 1) throw new SqlError(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                    return ("(" + s + ")", cols[0].Type);
                }
            case ParameterlessCall pc:
                // Every parameterless call except CURRENT_TIMESTAMP yields the fixed text 'dbo',
                // whoever is connected. SQL Server's CURRENT_USER, SESSION_USER, USER and
                // SYSTEM_USER return the actual user or login name; SYSTEM_USER gives the login,
                // not a database user.
                return pc.ParameterlessCallType switch
                {
                    ParameterlessCallType.CurrentTimestamp => ("ss_getdate()", SType.DateTime),
                    _ => ("'dbo'", SType.NVarChar),
                };
        }
        throw NotSupported(e);
    }

    static SType TextOf(SType t) => t.IsText ? t : new SType(TT.VarChar, 8000);

    static SType Wider(IEnumerable<SType> types)
    {
        SType best = SType.Unknown;
        foreach (var t in types) if (t.Kind != TT.Unknown && (best.Kind == TT.Unknown || t.Precedence > best.Precedence)) best = t;
        return best;
    }

    List<(string Sql, SType Type)> Args(IList<ScalarExpression> ps, Scope scope, int n, string name)
    {
        if (ps.Count != n) throw new SqlError(174, $"The {name} function requires {n} argument(s).");
        return ps.Select(p => Expr(p, scope)).ToList();
    }

    /// <summary>Converts an expression's value from one type to another (SQL Server's implicit or explicit conversion).</summary>
    public static string Conv1(string sql, SType from, SType to, int style = 0)
    {
        if (to.Kind == TT.Unknown) return sql;
        if (from.Kind == to.Kind && (!to.IsText || to.Len <= 0 || (from.Len > 0 && from.Len <= to.Len)) && style == 0) return sql;
        if (from.IsText && to.IsText && style == 0 && to.Len <= 0) return sql;
        if (from.IsWhole && to.IsWhole && to.Kind != TT.Bit) return sql;
        if (from.IsDate && to.IsDate && from.Kind == to.Kind) return sql;
        return $"ss_conv({sql}, '{to.Decl}', '{from.Decl}', {style})";
    }

    (string, SType) Cast(ScalarExpression p, DataTypeReference dt, ScalarExpression style, Scope scope)
    {
        var (s, t) = Expr(p, scope);
        var target = TypeOf(dt);
        if (target.IsText && target.Len == 0) target = target with { Len = 30 };
        int st = 0;
        if (style != null)
        {
            if (style is not IntegerLiteral il) throw NotSupported(style);
            st = int.Parse(il.Value, CultureInfo.InvariantCulture);
        }
        if (st != 0) return ($"ss_conv({s}, '{target.Decl}', '{t.Decl}', {st})", target);
        return (Conv1(s, t, target), target);
    }

    public static SType TypeOf(DataTypeReference dt)
    {
        switch (dt)
        {
            case SqlDataTypeReference sd:
                {
                    string name = sd.SqlDataTypeOption.ToString();
                    var args = sd.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value).ToList();
                    var t = SType.Parse(name + (args.Count > 0 ? "(" + string.Join(",", args) + ")" : ""));
                    // A varchar or nvarchar with no length gets Len 0, which Conv1 reads as no
                    // length limit, so nothing is cut. In SQL Server, such a type in a declaration
                    // has length 1. Only inside CAST or CONVERT does it get 30, and Cast sets that
                    // itself.
                    if (t.IsText && args.Count == 0) t = t with { Len = name is "Char" or "NChar" ? 1 : 0 };
                    if (t.Kind == TT.Unknown) throw new SqlError(2715, $"Column, parameter, or variable: Cannot find data type {name}.");
                    return t;
                }
            case UserDataTypeReference ud:
                {
                    var t = SType.Parse(ud.Name.BaseIdentifier.Value + (ud.Parameters.Count > 0 ? "(" + string.Join(",", ud.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value)) + ")" : ""));
                    if (t.Kind == TT.Unknown) throw new SqlError(2715, $"Column, parameter, or variable: Cannot find data type {ud.Name.BaseIdentifier.Value}.");
                    return t;
                }
        }
        throw NotSupported(dt);
    }

    string Arith(BinaryExpressionType op, string s1, SType t1, string s2, SType t2, out SType t)
    {
        if (op == BinaryExpressionType.Add)
        {
            if (t1.IsText && t2.IsText)
            {
                t = new SType(t1.Kind == TT.NVarChar || t2.Kind == TT.NVarChar ? TT.NVarChar : TT.VarChar, t1.Len < 0 || t2.Len < 0 ? -1 : Math.Min(t1.Len + t2.Len, 8000));
                return $"({s1} || {s2})";
            }
            if (t1.IsDate && t2.IsNumber) { t = t1; return $"ss_dateadd('day', {s2}, {s1})"; }
            if (t2.IsDate && t1.IsNumber) { t = t2; return $"ss_dateadd('day', {s1}, {s2})"; }
            if (t1.Kind == TT.Unknown || t2.Kind == TT.Unknown)
            {
                t = t1.Kind == TT.Unknown ? t2 : t1;
                return $"ss_add({s1}, {s2})";
            }
        }
        // Any operator other than + throws when either side is a date. SQL Server, by contrast,
        // allows datetime minus a number, subtracting that many days (GETDATE() - 1 is yesterday).
        // The message also always names datetime, while SQL Server's error 8117 names the
        // operand's actual type.
        if (t1.IsDate || t2.IsDate)
            throw new SqlError(8117, $"Operand data type datetime is invalid for {op.ToString().ToLowerInvariant()} operator.");
        // numbers: a text operand takes the number's type
        SType num = t1.IsNumber && t2.IsNumber ? (t1.Precedence >= t2.Precedence ? t1 : t2) : t1.IsNumber ? t1 : t2.IsNumber ? t2 : SType.Unknown;
        if (num.Kind == TT.Unknown) num = SType.Float;
        if (num.Kind == TT.Bit) num = SType.Int;
        if (!t1.IsNumber) s1 = Conv1(s1, t1, num);
        if (!t2.IsNumber) s2 = Conv1(s2, t2, num);
        t = num;
        // The ^ operator falls to the default arm and throws. SQL Server evaluates it as bitwise
        // exclusive or on integer operands.
        string o = op switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*",
            BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&",
            BinaryExpressionType.BitwiseOr => "|", _ => throw new SqlError(40000, "The SQL Server stand-in does not support the ^ operator."),
        };
        if (op == BinaryExpressionType.Divide)
            return $"(CASE WHEN {s2} = 0 THEN ss_raise(8134, 'Divide by zero error encountered.') ELSE {s1} / {s2} END)";
        return $"({s1} {o} {s2})";
    }

    (string, SType) Function(FunctionCall f, Scope scope)
    {
        string name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        List<(string Sql, SType Type)> A(int n) => Args(ps, scope, n, name.ToLowerInvariant());
        bool distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct;
        switch (name)
        {
            case "COUNT":
            case "COUNT_BIG":
                {
                    if (ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) return ("count(*)", name == "COUNT" ? SType.Int : SType.BigInt);
                    var a = A(1);
                    return ($"count({(distinct ? "DISTINCT " : "")}{Collated(a[0])})", name == "COUNT" ? SType.Int : SType.BigInt);
                }
            case "SUM":
            case "AVG":
                {
                    var a = A(1);
                    var t = a[0].Type;
                    if (t.IsText || t.IsDate || t.IsBinary) throw new SqlError(8117, $"Operand data type {t.Name} is invalid for {name.ToLowerInvariant()} operator.");
                    // A bit column is summed or averaged as int here. SQL Server rejects SUM and
                    // AVG over bit with error 8117 ("Operand data type bit is invalid for sum
                    // operator").
                    if (t.Kind is TT.SmallInt or TT.TinyInt or TT.Bit) t = SType.Int;
                    if (t.Kind == TT.Unknown) t = SType.Float;
                    string fn = name == "SUM" ? "sum" : "avg";
                    string s = $"{fn}({(distinct ? "DISTINCT " : "")}{a[0].Sql})";
                    if (name == "AVG" && t.IsWhole) s = $"CAST({s} AS INTEGER)";
                    return (s, t);
                }
            case "MAX":
            case "MIN":
                {
                    var a = A(1);
                    return ($"{name.ToLowerInvariant()}({Collated(a[0])})", a[0].Type);
                }
            case "LEN": { var a = A(1); return ($"ss_len({a[0].Sql})", SType.Int); }
            case "DATALENGTH": { var a = A(1); return ($"ss_datalength({a[0].Sql})", SType.Int); }
            case "SUBSTRING":
                {
                    var a = A(3);
                    return ($"ss_substring({a[0].Sql}, {a[1].Sql}, {a[2].Sql})", a[0].Type.IsBinary ? a[0].Type : TextOf(a[0].Type));
                }
            case "PATINDEX": { var a = A(2); return ($"ss_patindex({a[0].Sql}, {DateAsText(a[1])})", SType.Int); }
            case "CHARINDEX": { var a = A(2); return ($"ss_charindex({a[0].Sql}, {DateAsText(a[1])})", SType.Int); }
            // The result is always typed nvarchar(4000). SQL Server returns varchar when none of
            // REPLACE's arguments is nvarchar, and varchar(max) or nvarchar(max) for max inputs,
            // so result columns can come back with a different type.
            case "REPLACE": { var a = A(3); return ($"ss_replace({DateAsText(a[0])}, {a[1].Sql}, {a[2].Sql})", new SType(TT.NVarChar, 4000)); }
            case "REPLICATE": { var a = A(2); return ($"ss_replicate({a[0].Sql}, {a[1].Sql})", new SType(TextOf(a[0].Type).Kind, 8000)); }
            case "ISNUMERIC": { var a = A(1); return ($"ss_isnumeric({a[0].Sql})", SType.Int); }
            case "ROUND":
                {
                    if (ps.Count == 3) { var a3 = A(3); return ($"ss_round({a3[0].Sql}, {a3[1].Sql}, {a3[2].Sql})", a3[0].Type.IsText ? SType.Float : a3[0].Type); }
                    var a = A(2);
                    return ($"ss_round({a[0].Sql}, {a[1].Sql})", a[0].Type.IsText ? SType.Float : a[0].Type);
                }
            case "ABS": { var a = A(1); return ($"abs({Conv1(a[0].Sql, a[0].Type, a[0].Type.IsNumber ? a[0].Type : SType.Float)})", a[0].Type.IsNumber ? a[0].Type : SType.Float); }
            case "LTRIM": { var a = A(1); return ($"ss_ltrim({a[0].Sql})", TextOf(a[0].Type)); }
            case "RTRIM": { var a = A(1); return ($"ss_rtrim({a[0].Sql})", TextOf(a[0].Type)); }
            case "TRIM": { var a = A(1); return ($"ss_ltrim(ss_rtrim({a[0].Sql}))", TextOf(a[0].Type)); }
            case "UPPER": { var a = A(1); return ($"ss_upper({a[0].Sql})", TextOf(a[0].Type)); }
            case "LOWER": { var a = A(1); return ($"ss_lower({a[0].Sql})", TextOf(a[0].Type)); }
            case "ISNULL":
                {
                    var a = A(2);
                    var t = a[0].Type.Kind == TT.Unknown ? a[1].Type : a[0].Type;
                    return ($"coalesce({a[0].Sql}, {Conv1(a[1].Sql, a[1].Type, t)})", t);
                }
            // GETDATE, SYSDATETIME and CURRENT_TIMESTAMP are all typed datetime. SQL Server types
            // SYSDATETIME as datetime2(7), with finer precision than datetime.
            case "GETDATE":
            case "SYSDATETIME":
            case "CURRENT_TIMESTAMP":
                return ("ss_getdate()", SType.DateTime);
            case "YEAR":
            case "MONTH":
            case "DAY":
                {
                    var a = A(1);
                    return ($"ss_datepart('{name.ToLowerInvariant()}', {Conv1(a[0].Sql, a[0].Type, SType.DateTime)})", SType.Int);
                }
            case "DATEPART":
            case "DATEADD":
            case "DATEDIFF":
                {
                    if (ps.Count < 2) throw NotSupported(f);
                    string p = Text(ps[0]).Trim().Trim('[', ']', '\'').ToLowerInvariant();
                    var rest = ps.Skip(1).Select(x => Expr(x, scope)).ToList();
                    if (name == "DATEPART") return ($"ss_datepart('{p}', {Conv1(rest[0].Sql, rest[0].Type, SType.DateTime)})", SType.Int);
                    if (name == "DATEADD") return ($"ss_dateadd('{p}', {rest[0].Sql}, {Conv1(rest[1].Sql, rest[1].Type, SType.DateTime)})", rest[1].Type.IsDate ? rest[1].Type : SType.DateTime);
                    return ($"ss_datediff('{p}', {Conv1(rest[0].Sql, rest[0].Type, SType.DateTime)}, {Conv1(rest[1].Sql, rest[1].Type, SType.DateTime)})", SType.Int);
                }
            case "ERROR_NUMBER": return ("ss_error_number()", SType.Int);
            case "ERROR_MESSAGE": return ("ss_error_message()", new SType(TT.NVarChar, 4000));
            case "OBJECT_ID":
                {
                    // With two arguments, the second (SQL Server's object-type filter) is
                    // evaluated by Args but never used, so any matching table, index or procedure
                    // name is found whatever type was asked for. The number returned is a SQLite
                    // rowid from sqlite_master or __procedures, not a SQL Server object id, and
                    // only the leading rows of each table are searched before LIMIT 1 picks one.
                    var a = A(ps.Count == 2 ? 2 : 1);
                    return ($"(SELECT rowid FROM sqlite_master WHERE type IN ('table','index') AND name = ss_objname({a[0].Sql}) COLLATE NOCASE UNION ALL SELECT rowid FROM __procedures WHERE name = ss_objname({a[0].Sql}) COLLATE NOCASE LIMIT 1)", SType.Int);
                }
        }
        throw new SqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.");
    }

    static string DateAsText((string Sql, SType Type) a) => a.Type.IsDate ? $"ss_dtstr({a.Sql}, 0)" : a.Sql;

    // ---------------- conditions ----------------

    (string, string) Coordinate(string s1, SType t1, string s2, SType t2)
    {
        if (t1.IsDate && !t2.IsDate) s2 = Conv1(s2, t2, t1);
        else if (t2.IsDate && !t1.IsDate) s1 = Conv1(s1, t1, t2);
        else if (t1.IsNumber && !t2.IsNumber && t2.Kind != TT.Unknown) s2 = Conv1(s2, t2, t1.Kind == TT.Bit ? SType.Int : t1);
        else if (t2.IsNumber && !t1.IsNumber && t1.Kind != TT.Unknown) s1 = Conv1(s1, t1, t2.Kind == TT.Bit ? SType.Int : t2);
        return (s1, s2);
    }

    string Compare(string s1, SType t1, string op, string s2, SType t2)
    {
        (s1, s2) = Coordinate(s1, t1, s2, t2);
        bool text = !(t1.IsNumber || t2.IsNumber || t1.IsDate || t2.IsDate || t1.IsBinary || t2.IsBinary);
        return text ? $"{s1} {op} {s2} COLLATE SSCI" : $"{s1} {op} {s2}";
    }

    public string Bool(BooleanExpression b, object scopeObj = null) => Bool(b, scopeObj as Scope ?? new Scope());

    string Bool(BooleanExpression b, Scope scope)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var (s1, t1) = Expr(c.FirstExpression, scope);
                    var (s2, t2) = Expr(c.SecondExpression, scope);
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=",
                        BooleanComparisonType.GreaterThan => ">",
                        BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=",
                        BooleanComparisonType.LessThanOrEqualTo => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.NotGreaterThan => "<=",
                        _ => throw NotSupported(c),
                    };
                    return "(" + Compare(s1, t1, op, s2, t2) + ")";
                }
            case BooleanBinaryExpression bb:
                return "(" + Bool(bb.FirstExpression, scope) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression, scope) + ")";
            case BooleanNotExpression n: return "(NOT " + Bool(n.Expression, scope) + ")";
            case BooleanParenthesisExpression p: return "(" + Bool(p.Expression, scope) + ")";
            case BooleanIsNullExpression isn:
                return "(" + Expr(isn.Expression, scope).Sql + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
            case BooleanTernaryExpression t:
                {
                    var (s1, t1) = Expr(t.FirstExpression, scope);
                    var (s2, t2) = Expr(t.SecondExpression, scope);
                    var (s3, t3) = Expr(t.ThirdExpression, scope);
                    string lo = Compare(s1, t1, ">=", s2, t2), hi = Compare(s1, t1, "<=", s3, t3);
                    string r = $"({lo} AND {hi})";
                    return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "(NOT " + r + ")" : r;
                }
            case LikePredicate l:
                {
                    var a = Expr(l.FirstExpression, scope);
                    var p = Expr(l.SecondExpression, scope);
                    string s = l.EscapeExpression != null
                        ? $"ss_like({DateAsText(a)}, {p.Sql}, {Expr(l.EscapeExpression, scope).Sql})"
                        : $"ss_like({DateAsText(a)}, {p.Sql})";
                    return l.NotDefined ? $"(NOT {s})" : $"({s})";
                }
            case InPredicate ip:
                {
                    var (s1, t1) = Expr(ip.Expression, scope);
                    string list;
                    bool text = t1.IsText || t1.Kind == TT.Unknown;
                    if (ip.Subquery != null)
                    {
                        var (q, cols) = Query(ip.Subquery.QueryExpression, scope);
                        list = q;
                        if (cols.Count == 1 && cols[0].Type.IsDate && !t1.IsDate) s1 = Conv1(s1, t1, cols[0].Type);
                    }
                    else
                    {
                        var items = new List<string>();
                        foreach (var v in ip.Values)
                        {
                            var (sv, tv) = Expr(v, scope);
                            var (_, c2) = Coordinate(s1, t1, sv, tv);
                            items.Add(c2);
                            if (tv.IsNumber || tv.IsDate) text = text && t1.Kind != TT.Unknown;
                        }
                        list = string.Join(", ", items);
                    }
                    return $"({s1}{(text ? " COLLATE SSCI" : "")}{(ip.NotDefined ? " NOT" : "")} IN ({list}))";
                }
            case ExistsPredicate ex:
                {
                    var (q, _) = Query(ex.Subquery.QueryExpression, scope);
                    return $"(EXISTS ({q}))";
                }
        }
        throw NotSupported(b);
    }

    // ---------------- DML ----------------

    public Translated Insert(InsertSpecification ins)
    {
        if (ins.Target is not NamedTableReference nt) throw NotSupported(ins.Target);
        var ti = Table(nt.SchemaObject);
        List<ColumnInfo> cols;
        if (ins.Columns.Count > 0)
            cols = ins.Columns.Select(c =>
            {
                string n = c.MultiPartIdentifier.Identifiers.Last().Value;
                return ti.Find(n) ?? throw Invalid("column", n);
            }).ToList();
        else cols = ti.Columns.ToList();
        var sb = new StringBuilder("INSERT INTO ").Append(Q(ti.Name));
        if (ins.Columns.Count > 0 || ins.InsertSource is not ValuesInsertSource { IsDefaultValues: true })
            sb.Append(" (").Append(string.Join(", ", cols.Select(c => Q(c.Name)))).Append(')');
        var scope = new Scope();
        switch (ins.InsertSource)
        {
            case ValuesInsertSource vs when vs.IsDefaultValues: sb.Append(" DEFAULT VALUES"); break;
            case ValuesInsertSource vs:
                {
                    var rows = new List<string>();
                    foreach (var rv in vs.RowValues)
                    {
                        if (rv.ColumnValues.Count != cols.Count)
                            throw new SqlError(rv.ColumnValues.Count > cols.Count ? 110 : 109,
                                rv.ColumnValues.Count > cols.Count
                                ? "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."
                                : "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        rows.Add("(" + string.Join(", ", rv.ColumnValues.Select((v, i) => Assigned(v, cols[i].Type, scope))) + ")");
                    }
                    sb.Append(" VALUES ").Append(string.Join(", ", rows));
                    break;
                }
            case SelectInsertSource ss:
                {
                    var (q, qc) = Query(ss.Select, null, null, true);
                    // Both directions of mismatch raise error 121 with the "more items" text. SQL
                    // Server raises error 120 ("contains fewer items than the insert list") when
                    // the select list is shorter than the insert column list.
                    if (qc.Count != cols.Count) throw new SqlError(121, "The select list for the INSERT statement contains more items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                    sb.Append(" SELECT ").Append(string.Join(", ", qc.Select((c, i) => Conv1(Q("c" + i), c.Type, cols[i].Type))))
                      .Append(" FROM (").Append(q).Append(')');
                    break;
                }
            default: throw NotSupported(ins.InsertSource);
        }
        return new Translated { Sql = sb.ToString(), Vars = usedVars };
    }

    string Assigned(ScalarExpression v, SType target, Scope scope)
    {
        if (v is DefaultLiteral) return "DEFAULT";
        var (s, t) = Expr(v, scope);
        if (t.Kind == TT.Unknown) return s == "NULL" ? s : $"ss_conv({s}, '{target.Decl}', '', 0)";
        return Conv1(s, t, target.IsText ? target with { Len = -1 } : target);
    }

    public Translated Update(UpdateSpecification up)
    {
        if (up.Target is not NamedTableReference nt) throw NotSupported(up.Target);
        var ti = Table(nt.SchemaObject);
        // UPDATE t SET ... FROM t: the FROM only names the target again
        if (up.FromClause != null && !(up.FromClause.TableReferences.Count == 1 && up.FromClause.TableReferences[0] is NamedTableReference fn
            && BaseName(fn.SchemaObject).Equals(BaseName(nt.SchemaObject), StringComparison.OrdinalIgnoreCase)))
            throw NotSupported(up.FromClause);
        // UPDATE TOP (n) is rejected here; SQL Server updates n arbitrary matching rows.
        if (up.TopRowFilter != null) throw NotSupported(up.TopRowFilter);
        var scope = new Scope();
        scope.Sources.Add(new Source { Exposed = ti.Name, SqlName = ti.Name, Cols = ti.Columns });
        var sets = new List<string>();
        foreach (var sc in up.SetClauses)
        {
            if (sc is not AssignmentSetClause a || a.Column == null) throw NotSupported(sc);
            string cn = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
            var col = ti.Find(cn) ?? throw Invalid("column", cn);
            string val;
            if (a.AssignmentKind == AssignmentKind.Equals) val = Assigned(a.NewValue, col.Type, scope);
            else
            {
                var (s, t) = Expr(a.NewValue, scope);
                val = Arith(a.AssignmentKind switch
                {
                    AssignmentKind.AddEquals => BinaryExpressionType.Add,
                    AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                    AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply,
                    _ => BinaryExpressionType.Divide,
                }, Q(col.Name), col.Type, s, t, out var rt);
                val = Conv1(val, rt, col.Type);
            }
            sets.Add(Q(col.Name) + " = " + val);
        }
        var sb = new StringBuilder("UPDATE ").Append(Q(ti.Name)).Append(" SET ").Append(string.Join(", ", sets));
        if (up.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(Bool(up.WhereClause.SearchCondition, scope));
        return new Translated { Sql = sb.ToString(), Vars = usedVars };
    }

    public Translated Delete(DeleteSpecification del)
    {
        if (del.Target is not NamedTableReference nt) throw NotSupported(del.Target);
        var ti = Table(nt.SchemaObject);
        var scope = new Scope();
        var sb = new StringBuilder("DELETE FROM ").Append(Q(ti.Name));
        if (del.FromClause != null)
        {
            // DELETE FROM t FROM t [JOIN ...] WHERE ...: the rows of t that the FROM finds
            string from = string.Join(", ", del.FromClause.TableReferences.Select(t => TableRef(t, scope)));
            string tname = nt.Alias?.Value ?? BaseName(nt.SchemaObject);
            var tgt = scope.Sources.FirstOrDefault(s => s.Exposed.Equals(tname, StringComparison.OrdinalIgnoreCase))
                ?? throw Invalid("object", tname);
            sb.Append(" WHERE rowid IN (SELECT ").Append(Q(tgt.SqlName)).Append(".rowid FROM ").Append(from);
            if (del.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(Bool(del.WhereClause.SearchCondition, scope));
            sb.Append(')');
        }
        else
        {
            scope.Sources.Add(new Source { Exposed = nt.Alias?.Value ?? ti.Name, SqlName = ti.Name, Cols = ti.Columns });
            if (del.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(Bool(del.WhereClause.SearchCondition, scope));
        }
        // DELETE TOP (n) is rejected here, and only after the statement has been built. SQL Server
        // deletes n arbitrary matching rows.
        if (del.TopRowFilter != null) throw NotSupported(del.TopRowFilter);
        return new Translated { Sql = sb.ToString(), Vars = usedVars };
    }
}
