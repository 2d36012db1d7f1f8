// Stands in for a SQL Server connection: login, batches, sp_executesql, transactions, run on a MariaDB session.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    class BatchError : Exception
    {
        public int Number;
        public BatchError(string msg, int number) : base(msg) { Number = number; }
    }

    class Session
    {
        // per database: the kind of each column name, and the names of the columns created as bit (tinyint(1) on MariaDB)
        class ColumnTypes
        {
            public readonly Dictionary<string, Kind> Kinds = new Dictionary<string, Kind>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> Bits = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }
        static readonly ConcurrentDictionary<string, ColumnTypes> columnTypes = new ConcurrentDictionary<string, ColumnTypes>();
        readonly string mysql;
        MySqlConnection db;
        string database;
        readonly Translator tr = new Translator();
        long tranId;
        bool rpc;

        public Session(string mysqlConnectionString) { mysql = mysqlConnectionString; tr.ColumnKind = ColumnKind; tr.BitColumn = BitColumn; tr.Database = () => database; }

        // ---------- MariaDB ----------
        public void Open(string dbName)
        {
            db = new MySqlConnection(mysql);
            db.Open();
            database = string.IsNullOrEmpty(dbName) ? "master" : dbName;
            Exec("set sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES'");
            Exec("set names utf8mb4 collate utf8mb4_polish_ci");
            Exec("create database if not exists `" + database.Replace("`", "``") + "` character set utf8mb4 collate utf8mb4_polish_ci");
            Exec("use `" + database.Replace("`", "``") + "`");
        }

        public void Close() { db?.Dispose(); }

        void Exec(string sql) { using (var c = new MySqlCommand(sql, db)) c.ExecuteNonQuery(); }

        ColumnTypes Types()
        {
            return columnTypes.GetOrAdd(database.ToLowerInvariant(), _ =>
            {
                var m = new ColumnTypes();
                using (var c = new MySqlCommand("select column_name, data_type, column_type from information_schema.columns where table_schema = database()", db))
                using (var r = c.ExecuteReader())
                    while (r.Read())
                    {
                        string t = r.GetString(1).ToLowerInvariant();
                        Kind k = t.Contains("char") || t.Contains("text") || t == "enum" ? Kind.Str : t.Contains("date") || t.Contains("time") ? Kind.Date : t.Contains("blob") || t.Contains("binary") ? Kind.Unknown : Kind.Num;
                        string n = r.GetString(0);
                        m.Kinds[n] = m.Kinds.TryGetValue(n, out var old) && old != k ? Kind.Unknown : k;
                        if (r.GetString(2).ToLowerInvariant() == "tinyint(1)") m.Bits.Add(n);
                    }
                // the dates of the catalog views (sys.objects, sys.tables)
                m.Kinds.TryAdd("create_date", Kind.Date);
                m.Kinds.TryAdd("modify_date", Kind.Date);
                return m;
            });
        }

        Kind ColumnKind(string column) => Types().Kinds.TryGetValue(column, out var kind) ? kind : Kind.Unknown;

        bool BitColumn(string column) => Types().Bits.Contains(column);

        // ---------- requests ----------
        public void Serve(Stream stream)
        {
            var tds = new TdsStream(stream);
            var pre = tds.Read();
            if (pre.Type != 0x12) return;
            // Encryption is answered as not supported, so a client whose connection string
            // requires encryption cannot connect, where SQL Server would negotiate TLS.
            tds.Write(4, PreloginReply());
            var login = tds.Read();
            // The login never reads the user name or password in the packet, unlike SQL Server.
            // Open creates the named database when it does not exist, where SQL Server would
            // refuse the login.
            if (login.Type != 0x10) return;
            var tw = new TokenWriter();
            try
            {
                var d = login.Data;
                int packet = BitConverter.ToInt32(d, 8);
                string dbName = Field(d, 68);
                Open(dbName);
                tw.EnvChange(1, database, "master");
                tw.EnvChange(7, TokenWriter.Collation, new byte[0]);
                tw.EnvChange(2, "us_english", "");
                if (packet >= 512 && packet <= 32767) { tw.EnvChange(4, packet.ToString(), tds.PacketSize.ToString()); }
                tw.LoginAck();
                tw.Done(0xFD, 0, 0, 0);
                tds.Write(4, tw.ToArray());
                if (packet >= 512 && packet <= 32767) tds.PacketSize = packet;
            }
            catch (Exception e)
            {
                tw = new TokenWriter();
                tw.Message(true, 18456, 14, "Login failed: " + e.Message);
                tw.Done(0xFD, 2, 0, 0);
                tds.Write(4, tw.ToArray());
                return;
            }
            while (true)
            {
                var m = tds.Read();
                tw = new TokenWriter();
                if (m.Reset)
                {
                    tw.EnvChange(18, new byte[0], new byte[0]);
                    tr.Vars.Clear();
                }
                switch (m.Type)
                {
                    case 0x01: Batch(m.Data, tw); break;
                    case 0x03: Rpc(m.Data, tw); break;
                    case 0x0E: Transaction(m.Data, tw); break;
                    case 0x06: tw.Done(0xFD, 0x20, 0, 0); break;
                    default:
                        tw.Message(true, 50000, 16, "Request type " + m.Type + " is not supported");
                        tw.Done(0xFD, 2, 0, 0);
                        break;
                }
                tw.EndDone();
                tds.Write(4, tw.ToArray());
            }
        }

        static string Field(byte[] d, int at)
        {
            int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2);
            return Encoding.Unicode.GetString(d, off, len * 2);
        }

        static byte[] PreloginReply()
        {
            // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS
            var opts = new List<(byte, byte[])>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 })
            };
            var ms = new MemoryStream();
            int off = opts.Count * 5 + 1;
            foreach (var (t, v) in opts) { ms.WriteByte(t); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(v.Length >> 8)); ms.WriteByte((byte)v.Length); off += v.Length; }
            ms.WriteByte(0xFF);
            foreach (var (_, v) in opts) ms.Write(v, 0, v.Length);
            return ms.ToArray();
        }

        void Batch(byte[] data, TokenWriter tw)
        {
            var r = new TdsReader(data, 0);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
            rpc = false;
            tr.Params.Clear();
            Run(sql, tw);
            if (!tw.HasDone) tw.Done(0xFD, 0, 0, 0);
        }

        void Rpc(byte[] data, TokenWriter tw)
        {
            var r = new TdsReader(data, 0);
            r.SkipAllHeaders();
            int nameLen = r.U16();
            // Only sp_executesql runs here, whether it is named or given as procedure id 10. Any
            // other procedure, including stored procedures SQL Server would run, ends in error
            // 2812 below.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
            r.U16();
            var values = new List<(string name, object value, string type)>();
            try
            {
                while (!r.End)
                {
                    byte n = r.U8();
                    if (n == 0x80 || n == 0xFF) break;
                    string name = r.Chars(n);
                    r.U8();
                    var v = r.Value(out var type);
                    values.Add((name, v, type));
                }
            }
            catch (NotSupportedException e)
            {
                tw.Message(true, 50000, 16, e.Message);
                tw.Done(0xFE, 2, 0, 0);
                return;
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
            {
                tw.Message(true, 2812, 16, "Could not find stored procedure '" + proc + "'.");
                tw.Done(0xFE, 2, 0, 0);
                return;
            }
            rpc = true;
            tr.Params.Clear();
            foreach (var p in values.Skip(2))
            {
                tr.Params[p.name] = Literal(p.value, p.type);
                tr.Vars[p.name] = p.type == "nvarchar" ? Kind.Str : p.type == "datetime" || p.type == "date" ? Kind.Date : Kind.Num;
            }
            Run(Convert.ToString(values[0].value), tw);
            tr.Params.Clear();
            tw.ReturnStatus(0);
            tw.Done(0xFE, 0, 0, 0);
        }

        static string Literal(object v, string type)
        {
            if (v == null) return type == "nvarchar" ? "cast(null as char)" : "null";
            switch (v)
            {
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "1" : "0";
                case DateTime d: return "cast('" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "' as datetime(6))";
                case TimeSpan t: return "cast('" + t.ToString("c", CultureInfo.InvariantCulture) + "' as time(6))";
                case byte[] x: return "X'" + Convert.ToHexString(x) + "'";
                case Guid g: return "'" + g + "'";
                case double f: return f.ToString("R", CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        void Transaction(byte[] data, TokenWriter tw)
        {
            var r = new TdsReader(data, 0);
            r.SkipAllHeaders();
            int type = r.U16();
            try
            {
                var id = BitConverter.GetBytes(tranId);
                switch (type)
                {
                    case 5:
                        Exec("start transaction");
                        tranId++;
                        tw.EnvChange(8, BitConverter.GetBytes(tranId), new byte[0]);
                        break;
                    case 7: Exec("commit"); tw.EnvChange(9, new byte[0], id); break;
                    case 8: Exec("rollback"); tw.EnvChange(10, new byte[0], id); break;
                    // Save points are accepted and ignored, so a later rollback request rolls back
                    // the whole transaction rather than only to the save point as SQL Server
                    // would.
                    case 9: break; // save point
                    default: throw new BatchError("Transaction request " + type + " is not supported", 50000);
                }
                tw.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                tw.Message(true, 50000, 16, e.Message);
                tw.Done(0xFD, 2, 0, 0);
            }
        }

        // ---------- running T-SQL ----------
        public void Run(string sql, TokenWriter tw)
        {
            try
            {
                RunList(TSql.Statements(sql), tw);
            }
            catch (BatchError e) { Console.Error.WriteLine("! " + database + ": " + e.Message); Error(tw, e.Number, e.Message); }
            catch (MySqlException e) { Error(tw, Number(e), e.Message); }
            catch (Exception e) { Console.Error.WriteLine("! " + database + ": " + e.GetType().Name + ": " + e.Message); Error(tw, 50000, e.Message); }
        }

        void Error(TokenWriter tw, int number, string msg)
        {
            // The severity sent is always 16. Any error also ends the rest of the batch, while SQL
            // Server goes on with the next statement after many statement-level errors.
            tw.Message(true, number, 16, msg);
            tw.Done(rpc ? (byte)0xFF : (byte)0xFD, 3, 0, 0);
        }

        static int Number(MySqlException e)
        {
            // Only these four MariaDB errors (duplicate key, missing table, unknown column,
            // syntax) get their SQL Server numbers. Every other error reaches the client as 50000,
            // so code that tests other SqlException numbers never sees them.
            switch (e.Number)
            {
                case 1062: return 2627;
                case 1146: return 208;
                case 1054: return 207;
                case 1064: return 102;
                default: return 50000;
            }
        }

        // false: RETURN was met
        bool RunList(List<Stmt> list, TokenWriter tw)
        {
            foreach (var s in list)
            {
                switch (s.Type)
                {
                    case "simple": Simple(s.Tokens, tw); break;
                    case "block": if (!RunList(s.Body, tw)) return false; break;
                    case "return": return false;
                    case "tran": Exec(s.Tran == "begin" ? "start transaction" : s.Tran); break;
                    case "if":
                        {
                            string cond = tr.Expression(s.Tokens);
                            bool yes;
                            using (var c = new MySqlCommand("select case when " + cond + " then 1 else 0 end", db)) yes = Convert.ToInt32(c.ExecuteScalar()) == 1;
                            if (!RunList(yes ? s.Body : s.Else ?? new List<Stmt>(), tw)) return false;
                            break;
                        }
                    case "try":
                        try { if (!RunList(s.Body, tw)) return false; }
                        catch (MySqlException e) { tr.ErrorMessage = e.Message; if (!RunList(s.Else, tw)) return false; }
                        catch (BatchError e) { tr.ErrorMessage = e.Message; if (!RunList(s.Else, tw)) return false; }
                        break;
                }
            }
            return true;
        }

        void Simple(List<Node> tokens, TokenWriter tw)
        {
            // RAISERROR(message, severity, state, argument ...): the message with its %s, %d filled in is error 50000
            if (tokens[0].Is("raiserror"))
            {
                var v = new List<object>();
                using (var c = new MySqlCommand("select " + tr.Expression(TSql.Group(tokens)[1].Kids), db))
                using (var r = c.ExecuteReader()) { r.Read(); for (int i = 0; i < r.FieldCount; i++) v.Add(r.GetValue(i)); }
                int k = 3;
                // Unlike SQL Server, the severity and state arguments are not used. Every
                // RAISERROR becomes error 50000 at severity 16 and stops the batch unless a TRY
                // block catches it. This holds even for a severity of 10 or less, which SQL Server
                // sends as an informational message.
                throw new BatchError(Regex.Replace(Convert.ToString(v[0]), "%[-+ 0#]*[0-9]*(\\.[0-9]+)?[hl]?[sdiuoxX]", m => Convert.ToString(k < v.Count ? v[k++] : "(null)")), 50000);
            }
            string sql = tr.Translate(tokens);
            if (string.IsNullOrWhiteSpace(sql)) return;
            string first = tokens[0].Low;
            if (Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1") Console.Error.WriteLine("> " + sql);
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            using (var c = new MySqlCommand(sql, db) { CommandTimeout = 0 })
            using (var r = Reader(c, sql))
            {
                do
                {
                    if (r.FieldCount > 0)
                    {
                        var rows = new List<object[]>();
                        while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
                        var cols = Columns(r, rows);
                        tw.ColMetadata(cols);
                        foreach (var v in rows) tw.Row(cols, v);
                        tw.Done(done, 0x11, 0xC1, rows.Count);
                    }
                } while (r.NextResult());
                if (first == "insert" || first == "update" || first == "delete" || first == "merge")
                    tw.Done(done, 0x11, (ushort)(first == "insert" ? 0xC3 : first == "update" ? 0xC5 : 0xC4), Math.Max(0, r.RecordsAffected));
            }
            if (first == "use" && tokens.Count > 1) database = tokens[1].T;
            if (first == "create" || first == "alter" || first == "drop" || first == "select" && tokens.Any(n => n.Is("into")))
                columnTypes.TryRemove(database.ToLowerInvariant(), out _);
        }

        // a failing statement is noted on the console with the database and the MariaDB text it ran
        MySqlDataReader Reader(MySqlCommand c, string sql)
        {
            try { return c.ExecuteReader(); }
            catch (MySqlException e) { Console.Error.WriteLine("! " + database + ": " + e.Message + "\n  " + sql); throw; }
        }

        static List<Column> Columns(MySqlDataReader r, List<object[]> rows)
        {
            var schema = r.GetColumnSchema();
            var cols = new List<Column>();
            for (int i = 0; i < schema.Count; i++)
            {
                var s = (MySqlDbColumn)schema[i];
                var c = new Column { Name = s.ColumnName };
                int size = s.ColumnSize ?? 0;
                switch (s.ProviderType)
                {
                    case MySqlDbType.Bool: c.Type = ColType.Bit; break;
                    case MySqlDbType.Bit: c.Type = size <= 1 ? ColType.Bit : ColType.BigInt; break;
                    case MySqlDbType.Byte: case MySqlDbType.UByte: case MySqlDbType.Int16: case MySqlDbType.UInt16:
                    case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year: case MySqlDbType.Null:
                        c.Type = ColType.Int; break;
                    case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64:
                        // count(*) and other expressions are int on SQL Server
                        c.Type = string.IsNullOrEmpty(s.BaseTableName) && rows.All(v => v[i] is DBNull || Convert.ToDecimal(v[i]) <= int.MaxValue && Convert.ToDecimal(v[i]) >= int.MinValue) ? ColType.Int : ColType.BigInt;
                        break;
                    case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                        // cast(x as bit) arrives as decimal(1,0)
                        if (s.NumericPrecision == 1 && (s.NumericScale ?? 0) == 0 && string.IsNullOrEmpty(s.BaseTableName)) { c.Type = ColType.Bit; break; }
                        c.Type = ColType.Decimal;
                        c.Precision = (byte)Math.Min(38, Math.Max(1, (int)(s.NumericPrecision ?? 18)));
                        c.Scale = (byte)Math.Min(s.NumericPrecision > 38 ? 10 : 28, s.NumericScale ?? 0);
                        break;
                    case MySqlDbType.Float: c.Type = ColType.Real; break;
                    case MySqlDbType.Double: c.Type = ColType.Float; break;
                    // DATE columns also go out as datetime here, not as SQL Server's date type.
                    case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Date: case MySqlDbType.Newdate: c.Type = ColType.DateTime; break;
                    case MySqlDbType.Time: c.Type = ColType.Time; break;
                    case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                    case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                        c.Type = ColType.VarBinary; c.Size = size > 0 && size <= 8000 ? size : -1; break;
                    default:
                        // Every other type goes out as nvarchar, including char and varchar. The
                        // size is doubled to count two bytes per character, and a column over 4000
                        // characters or of unknown size gets size -1.
                        c.Type = ColType.NVarChar; c.Size = size > 0 && size <= 4000 ? size * 2 : -1; break;
                }
                cols.Add(c);
            }
            return cols;
        }
    }
}
