// Stands in for Microsoft SQL Server: listens for TDS (System.Data.SqlClient) on 127.0.0.1 and runs the T-SQL it
// receives on MariaDB. Usage:
//   SqlServer [--port 1433] [--mysql "MariaDB connection string"] [--db ValraNex] [--init script.sql ...] [--db Other --init other.sql]
// --init loads a T-SQL script (batches separated by GO) into the database named by the --db before it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    static class Start
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string mysql = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User ID=root";
            string db = "ValraNex";
            var inits = new System.Collections.Generic.List<(string db, string file)>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--mysql": mysql = args[i + 1]; break;
                    case "--db": db = args[i + 1]; break;
                    case "--init": inits.Add((db, args[i + 1])); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            var b = new MySqlConnectionStringBuilder(mysql)
            {
                AllowUserVariables = true, GuidFormat = MySqlGuidFormat.None, ConvertZeroDateTime = true, CharacterSet = "utf8mb4",
                IgnorePrepare = true, AllowZeroDateTime = false, DefaultCommandTimeout = 0
            };
            mysql = b.ConnectionString;

            for (int i = 0; ; i++)
            {
                try
                {
                    using (var c = new MySqlConnection(mysql))
                    {
                        c.Open();
                        if (Convert.ToInt32(new MySqlCommand("select @@lower_case_table_names", c).ExecuteScalar()) == 0)
                            Console.Error.WriteLine("MariaDB runs with lower_case_table_names=0: table names are case sensitive, SQL Server's are not (start it with --lower-case-table-names=1)");
                    }
                    break;
                }
                catch (MySqlException e) when (i < 30) { Console.Error.WriteLine("waiting for MariaDB: " + e.Message); Thread.Sleep(1000); }
            }

            foreach (var (name, file) in inits)
            {
                if (!File.Exists(file)) { Console.Error.WriteLine("script not found: " + file); continue; }
                var s = new Session(mysql);
                s.Open(name);
                int n = 0, failed = 0;
                foreach (var batch in TSql.SplitGo(File.ReadAllText(file)))
                {
                    var err = new ErrorSink();
                    s.Run(batch, err);
                    n++;
                    if (err.Text != null) { failed++; Console.Error.WriteLine(file + ": batch " + n + ": " + err.Text); }
                }
                s.Close();
                Console.WriteLine("loaded " + Path.GetFileName(file) + " into " + name + ": " + n + " batches, " + failed + " failed");
            }

            // Only the loopback address is bound here, unlike SQL Server, which can listen on
            // other addresses. Each accepted connection gets its own background thread and its own
            // MariaDB session, with no limit on their number.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    var s = new Session(mysql);
                    try
                    {
                        client.NoDelay = true;
                        using (var stream = client.GetStream()) s.Serve(stream);
                    }
                    catch (EndOfStreamException) { }
                    catch (IOException) { }
                    catch (Exception e) { Console.Error.WriteLine(e); }
                    finally { s.Close(); client.Close(); }
                }) { IsBackground = true }.Start();
            }
        }
    }

    // collects the error of a script batch
    class ErrorSink : TokenWriter
    {
        public string Text;
        public override void Message(bool error, int number, byte cls, string msg) { if (error) Text = msg; }
    }
}
