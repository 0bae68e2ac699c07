// SQL Server 的替身（stand-in）：这里的机器上没有 SQL Server。
// 本程序在 127.0.0.1 上监听，讲 Mono 的 SqlClient 用到的那部分 TDS 7.4 协议
// （PRELOGIN、LOGIN7、SQL 批处理、连接池的重置、取消），把收到的 T-SQL 稍作改写（Tsql.cs）
// 后交给 PostgreSQL 真正执行，再把结果按 SQL Server 的类型送回。
// 用法：dotnet SqlServer.dll [端口，默认 1433] [Npgsql 连接串]
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

static class Program
{
    static async Task Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        string cs = args.Length > 1 ? args[1] : "Host=/var/run/postgresql;Username=dravidex;Database=dravidex";
        NpgsqlDataSource db = NpgsqlDataSource.Create(cs);
        using (NpgsqlConnection c = db.OpenConnection())
        using (NpgsqlCommand cmd = new NpgsqlCommand(Tsql.Compat, c))
        {
            cmd.ExecuteNonQuery();
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => new TdsSession(client, db).Run());
        }
    }
}

/// <summary>一条客户端连接：收 TDS 消息，答 TDS 令牌流</summary>
class TdsSession
{
    const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Attention = 0x06, Reply = 0x04;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly NpgsqlDataSource db;
    NpgsqlConnection pg;
    int packetSize = 4096;

