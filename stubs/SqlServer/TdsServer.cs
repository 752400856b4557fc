// Stand-in for Microsoft SQL Server: a TDS 7.4 listener (protocol as MS-TDS describes it) with only what the
// programs' SqlClient sends: PRELOGIN (answered "encryption not supported"), LOGIN7 with the SQL login that
// Config.ini [Database] names (read as DatabaseConfig reads it; anything else gets SQL Server's login-failed error),
// SQL batches, RPC calls of sp_executesql (or of a stored procedure by name) with typed parameters, and transaction
// manager requests. Each statement runs on the SQLite database through Park_common's SQLiteHelper and its T-SQL
// rewriting; the result's columns are typed from the DataTable it gives. BACKUP DATABASE ... TO DISK copies the
// database file. Each statement commits by itself, so a transaction's begin, commit and rollback are only answered.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Park_common.config;
using Park_common.unit;

namespace SqlServer
{
    /// <summary>
    /// Serves only the loopback address, so clients on other machines can't reach it as they could
    /// reach SQL Server. One background thread accepts connections and gives each a session on its
    /// own thread, with a spid counted up from 51; a session answers its requests one at a time,
    /// building each answer in memory before sending it, and ends on a failed read or write or a
    /// refused login.
    /// </summary>
    public class TdsServer
    {
        private readonly IniFiles ini;
        private readonly TcpListener listener;

        public TdsServer(IniFiles ini, int port)
        {
            this.ini = ini;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                int spid = 51;
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Session session = new Session(ini, client, spid++);
                    new Thread(session.Run) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private class Session
        {
            // Chinese_PRC_CI_AS: LCID 0x0804, case, kana and width insensitive, sort id 0 (code page 936)
            private static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
            private const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

            private readonly IniFiles ini;
            private readonly TcpClient client;
            private readonly NetworkStream stream;
            private readonly int spid;
            private int packetSize = 4096;
            private byte packetId;
            private string database;
            private long transaction;

            public Session(IniFiles ini, TcpClient client, int spid)
            {
                this.ini = ini;
                this.client = client;
                this.spid = spid;
                stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = Read(out type)) != null)
                    {
                        BinaryWriter o = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        bool close = false;
                        switch (type)
                        {
                            case 0x12:
                                PreLogin(o);
                                break;
                            case 0x10:
                                close = !Login(message, o);
                                break;
                            case 0x01:
                                Reader batch = new Reader(message, BitConverter.ToInt32(message, 0));
                                // The whole batch goes to Execute as one statement and gets one
                                // DONE token, where SQL Server reports each statement of a batch
                                // on its own.
                                Done(o, 0xFD, Execute(batch.Text(message.Length - batch.Position), CommandType.Text, new SqlParameter[0], o));
                                break;
                            case 0x03:
                                Rpc(new Reader(message, BitConverter.ToInt32(message, 0)), o);
                                break;
                            case 0x0E:
                                Transaction(BitConverter.ToUInt16(message, BitConverter.ToInt32(message, 0)), o);
                                break;
                            case 0x06:
                                Done(o, 0xFD, (DoneAttention, 0, 0L));
                                break;
                            default:
                                Error(o, 16, 0, "TDS message type " + type + " is not supported");
                                Done(o, 0xFD, (DoneError, 0, 0L));
                                break;
                        }
                        Send(((MemoryStream)o.BaseStream).ToArray());
                        if (close)
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                client.Close();
            }

            /// <summary>One message: the bodies of its packets up to the one marked end of message.</summary>
            private byte[] Read(out byte type)
            {
                MemoryStream message = new MemoryStream();
                byte status;
                do
                {
                    // Only each header's type, status and length are used: the reset-connection
                    // flag that pooled SqlClient connections set is ignored, so a reused
                    // connection keeps the database chosen before, where SQL Server would reset
                    // the session.
                    byte[] header = ReadBytes(8);
                    if (header == null)
                    {
                        type = 0;
                        return null;
                    }
                    type = header[0];
                    status = header[1];
                    byte[] body = ReadBytes(((header[2] << 8) | header[3]) - 8);
                    if (body == null)
                    {
                        return null;
                    }
                    message.Write(body, 0, body.Length);
                }
                while ((status & 0x01) == 0);
                return message.ToArray();
            }

            private byte[] ReadBytes(int count)
            {
                byte[] buffer = new byte[count];
                for (int read = 0, n; read < count; read += n)
                {
                    if ((n = stream.Read(buffer, read, count - read)) <= 0)
                    {
                        return null;
                    }
                }
                return buffer;
            }

            /// <summary>A tabular result, in packets of the size agreed at login.</summary>
            private void Send(byte[] data)
            {
                int offset = 0;
                do
                {
                    int n = Math.Min(packetSize - 8, data.Length - offset);
                    byte[] packet = new byte[n + 8];
                    packet[0] = 0x04;
                    packet[1] = (byte)(offset + n == data.Length ? 0x01 : 0x00);
                    packet[2] = (byte)((n + 8) >> 8);
                    packet[3] = (byte)(n + 8);
                    packet[4] = (byte)(spid >> 8);
                    packet[5] = (byte)spid;
                    packet[6] = ++packetId;
                    Buffer.BlockCopy(data, offset, packet, 8, n);
                    stream.Write(packet, 0, packet.Length);
                    offset += n;
                }
                while (offset < data.Length);
            }

            private void PreLogin(BinaryWriter o)
            {
                // options VERSION, ENCRYPTION, INSTOPT, MARS: token, offset and length (big-endian), then their data
                byte[] options = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
                o.Write(options);
                o.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });
                o.Write((byte)0x02); // ENCRYPT_NOT_SUP
                o.Write((byte)0x00);
                o.Write((byte)0x00);
            }

