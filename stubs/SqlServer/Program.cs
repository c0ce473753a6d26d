// Stand-in for Microsoft SQL Server, which can't be had here: a TDS 7.4 server on 127.0.0.1 (plain
// TCP, no encryption) that hands every statement to MariaDB through MySqlConnector and returns
// MariaDB's answers as TDS tokens. Its own work is translation only; the database is db/SELDAREL.sql.
// Usage: SqlServer <listen port> [MariaDB port, default 3306]
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

// Accepts clients on the loopback address forever and runs each one on its own task. A session
// reads one TDS message, answers it, then reads the next, so its single MariaDB connection is
// never shared; that connection is opened at LOGIN7 with the client's own user, password and
// database. MariaDB decides the login, not the stub, and a refusal is reported as SQL Server's
// error 18456.
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
var mariaDbPort = args.Length > 1 ? int.Parse(args[1]) : 3306;
listener.Start();
Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + ", MariaDB on port " + mariaDbPort);
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, mariaDbPort).Run());
}

/// <summary>One client connection: TDS messages in, MariaDB commands out, TDS tokens back.</summary>
sealed class TdsSession
{
    const byte PacketSqlBatch = 1, PacketRpc = 3, PacketReply = 4, PacketAttention = 6, PacketLogin7 = 16, PacketPrelogin = 18;
    const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
    const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttention = 0x20;
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case-insensitive, sort id 52.
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    /// <summary>
    /// Only a TOP that directly follows the statement's leading SELECT is rewritten into LIMIT. A
    /// TOP in a subquery, in UPDATE or DELETE, or with a variable count reaches MariaDB unchanged,
    /// although SQL Server accepts all of these.
    /// </summary>
    static readonly Regex Top = new(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s+(.*?)[\s;]*$",
                                    RegexOptions.IgnoreCase | RegexOptions.Singleline);

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly int mariaDbPort;
    int packetSize = 4096;
    MySqlConnection db;

