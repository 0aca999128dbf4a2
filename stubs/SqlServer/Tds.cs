// Stand-in for SQL Server: the TDS 7.4 side that SqlClient talks to over TCP, without encryption:
// PRELOGIN, LOGIN7, SQL batches, RPC (sp_executesql and stored procedures by name, with OUTPUT
// parameters), the reset of pooled connections, attention, and transaction-manager requests.
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

class TdsListener
{
    readonly Server server;
    readonly int port;
    public TdsListener(Server server, int port) { this.server = server; this.port = port; }

    public void Run(CancellationToken stop)
    {
        var l = new TcpListener(IPAddress.Loopback, port);
        try { l.Start(); }
        catch (SocketException e)
        {
            Console.Error.WriteLine($"SQL Server stand-in: cannot listen on 127.0.0.1:{port}: {e.Message}");
            Environment.Exit(1);
        }
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {server.DataDir}");
        stop.Register(() => l.Stop());
        while (!stop.IsCancellationRequested)
        {
            TcpClient c;
            try { c = l.AcceptTcpClient(); }
            catch (SocketException) { break; }
            catch (ObjectDisposedException) { break; }
            c.NoDelay = true;
            var t = new Thread(() => new TdsConnection(c, server).Run()) { IsBackground = true };
            t.Start();
        }
    }
}

class TdsConnection
{
    const byte PktSqlBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransMgr = 0x0E, PktLogin7 = 0x10, PktPrelogin = 0x12;
    const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static int nextSpid = 51;

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly Server server;
    readonly ushort spid = (ushort)Interlocked.Increment(ref nextSpid);
    int packetSize = 4096;
    byte packetId;
    Session session;
    string user = "";
    static readonly bool trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";

    public TdsConnection(TcpClient client, Server server)
    {
        this.client = client; this.server = server; stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var msg = ReadMessage(out byte type, out byte status);
                if (msg == null) break;
                if (trace) Console.Error.WriteLine($"[{spid}] recv type {type:X2} status {status:X2} len {msg.Length}");
                switch (type)
                {
                    case PktPrelogin: Prelogin(msg); break;
                    case PktLogin7: if (!Login(msg)) return; break;
                    case PktSqlBatch: Request(status, msg, SqlBatch); break;
                    case PktRpc: Request(status, msg, Rpc); break;
                    case PktTransMgr: Request(status, msg, TransMgr); break;
                    // Requests run one at a time on this thread, so an attention arrives only
                    // after the reply to the request it meant to stop has already gone out. It is
                    // acknowledged with DONE ATTN, but nothing is cancelled, unlike SQL Server,
                    // which stops a batch that is still running.
                    case PktAttention:
                        {
                            var w = new TokenWriter();
                            w.Done(0xFD, DoneAttn, 0, 0);
                            Send(w);
                            break;
                        }
                    default: return;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine($"[{spid}] {e}"); }
        finally
        {
            try { session?.Close(); } catch { }
            client.Close();
        }
    }

    // ---------------- packets ----------------