            private bool Login(byte[] m, BinaryWriter o)
            {
                Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
                packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
                string user = field(40);
                byte[] password = new byte[BitConverter.ToUInt16(m, 46) * 2];
                for (int i = 0; i < password.Length; i++)
                {
                    int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                    password[i] = (byte)((b << 4) | (b >> 4));
                }
                DatabaseConfig.Init(ini);
                // Config.ini is read again at each login, and only the login it names is accepted,
                // and only while [Database] selects SQL Server (DBType 1); the name is compared
                // without case, the password with case.
                if (!"1".Equals(DatabaseConfig.DBType) || !user.Equals(DatabaseConfig.DBUserName, StringComparison.OrdinalIgnoreCase)
                    || !Encoding.Unicode.GetString(password).Equals(DatabaseConfig.DBPassWord ?? ""))
                {
                    Error(o, 14, 18456, "Login failed for user '" + user + "'.");
                    Done(o, 0xFD, (DoneError, 0, 0L));
                    return false;
                }
                // Any database name is taken unchecked, where SQL Server refuses one that doesn't
                // exist (error 4060); the old value reported is always master.
                database = field(68).Length > 0 ? field(68) : DatabaseConfig.DBName;
                EnvChange(o, 1, database, "master");
                o.Write((byte)0xE3);
                o.Write((ushort)8);
                o.Write((byte)7);
                o.Write((byte)5);
                o.Write(Collation);
                o.Write((byte)0);
                EnvChange(o, 4, packetSize.ToString(), "4096");
                const string name = "SQL Server stand-in";
                o.Write((byte)0xAD);
                o.Write((ushort)(10 + name.Length * 2));
                o.Write((byte)1);
                o.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(o, name);
                o.Write(new byte[] { 15, 0, 0x07, 0xD0 });
                Done(o, 0xFD, (0, 0, 0L));
                return true;
            }

            /// <summary>Begin, commit and rollback of a transaction: the descriptor comes and goes.</summary>
            private void Transaction(ushort request, BinaryWriter o)
            {
                o.Write((byte)0xE3);
                if (request == 5)
                {
                    transaction++;
                    o.Write((ushort)11);
                    o.Write((byte)8);
                    o.Write((byte)8);
                    o.Write(transaction);
                    o.Write((byte)0);
                }
                else
                {
                    o.Write((ushort)11);
                    o.Write((byte)(request == 7 ? 9 : 10));
                    o.Write((byte)0);
                    o.Write((byte)8);
                    o.Write(transaction);
                }
                Done(o, 0xFD, (0, 0, 0L));
            }

