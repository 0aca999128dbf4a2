// Stand-in for SQL Server: the databases (one SQLite file each) and a session that runs T-SQL on
// them: queries and DML through the translator, DDL, stored procedures (kept as text and
// interpreted), variables, IF/WHILE, TRY/CATCH, GOTO, transactions, PRINT and BACKUP DATABASE.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

class Server
{
    public readonly string DataDir;
    /// <summary>The folder a relative backup path is taken from (the data folder unless given).</summary>
    public readonly string BackupDir;
    readonly ConcurrentDictionary<string, Database> dbs = new(StringComparer.OrdinalIgnoreCase);
    public Server(string dataDir, string backupDir = null) { DataDir = Path.GetFullPath(dataDir); Directory.CreateDirectory(DataDir); BackupDir = Path.GetFullPath(backupDir ?? DataDir); }

    /// <summary>The database of that name: its file must exist in the data folder, except master,
    /// which is made on first use (and any database when create is set).</summary>
    public Database Find(string name, bool create = false)
    {
        if (string.IsNullOrEmpty(name)) name = "master";
        if (dbs.TryGetValue(name, out var d) && File.Exists(d.Path)) return d;
        string file = Directory.EnumerateFiles(DataDir, "*.db")
            .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));
        if (file == null)
        {
            if (!create && !name.Equals("master", StringComparison.OrdinalIgnoreCase)) return null;
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return null;
            file = Path.Combine(DataDir, name + ".db");
        }
        return dbs.AddOrUpdate(name, _ => new Database(Path.GetFileNameWithoutExtension(file), file), (_, old) => old.Path == file ? old : new Database(Path.GetFileNameWithoutExtension(file), file));
    }

    static readonly ConcurrentDictionary<string, TSqlScript> parsed = new();

    /// <summary>Parses T-SQL (cached by text). Syntax errors come back as SQL Server's error 102.</summary>
    public static TSqlScript Parse(string sql)
    {
        if (parsed.TryGetValue(sql, out var s)) return s;
        var parser = new TSql170Parser(true);
        var frag = parser.Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0)
        {
            var e = errors[0];
            string msg = e.Message.StartsWith("Incorrect syntax") ? e.Message : "Incorrect syntax: " + e.Message;
            // Only the first parse error is reported, and always as error 102 at severity 15,
            // while SQL Server can report several errors and also uses other numbers, such as 156
            // for incorrect syntax near a keyword.
            throw new SqlError(102, msg, 15);
        }
        s = (TSqlScript)frag;
        if (parsed.Count > 20000) parsed.Clear();
        parsed[sql] = s;
        return s;
    }
}

class Database
{
    public readonly string Name, Path;
    long version = -1;
    Dictionary<string, TableInfo> tables = new(StringComparer.OrdinalIgnoreCase);
    public Database(string name, string path) { Name = name; Path = path; }

    public TableInfo Lookup(string name) { lock (this) return tables.GetValueOrDefault(name); }

    public void Refresh(SqliteConnection c)
    {
        long v;
        using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA schema_version"; v = (long)cmd.ExecuteScalar(); }
        lock (this)
        {
            if (v != version)
            {
                var t = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
                using var cmd = c.CreateCommand();
                cmd.CommandText = "SELECT m.name, p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY m.name, p.cid";
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string tn = r.GetString(0);
                    if (!t.TryGetValue(tn, out var ti)) t[tn] = ti = new TableInfo { Name = tn };
                    ti.Columns.Add(new ColumnInfo { Name = r.GetString(1), Type = SType.Parse(r.GetString(2)) });
                }
                tables = t; version = v;
            }
        }
    }

    public SqliteConnection Open(Func<Session> session)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path, Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        SqliteSetup.Register(c, session);
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=20000; CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)";
        cmd.ExecuteNonQuery();
        return c;
    }
}

/// <summary>What a request produced, in order, for the TDS layer to send.</summary>
class Results
{
    public record RowSet(List<OutColumn> Columns, List<object[]> Rows);
    public record Done(ushort CurCmd, long Count, bool HasCount, bool Error = false);
    public record Message(SqlError Error, bool IsInfo);
    public record ReturnStatus(int Value);
    public record ReturnValue(string Name, int Ordinal, SType Type, object Value);
    public record EnvDatabase(string New, string Old);
    public readonly List<object> Items = new();
    public void Add(object o) => Items.Add(o);
}

/// <summary>A parameter of an RPC call.</summary>
class RpcParam { public string Name; public SType Type; public object Value; public bool Output; public bool IsDefault; }

class GotoSignal : Exception { public string Label; public GotoSignal(string l) { Label = l; } }
class ReturnSignal : Exception { public int Value; public ReturnSignal(int v) { Value = v; } }
class BreakSignal : Exception { public bool Continue; }

class Session : ICatalog
{
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
    readonly Server server;
    public Database Db { get; private set; }
    SqliteConnection conn;
    string loginDb;
    Dictionary<string, Var> vars = NewVars();
    int tranCount;
    bool noCount;
    long rowCount;
    public int? ErrorNumber; public string ErrorMessage;
    int tryDepth;