    byte[] ReadMessage(out byte type, out byte status)
    {
        type = 0; status = 0;
        var body = new MemoryStream();
        var head = new byte[8];
        bool first = true;
        while (true)
        {
            if (!ReadExact(head, 8)) return null;
            if (first) { type = head[0]; status = head[1]; first = false; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2));
            var data = new byte[len - 8];
            if (!ReadExact(data, data.Length)) return null;
            body.Write(data);
            if ((head[1] & 0x01) != 0) break;
        }
        return body.ToArray();
    }

    bool ReadExact(byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = stream.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Send(TokenWriter w, byte type = PktReply) => Send(w.ToArray(), type);

    void Send(byte[] payload, byte type = PktReply)
    {
        int max = packetSize - 8;
        int off = 0;
        var outBuf = new MemoryStream();
        do
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var head = new byte[8];
            head[0] = type; head[1] = (byte)(last ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(4), spid);
            head[6] = ++packetId; head[7] = 0;
            outBuf.Write(head);
            outBuf.Write(payload, off, n);
            off += n;
        } while (off < payload.Length);
        var bytes = outBuf.ToArray();
        stream.Write(bytes, 0, bytes.Length);
        stream.Flush();
    }

    // ---------------- PRELOGIN and LOGIN7 ----------------

    void Prelogin(byte[] msg)
    {
        // VERSION, ENCRYPTION (not supported: the client goes on in the clear), INSTOPT, THREADID, MARS
        var opts = new List<(byte, byte[])>
        {
            (0x00, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, Array.Empty<byte>()),
            (0x04, new byte[] { 0x00 }),
        };
        var ms = new MemoryStream();
        int offset = opts.Count * 5 + 1;
        foreach (var (tok, data) in opts)
        {
            ms.WriteByte(tok);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length);
            offset += data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, data) in opts) ms.Write(data);
        Send(ms.ToArray());
    }

    static string Utf16At(byte[] m, int offPos)
    {
        int off = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(offPos));
        int len = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(offPos + 2));
        if (len == 0 || off + len * 2 > m.Length) return "";
        return Encoding.Unicode.GetString(m, off, len * 2);
    }

    /// <summary>
    /// No password or other credential is checked: any user name is accepted, and only an unknown
    /// database fails the login. SQL Server authenticates the login before opening the database.
    /// </summary>
    bool Login(byte[] m)
    {
        int requested = (int)BinaryPrimitives.ReadUInt32LittleEndian(m.AsSpan(8));
        user = Utf16At(m, 40);
        string database = Utf16At(m, 68);
        if (string.IsNullOrEmpty(database)) database = "master";
        byte optionFlags3 = m[27];
        var w = new TokenWriter();
        var db = server.Find(database);
        if (db == null)
        {
            w.Error(new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11, 1));
            w.Error(new SqlError(18456, $"Login failed for user '{user}'.", 14, 1));
            w.Done(0xFD, DoneError, 0, 0);
            Send(w);
            return false;
        }
        session = new Session(server, db);
        w.EnvChange(1, db.Name, "master");
        w.Info(new SqlError(5701, $"Changed database context to '{db.Name}'.", 0, 2));
        w.EnvChangeBytes(7, Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.Info(new SqlError(5703, "Changed language setting to us_english.", 0, 1));
        // LOGINACK: interface SQL, TDS 7.4, program name and version
        var ack = new TokenWriter();
        ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 16, 0, 0x07, 0xD0 });
        w.Byte(0xAD); w.UShort((ushort)ack.Length); w.Bytes(ack.ToArray());
        if ((optionFlags3 & 0x10) != 0) w.Byte(0xAE).Byte(0xFF); // FEATUREEXTACK: no feature taken up
        int size = requested is >= 512 and <= 32767 ? requested : 4096;
        w.EnvChange(4, size.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        Send(w);
        packetSize = size;
        if (trace) Console.Error.WriteLine($"[{spid}] login {user} to {db.Name}, packet size {size}");
        return true;
    }

    // ---------------- requests ----------------

    void Request(byte status, byte[] msg, Action<byte[], Results, bool[]> handler)
    {
        var res = new Results();
        if ((status & 0x18) != 0) session.Reset(); // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
        var isRpc = new bool[1];
        try { handler(msg, res, isRpc); }
        catch (Exception e)
        {
            res.Add(new Results.Message(session.Map(e), false));
            res.Add(new Results.Done(0, 0, false, true));
        }
        // every error sent is logged with its request, for whoever reads the server's log
        foreach (var m in res.Items.OfType<Results.Message>().Where(m => !m.IsInfo))
            Console.Error.WriteLine($"[{spid}] Msg {m.Error.Number}: {m.Error.Message} -- {requestText}");
        Send(Encode(res, isRpc[0], (status & 0x18) != 0));
    }

    string requestText = "";

    static int SkipHeaders(byte[] m)
    {
        // ALL_HEADERS: a total length that includes itself
        if (m.Length < 4) return 0;
        int total = (int)BinaryPrimitives.ReadUInt32LittleEndian(m);
        return total >= 4 && total <= m.Length ? total : 0;
    }

    void SqlBatch(byte[] m, Results res, bool[] isRpc)
    {
        int p = SkipHeaders(m);
        string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
        requestText = sql.Length > 300 ? sql.Substring(0, 300) + "..." : sql;
        if (trace) Console.Error.WriteLine($"[{spid}] batch: {sql}");
        session.Batch(sql, res);
    }

    void Rpc(byte[] m, Results res, bool[] isRpc)
    {
        isRpc[0] = true;
        var r = new TdsReader(m, SkipHeaders(m));
        ushort nameLen = r.UShort();
        string name;
        if (nameLen == 0xFFFF)
        {
            ushort id = r.UShort();
            name = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "proc#" + id };
        }
        else name = r.Utf16(nameLen);
        r.UShort(); // option flags
        var args = new List<RpcParam>();
        while (!r.End && r.Peek() != 0xFF && r.Peek() != 0x80)
        {
            var a = new RpcParam { Name = r.Utf16(r.Byte()) };
            if (a.Name.Length == 0) a.Name = null;
            byte st = r.Byte();
            a.Output = (st & 0x01) != 0;
            a.IsDefault = (st & 0x02) != 0;
            (a.Type, a.Value) = r.TypedValue();
            args.Add(a);
        }
        requestText = name + " " + string.Join(", ", args.Select(a => $"{a.Name}={Shorten(a.Value)}"));
        if (trace) Console.Error.WriteLine($"[{spid}] rpc {name}: " + string.Join(", ", args.Select(a => $"{a.Name} {a.Type.Decl}{(a.Output ? " OUT" : "")}{(a.IsDefault ? " DEFAULT" : "")}={a.Value}")));
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (args.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            string sql = args[0].Value as string ?? "";
            string decl = args.Count > 1 ? args[1].Value as string : null;
            session.ExecuteSql(sql, decl, args.Skip(2).ToList(), res);
        }
        else session.CallProcedure(name, args, res);
    }

    static string Shorten(object v) => v is string s ? (s.Length > 300 ? s.Substring(0, 300) + "..." : s) : v is byte[] b ? $"<{b.Length} bytes>" : Convert.ToString(v);

    void TransMgr(byte[] m, Results res, bool[] isRpc)
    {
        requestText = "transaction request";
        var r = new TdsReader(m, SkipHeaders(m));
        ushort kind = r.UShort();
        // Only begin, commit and rollback are mapped to SQL. Any other transaction-manager
        // request, such as a save point, throws error 40000 here, whereas SQL Server handles those
        // requests.
        string sql = kind switch { 5 => "BEGIN TRANSACTION", 7 => "COMMIT TRANSACTION", 8 => "ROLLBACK TRANSACTION", _ => null };
        if (sql == null) throw new SqlError(40000, "The SQL Server stand-in does not support this transaction-manager request.");
        session.Batch(sql, res);
        res.Add(new TranEnv(kind));
    }

    record TranEnv(ushort Kind);

    /// <summary>The request's results as TDS tokens: DONE (batch) or DONEINPROC and a final DONEPROC (rpc).</summary>
    byte[] Encode(Results res, bool rpc, bool reset)
    {
        var w = new TokenWriter();
        if (reset) w.Byte(0xE3).UShort(3).Byte(18).Byte(0).Byte(0); // ENVCHANGE reset connection ack
        var doneAt = new List<int>();
        var pendingValues = new List<Results.ReturnValue>();
        bool error = false;
        foreach (var item in res.Items)
        {
            switch (item)
            {
                case Results.RowSet rs: w.RowSet(rs); break;
                case Results.Done d:
                    {
                        ushort st = (ushort)((d.HasCount ? DoneCount : 0) | (d.Error ? DoneError : 0));
                        error |= d.Error;
                        doneAt.Add(w.Length);
                        w.Done(rpc ? (byte)0xFF : (byte)0xFD, st, d.CurCmd, d.HasCount ? d.Count : 0);
                        break;
                    }
                case Results.Message msg:
                    if (msg.IsInfo) w.Info(msg.Error); else w.Error(msg.Error);
                    break;
                case Results.EnvDatabase e: w.EnvChange(1, e.New, e.Old); break;
                case Results.ReturnValue v: pendingValues.Add(v); break;
                case Results.ReturnStatus s:
                    w.Byte(0x79).Int(s.Value);
                    foreach (var v in pendingValues) w.ReturnValue(v);
                    pendingValues.Clear();
                    break;
                case TranEnv t:
                    {
                        // The transaction descriptor is simply this connection's spid, so
                        // successive transactions on one connection all report the same
                        // descriptor. SQL Server issues a descriptor of its own for each
                        // transaction.
                        var desc = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(desc, spid);
                        if (t.Kind == 5) w.EnvChangeBytes(8, desc, Array.Empty<byte>());
                        else w.EnvChangeBytes(t.Kind == 7 ? (byte)9 : (byte)10, Array.Empty<byte>(), desc);
                        break;
                    }
            }
        }
        foreach (var v in pendingValues) w.ReturnValue(v);
        var bytes = w.ToArray();
        if (rpc)
        {
            foreach (int at in doneAt) bytes[at + 1] |= (byte)DoneMore;
            var tail = new TokenWriter();
            tail.Done(0xFE, (ushort)(error ? DoneError : 0), 0, 0);
            return bytes.Concat(tail.ToArray()).ToArray();
        }
        if (doneAt.Count == 0 || doneAt[^1] != bytes.Length - 13)
        {
            foreach (int at in doneAt) bytes[at + 1] |= (byte)DoneMore;
            var tail = new TokenWriter();
            tail.Done(0xFD, (ushort)(error ? DoneError : 0), 0, 0);
            return bytes.Concat(tail.ToArray()).ToArray();
        }
        for (int i = 0; i < doneAt.Count - 1; i++) bytes[doneAt[i] + 1] |= (byte)DoneMore;
        return bytes;
    }
}