    public TdsSession(TcpClient client, NpgsqlDataSource db)
    {
        this.client = client;
        this.db = db;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte[] data))
            {
                switch (type)
                {
                    case Prelogin: Send(PreloginReply()); break;
                    case Login7: Send(LoginReply(data)); break;
                    case SqlBatch: Send(Batch(data)); break;
                    // The batch runs to completion before the next message is read, so an
                    // attention can't interrupt a query here, whereas SQL Server cancels the
                    // running batch.
                    case Attention: Send(new Tokens().Done(0x20, 0, 0).ToArray()); break;
                    // Other request types, including the RPC requests SqlClient sends for
                    // parameterised commands, get an error here, whereas SQL Server executes them.
                    default: Send(new Tokens().Error("TDS message type " + type + " is not supported by the stand-in").Done(0x02, 0, 0).ToArray()); break;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    /// <summary>读一条消息（可能跨多个包，直到 EOM）</summary>
    bool ReadMessage(out byte type, out byte[] data)
    {
        MemoryStream ms = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFull(header)) { data = null; return false; }
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFull(body)) { data = null; return false; }
            ms.Write(body);
            if ((header[1] & 0x01) != 0) break;   // EOM；0x08/0x10 是连接池的重置，这里没有会话状态要清
        }
        data = ms.ToArray();
        return true;
    }

    bool ReadFull(byte[] buf)
    {
        int n = 0;
        while (n < buf.Length)
        {
            int r = stream.Read(buf, n, buf.Length - n);
            if (r == 0) return false;
            n += r;
        }
        return true;
    }

    /// <summary>按协商的包大小分包发送</summary>
    void Send(byte[] payload)
    {
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int len = Math.Min(max, payload.Length - off);
            bool last = off + len >= payload.Length;
            byte[] packet = new byte[len + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((len + 8) >> 8);
            packet[3] = (byte)(len + 8);
            packet[6] = id++;
            Array.Copy(payload, off, packet, 8, len);
            stream.Write(packet);
            off += len;
        } while (off < payload.Length);
    }

    static byte[] PreloginReply()
    {
        // 选项：VERSION, ENCRYPTION(不支持加密), INSTOPT, THREADID, MARS, 终止符
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        MemoryStream ms = new MemoryStream();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            ms.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
            offset += values[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (byte[] v in values) ms.Write(v);
        return ms.ToArray();
    }

    byte[] LoginReply(byte[] login)
    {
        int requested = BitConverter.ToInt32(login, 8);
        string database = "DRAVIDEX";
        int dbOffset = BitConverter.ToUInt16(login, 68), dbLength = BitConverter.ToUInt16(login, 70);
        // The login name and password are never read or checked, and the requested database is
        // only echoed in the ENVCHANGE while PostgreSQL keeps the data source's database; SQL
        // Server authenticates the login and switches database.
        if (dbLength > 0) database = Encoding.Unicode.GetString(login, dbOffset, dbLength * 2);
        Tokens t = new Tokens();
        try
        {
            pg = db.OpenConnection();
        }
        catch (Exception e)
        {
            return t.Error(e.Message).Done(0x02, 0, 0).ToArray();
        }
        if (requested >= 512 && requested <= 32767) packetSize = requested;
        t.EnvChange(1, t.BVarchar(database), t.BVarchar("master"));
        t.EnvChange(7, Bytes(5, Collation), new byte[] { 0 });
        Tokens ack = new Tokens();
        ack.Byte(1).Raw(0x74, 0x00, 0x00, 0x04).Raw(ack.BVarchar("Microsoft SQL Server")).Raw(15, 0, 0x07, 0xD0);
        t.Byte(0xAD).UShort(ack.Length).Raw(ack.ToArray());
        t.EnvChange(4, t.BVarchar(packetSize.ToString()), t.BVarchar("4096"));
        return t.Done(0, 0, 0).ToArray();
    }

    static byte[] Bytes(byte len, byte[] rest)
    {
        byte[] r = new byte[rest.Length + 1];
        r[0] = len;
        rest.CopyTo(r, 1);
        return r;
    }

    byte[] Batch(byte[] data)
    {
        int headers = BitConverter.ToInt32(data, 0);   // ALL_HEADERS
        string sql = Encoding.Unicode.GetString(data, headers, data.Length - headers);
        Tokens t = new Tokens();
        try
        {
            using NpgsqlCommand cmd = new NpgsqlCommand(Tsql.Rewrite(sql), pg);
            using NpgsqlDataReader r = cmd.ExecuteReader();
            bool changed = false;
            do
            {
                if (r.FieldCount > 0) WriteResult(t, r);
                else changed = true;
            } while (r.NextResult());
            // The whole batch ends with a single DONE carrying the reader's RecordsAffected, while
            // SQL Server sends a DONE for each statement.
            return changed && r.RecordsAffected >= 0
                ? t.Done(0x10, 0, r.RecordsAffected).ToArray()
                : t.Done(0, 0, 0).ToArray();
        }
        catch (Exception e)
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            Console.WriteLine("error: " + msg + "\n  in: " + sql);
            return new Tokens().Error(msg).Done(0x02, 0, 0).ToArray();
        }
    }

    enum Col { Int, BigInt, Float, Bit, DateTime, NVarchar, NVarcharMax }

    /// <summary>COLMETADATA、ROW…、DONE(MORE|COUNT)</summary>
    static void WriteResult(Tokens t, NpgsqlDataReader r)
    {
        int n = r.FieldCount;
        List<object[]> rows = new List<object[]>();
        while (r.Read())
        {
            object[] row = new object[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        Col[] cols = new Col[n];
        for (int i = 0; i < n; i++)
        {
            // Types come from the .NET type and, for long and text, from the returned values, so
            // one query can report int or bigint and decimals arrive as float; SQL Server reports
            // the declared column types.
            Type type = r.GetFieldType(i);
            if (type == typeof(int) || type == typeof(short)) cols[i] = Col.Int;
            else if (type == typeof(long))
                cols[i] = rows.All(row => row[i] == null || ((long)row[i] >= int.MinValue && (long)row[i] <= int.MaxValue)) ? Col.Int : Col.BigInt;
            else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) cols[i] = Col.Float;
            else if (type == typeof(bool)) cols[i] = Col.Bit;
            else if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) cols[i] = Col.DateTime;
            else cols[i] = rows.Any(row => row[i] != null && row[i].ToString().Length > 4000) ? Col.NVarcharMax : Col.NVarchar;
        }
        t.Byte(0x81).UShort(n);
        for (int i = 0; i < n; i++)
        {
            t.Raw(0, 0, 0, 0).UShort(0x0001);   // UserType, Flags(可空)
            switch (cols[i])
            {
                case Col.Int: t.Byte(0x26).Byte(4); break;
                case Col.BigInt: t.Byte(0x26).Byte(8); break;
                case Col.Float: t.Byte(0x6D).Byte(8); break;
                case Col.Bit: t.Byte(0x68).Byte(1); break;
                case Col.DateTime: t.Byte(0x6F).Byte(8); break;
                case Col.NVarchar: t.Byte(0xE7).UShort(8000).Raw(Collation); break;
                case Col.NVarcharMax: t.Byte(0xE7).UShort(0xFFFF).Raw(Collation); break;
            }
            t.Raw(t.BVarchar(r.GetName(i)));
        }
        foreach (object[] row in rows)
        {
            t.Byte(0xD1);
            for (int i = 0; i < n; i++) t.Value(cols[i], row[i]);
        }
        t.Done(0x11, 0xC1, rows.Count);
    }

    /// <summary>令牌流的写入</summary>
    class Tokens
    {
        readonly MemoryStream ms = new MemoryStream();
        public int Length => (int)ms.Length;
        public byte[] ToArray() => ms.ToArray();
        public Tokens Byte(int b) { ms.WriteByte((byte)b); return this; }
        public Tokens Raw(params byte[] b) { ms.Write(b); return this; }
        public Tokens UShort(int v) => Raw(BitConverter.GetBytes((ushort)v));
        public Tokens Int(int v) => Raw(BitConverter.GetBytes(v));
        public Tokens Long(long v) => Raw(BitConverter.GetBytes(v));
        public byte[] BVarchar(string s) => Bytes((byte)s.Length, Encoding.Unicode.GetBytes(s));

        public Tokens EnvChange(int type, byte[] newValue, byte[] oldValue)
            => Byte(0xE3).UShort(1 + newValue.Length + oldValue.Length).Byte(type).Raw(newValue).Raw(oldValue);

        public Tokens Done(int status, int curCmd, long count) => Byte(0xFD).UShort(status).UShort(curCmd).Long(count);

        public Tokens Error(string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            byte[] server = BVarchar("DRAVIDEX");
            // Every error carries the same fixed number, state and class, whatever its cause,
            // while SQL Server gives each error its own number.
            Byte(0xAA).UShort(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4);
            return Int(50000).Byte(1).Byte(16).UShort(message.Length).Raw(text).Raw(server).Byte(0).Int(1);
        }

        public void Value(Col col, object v)
        {
            switch (col)
            {
                case Col.Int:
                    if (v == null) Byte(0); else Byte(4).Int(Convert.ToInt32(v));
                    break;
                case Col.BigInt:
                    if (v == null) Byte(0); else Byte(8).Long(Convert.ToInt64(v));
                    break;
                case Col.Float:
                    if (v == null) Byte(0); else Byte(8).Raw(BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case Col.Bit:
                    if (v == null) Byte(0); else Byte(1).Byte((bool)v ? 1 : 0);
                    break;
                case Col.DateTime:
                    if (v == null) { Byte(0); break; }
                    DateTime d = v is DateTimeOffset o ? o.LocalDateTime : (DateTime)v;
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8).Int(days).Raw(BitConverter.GetBytes((uint)ticks));
                    break;
                case Col.NVarchar:
                    if (v == null) { UShort(0xFFFF); break; }
                    byte[] s = Encoding.Unicode.GetBytes(v.ToString());
                    UShort(s.Length).Raw(s);
                    break;
                case Col.NVarcharMax:   // PLP：总长、一个块、终止块
                    if (v == null) { Long(-1); break; }
                    byte[] p = Encoding.Unicode.GetBytes(v.ToString());
                    Long(p.Length);
                    if (p.Length > 0) Int(p.Length).Raw(p);
                    Int(0);
                    break;
            }
        }
    }
}