    public Session(Server server, Database db)
    {
        this.server = server;
        Use(db);
        loginDb = db.Name;
    }

    void Use(Database db)
    {
        conn?.Dispose();
        Db = db;
        conn = db.Open(() => this);
        schemaChecked = false;
    }

    public void Close() { conn?.Dispose(); conn = null; }

    static Dictionary<string, Var> NewVars() => new(StringComparer.OrdinalIgnoreCase);

    bool schemaChecked;

    /// <summary>A table of the current database; the catalogue is checked against the file once a request and after DDL.</summary>
    public TableInfo Table(string name)
    {
        if (!schemaChecked) { Db.Refresh(conn); schemaChecked = true; }
        return Db.Lookup(name);
    }

    Var GetVar(string name)
    {
        if (name.StartsWith("@@"))
        {
            // @@ERROR gives the error last caught by TRY...CATCH until the next reset, while SQL
            // Server sets it after every statement (0 on success). @@IDENTITY gives SQLite's
            // last_insert_rowid, which any insert into a rowid table sets, while SQL Server gives
            // NULL unless an identity value was generated. @@SPID is always 51 and @@VERSION is a
            // fixed text.
            return name.ToLowerInvariant() switch
            {
                "@@rowcount" => new Var { Type = SType.Int, Value = rowCount },
                "@@trancount" => new Var { Type = SType.Int, Value = (long)tranCount },
                "@@error" => new Var { Type = SType.Int, Value = (long)(ErrorNumber ?? 0) },
                "@@identity" => new Var { Type = SType.BigInt, Value = LastId() },
                "@@version" => new Var { Type = SType.NVarChar, Value = "Microsoft SQL Server (stand-in on SQLite)" },
                "@@servername" => new Var { Type = SType.NVarChar, Value = Environment.MachineName },
                "@@spid" => new Var { Type = SType.Int, Value = 51L },
                _ => null,
            };
        }
        return vars.GetValueOrDefault(name);
    }

    object LastId()
    {
        using var c = conn.CreateCommand(); c.CommandText = "SELECT last_insert_rowid()"; return c.ExecuteScalar();
    }

    /// <summary>sp_reset_connection: what a pooled connection gets before its next use.</summary>
    public void Reset()
    {
        if (tranCount > 0) { Raw("ROLLBACK"); tranCount = 0; }
        noCount = false; vars = NewVars(); ErrorNumber = null; ErrorMessage = null;
        if (!Db.Name.Equals(loginDb, StringComparison.OrdinalIgnoreCase)) Use(server.Find(loginDb) ?? Db);
    }