            /// <summary>sp_executesql (procedure id 10): the statement, the parameters' declarations, then the parameters; any other name is a stored procedure.</summary>
            private void Rpc(Reader r, BinaryWriter o)
            {
                ushort length = r.UShort();
                string procedure = length == 0xFFFF ? null : r.Text(length * 2);
                // Only sp_executesql sent by its id, or a procedure sent by name, is run; any
                // other procedure id gets error 2812 here, while SQL Server runs such system
                // procedures.
                if (procedure == null && r.UShort() != 10)
                {
                    Error(o, 16, 2812, "Could not find the stored procedure.");
                    Done(o, 0xFE, (DoneError, 0, 0L));
                    return;
                }
                r.UShort();
                List<SqlParameter> values = new List<SqlParameter>();
                try
                {
                    while (r.Position < r.Data.Length)
                    {
                        string name = r.Text(r.Byte() * 2);
                        // Each parameter's status flags are skipped, so output parameters are
                        // never sent back, unlike SQL Server, which returns their values after the
                        // call.
                        r.Byte();
                        values.Add(new SqlParameter(name, r.Value() ?? DBNull.Value));
                    }
                }
                catch (NotSupportedException e)
                {
                    Error(o, 16, 8016, e.Message);
                    Done(o, 0xFE, (DoneError, 0, 0L));
                    return;
                }
                string sql = procedure;
                if (procedure == null)
                {
                    sql = Convert.ToString(values[0].Value);
                    values.RemoveRange(0, Math.Min(2, values.Count));
                }
                (int status, int command, long count) done = Execute(sql, procedure == null ? CommandType.Text : CommandType.StoredProcedure, values.ToArray(), o);
                Done(o, 0xFF, (done.status | DoneMore, done.command, done.count));
                o.Write((byte)0x79);
                o.Write(0);
                Done(o, 0xFE, (done.status & DoneError, 0xE0, 0L));
            }

