// SQL Server stand-in for the tendering site, not Microsoft's server: it answers the part of TDS 7.4
// that Mono's System.Data.SqlClient speaks (pre-login, login, SQL batch, RPC sp_executesql) on
// 127.0.0.1:1433 and runs every statement on one in-memory SQLite database through Mono.Data.Sqlite.
// Usage: mono TdsServer.exe [file.sql ...]   runs each file at start, in order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

class TdsServer
{
    static SqliteConnection db = new SqliteConnection("Data Source=:memory:");
    static Encoding U = Encoding.Unicode;
    static byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        db.Open();
        foreach (string f in args)
            new SqliteCommand(File.ReadAllText(f), db).ExecuteNonQuery();
        TcpListener l = new TcpListener(IPAddress.Loopback, 1433);
        l.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433");
        while (true)
        {
            TcpClient c = l.AcceptTcpClient();
            new Thread(() => Serve(c)).Start();
        }
    }

    static void Serve(TcpClient c)
    {
        Stream s = c.GetStream();
        try
        {
            while (true)
            {
                int type;
                byte[] p = Read(s, out type);
                MemoryStream o = new MemoryStream();
                BinaryWriter w = new BinaryWriter(o);
                if (type == 0x12)
                    w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
                else if (type == 0x10)
                {
                    // The login packet is never read, so any user name and password is accepted,
                    // unlike SQL Server, which checks them.
                    byte[] name = U.GetBytes("TdsServer");
                    w.Write((byte)0xAD); w.Write((short)(10 + name.Length)); w.Write((byte)1);
                    w.Write(new byte[] { 0x74, 0, 0, 4, (byte)(name.Length / 2) }); w.Write(name);
                    w.Write(new byte[] { 16, 0, 0, 0, 0xE3, 8, 0, 7, 5 }); w.Write(collation); w.Write((byte)0);
                    Done(w, 0, 0);
                }
                else
                {
                    int i = BitConverter.ToInt32(p, 0);
                    if (type == 0x01)
                        Run(o, w, U.GetString(p, i, p.Length - i), new List<KeyValuePair<string, object>>());
                    else
                        Rpc(o, w, p, i + 6);
                }
                Send(s, o.ToArray());
            }
        }
        catch (IOException) { }
        c.Close();
    }

    // sp_executesql: @stmt, @params, then the parameters; i is past ALL_HEADERS, ProcID and flags.
    static void Rpc(MemoryStream o, BinaryWriter w, byte[] p, int i)
    {
        string sql = null;
        List<KeyValuePair<string, object>> ps = new List<KeyValuePair<string, object>>();
        for (int n = 0; i < p.Length; n++)
        {
            string name = U.GetString(p, i + 1, p[i] * 2);
            i += p[i] * 2 + 2;
            byte t = p[i++];
            object v = DBNull.Value;
            if (t == 0xE7)
            {
                int len = BitConverter.ToUInt16(p, i + 7);
                i += 9;
                if (len != 0xFFFF)
                    v = U.GetString(p, i, len);
                else
                    len = 0;
                i += len;
            }
            else
            {
                int len = p[i + 1];
                i += 2;
                if (len > 0 && t == 0x26)
                    v = BitConverter.ToInt32(p, i);
                else if (len > 0 && t == 0x6F)
                    v = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(p, i))
                        .AddMilliseconds(Math.Round(BitConverter.ToUInt32(p, i + 4) / 0.3)).ToString("yyyy-MM-dd HH:mm:ss");
                i += len;
            }
            if (n == 0)
                sql = (string)v;
            else if (n > 1)
                ps.Add(new KeyValuePair<string, object>(name, v));
        }
        Run(o, w, sql, ps);
    }

    static void Run(MemoryStream o, BinaryWriter w, string sql, List<KeyValuePair<string, object>> ps)
    {
        lock (db)
        {
            try
            {
                // Statements run as SQLite SQL on one in-memory database shared by every
                // connection, not as T-SQL, so syntax only SQL Server knows fails here.
                SqliteCommand cmd = new SqliteCommand(sql, db);
                foreach (KeyValuePair<string, object> kv in ps)
                    cmd.Parameters.AddWithValue(kv.Key, kv.Value);
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    do
                    {
                        if (r.FieldCount > 0)
                            Rows(w, r);
                    } while (r.NextResult());
                    Done(w, r.RecordsAffected < 0 ? 0 : 0x10, Math.Max(r.RecordsAffected, 0));
                }
            }
            catch (Exception e)
            {
                byte[] msg = U.GetBytes(e.Message);
                o.SetLength(0);
                // Every failure is sent with the same error number and SQLite's message text,
                // whereas SQL Server gives each kind of error its own number.
                w.Write((byte)0xAA); w.Write((short)(14 + msg.Length)); w.Write(50000);
                w.Write((byte)1); w.Write((byte)16); w.Write((short)(msg.Length / 2)); w.Write(msg);
                w.Write((short)0); w.Write(0);
                Done(w, 2, 0);
            }
        }
    }

    // COLMETADATA, a ROW for each row and a DONE with the count; every column is sent nullable.
    static void Rows(BinaryWriter w, SqliteDataReader r)
    {
        byte[][] info = new byte[r.FieldCount][];
        w.Write((byte)0x81); w.Write((short)r.FieldCount);
        for (int c = 0; c < r.FieldCount; c++)
        {
            Type t = r.GetFieldType(c);
            // Only four column types go out, chosen from SQLite's field type, and any other type
            // is sent as a string, where SQL Server would send the column's declared type.
            info[c] = t == typeof(bool) ? new byte[] { 0x68, 1 } : t == typeof(int) ? new byte[] { 0x26, 4 }
                : t == typeof(DateTime) ? new byte[] { 0x6F, 8 } : new byte[] { 0xE7, 0x40, 0x1F };
            byte[] name = U.GetBytes(r.GetName(c));
            w.Write(0); w.Write((short)1); w.Write(info[c]);
            if (info[c][0] == 0xE7)
                w.Write(collation);
            w.Write((byte)(name.Length / 2)); w.Write(name);
        }
        int n = 0;
        for (; r.Read(); n++)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < r.FieldCount; c++)
            {
                object v = r.GetValue(c);
                if (info[c][0] == 0xE7)
                {
                    byte[] b = v is DBNull ? null : U.GetBytes(Convert.ToString(v));
                    w.Write((short)(b == null ? -1 : b.Length));
                    if (b != null)
                        w.Write(b);
                }
                else if (v is DBNull)
                    w.Write((byte)0);
                else
                {
                    w.Write(info[c][1]);
                    if (info[c][0] == 0x68)
                        w.Write(Convert.ToBoolean(v));
                    else if (info[c][0] == 0x26)
                        w.Write(Convert.ToInt32(v));
                    else
                    {
                        TimeSpan d = (DateTime)v - new DateTime(1900, 1, 1);
                        w.Write(d.Days); w.Write((int)Math.Round((d - TimeSpan.FromDays(d.Days)).TotalMilliseconds * 0.3));
                    }
                }
            }
        }
        Done(w, 0x11, n);
    }

    static void Done(BinaryWriter w, int status, long count)
    {
        w.Write((byte)0xFD); w.Write((short)status); w.Write((short)0); w.Write(count);
    }

    static byte[] Read(Stream s, out int type)
    {
        MemoryStream m = new MemoryStream();
        byte[] h = new byte[8];
        do
        {
            Fill(s, h);
            type = h[0];
            byte[] b = new byte[(h[2] << 8 | h[3]) - 8];
            Fill(s, b);
            m.Write(b, 0, b.Length);
        } while ((h[1] & 1) == 0);
        return m.ToArray();
    }

    static void Fill(Stream s, byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = s.Read(b, n, b.Length - n)) == 0)
                throw new EndOfStreamException();
    }

    static void Send(Stream s, byte[] d)
    {
        int off = 0;
        do
        {
            int n = Math.Min(d.Length - off, 4088);
            s.Write(new byte[] { 4, (byte)(off + n == d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 }, 0, 8);
            s.Write(d, off, n);
            off += n;
        } while (off < d.Length);
    }
}