    public TdsSession(TcpClient client, int mariaDbPort)
    {
        this.client = client;
        stream = client.GetStream();
        this.mariaDbPort = mariaDbPort;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, message) = ReadMessage();
                if (message == null)
                    break;
                switch (type)
                {
                    case PacketPrelogin:
                        Send(Prelogin());
                        break;
                    case PacketLogin7:
                        if (!Login(message))
                            return;
                        break;
                    case PacketSqlBatch:
                        Send(Execute(Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)),
                                     new List<(string, object)>(), CommandType.Text, false));
                        break;
                    case PacketRpc:
                        Send(Rpc(message));
                        break;
                    case PacketAttention:
                        Send(Done(TokenDone, DoneAttention, 0));
                        break;
                    default:
                        Send(Done(TokenDone, 0, 0));
                        break;
                }
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    // ---- packets ----

    (byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type;
        do
        {
            if (!ReadExactly(header))
                return (0, null);
            type = header[0];
            var part = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(part))
                return (0, null);
            body.Write(part);
        } while ((header[1] & 0x01) == 0);
        return (type, body.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        for (var read = 0; read < buffer.Length;)
        {
            var n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
                return false;
            read += n;
        }
        return true;
    }

    void Send(byte[] message)
    {
        var room = packetSize - 8;
        byte id = 1;
        for (var offset = 0; offset == 0 || offset < message.Length; offset += room)
        {
            var length = Math.Min(room, message.Length - offset);
            var last = offset + length >= message.Length;
            stream.Write(new byte[] { PacketReply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
            stream.Write(message, offset, length);
        }
        stream.Flush();
    }

    static int HeadersLength(byte[] message) => BitConverter.ToInt32(message, 0);

    // ---- PRELOGIN and LOGIN7 ----

    static byte[] Prelogin()
    {
        // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; then the data.
        byte[][] data = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var output = new MemoryStream();
        var offset = data.Length * 5 + 1;
        for (var i = 0; i < data.Length; i++)
        {
            output.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
            offset += data[i].Length;
        }
        output.WriteByte(0xFF);
        foreach (var d in data)
            output.Write(d);
        return output.ToArray();
    }

    bool Login(byte[] login)
    {
        string Field(int at) => Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, at), BitConverter.ToUInt16(login, at + 2) * 2);
        var user = Field(40);
        var database = Field(68);
        var password = login.AsSpan(BitConverter.ToUInt16(login, 44), BitConverter.ToUInt16(login, 46) * 2).ToArray();
        for (var i = 0; i < password.Length; i++)
        {
            var b = password[i] ^ 0xA5;
            password[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
        }
        var requestedSize = BitConverter.ToInt32(login, 8);
        var output = new BinaryWriter(new MemoryStream());
        try
        {
            db = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = (uint)mariaDbPort,
                UserID = user,
                Password = Encoding.Unicode.GetString(password),
                Database = database,
                CharacterSet = "utf8mb4",
                TreatTinyAsBoolean = false,
                AllowUserVariables = true,
                Pooling = false,
                DefaultCommandTimeout = 600
            }.ConnectionString);
            db.Open();
        }
        catch (MySqlException e)
        {
            Error(output, 18456, "Login failed for user '" + user + "'. " + e.Message);
            output.Write(Done(TokenDone, DoneError, 0));
            Send(((MemoryStream)output.BaseStream).ToArray());
            return false;
        }
        EnvChange(output, 1, BVarChar(database), BVarChar(""));
        EnvChange(output, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
        if (requestedSize > 512)
            EnvChange(output, 4, BVarChar(requestedSize.ToString()), BVarChar(packetSize.ToString()));
        var ack = new MemoryStream();
        ack.Write(new byte[] { 1, 0x74, 0, 0, 4 });
        ack.Write(BVarChar("Microsoft SQL Server"));
        ack.Write(new byte[] { 12, 0, 0x07, 0xD0 });
        output.Write((byte)0xAD);
        output.Write((ushort)ack.Length);
        output.Write(ack.ToArray());
        output.Write(Done(TokenDone, 0, 0));
        Send(((MemoryStream)output.BaseStream).ToArray());
        if (requestedSize > 512)
            packetSize = requestedSize;
        return true;
    }

    static void EnvChange(BinaryWriter output, byte type, byte[] newValue, byte[] oldValue)
    {
        output.Write((byte)0xE3);
        output.Write((ushort)(1 + newValue.Length + oldValue.Length));
        output.Write(type);
        output.Write(newValue);
        output.Write(oldValue);
    }

    static byte[] BVarChar(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();

    // ---- RPC: a stored procedure by name, or sp_executesql ----

    byte[] Rpc(byte[] message)
    {
        var position = HeadersLength(message);
        string procedure;
        var nameLength = BitConverter.ToUInt16(message, position);
        position += 2;
        if (nameLength == 0xFFFF)
        {
            var procId = BitConverter.ToUInt16(message, position);
            position += 2;
            procedure = procId == 10 ? "sp_executesql" : "#" + procId;
        }
        else
        {
            procedure = Encoding.Unicode.GetString(message, position, nameLength * 2);
            position += nameLength * 2;
        }
        position += 2;
        var parameters = new List<(string, object)>();
        while (position < message.Length && message[position] != 0x80 && message[position] != 0xFF)
        {
            var length = message[position++];
            var name = Encoding.Unicode.GetString(message, position, length * 2);
            position += length * 2 + 1;
            parameters.Add((name, ReadValue(message, ref position)));
        }
        if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            return Execute((string)parameters[0].Item2, parameters.Skip(2).ToList(), CommandType.Text, true);
        return Execute(procedure, parameters, CommandType.StoredProcedure, true);
    }

    static object ReadValue(byte[] m, ref int p)
    {
        var type = m[p++];
        int length;
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            case 0x6F: // DATETIMN
            case 0x24: // GUID
                p++;
                length = m[p++];
                var bytes = m.AsSpan(p, length).ToArray();
                p += length;
                if (length == 0)
                    return null;
                switch (type)
                {
                    case 0x24:
                        return new Guid(bytes);
                    case 0x68:
                        return bytes[0] != 0;
                    case 0x6D:
                        return length == 4 ? BitConverter.ToSingle(bytes) : BitConverter.ToDouble(bytes);
                    case 0x6F:
                        return length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes)).AddMinutes(BitConverter.ToUInt16(bytes, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) / 0.3));
                    default:
                        return length switch { 1 => bytes[0], 2 => BitConverter.ToInt16(bytes), 4 => BitConverter.ToInt32(bytes), _ => (object)BitConverter.ToInt64(bytes) };
                }
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
                p += 2;
                var scale = m[p++];
                length = m[p++];
                if (length == 0)
                    return null;
                var magnitude = new System.Numerics.BigInteger(m.AsSpan(p + 1, length - 1), isUnsigned: true);
                var value = (decimal)magnitude / (decimal)Math.Pow(10, scale) * (m[p] == 1 ? 1 : -1);
                p += length;
                return value;
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // VARCHAR
            case 0xAF: // CHAR
            case 0xA5: // VARBINARY
            case 0xAD: // BINARY
                var maxLength = BitConverter.ToUInt16(m, p);
                p += 2;
                if (type != 0xA5 && type != 0xAD)
                    p += 5;
                var data = maxLength == 0xFFFF ? ReadPlp(m, ref p) : ReadShortData(m, ref p);
                if (data == null || type == 0xA5 || type == 0xAD)
                    return data;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            default:
                throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2") + " is not supported");
        }
    }

    static byte[] ReadShortData(byte[] m, ref int p)
    {
        var length = BitConverter.ToUInt16(m, p);
        p += 2;
        if (length == 0xFFFF)
            return null;
        var data = m.AsSpan(p, length).ToArray();
        p += length;
        return data;
    }

    static byte[] ReadPlp(byte[] m, ref int p)
    {
        var total = BitConverter.ToUInt64(m, p);
        p += 8;
        if (total == ulong.MaxValue)
            return null;
        var data = new MemoryStream();
        for (var chunk = BitConverter.ToInt32(m, p); chunk != 0; chunk = BitConverter.ToInt32(m, p))
        {
            data.Write(m, p + 4, chunk);
            p += 4 + chunk;
        }
        p += 4;
        return data.ToArray();
    }

    // ---- execution and results ----

    /// <summary>T-SQL that MariaDB lacks: SELECT [DISTINCT] TOP n … becomes … LIMIT n.</summary>
    static string Translate(string sql)
    {
        var top = Top.Match(sql);
        return top.Success ? "SELECT " + top.Groups[1].Value + top.Groups[3].Value + " LIMIT " + top.Groups[2].Value : sql;
    }

    byte[] Execute(string text, List<(string, object)> parameters, CommandType commandType, bool rpc)
    {
        var output = new BinaryWriter(new MemoryStream());
        try
        {
            using var command = new MySqlCommand(commandType == CommandType.Text ? Translate(text) : text, db);
            command.CommandType = commandType;
            command.CommandTimeout = 600;
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            long affected;
            using (var reader = command.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    var kinds = Columns(output, reader);
                    long rows = 0;
                    for (; reader.Read(); rows++)
                    {
                        output.Write((byte)0xD1);
                        for (var i = 0; i < kinds.Length; i++)
                            Value(output, kinds[i], reader.GetValue(i));
                    }
                    output.Write(Done(rpc ? TokenDoneInProc : TokenDone, DoneMore | DoneCount, rows));
                } while (reader.NextResult());
                affected = reader.RecordsAffected;
            }
            if (rpc)
            {
                // The return status is always 0 and no output parameter values are sent back,
                // whereas SQL Server returns the procedure's RETURN value and its output
                // parameters.
                output.Write((byte)0x79);
                output.Write(0);
            }
            output.Write(Done(rpc ? TokenDoneProc : TokenDone, (ushort)(affected >= 0 ? DoneCount : 0), Math.Max(affected, 0)));
        }
        catch (Exception e) when (e is MySqlException || e is NotSupportedException || e is InvalidOperationException)
        {
            Error(output, e is MySqlException my ? Math.Max(my.Number, 50000) : 50000, e.Message);
            output.Write(Done(rpc ? TokenDoneProc : TokenDone, DoneError, 0));
        }
        return ((MemoryStream)output.BaseStream).ToArray();
    }

    enum Kind { Int, Float, Guid, DateTime, Text, LongText, Binary }

    static Kind[] Columns(BinaryWriter output, MySqlDataReader reader)
    {
        var schema = reader.GetColumnSchema();
        var kinds = new Kind[reader.FieldCount];
        output.Write((byte)0x81);
        output.Write((ushort)kinds.Length);
        for (var i = 0; i < kinds.Length; i++)
        {
            var type = reader.GetFieldType(i);
            kinds[i] = type == typeof(Guid) ? Kind.Guid
                : type == typeof(DateTime) ? Kind.DateTime
                : type == typeof(byte[]) ? Kind.Binary
                : type == typeof(decimal) || type == typeof(double) || type == typeof(float) ? Kind.Float
                : Type.GetTypeCode(type) is TypeCode.Boolean or (>= TypeCode.SByte and <= TypeCode.UInt64) ? Kind.Int
                : schema[i].ColumnSize is > 0 and <= 4000 ? Kind.Text
                : Kind.LongText;
            output.Write(0);
            output.Write((ushort)1);
            switch (kinds[i])
            {
                // Every integer and boolean column goes out as a 4-byte INTN and every decimal as
                // an 8-byte float, so values wider than 32 bits wrap and decimals lose exactness.
                // SQL Server sends bigint in 8 bytes, bit as BITN and decimal as DECIMALN.
                case Kind.Int:
                    output.Write(new byte[] { 0x26, 4 });
                    break;
                case Kind.Float:
                    output.Write(new byte[] { 0x6D, 8 });
                    break;
                case Kind.Guid:
                    output.Write(new byte[] { 0x24, 16 });
                    break;
                case Kind.DateTime:
                    output.Write(new byte[] { 0x6F, 8 });
                    break;
                case Kind.Binary:
                    output.Write((byte)0xA5);
                    output.Write((ushort)0xFFFF);
                    break;
                default:
                    output.Write((byte)0xE7);
                    output.Write((ushort)(kinds[i] == Kind.Text ? 8000 : 0xFFFF));
                    output.Write(Collation);
                    break;
            }
            output.Write(BVarChar(reader.GetName(i)));
        }
        return kinds;
    }

    static void Value(BinaryWriter output, Kind kind, object value)
    {
        var isNull = value == null || value is DBNull;
        switch (kind)
        {
            case Kind.Int:
                output.Write((byte)(isNull ? 0 : 4));
                if (!isNull)
                    output.Write(unchecked((int)Convert.ToInt64(value)));
                break;
            case Kind.Float:
                output.Write((byte)(isNull ? 0 : 8));
                if (!isNull)
                    output.Write(Convert.ToDouble(value));
                break;
            case Kind.Guid:
                output.Write((byte)(isNull ? 0 : 16));
                if (!isNull)
                    output.Write(((Guid)value).ToByteArray());
                break;
            case Kind.DateTime:
                output.Write((byte)(isNull ? 0 : 8));
                if (!isNull)
                {
                    var date = (DateTime)value;
                    output.Write((date.Date - new DateTime(1900, 1, 1)).Days);
                    output.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                }
                break;
            case Kind.Text:
                if (isNull)
                {
                    output.Write((ushort)0xFFFF);
                    break;
                }
                var text = Encoding.Unicode.GetBytes(Convert.ToString(value));
                output.Write((ushort)text.Length);
                output.Write(text);
                break;
            default:
                if (isNull)
                {
                    output.Write(ulong.MaxValue);
                    break;
                }
                var data = value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value));
                output.Write((ulong)data.Length);
                if (data.Length > 0)
                {
                    output.Write(data.Length);
                    output.Write(data);
                }
                output.Write(0);
                break;
        }
    }

    static byte[] Done(byte token, ushort status, long rows)
    {
        var done = new byte[13];
        done[0] = token;
        BitConverter.TryWriteBytes(done.AsSpan(1), status);
        BitConverter.TryWriteBytes(done.AsSpan(5), rows);
        return done;
    }

    static void Error(BinaryWriter output, int number, string message)
    {
        var body = new MemoryStream();
        body.Write(BitConverter.GetBytes(number));
        body.Write(new byte[] { 1, 16 });
        body.Write(BitConverter.GetBytes((ushort)message.Length));
        body.Write(Encoding.Unicode.GetBytes(message));
        body.Write(BVarChar("SELDAREL"));
        body.Write(BVarChar(""));
        body.Write(BitConverter.GetBytes(0));
        output.Write((byte)0xAA);
        output.Write((ushort)body.Length);
        output.Write(body.ToArray());
    }
}