    void Raw(string sql) { using var c = conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); schemaChecked = false; }

    // ---------------- entry points ----------------

    /// <summary>A SQL batch (or, from a script, one GO-separated batch).</summary>
    public void Batch(string sql, Results res)
    {
        vars = NewVars(); schemaChecked = false;
        try
        {
            var script = Server.Parse(sql);
            foreach (var b in script.Batches) RunList(b.Statements, res);
        }
        catch (ReturnSignal) { }
        catch (GotoSignal g) { Fail(new SqlError(133, $"A GOTO statement references the label '{g.Label}' but the label has not been declared."), res); }
        catch (Exception e) { Fail(Map(e), res); }
    }

    /// <summary>sp_executesql: the statement with its declared, typed parameters.</summary>
    public void ExecuteSql(string sql, string paramDecl, List<RpcParam> args, Results res)
    {
        vars = NewVars(); schemaChecked = false;
        try
        {
            var decls = ParseDecl(paramDecl ?? "");
            int pos = 0;
            foreach (var a in args)
            {
                string name = a.Name;
                if (string.IsNullOrEmpty(name)) name = pos < decls.Count ? decls[pos].Name : null;
                pos++;
                var d = decls.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (d.Name == null) continue;
                if (a.IsDefault) continue;
                vars[d.Name] = new Var { Type = d.Type, Value = Conv.To(a.Value, d.Type, a.Type) };
            }
            foreach (var d in decls)
                if (!vars.ContainsKey(d.Name))
                    throw new SqlError(8178, $"The parameterized query '({Trunc(paramDecl)}' expects the parameter '{d.Name}', which was not supplied.");
            var script = Server.Parse(sql);
            foreach (var b in script.Batches) RunList(b.Statements, res);
            int ord = 0;
            foreach (var a in args)
            {
                ord++;
                if (!a.Output || a.Name == null) continue;
                var v = vars.GetValueOrDefault(a.Name);
                res.Add(new Results.ReturnValue(a.Name, ord, v?.Type ?? a.Type, v?.Value ?? DBNull.Value));
            }
        }
        catch (ReturnSignal) { }
        catch (GotoSignal g) { Fail(new SqlError(133, $"A GOTO statement references the label '{g.Label}' but the label has not been declared."), res); }
        catch (Exception e) { Fail(Map(e), res); }
        res.Add(new Results.ReturnStatus(0));
    }

    static string Trunc(string s) => s.Length > 100 ? s.Substring(0, 100) : s;

    static List<(string Name, SType Type)> ParseDecl(string decl)
    {
        var list = new List<(string, SType)>();
        foreach (Match m in Regex.Matches(decl, @"(@[\w@#$]+)\s+(?:as\s+)?(\w+(?:\s*\(\s*\w+\s*(?:,\s*\d+\s*)?\))?)", RegexOptions.IgnoreCase))
            list.Add((m.Groups[1].Value, SType.Parse(m.Groups[2].Value)));
        return list;
    }

    /// <summary>A stored procedure called by RPC (CommandType.StoredProcedure).</summary>
    public void CallProcedure(string name, List<RpcParam> args, Results res)
    {
        int ret = 0; schemaChecked = false;
        try { ret = Call(name, args, res, true); }
        catch (Exception e) { Fail(Map(e), res); }
        res.Add(new Results.ReturnStatus(ret));
    }

    void Fail(SqlError e, Results res)
    {
        res.Add(new Results.Message(e, false));
        res.Add(new Results.Done(0, 0, false, true));
    }

    // ---------------- statements ----------------

    void RunList(IList<TSqlStatement> list, Results res)
    {
        for (int i = 0; i < list.Count; i++)
        {
            try { Run(list[i], res); }
            catch (GotoSignal g)
            {
                int at = -1;
                for (int k = 0; k < list.Count; k++)
                    if (list[k] is LabelStatement l && l.Value.TrimEnd(':').Equals(g.Label, StringComparison.OrdinalIgnoreCase)) at = k;
                if (at < 0) throw;
                i = at;
            }
        }
    }

    void Run(TSqlStatement st, Results res)
    {
        try { RunOne(st, res); }
        catch (Exception e) when (e is not (SqlError or GotoSignal or ReturnSignal or BreakSignal)) { throw Map(e); }
    }

    /// <summary>SQLite's errors (and any other failure) in SQL Server's words.</summary>
    public SqlError Map(Exception e)
    {
        if (e is SqlError se) return se;
        string m = e.Message;
        var tag = Regex.Match(m, Regex.Escape(SqlError.Tag) + @"(\d+)#(.*?)(?:'\.?)?$", RegexOptions.Singleline);
        if (tag.Success) return new SqlError(int.Parse(tag.Groups[1].Value), tag.Groups[2].Value);
        Match x;
        if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(\S+?)'?$")).Success) return new SqlError(208, $"Invalid object name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"no such column: (?:\S+\.)?(\S+?)'?$")).Success) return new SqlError(207, $"Invalid column name '{x.Groups[1].Value}'.");
        // Any UNIQUE failure is reported as error 2627 with the name PK_ plus the table, whether
        // it comes from a primary key, a unique constraint or a unique index. SQL Server names the
        // real constraint and uses error 2601 for a unique index.
        if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{x.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 14);
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new SqlError(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{Db.Name}.dbo.{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        if (m.Contains("database is locked") || m.Contains("database table is locked"))
            return new SqlError(1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", 13);
        if (e is not SqliteException) Console.Error.WriteLine(e);
        return new SqlError(40000, Regex.Replace(m, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline));
    }

    Translator NewTranslator() => new(this, GetVar);

    void RunOne(TSqlStatement st, Results res)
    {
        switch (st)
        {
            case SelectStatement s:
                {
                    // SELECT INTO is refused, while SQL Server creates the new table from the
                    // result.
                    if (s.Into != null) throw new SqlError(40000, "The SQL Server stand-in does not support SELECT INTO.");
                    var tr = NewTranslator().Select(s.QueryExpression, true);
                    if (tr.Assign != null) { AssignSelect(tr); return; }
                    var rows = Query(tr);
                    rowCount = rows.Count;
                    res.Add(new Results.RowSet(OutputColumns(tr.Columns, rows), rows));
                    res.Add(new Results.Done(CmdSelect, rows.Count, !noCount));
                    return;
                }
            case InsertStatement s: Dml(NewTranslator().Insert(s.InsertSpecification), CmdInsert, res); return;
            case UpdateStatement s: Dml(NewTranslator().Update(s.UpdateSpecification), CmdUpdate, res); return;
            case DeleteStatement s: Dml(NewTranslator().Delete(s.DeleteSpecification), CmdDelete, res); return;
            case TruncateTableStatement s:
                {
                    var t = NewTranslator().Table(s.TableName);
                    // TRUNCATE TABLE runs as a plain DELETE, so an AUTOINCREMENT counter kept in
                    // sqlite_sequence is not reset. SQL Server's TRUNCATE resets the identity to
                    // its seed.
                    Raw("DELETE FROM " + Translator.Q(t.Name));
                    Done(res);
                    return;
                }
            case CreateTableStatement s: CreateTable(s); Done(res); return;
            case AlterTableAddTableElementStatement s: AlterAdd(s); Done(res); return;
            case CreateIndexStatement s: CreateIndex(s); Done(res); return;
            case CreateProcedureStatement s: CreateProcedure(s.ProcedureReference.Name, s, false); Done(res); return;
            case AlterProcedureStatement s: CreateProcedure(s.ProcedureReference.Name, s, true); Done(res); return;
            case DropTableStatement s:
                foreach (var o in s.Objects)
                {
                    var t = Table(Translator.BaseName(o));
                    if (t == null) { if (s.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{Translator.BaseName(o)}', because it does not exist or you do not have permission."); }
                    Raw("DROP TABLE " + Translator.Q(t.Name));
                }
                Done(res); return;
            case DropProcedureStatement s:
                foreach (var o in s.Objects)
                {
                    using var c = conn.CreateCommand();
                    c.CommandText = "DELETE FROM __procedures WHERE name = $n"; c.Parameters.AddWithValue("$n", Translator.BaseName(o));
                    if (c.ExecuteNonQuery() == 0 && !s.IsIfExists) throw new SqlError(3701, $"Cannot drop the procedure '{Translator.BaseName(o)}', because it does not exist or you do not have permission.");
                }
                Done(res); return;
            case DropIndexStatement s:
                foreach (var cl in s.DropIndexClauses.OfType<DropIndexClause>())
                    Raw("DROP INDEX IF EXISTS " + Translator.Q(Translator.BaseName(cl.Object) + "__" + cl.Index.Value));
                Done(res); return;
            case BackupDatabaseStatement s: Backup(s, res); return;
            case UseStatement s:
                {
                    var d = server.Find(s.DatabaseName.Value) ?? throw new SqlError(911, $"Database '{s.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.");
                    string old = Db.Name;
                    // USE rolls back an open transaction and zeroes the count, while SQL Server
                    // keeps the transaction open across a change of database.
                    if (tranCount > 0) { Raw("ROLLBACK"); tranCount = 0; }
                    Use(d);
                    res.Add(new Results.EnvDatabase(d.Name, old));
                    res.Add(new Results.Message(new SqlError(5701, $"Changed database context to '{d.Name}'.", 0), true));
                    return;
                }
            case PredicateSetStatement s:
                if ((s.Options & SetOptions.NoCount) != 0) noCount = s.IsOn;
                return;
            // These SET statements are accepted and ignored. SET ROWCOUNT does not limit rows, and
            // SET IDENTITY_INSERT has no effect, while SQL Server refuses explicit identity values
            // unless it is ON.
            case SetCommandStatement or SetTransactionIsolationLevelStatement or SetRowCountStatement or SetIdentityInsertStatement:
                return;
            case DeclareVariableStatement s:
                foreach (var d in s.Declarations)
                {
                    var t = Translator.TypeOf(d.DataType);
                    if (t.IsText && t.Len == 0) t = t with { Len = 1 };
                    vars[d.VariableName.Value] = new Var { Type = t };
                    if (d.Value != null) vars[d.VariableName.Value].Value = Eval(d.Value, t);
                }
                return;
            case SetVariableStatement s:
                {
                    var v = GetVar(s.Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{s.Variable.Name}\".");
                    if (s.Expression == null) throw new SqlError(40000, "The SQL Server stand-in does not support this SET.");
                    // SET with +=, -= or another compound operator is refused, while SQL Server
                    // accepts these.
                    if (s.AssignmentKind != AssignmentKind.Equals)
                        throw new SqlError(40000, "The SQL Server stand-in does not support compound assignment in SET.");
                    v.Value = Eval(s.Expression, v.Type);
                    return;
                }
            case IfStatement s:
                if (Test(s.Predicate)) Run(s.ThenStatement, res);
                else if (s.ElseStatement != null) Run(s.ElseStatement, res);
                return;
            case WhileStatement s:
                while (Test(s.Predicate))
                {
                    try { Run(s.Statement, res); }
                    catch (BreakSignal b) { if (!b.Continue) break; }
                }
                return;
            case BreakStatement: throw new BreakSignal();
            case ContinueStatement: throw new BreakSignal { Continue = true };
            case BeginEndBlockStatement s: RunList(s.StatementList.Statements, res); return;
            case TryCatchStatement s:
                {
                    tryDepth++;
                    SqlError caught = null;
                    try { RunList(s.TryStatements.Statements, res); }
                    catch (SqlError e) { caught = e; }
                    finally { tryDepth--; }
                    if (caught != null)
                    {
                        ErrorNumber = caught.Number; ErrorMessage = caught.Message;
                        RunList(s.CatchStatements.Statements, res);
                    }
                    return;
                }
            case BeginTransactionStatement:
                // the write lock is taken at once: a transaction that read first could not write
                // after another connection's commit (SQLite has no row locks to wait on)
                if (tranCount == 0) Raw("BEGIN IMMEDIATE");
                tranCount++;
                return;
            case CommitTransactionStatement:
                if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--tranCount == 0) Raw("COMMIT");
                return;
            case RollbackTransactionStatement:
                if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                // Any ROLLBACK undoes the whole transaction and zeroes the count, even one that
                // names a savepoint. SQL Server rolls back only to that savepoint and leaves
                // @@TRANCOUNT unchanged.
                Raw("ROLLBACK"); tranCount = 0;
                return;
            case PrintStatement s:
                res.Add(new Results.Message(new SqlError(0, Convert.ToString(Eval(s.Expression, SType.NVarChar), CultureInfo.InvariantCulture), 0), true));
                return;
            case LabelStatement: return;
            case GoToStatement s: throw new GotoSignal(s.LabelName.Value);
            case WaitForStatement s:
                {
                    // WAITFOR TIME returns at once, while SQL Server waits until that time of day;
                    // only WAITFOR DELAY sleeps here.
                    if (s.WaitForOption != WaitForOption.Delay) return;
                    var v = Convert.ToString(Eval(s.Parameter, SType.NVarChar), CultureInfo.InvariantCulture);
                    if (TimeSpan.TryParse(v, CultureInfo.InvariantCulture, out var ts)) Thread.Sleep(ts);
                    return;
                }
            case ReturnStatement s:
                throw new ReturnSignal(s.Expression == null ? 0 : Convert.ToInt32(Eval(s.Expression, SType.Int), CultureInfo.InvariantCulture));
            case ExecuteStatement s: Exec(s, res); return;
            case RaiseErrorStatement s:
                {
                    // RAISERROR takes its first argument as the message text, with no substitution
                    // of later arguments, and always uses number 50000. SQL Server fills in %d and
                    // %s placeholders and, when the first argument is a number, looks up that
                    // message.
                    string msg = Convert.ToString(Eval(s.FirstParameter, SType.NVarChar), CultureInfo.InvariantCulture);
                    int sev = Convert.ToInt32(Eval(s.SecondParameter, SType.Int), CultureInfo.InvariantCulture);
                    var e = new SqlError(50000, msg, (byte)Math.Clamp(sev, 0, 25));
                    if (sev <= 10) { res.Add(new Results.Message(e, true)); return; }
                    throw e;
                }
            case ThrowStatement s:
                // A THROW without arguments raises the last caught error, or 50000 with empty
                // text, wherever it appears. SQL Server allows this form only inside a CATCH
                // block.
                if (s.ErrorNumber == null) throw new SqlError(ErrorNumber ?? 50000, ErrorMessage ?? "");
                throw new SqlError(Convert.ToInt32(Eval(s.ErrorNumber, SType.Int)), Convert.ToString(Eval(s.Message, SType.NVarChar), CultureInfo.InvariantCulture));
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
    }

    void Done(Results res) => res.Add(new Results.Done(0, 0, false));

    void Dml(Translated tr, ushort cmd, Results res)
    {
        using var c = Command(tr);
        int n = c.ExecuteNonQuery();
        rowCount = n;
        res.Add(new Results.Done(cmd, n, !noCount));
    }

    public static bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";

    SqliteCommand Command(Translated tr)
    {
        if (Trace) Console.Error.WriteLine("  sqlite: " + tr.Sql);
        var c = conn.CreateCommand();
        c.CommandText = tr.Sql;
        foreach (var v in tr.Vars)
            c.Parameters.AddWithValue(Translator.VarParam(v), GetVar(v)?.Value ?? DBNull.Value);
        return c;
    }

    List<object[]> Query(Translated tr)
    {
        using var c = Command(tr);
        using var r = c.ExecuteReader();
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            r.GetValues(row);
            rows.Add(row);
        }
        return rows;
    }

    /// <summary>Settles each result column's type (those the translator could not type come from the
    /// values) and converts the values for the wire: string, long, double, DateTime, byte[] or DBNull.</summary>
    static List<OutColumn> OutputColumns(List<OutColumn> cols, List<object[]> rows)
    {
        var outc = new List<OutColumn>();
        for (int i = 0; i < cols.Count; i++)
        {
            var t = cols[i].Type;
            if (t.Kind == TT.Unknown)
            {
                var first = rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull);
                t = first switch { long => SType.Int, double => SType.Float, byte[] => new SType(TT.VarBinary, -1), string => SType.NVarChar, _ => SType.Int };
            }
            // Decimal and money columns are sent as float, so their values lose exact decimal
            // precision, while SQL Server sends them as decimal and money.
            if (t.Kind is TT.Decimal or TT.Money) t = SType.Float;
            foreach (var r in rows)
            {
                object v = r[i];
                if (v is DBNull) continue;
                r[i] = WireValue(v, t, cols[i].Type);
                // An int column that holds a value outside the 32-bit range is sent as bigint,
                // while a SQL Server int column cannot hold such a value.
                if (t.Kind == TT.Int && r[i] is long l && (l > int.MaxValue || l < int.MinValue)) t = SType.BigInt;
            }
            outc.Add(new OutColumn { Name = cols[i].Name, Type = t });
        }
        return outc;
    }

    public static object WireValue(object v, SType t, SType from)
    {
        if (v is null or DBNull) return DBNull.Value;
        switch (t.Kind)
        {
            case TT.DateTime or TT.Date:
                {
                    var dt = Conv.StoredDate(v);
                    return t.Kind == TT.Date ? dt.Date : dt;
                }
            case TT.NVarChar or TT.VarChar: return Conv.ToText(v, from.IsDate ? from : SType.Unknown);
            case TT.Float: return Conv.ToFloat(v);
            case TT.Bit: return Conv.ToBit(v);
            case TT.Int or TT.BigInt or TT.SmallInt or TT.TinyInt: return Conv.ToInt(v, t.Name);
            case TT.VarBinary or TT.Image: return v is byte[] ? v : Conv.To(v, t);
        }
        return v;
    }

    void AssignSelect(Translated tr)
    {
        var rows = Query(tr);
        rowCount = rows.Count;
        foreach (var row in rows)
            for (int i = 0; i < tr.Assign.Count; i++)
            {
                var v = GetVar(tr.Assign[i].Var);
                v.Value = Conv.To(row[i], v.Type, tr.Assign[i].Type);
            }
    }

    /// <summary>An expression's value, converted to a type.</summary>
    object Eval(ScalarExpression e, SType target)
    {
        var tr = NewTranslator();
        var (sql, t) = tr.Expr(e);
        var q = new Translated { Sql = "SELECT " + sql, Vars = UsedVars(tr) };
        var rows = Query(q);
        return Conv.To(rows[0][0], target, t);
    }

    bool Test(BooleanExpression b)
    {
        var tr = NewTranslator();
        string sql = tr.Bool(b);
        var rows = Query(new Translated { Sql = "SELECT CASE WHEN " + sql + " THEN 1 ELSE 0 END", Vars = UsedVars(tr) });
        return rows[0][0] is long l && l == 1;
    }

    static HashSet<string> UsedVars(Translator tr) => tr.UsedVars;

    // ---------------- DDL ----------------

    static string ColumnSql(ColumnDefinition c, out SType type, out bool identity)
    {
        type = c.DataType == null ? SType.NVarChar : Translator.TypeOf(c.DataType);
        // The seed and increment of IDENTITY are ignored. An identity primary key counts from 1 by
        // 1, as SQLite's AUTOINCREMENT does, while SQL Server's IDENTITY(100, 5) gives 100, 105
        // and so on. An identity column that is not the primary key is a plain INTEGER here and
        // gets no generated values.
        identity = c.IdentityOptions != null;
        var sb = new System.Text.StringBuilder(Translator.Q(c.ColumnIdentifier.Value)).Append(' ');
        if (identity && type.IsWhole) sb.Append("INTEGER");
        else sb.Append(type.Decl);
        if (type.IsText) sb.Append(" COLLATE SSCI");
        foreach (var k in c.Constraints)
        {
            switch (k)
            {
                case NullableConstraintDefinition n when !n.Nullable: sb.Append(" NOT NULL"); break;
                case UniqueConstraintDefinition u when u.IsPrimaryKey: sb.Append(identity ? " PRIMARY KEY AUTOINCREMENT" : " PRIMARY KEY"); break;
                case UniqueConstraintDefinition: sb.Append(" UNIQUE"); break;
                case DefaultConstraintDefinition d: sb.Append(" DEFAULT (").Append(DefaultSql(d.Expression, type)).Append(')'); break;
            }
        }
        if (c.DefaultConstraint != null) sb.Append(" DEFAULT (").Append(DefaultSql(c.DefaultConstraint.Expression, type)).Append(')');
        return sb.ToString();
    }

    static string DefaultSql(ScalarExpression e, SType t)
    {
        while (e is ParenthesisExpression p) e = p.Expression;
        return e switch
        {
            StringLiteral s => "'" + s.Value.Replace("'", "''") + "'",
            IntegerLiteral i => i.Value,
            NumericLiteral n => n.Value,
            NullLiteral => "NULL",
            FunctionCall f when f.FunctionName.Value.Equals("getdate", StringComparison.OrdinalIgnoreCase) => "ss_getdate()",
            UnaryExpression { UnaryExpressionType: UnaryExpressionType.Negative, Expression: IntegerLiteral i } => "-" + i.Value,
            _ => throw new SqlError(40000, "The SQL Server stand-in does not support this DEFAULT: " + Translator.Text(e)),
        };
    }

    void CreateTable(CreateTableStatement s)
    {
        string name = Translator.BaseName(s.SchemaObjectName);
        if (Table(name) != null || ProcExists(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        var parts = new List<string>();
        var identityPk = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var c in s.Definition.ColumnDefinitions)
        {
            parts.Add(ColumnSql(c, out _, out bool id));
            if (id) identityPk.Add(c.ColumnIdentifier.Value);
        }
        // Only PRIMARY KEY and UNIQUE table constraints are kept. CHECK and FOREIGN KEY
        // constraints, whether on the table or on a column, are dropped without an error, so the
        // checks SQL Server would make on them never happen.
        foreach (var k in s.Definition.TableConstraints)
        {
            if (k is UniqueConstraintDefinition u)
            {
                var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (u.IsPrimaryKey && cols.Count == 1 && identityPk.Contains(cols[0]))
                {
                    int i = parts.FindIndex(p => p.StartsWith(Translator.Q(cols[0]) + " "));
                    if (!parts[i].Contains("PRIMARY KEY")) parts[i] += " PRIMARY KEY AUTOINCREMENT";
                    continue;
                }
                parts.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Translator.Q)) + ")");
            }
        }
        Raw("CREATE TABLE " + Translator.Q(name) + " (" + string.Join(", ", parts) + ")");
    }

    void AlterAdd(AlterTableAddTableElementStatement s)
    {
        string name = Translator.BaseName(s.SchemaObjectName);
        var t = Table(name) ?? throw new SqlError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var c in s.Definition.ColumnDefinitions)
        {
            string cn = c.ColumnIdentifier.Value;
            if (t.Find(cn) != null || !seen.Add(cn))
                throw new SqlError(2705, $"Column names in each table must be unique. Column name '{cn}' in table '{t.Name}' is specified more than once.");
        }
        var sqls = s.Definition.ColumnDefinitions.Select(c => "ALTER TABLE " + Translator.Q(t.Name) + " ADD COLUMN " + ColumnSql(c, out _, out _)).ToList();
        Raw("SAVEPOINT alter_add");
        try { foreach (var q in sqls) Raw(q); Raw("RELEASE alter_add"); }
        catch { Raw("ROLLBACK TO alter_add"); Raw("RELEASE alter_add"); throw; }
    }

    void CreateIndex(CreateIndexStatement s)
    {
        string tn = Translator.BaseName(s.OnName);
        var t = Table(tn) ?? throw new SqlError(1088, $"Cannot find the object \"{tn}\" because it does not exist or you do not have permissions.");
        string iname = t.Name + "__" + s.Name.Value;
        using (var c = conn.CreateCommand())
        {
            c.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'index' AND name = $n COLLATE NOCASE";
            c.Parameters.AddWithValue("$n", iname);
            if ((long)c.ExecuteScalar() > 0)
                throw new SqlError(1913, $"The operation failed because an index or statistics with name '{s.Name.Value}' already exists on table 'dbo.{t.Name}'.");
        }
        var cols = s.Columns.Select(x =>
        {
            string cn = x.Column.MultiPartIdentifier.Identifiers.Last().Value;
            var ci = t.Find(cn) ?? throw new SqlError(1911, $"Column name '{cn}' does not exist in the target table or view.");
            return Translator.Q(ci.Name) + (x.SortOrder == SortOrder.Descending ? " DESC" : "");
        });
        Raw($"CREATE {(s.Unique ? "UNIQUE " : "")}INDEX {Translator.Q(iname)} ON {Translator.Q(t.Name)} ({string.Join(", ", cols)})");
    }

    bool ProcExists(string name)
    {
        using var c = conn.CreateCommand();
        c.CommandText = "SELECT count(*) FROM __procedures WHERE name = $n";
        c.Parameters.AddWithValue("$n", name);
        return (long)c.ExecuteScalar() > 0;
    }

    void CreateProcedure(SchemaObjectName n, ProcedureStatementBody s, bool alter)
    {
        string name = Translator.BaseName(n);
        bool exists = ProcExists(name);
        if (!alter && (exists || Table(name) != null)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        if (alter && !exists) throw new SqlError(208, $"Invalid object name '{name}'.");
        string text = Translator.Text(s);
        if (alter) text = Regex.Replace(text, @"^\s*ALTER\s+PROC(EDURE)?", "CREATE PROCEDURE", RegexOptions.IgnoreCase);
        using var c = conn.CreateCommand();
        c.CommandText = "INSERT OR REPLACE INTO __procedures(name, body) VALUES ($n, $b)";
        c.Parameters.AddWithValue("$n", name);
        c.Parameters.AddWithValue("$b", text);
        c.ExecuteNonQuery();
    }

    CreateProcedureStatement LoadProcedure(string name)
    {
        // Brackets and any schema prefix are dropped, so dbo.p and sales.p name the same
        // procedure, while SQL Server keeps a separate object in each schema.
        string bare = Regex.Replace(name, @"[\[\]]", "");
        if (bare.Contains('.')) bare = bare.Substring(bare.LastIndexOf('.') + 1);
        string body;
        using (var c = conn.CreateCommand())
        {
            c.CommandText = "SELECT body FROM __procedures WHERE name = $n";
            c.Parameters.AddWithValue("$n", bare);
            body = c.ExecuteScalar() as string;
        }
        if (body == null) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        return Server.Parse(body).Batches[0].Statements.OfType<CreateProcedureStatement>().First();
    }

    /// <summary>Runs a procedure with its own variables; output parameters go back as RETURNVALUE
    /// (rpc) or into the caller's variables (EXEC).</summary>
    int Call(string name, List<RpcParam> args, Results res, bool rpc)
    {
        var proc = LoadProcedure(name);
        var saved = vars;
        var local = NewVars();
        try
        {
            var ps = proc.Parameters;
            var bound = new Dictionary<ProcedureParameter, RpcParam>();
            for (int i = 0; i < args.Count; i++)
            {
                var a = args[i];
                ProcedureParameter p = string.IsNullOrEmpty(a.Name) ? (i < ps.Count ? ps[i] : null)
                    : ps.FirstOrDefault(x => x.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                if (p == null)
                    throw new SqlError(8145, string.IsNullOrEmpty(a.Name) ? $"Procedure or function {Translator.BaseName(proc.ProcedureReference.Name)} has too many arguments specified."
                        : $"{a.Name} is not a parameter for procedure {Translator.BaseName(proc.ProcedureReference.Name)}.");
                bound[p] = a;
            }
            vars = local;
            foreach (var p in ps)
            {
                var t = Translator.TypeOf(p.DataType);
                if (t.IsText && t.Len == 0) t = t with { Len = 1 };
                var v = new Var { Type = t };
                local[p.VariableName.Value] = v;
                if (bound.TryGetValue(p, out var a) && !a.IsDefault) v.Value = Conv.To(a.Value, t, a.Type);
                else if (p.Value != null) { vars = saved; try { v.Value = Eval(p.Value, t); } finally { vars = local; } }
                else if (!(bound.TryGetValue(p, out var o) && o.Output))
                    throw new SqlError(201, $"Procedure or function '{Translator.BaseName(proc.ProcedureReference.Name)}' expects parameter '{p.VariableName.Value}', which was not supplied.");
            }
            int ret = 0;
            try { RunList(proc.StatementList?.Statements ?? new List<TSqlStatement>(), res); }
            catch (ReturnSignal r) { ret = r.Value; }
            catch (GotoSignal g) { throw new SqlError(133, $"A GOTO statement references the label '{g.Label}' but the label has not been declared."); }
            int ord = 0;
            foreach (var p in ps)
            {
                ord++;
                if (!bound.TryGetValue(p, out var a) || !a.Output) continue;
                var v = local[p.VariableName.Value];
                if (rpc) res.Add(new Results.ReturnValue(a.Name ?? p.VariableName.Value, ord, v.Type, v.Value));
                else a.Value = v.Value;
            }
            return ret;
        }
        finally { vars = saved; }
    }

    void Exec(ExecuteStatement s, Results res)
    {
        if (s.ExecuteSpecification.ExecutableEntity is not ExecutableProcedureReference pr || pr.ProcedureReference?.ProcedureReference == null)
            throw new SqlError(40000, "The SQL Server stand-in does not support this EXECUTE.");
        string name = Translator.BaseName(pr.ProcedureReference.ProcedureReference.Name);
        var args = new List<RpcParam>();
        var outs = new List<(RpcParam, string)>();
        foreach (var p in pr.Parameters)
        {
            var tr = NewTranslator();
            var a = new RpcParam { Name = p.Variable?.Name, Output = p.IsOutput };
            if (p.ParameterValue is DefaultLiteral) a.IsDefault = true;
            else
            {
                var (sql, t) = tr.Expr(p.ParameterValue);
                a.Type = t;
                a.Value = Query(new Translated { Sql = "SELECT " + sql, Vars = UsedVars(tr) })[0][0];
            }
            args.Add(a);
            if (p.IsOutput && p.ParameterValue is VariableReference vr) outs.Add((a, vr.Name));
        }
        int ret = Call(name, args, res, false);
        foreach (var (a, vn) in outs) { var v = GetVar(vn); if (v != null) v.Value = Conv.To(a.Value, v.Type); }
        if (s.ExecuteSpecification.Variable != null) { var v = GetVar(s.ExecuteSpecification.Variable.Name); if (v != null) v.Value = (long)ret; }
    }

    void Backup(BackupDatabaseStatement s, Results res)
    {
        string dbName = s.DatabaseName.Identifier?.Value ?? Convert.ToString(Eval(s.DatabaseName.ValueExpression, SType.NVarChar));
        var d = server.Find(dbName) ?? throw new SqlError(911, $"Database '{dbName}' does not exist. Make sure that the name is entered correctly.");
        foreach (var dev in s.Devices)
        {
            string path = Convert.ToString(Eval(dev.PhysicalDevice ?? throw new SqlError(40000, "The SQL Server stand-in backs up to DISK only."), SType.NVarChar));
            // a Windows-style path names its folder as the program under Mono names it: the last backslash
            // separates the file from the folder, whose name keeps any other backslash; a relative path is
            // taken from the backup folder
            int cut = path.LastIndexOf('\\');
            string full = Path.Combine(server.BackupDir, cut < 0 ? path : path.Substring(0, cut) + "/" + path.Substring(cut + 1));
            string dir = Path.GetDirectoryName(full);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                res.Add(new Results.Message(new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.)."), false));
                throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally.");
            }
            // An existing backup file is replaced, while SQL Server's BACKUP DATABASE appends a
            // new backup set unless WITH INIT or FORMAT is given.
            if (File.Exists(full)) File.Delete(full);
            using var c = d == Db ? null : d.Open(() => this);
            using var cmd = (c ?? conn).CreateCommand();
            // The file is a SQLite copy of the database made by VACUUM INTO. SQLite can open it,
            // but SQL Server's RESTORE cannot read it.
            cmd.CommandText = "VACUUM INTO $p";
            cmd.Parameters.AddWithValue("$p", full);
            cmd.ExecuteNonQuery();
            // The page count is the file size in 8 KB pages plus one, and the time is fixed at
            // 0.010 seconds. An 81920-byte file gives 11 pages and 8.594 MB/sec, while SQL Server
            // reports the pages it processed and the time it took.
            long pages = new FileInfo(full).Length / 8192 + 1;
            res.Add(new Results.Message(new SqlError(4035, $"Processed {pages} pages for database '{d.Name}', file '{d.Name}' on file 1.", 0), true));
            res.Add(new Results.Message(new SqlError(3014, $"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds ({pages * 8 / 1024.0 / 0.01:0.000} MB/sec).", 0), true));
        }
        Done(res);
    }
}