/// <summary>Writes TDS tokens (little-endian).</summary>
class TokenWriter
{
    readonly MemoryStream ms = new();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();

    public TokenWriter Byte(byte b) { ms.WriteByte(b); return this; }
    public TokenWriter Bytes(byte[] b) { ms.Write(b); return this; }
    public TokenWriter UShort(ushort v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, v); ms.Write(b); return this; }
    public TokenWriter Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); return this; }
    public TokenWriter UInt(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); ms.Write(b); return this; }
    public TokenWriter Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); return this; }
    public TokenWriter BVarChar(string s) { Byte((byte)s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
    public TokenWriter USVarChar(string s) { UShort((ushort)s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }

    public void Done(byte token, ushort status, ushort curCmd, long count) { Byte(token); UShort(status); UShort(curCmd); Long(count); }

    public void EnvChange(byte type, string nv, string old)
    {
        var b = new TokenWriter(); b.Byte(type).BVarChar(nv).BVarChar(old);
        Byte(0xE3); UShort((ushort)b.Length); Bytes(b.ToArray());
    }

    public void EnvChangeBytes(byte type, byte[] nv, byte[] old)
    {
        var b = new TokenWriter(); b.Byte(type).Byte((byte)nv.Length).Bytes(nv).Byte((byte)old.Length).Bytes(old);
        Byte(0xE3); UShort((ushort)b.Length); Bytes(b.ToArray());
    }

    void Message(byte token, SqlError e)
    {
        string msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
        var b = new TokenWriter();
        b.Int(e.Number).Byte(e.State).Byte(e.Class).USVarChar(msg).BVarChar("127.0.0.1").BVarChar("").Int(1);
        Byte(token); UShort((ushort)b.Length); Bytes(b.ToArray());
    }

    public void Error(SqlError e) => Message(0xAA, e);
    public void Info(SqlError e) => Message(0xAB, e);

    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    /// <summary>TYPE_INFO for a result column or return value; plp tells if values go in chunks.</summary>
    void TypeInfo(SType t, bool plp)
    {
        switch (t.Kind)
        {
            case TT.Int or TT.SmallInt or TT.TinyInt: Byte(0x26).Byte(4); break;
            case TT.BigInt: Byte(0x26).Byte(8); break;
            // Decimal and money columns go out as 8-byte FLTN floats, so clients read them as
            // double. SQL Server sends DECIMALN/NUMERICN and MONEYN with their precision and
            // scale.
            case TT.Float or TT.Decimal or TT.Money: Byte(0x6D).Byte(8); break;
            case TT.Bit: Byte(0x68).Byte(1); break;
            case TT.DateTime: Byte(0x6F).Byte(8); break;
            case TT.Date: Byte(0x28); break;
            case TT.VarBinary or TT.Image: Byte(0xA5).UShort(plp ? (ushort)0xFFFF : (ushort)8000); break;
            default: Byte(0xE7).UShort(plp ? (ushort)0xFFFF : (ushort)8000).Bytes(Collation); break;
        }
    }

    /// <summary>
    /// VARCHAR and untyped columns are sent as NVARCHAR with this fixed collation, whereas SQL
    /// Server sends VARCHAR columns as VARCHAR in the column's own collation.
    /// </summary>
    static SType Wire(SType t) => t.Kind is TT.NVarChar or TT.VarChar or TT.Unknown ? new SType(TT.NVarChar) : t;

    void Value(SType t, object v, bool plp)
    {
        switch (t.Kind)
        {
            case TT.Int or TT.SmallInt or TT.TinyInt:
                if (v is DBNull) Byte(0); else Byte(4).Int(checked((int)Convert.ToInt64(v)));
                return;
            case TT.BigInt:
                if (v is DBNull) Byte(0); else Byte(8).Long(Convert.ToInt64(v));
                return;
            case TT.Float or TT.Decimal or TT.Money:
                if (v is DBNull) Byte(0); else Byte(8).Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)));
                return;
            case TT.Bit:
                if (v is DBNull) Byte(0); else Byte(1).Byte(Convert.ToInt64(v) != 0 ? (byte)1 : (byte)0);
                return;
            case TT.DateTime:
                {
                    if (v is DBNull) { Byte(0); return; }
                    var dt = (DateTime)v;
                    int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                    long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 300 / 1000);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8).Int(days).UInt((uint)ticks);
                    return;
                }
            case TT.Date:
                {
                    if (v is DBNull) { Byte(0); return; }
                    int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
                    Byte(3).Byte((byte)days).Byte((byte)(days >> 8)).Byte((byte)(days >> 16));
                    return;
                }
        }
        byte[] data = v is DBNull ? null : v is byte[] b ? b : Encoding.Unicode.GetBytes((string)v);
        if (!plp)
        {
            if (data == null) UShort(0xFFFF); else { UShort((ushort)data.Length); Bytes(data); }
            return;
        }
        if (data == null) { Long(-1); return; }
        Long(data.Length);
        if (data.Length > 0) { UInt((uint)data.Length); Bytes(data); }
        UInt(0);
    }

    static bool NeedsPlp(SType t, IEnumerable<object> values) =>
        t.Kind is TT.VarBinary or TT.Image || values.Any(v => v is string s && s.Length > 4000 || v is byte[] b && b.Length > 8000);

    public void RowSet(Results.RowSet rs)
    {
        var cols = rs.Columns;
        var types = cols.Select(c => Wire(c.Type)).ToArray();
        var plp = cols.Select((c, i) => NeedsPlp(types[i], rs.Rows.Select(r => r[i]))).ToArray();
        Byte(0x81); UShort((ushort)cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            UInt(0); UShort(0x0001 | 0x0008); // nullable, updatable unknown
            TypeInfo(types[i], plp[i]);
            BVarChar(cols[i].Name ?? "");
        }
        foreach (var row in rs.Rows)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(types[i], row[i], plp[i]);
        }
    }

    public void ReturnValue(Results.ReturnValue rv)
    {
        var t = Wire(rv.Type);
        object v = Session.WireValue(rv.Value, t, rv.Type);
        bool plp = NeedsPlp(t, new[] { v });
        Byte(0xAC); UShort((ushort)rv.Ordinal); BVarChar(rv.Name.StartsWith("@") ? rv.Name : "@" + rv.Name);
        Byte(0x01); UInt(0); UShort(0x0001);
        TypeInfo(t, plp);
        Value(t, v, plp);
    }
}

