// Stand-in for SQL Server: a small server that SqlClient reaches over TDS on 127.0.0.1 and that runs
// the T-SQL on SQLite, one database file per database name. It also runs a .sql script into a
// database, GO-separated batches, in place of sqlcmd.
//
//   serve:          SqlServer [--port 1433] [--data DIR] [--backup DIR]
//   run a script:   SqlServer --database POS --script file.sql [--data DIR]
// Settings: --port or SQLSERVER_PORT (1433), --data or SQLSERVER_DATA (./sqlserver-data), --backup or
// SQLSERVER_BACKUP (the folder a relative BACKUP path is taken from; the data folder).
// SQLSERVER_TRACE=1 logs every request on stderr.
using System.Text;
using System.Text.RegularExpressions;
using SqlServerStandIn;

string Arg(string name, string env = null, string dflt = null)
{
    int i = Array.IndexOf(args, name);
    if (i >= 0 && i + 1 < args.Length) return args[i + 1];
    return env != null && Environment.GetEnvironmentVariable(env) is { Length: > 0 } v ? v : dflt;
}

if (args.Contains("--help") || args.Contains("-h"))
{
    Console.WriteLine("SqlServer [--port 1433] [--data DIR] [--backup DIR]     serve TDS on 127.0.0.1");
    Console.WriteLine("SqlServer --database NAME --script FILE.sql [--data DIR] run a script into a database");
    return 0;
}

var server = new Server(Arg("--data", "SQLSERVER_DATA", "sqlserver-data"), Arg("--backup", "SQLSERVER_BACKUP"));
string script = Arg("--script");
if (script != null)
{
    string dbName = Arg("--database", dflt: "master");
    var db = server.Find(dbName, create: true);
    var session = new Session(server, db);
    string text = File.ReadAllText(script);
    // batches are separated by GO on a line of its own
    var batches = Regex.Split(text, @"^[ \t]*GO[ \t]*(?:--.*)?\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    int errors = 0, line = 1;
    foreach (var batch in batches)
    {
        int batchLine = line;
        line += batch.Count(c => c == '\n');
        if (string.IsNullOrWhiteSpace(batch)) continue;
        var res = new Results();
        session.Batch(batch, res);
        foreach (var item in res.Items)
            if (item is Results.Message m)
            {
                if (m.IsInfo) Console.WriteLine(m.Error.Message);
                else { errors++; Console.Error.WriteLine($"{script}: batch at line {batchLine}: Msg {m.Error.Number}, Level {m.Error.Class}: {m.Error.Message}"); }
            }
    }
    session.Close();
    Console.WriteLine(errors == 0 ? $"{script}: ran into {db.Name}" : $"{script}: {errors} error(s)");
    return errors == 0 ? 0 : 1;
}

int port = int.Parse(Arg("--port", "SQLSERVER_PORT", "1433"));
var stop = new CancellationTokenSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Cancel(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Cancel();
Console.OutputEncoding = Encoding.UTF8;
new TdsListener(server, port).Run(stop.Token);
return 0;