            /// <summary>
            /// Runs one statement (or a batch) and writes its rows; the answer is the DONE token's status, command and
            /// row count.
            /// </summary>
            private (int status, int command, long count) Execute(string sql, CommandType type, SqlParameter[] values, BinaryWriter o)
            {
                // USE only changes the name reported to the client: every name is served by the
                // same SQLite database, and none is checked.
                Match use = Regex.Match(sql, @"^\s*use\s+\[?([^\]\s;]+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
                if (use.Success)
                {
                    EnvChange(o, 1, use.Groups[1].Value, database);
                    database = use.Groups[1].Value;
                    return (0, 0, 0L);
                }
                // Only a BACKUP with nothing after the path is caught here; the file written is a
                // copy of the SQLite database, not a SQL Server backup set, and a target that
                // already exists makes File.Copy throw (error 3201), where SQL Server would add a
                // backup set to it.
                Match backup = Regex.Match(sql, @"^\s*backup\s+database\s+\S+\s+to\s+disk\s*=\s*(\S+?)\s*;?\s*$", RegexOptions.IgnoreCase);
                if (backup.Success)
                {
                    return Backup(backup.Groups[1].Value, values, o);
                }
                // a batch that gives rows runs as it is; any other gives the rows it changed
                bool query = type == CommandType.StoredProcedure || Regex.IsMatch(sql, @"^\s*(select|with)\b", RegexOptions.IgnoreCase)
                    || sql.IndexOf("SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase) >= 0;
                DataTable table = SQLiteHelper.ExecuteDataTable(type, query ? sql : sql.TrimEnd(' ', ';', '\r', '\n', '\t') + "\n;select total_changes()", values);
                if (table == null)
                {
                    // Every SQLite failure gives error 50000 with this message, where SQL Server
                    // would give the error's own number.
                    Error(o, 16, 50000, "The statement failed on the SQLite database (SQLiteHelper logs why): " + sql);
                    return (DoneError, 0, 0L);
                }
                if (!query)
                {
                    return (DoneCount, 0, Convert.ToInt64(table.Rows[0][0]));
                }
                Rows(table, o);
                return (DoneCount, 0xC1, table.Rows.Count);
            }

            /// <summary>BACKUP DATABASE ... TO DISK = path: a copy of the database file, made while no one writes to it.</summary>
            private (int status, int command, long count) Backup(string target, SqlParameter[] values, BinaryWriter o)
            {
                foreach (SqlParameter p in values)
                {
                    if (p.ParameterName.Equals(target, StringComparison.OrdinalIgnoreCase))
                    {
                        target = Convert.ToString(p.Value);
                    }
                }
                target = target.Trim('\'').Replace('\\', Path.DirectorySeparatorChar);
                try
                {
                    using (System.Data.SQLite.SQLiteConnection connection = SQLiteHelper.GetConnection())
                    using (System.Data.SQLite.SQLiteTransaction lockWriters = connection.BeginTransaction())
                    {
                        new System.Data.SQLite.SQLiteCommand("select count(1) from sqlite_master", connection, lockWriters).ExecuteScalar();
                        File.Copy(connection.FileName, target);
                    }
                    return (0, 0, 0L);
                }
                catch (Exception e)
                {
                    Error(o, 16, 3201, "Cannot open backup device '" + target + "': " + e.Message);
                    return (DoneError, 0, 0L);
                }
            }

            /// <summary>COLMETADATA typed from the table's columns, then a ROW token for each row.</summary>
            private void Rows(DataTable table, BinaryWriter o)
            {
                int count = table.Columns.Count;
                Type[] types = new Type[count];
                int[] scales = new int[count];
                o.Write((byte)0x81);
                o.Write((ushort)count);
                for (int i = 0; i < count; i++)
                {
                    types[i] = table.Columns[i].DataType;
                    foreach (DataRow row in table.Rows)
                    {
                        object v = row[i];
                        if (v is decimal)
                        {
                            scales[i] = Math.Max(scales[i], (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF);
                        }
                        // a column without a declared type (an expression) takes its values' type when they share one
                        if (table.Columns[i].DataType == typeof(object) && v != DBNull.Value)
                        {
                            // SQL Server declares each column's type; here a column declared
                            // without one takes its values' type, and values of mixed types turn
                            // it to text.
                            types[i] = types[i] == typeof(object) || types[i] == v.GetType() ? v.GetType() : typeof(string);
                        }
                    }
                    // dates are kept as text (SQLiteHelper): a column whose values are all dates is a DATETIME column
                    DateTime date;
                    // A text column whose non-null values all parse in ToDate's format is sent as
                    // DATETIME; one value in another format leaves the whole column as text.
                    if (types[i] == typeof(string) && table.Rows.Cast<DataRow>().All(r => r[i] == DBNull.Value || ToDate(r[i], out date))
                        && table.Rows.Cast<DataRow>().Any(r => r[i] != DBNull.Value))
                    {
                        types[i] = typeof(DateTime);
                    }
                    o.Write(0);
                    o.Write((ushort)0x0001);
                    TypeInfo(o, types[i], scales[i]);
                    BVarChar(o, table.Columns[i].ColumnName);
                }
                foreach (DataRow row in table.Rows)
                {
                    o.Write((byte)0xD1);
                    for (int i = 0; i < count; i++)
                    {
                        Value(o, types[i], scales[i], row[i]);
                    }
                }
            }

            private static bool ToDate(object v, out DateTime date)
            {
                date = v is DateTime ? (DateTime)v : default(DateTime);
                return v is DateTime || DateTime.TryParseExact(v as string, "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }

            private static int SizeOf(Type type)
            {
                return type == typeof(long) ? 8 : type == typeof(int) ? 4 : type == typeof(short) ? 2 : type == typeof(byte) ? 1 : 0;
            }

            private static void TypeInfo(BinaryWriter o, Type type, int scale)
            {
                if (SizeOf(type) > 0)
                {
                    o.Write(new byte[] { 0x26, (byte)SizeOf(type) });
                }
                else if (type == typeof(bool))
                {
                    o.Write(new byte[] { 0x68, 1 });
                }
                else if (type == typeof(double) || type == typeof(float))
                {
                    o.Write(new byte[] { 0x6D, 8 });
                }
                else if (type == typeof(decimal))
                {
                    o.Write(new byte[] { 0x6A, 17, 38, (byte)scale });
                }
                else if (type == typeof(DateTime))
                {
                    o.Write(new byte[] { 0x6F, 8 });
                }
                else if (type == typeof(byte[]))
                {
                    o.Write(new byte[] { 0xA5, 0xFF, 0xFF });
                }
                else
                {
                    // Strings of any length go as NVARCHAR(MAX) and byte arrays as VARBINARY(MAX),
                    // sent as PLP values, where SQL Server gives the column's declared type and
                    // length.
                    o.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                    o.Write(Collation);
                }
            }

            private static void Value(BinaryWriter o, Type type, int scale, object v)
            {
                bool plp = type == typeof(byte[]) || IsText(type);
                if (v == DBNull.Value)
                {
                    if (plp)
                    {
                        o.Write(ulong.MaxValue);
                    }
                    else
                    {
                        o.Write((byte)0);
                    }
                }
                else if (SizeOf(type) > 0)
                {
                    o.Write((byte)SizeOf(type));
                    o.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, SizeOf(type));
                }
                else if (type == typeof(bool))
                {
                    o.Write((byte)1);
                    o.Write((bool)v);
                }
                else if (type == typeof(double) || type == typeof(float))
                {
                    o.Write((byte)8);
                    o.Write(Convert.ToDouble(v));
                }
                else if (type == typeof(decimal))
                {
                    decimal d = (decimal)v;
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, scale)));
                    o.Write((byte)17);
                    o.Write((byte)(d < 0 ? 0 : 1));
                    o.Write(bits[0]);
                    o.Write(bits[1]);
                    o.Write(bits[2]);
                    o.Write(0);
                }
                else if (type == typeof(DateTime))
                {
                    DateTime date;
                    ToDate(v, out date);
                    int days = (date.Date - new DateTime(1900, 1, 1)).Days;
                    int ticks = (int)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
                    o.Write((byte)8);
                    o.Write(ticks == 300 * 86400 ? days + 1 : days);
                    o.Write(ticks == 300 * 86400 ? 0 : ticks);
                }
                else
                {
                    byte[] data = type == typeof(byte[]) ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    o.Write((ulong)data.Length);
                    if (data.Length > 0)
                    {
                        o.Write(data.Length);
                        o.Write(data);
                    }
                    o.Write(0);
                }
            }

            /// <summary>True for the types sent as NVARCHAR(MAX).</summary>
            private static bool IsText(Type type)
            {
                return SizeOf(type) == 0 && type != typeof(bool) && type != typeof(double) && type != typeof(float) && type != typeof(decimal) && type != typeof(DateTime) && type != typeof(byte[]);
            }

            private static void BVarChar(BinaryWriter o, string text)
            {
                o.Write((byte)text.Length);
                o.Write(Encoding.Unicode.GetBytes(text));
            }

            private static void EnvChange(BinaryWriter o, byte type, string value, string old)
            {
                o.Write((byte)0xE3);
                o.Write((ushort)(3 + (value.Length + old.Length) * 2));
                o.Write(type);
                BVarChar(o, value);
                BVarChar(o, old);
            }

            private static void Error(BinaryWriter o, byte level, int number, string message)
            {
                const string server = "127.0.0.1";
                o.Write((byte)0xAA);
                o.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
                o.Write(number);
                o.Write((byte)1);
                o.Write(level);
                o.Write((ushort)message.Length);
                o.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(o, server);
                o.Write((byte)0);
                o.Write(1);
            }

            /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF): status, current command, row count.</summary>
            private static void Done(BinaryWriter o, byte token, (int status, int command, long count) done)
            {
                o.Write(token);
                o.Write((ushort)done.status);
                o.Write((ushort)done.command);
                o.Write(done.count);
            }
        }

        /// <summary>The parts of a request after its ALL_HEADERS, little-endian.</summary>
        private class Reader
        {
            public readonly byte[] Data;
            public int Position;

            public Reader(byte[] data, int position)
            {
                Data = data;
                Position = position;
            }

            public byte Byte()
            {
                return Data[Position++];
            }

            public ushort UShort()
            {
                Position += 2;
                return BitConverter.ToUInt16(Data, Position - 2);
            }

            public byte[] Bytes(int count)
            {
                byte[] bytes = new byte[count];
                Buffer.BlockCopy(Data, Position, bytes, 0, count);
                Position += count;
                return bytes;
            }

            public string Text(int count)
            {
                return Encoding.Unicode.GetString(Bytes(count));
            }

            /// <summary>A parameter's TYPE_INFO and value, as SqlClient sends them; null for NULL.</summary>
            public object Value()
            {
                byte type = Byte();
                switch (type)
                {
                    case 0x26: // INTN
                    case 0x68: // BITN
                    case 0x6D: // FLTN
                    case 0x6E: // MONEYN
                    case 0x6F: // DATETIMN
                    case 0x24: // GUID
                        Byte();
                        byte[] b = Bytes(Byte());
                        if (b.Length == 0)
                        {
                            return null;
                        }
                        switch (type)
                        {
                            case 0x26:
                                return b.Length == 8 ? BitConverter.ToInt64(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : b.Length == 2 ? (object)BitConverter.ToInt16(b, 0) : b[0];
                            case 0x68:
                                return b[0] != 0;
                            case 0x6D:
                                return b.Length == 8 ? BitConverter.ToDouble(b, 0) : BitConverter.ToSingle(b, 0);
                            case 0x6E:
                                return (b.Length == 8 ? ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4) : BitConverter.ToInt32(b, 0)) / 10000m;
                            case 0x6F:
                                return b.Length == 8 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3))
                                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                            default:
                                return new Guid(b);
                        }
                    case 0x6A: // DECIMALN
                    case 0x6C: // NUMERICN
                        Byte();
                        Byte();
                        byte scale = Byte();
                        byte[] d = Bytes(Byte());
                        if (d.Length == 0)
                        {
                            return null;
                        }
                        byte[] m = new byte[16];
                        Buffer.BlockCopy(d, 1, m, 0, d.Length - 1);
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), d[0] == 0, scale);
                    case 0xE7: // NVARCHAR
                    case 0xEF: // NCHAR
                    case 0xA7: // VARCHAR
                    case 0xAF: // CHAR
                    case 0xA5: // VARBINARY
                    case 0xAD: // BINARY
                        ushort max = UShort();
                        if (type != 0xA5 && type != 0xAD)
                        {
                            Bytes(5);
                        }
                        byte[] data = max == 0xFFFF ? Plp() : VarLength();
                        if (data == null || type == 0xA5 || type == 0xAD)
                        {
                            return data;
                        }
                        // VARCHAR in the code page of the collation given at login (936)
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(936).GetString(data);
                    case 0x63: // NTEXT
                        Position += 4 + 5;
                        int length = BitConverter.ToInt32(Data, Position);
                        Position += 4;
                        return length == -1 ? null : Text(length);
                }
                // Types not listed, such as DATE, TIME, DATETIME2, DATETIMEOFFSET, TEXT, XML or
                // table-valued parameters, end the call with error 8016 here, while SQL Server
                // takes them.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }

            private byte[] VarLength()
            {
                ushort length = UShort();
                return length == 0xFFFF ? null : Bytes(length);
            }

            /// <summary>A partially length-prefixed value: its total length, then chunks up to one of length 0.</summary>
            private byte[] Plp()
            {
                long total = BitConverter.ToInt64(Data, Position);
                Position += 8;
                if (total == -1)
                {
                    return null;
                }
                MemoryStream data = new MemoryStream();
                int chunk;
                while ((chunk = BitConverter.ToInt32(Data, Position)) > 0)
                {
                    Position += 4;
                    data.Write(Bytes(chunk), 0, chunk);
                }
                Position += 4;
                return data.ToArray();
            }
        }
    }
}