/// <summary>Reads an RPC request: parameter names, TYPE_INFO and values.</summary>
class TdsReader
{
    readonly byte[] m; int p;
    public TdsReader(byte[] m, int p) { this.m = m; this.p = p; }
    public bool End => p >= m.Length;
    public byte Peek() => m[p];
    public byte Byte() => m[p++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(p)); p += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(p)); p += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(m.AsSpan(p)); p += 8; return v; }
    public byte[] Take(int n) { var b = m.AsSpan(p, n).ToArray(); p += n; return b; }
    public string Utf16(int chars) { var s = Encoding.Unicode.GetString(m, p, chars * 2); p += chars * 2; return s; }

    byte[] Plp()
    {
        long total = Long();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = Int();
            if (n == 0) break;
            ms.Write(m, p, n); p += n;
        }
        return ms.ToArray();
    }

    static object Text(byte[] b, bool unicode) => b == null ? DBNull.Value : unicode ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);

    /// <summary>One TYPE_INFO and its value, as the engine keeps values: string, long, double,
    /// datetime as stored text, byte[], or DBNull.</summary>
    public (SType, object) TypedValue()
    {
        byte t = Byte();
        switch (t)
        {
            case 0x1F: return (SType.Unknown, DBNull.Value);
            case 0x30: return (new SType(TT.TinyInt), (long)Byte());
            case 0x32: return (SType.Bit, (long)Byte());
            case 0x34: return (new SType(TT.SmallInt), (long)(short)UShort());
            case 0x38: return (SType.Int, (long)Int());
            case 0x7F: return (SType.BigInt, Long());
            case 0x3E: return (SType.Float, BitConverter.Int64BitsToDouble(Long()));
            case 0x3B: return (SType.Float, (double)BitConverter.Int32BitsToSingle(Int()));
            case 0x3D: return (SType.DateTime, DateTime8(Take(8)));
            case 0x3A: return (SType.DateTime, DateTime4(Take(4)));
            case 0x3C: return (new SType(TT.Money), Money8(Take(8)));
            case 0x7A: return (new SType(TT.Money), Int() / 10000.0);
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    Byte(); // max length
                    int len = Byte();
                    if (len == 0) return (t switch { 0x26 => SType.Int, 0x68 => SType.Bit, 0x6D => SType.Float, 0x6F => SType.DateTime, 0x6E => new SType(TT.Money), _ => SType.NVarChar }, DBNull.Value);
                    var b = Take(len);
                    return t switch
                    {
                        0x26 => (len == 8 ? SType.BigInt : SType.Int, len switch { 1 => b[0], 2 => (long)BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) }),
                        0x68 => (SType.Bit, (long)(b[0] != 0 ? 1 : 0)),
                        0x6D => (SType.Float, len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b)),
                        0x6F => (SType.DateTime, len == 4 ? DateTime4(b) : DateTime8(b)),
                        0x6E => (new SType(TT.Money), len == 4 ? BitConverter.ToInt32(b) / 10000.0 : Money8(b)),
                        _ => (SType.NVarChar, new Guid(b).ToString().ToUpperInvariant()),
                    };
                }
            case 0x6A: case 0x6C:
                {
                    Byte(); byte prec = Byte(); byte scale = Byte();
                    int len = Byte();
                    var type = new SType(TT.Decimal, 0, prec, scale);
                    if (len == 0) return (type, DBNull.Value);
                    byte sign = Byte();
                    var mag = Take(len - 1);
                    var big = new System.Numerics.BigInteger(mag, isUnsigned: true, isBigEndian: false);
                    // Incoming decimal and numeric values are turned into double. Digits beyond
                    // double precision are lost, where SQL Server keeps the exact decimal value.
                    double d = (double)big / Math.Pow(10, scale);
                    return (type, sign == 1 ? d : -d);
                }
            case 0x28:
                {
                    int len = Byte();
                    if (len == 0) return (new SType(TT.Date), DBNull.Value);
                    var b = Take(3);
                    // Incoming date, datetime2 and datetimeoffset values are kept as stored text
                    // through Conv.DateStore rather than as typed values.
                    return (new SType(TT.Date), Conv.DateStore(DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16)));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    byte scale = Byte();
                    int len = Byte();
                    if (len == 0) return (SType.DateTime, DBNull.Value);
                    var b = Take(len);
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0; for (int i = tlen - 1; i >= 0; i--) units = units << 8 | b[i];
                    var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                    // A time parameter becomes a hh:mm:ss NVARCHAR string, which drops fractional
                    // seconds. For datetimeoffset, the offset bytes that follow the date are not
                    // read.
                    if (t == 0x29) return (new SType(TT.NVarChar, 16), time.ToString(@"hh\:mm\:ss"));
                    int days = b[tlen] | b[tlen + 1] << 8 | b[tlen + 2] << 16;
                    return (SType.DateTime, Conv.DateStore(DateTime.MinValue.AddDays(days).Add(time)));
                }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                {
                    ushort max = UShort();
                    bool text = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                    bool unicode = t is 0xE7 or 0xEF;
                    if (text) Take(5);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { ushort len = UShort(); data = len == 0xFFFF ? null : Take(len); }
                    var type = text ? new SType(unicode ? TT.NVarChar : TT.VarChar, max == 0xFFFF ? -1 : unicode ? max / 2 : max) : new SType(TT.VarBinary, max == 0xFFFF ? -1 : max);
                    return (type, text ? Text(data, unicode) : data == null ? DBNull.Value : data);
                }
            case 0x22: case 0x23: case 0x63:
                {
                    Int(); // max length
                    if (t != 0x22) Take(5);
                    int len = Int();
                    byte[] data = len == -1 ? null : Take(len);
                    if (t == 0x22) return (new SType(TT.Image, -1), data == null ? DBNull.Value : data);
                    return (new SType(t == 0x63 ? TT.NVarChar : TT.VarChar, -1), Text(data, t == 0x63));
                }
            case 0xF1:
                {
                    // The XML schema collection name, if present, is read and then ignored, and
                    // the value is kept as NVARCHAR(max) text without any XML check.
                    if (Byte() != 0) { Utf16(Byte()); Utf16(Byte()); Utf16(UShort()); }
                    return (new SType(TT.NVarChar, -1), Text(Plp(), true));
                }
        }
        throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter has an unknown type 0x{t:X2}.");
    }

    static string DateTime8(byte[] b)
    {
        int days = BitConverter.ToInt32(b, 0);
        uint ticks = BitConverter.ToUInt32(b, 4);
        return Conv.DateStore(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 1000.0 / 300)));
    }

    static string DateTime4(byte[] b) =>
        Conv.DateStore(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)));

    static double Money8(byte[] b) => ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0;
}
