// Stand-in for SQL Server: speaks as much TDS as Mono's SqlClient uses, on 127.0.0.1, and hands
// each statement to SQLite, turning the few T-SQL forms the site uses into SQLite's.
// Arguments: port, database file, T-SQL script run when the database file is new.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

var collation = new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 };
if (!File.Exists(args[1]))
{
    using var db = Open();
    new SqliteCommand(Translate(File.ReadAllText(args[2])), db).ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)).Start();
}

SqliteConnection Open()
{
    var db = new SqliteConnection("Data Source=" + args[1]);
    db.Open();
    db.CreateFunction("DIFFERENCE", (string a, string b) => Soundex(a).Zip(Soundex(b)).Count(p => p.First == p.Second));
    return db;
}

// The T-SQL forms that the site and its script use, in SQLite's words.
static string Translate(string sql)
{
    sql = Regex.Replace(sql, @"(?is)^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1");
    sql = Regex.Replace(sql, @"(?<=')\s*\+|\+\s*(?=')", "||");
    sql = Regex.Replace(sql, @"(?i)\bint\s+identity\s*\(\d+,\s*\d+\)\s+primary\s+key", "INTEGER PRIMARY KEY");
    sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
    return Regex.Replace(sql, @"(?i)\(max\)", "");
}

// SOUNDEX: the first letter, then the codes of the consonants that follow, four characters in all.
static string Soundex(string s)
{
    s = (s ?? "").Trim().ToUpperInvariant();
    if (s == "") return "";
    var code = new StringBuilder().Append(s[0]);
    char last = Code(s[0]);
    foreach (char c in s.Skip(1))
    {
        if (!char.IsLetter(c) || code.Length == 4) break;
        if (c == 'H' || c == 'W') continue;
        char d = Code(c);
        if (d != '0' && d != last) code.Append(d);
        last = d;
    }
    return code.ToString().PadRight(4, '0');
}

static char Code(char c) => c >= 'A' && c <= 'Z' ? "01230120022455012623010202"[c - 'A'] : '0';

void Serve(TcpClient client)
{
    using var stream = client.GetStream();
    using var db = Open();
    try
    {
        while (true)
        {
            var (type, d) = Receive(stream);
            var reply = new MemoryStream();
            var w = new BinaryWriter(reply);
            if (type == 0x12) // PRELOGIN: VERSION, then ENCRYPTION 2 (not supported)
                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
            else if (type == 0x10) // LOGIN7: LOGINACK, the collation, DONE
            {
                w.Write((byte)0xAD); w.Write((short)10); w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0, 0, 4, 0, 15, 0, 0, 0 });
                w.Write((byte)0xE3); w.Write((short)8); w.Write((byte)7); w.Write((byte)5); w.Write(collation); w.Write((byte)0);
                // Any LOGIN7 is acknowledged without checking the user name or password, whereas
                // SQL Server rejects bad credentials.
                Done(w, 0xFD, 0, 0);
            }
            else if (type == 0x01) // SQL batch after its ALL_HEADERS
            {
                int p = BitConverter.ToInt32(d, 0);
                Run(w, db, Encoding.Unicode.GetString(d, p, d.Length - p), new(), false);
            }
            else if (type == 0x03) // RPC sp_executesql: the statement, its declarations, then the values
            {
                var values = Parameters(d);
                // The procedure name is never checked, so every RPC is run as if it were
                // sp_executesql: the first value is the statement and the second, the
                // declarations, is dropped. SQL Server runs whatever procedure is named.
                Run(w, db, (string)values[0].Value, values.Skip(2).ToList(), true);
            }
            Send(stream, reply.ToArray());
        }
    }
    catch (IOException) { }
}

void Run(BinaryWriter w, SqliteConnection db, string sql, List<(string Name, object Value)> values, bool rpc)
{
    long count = 0;
    try
    {
        var cmd = new SqliteCommand(Translate(sql), db);
        foreach (var v in values) cmd.Parameters.AddWithValue(v.Name, v.Value ?? DBNull.Value);
        using var r = cmd.ExecuteReader();
        if (r.FieldCount > 0)
        {
            w.Write((byte)0x81); w.Write((short)r.FieldCount);
            for (int i = 0; i < r.FieldCount; i++)
            {
                // Every column is described as NVARCHAR(max) whatever its SQLite type, so numbers
                // and dates reach the client as text. SQL Server sends each column with its own
                // type.
                w.Write(0); w.Write((short)1); w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(collation);
                w.Write((byte)r.GetName(i).Length); w.Write(Encoding.Unicode.GetBytes(r.GetName(i)));
            }
            for (; r.Read(); count++)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < r.FieldCount; i++)
                {
                    if (r.IsDBNull(i)) { w.Write(ulong.MaxValue); continue; }
                    var b = Encoding.Unicode.GetBytes(Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture));
                    w.Write((long)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
            }
        }
        else count = r.RecordsAffected;
    }
    catch (SqliteException e)
    {
        var m = Encoding.Unicode.GetBytes(e.Message);
        // Every failure goes back as error 50000, severity 16, with SQLite's message, instead of
        // SQL Server's own error numbers and texts.
        w.Write((byte)0xAA); w.Write((short)(15 + m.Length)); w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((short)e.Message.Length); w.Write(m); w.Write((short)0); w.Write(1);
        Done(w, 0xFD, 2, 0);
        return;
    }
    if (!rpc) { Done(w, 0xFD, 0x10, count); return; }
    Done(w, 0xFF, 0x10, count);
    w.Write((byte)0x79); w.Write(0);
    Done(w, 0xFE, 0, 0);
}

static void Done(BinaryWriter w, byte token, short status, long count)
{
    w.Write(token); w.Write(status); w.Write((short)0); w.Write(count);
}

static List<(string Name, object Value)> Parameters(byte[] d)
{
    int p = BitConverter.ToInt32(d, 0);
    int name = BitConverter.ToUInt16(d, p);
    p += name == 0xFFFF ? 6 : 4 + 2 * name;
    var list = new List<(string, object)>();
    while (p < d.Length)
    {
        string n = Encoding.Unicode.GetString(d, p + 1, 2 * d[p]);
        p += 2 + 2 * d[p];
        byte type = d[p++];
        object v = null;
        if (type == 0x26) // INTN
        {
            int len = d[p + 1];
            if (len > 0) v = BitConverter.ToInt64(d.Skip(p + 2).Take(len).Concat(new byte[8]).Take(8).ToArray(), 0);
            p += 2 + len;
        }
        else if (type == 0x63) // NTEXT
        {
            int len = BitConverter.ToInt32(d, p + 9);
            if (len >= 0) v = Encoding.Unicode.GetString(d, p + 13, len);
            p += 13 + Math.Max(len, 0);
        }
        else if (BitConverter.ToUInt16(d, p) == 0xFFFF) // NVARCHAR(max): PLP chunks
        {
            p += 7;
            bool isNull = BitConverter.ToInt64(d, p) == -1;
            var s = new StringBuilder();
            for (p += 8; !isNull; )
            {
                int len = BitConverter.ToInt32(d, p);
                p += 4;
                if (len == 0) break;
                s.Append(Encoding.Unicode.GetString(d, p, len));
                p += len;
            }
            v = isNull ? null : s.ToString();
        }
        else // NVARCHAR
        {
            int len = BitConverter.ToUInt16(d, p + 7);
            if (len != 0xFFFF) v = Encoding.Unicode.GetString(d, p + 9, len);
            p += 9 + (len == 0xFFFF ? 0 : len);
        }
        list.Add((n, v));
    }
    return list;
}

static (byte, byte[]) Receive(Stream s)
{
    var data = new MemoryStream();
    var head = new byte[8];
    do
    {
        s.ReadExactly(head);
        var body = new byte[(head[2] << 8 | head[3]) - 8];
        s.ReadExactly(body);
        data.Write(body);
    } while ((head[1] & 1) == 0);
    return (head[0], data.ToArray());
}

// Replies go back as tabular-result packets of at most 4096 bytes.
static void Send(Stream s, byte[] d)
{
    for (int p = 0; ; p += 4088)
    {
        int n = Math.Min(4088, d.Length - p);
        bool last = p + n == d.Length;
        s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
        s.Write(d, p, n);
        if (last) return;
    }
}
