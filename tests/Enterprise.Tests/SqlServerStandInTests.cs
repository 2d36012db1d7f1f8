using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Enterprise.Tests
{
    // starts stubs/SqlServer on 127.0.0.1:1433 unless it already runs (MariaDB must be running)
    public class SqlServerStandInFixture : IDisposable
    {
        public const string ConnectionString = "Persist Security Info=True;User ID=sa;Password=x;Data Source=127.0.0.1,1433;Initial Catalog=ValraNex;Connect Timeout=22";
        Process server;

        public SqlServerStandInFixture()
        {
            if (Listening()) return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            string project = Path.Combine(dir, "stubs", "SqlServer");
            string dll = Path.Combine(project, "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll)) Run("build \"" + project + "\"", true);
            server = Run("\"" + dll + "\"", false);
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(300);
        }

        static Process Run(string args, bool wait)
        {
            var p = Process.Start(new ProcessStartInfo("dotnet", args) { UseShellExecute = false, RedirectStandardOutput = wait });
            if (wait) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
            return p;
        }

        static bool Listening()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", 1433); return true; } }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
        }
    }

    public class SqlServerStandInTests : IClassFixture<SqlServerStandInFixture>
    {
        static SqlConnection Open()
        {
            var c = new SqlConnection(SqlServerStandInFixture.ConnectionString);
            c.Open();
            return c;
        }

        static void Exec(SqlConnection c, string sql) { using (var cmd = new SqlCommand(sql, c)) cmd.ExecuteNonQuery(); }

        [Fact]
        public void WritesAndReadsBackWithParametersAndTransactions()
        {
            using (var c = Open())
            {
                Exec(c, "if object_id('zz_standin_test') is not null drop table zz_standin_test");
                Exec(c, "create table [dbo].[zz_standin_test] ([id] int identity(1,1) not null, [nazwa] nvarchar(50) null, [opis] nvarchar(max) null, [kwota] money null, [aktywny] bit null, [data] datetime null, [plik] image null)");
                var ins = new SqlCommand("insert into zz_standin_test (nazwa, opis, kwota, aktywny, data, plik) values (@nazwa, @opis, @kwota, @aktywny, @data, @plik)", c);
                ins.Parameters.AddWithValue("@nazwa", "Zażółć O'Brien");
                ins.Parameters.AddWithValue("@opis", new string('x', 5000));
                ins.Parameters.AddWithValue("@kwota", 1234.5m);
                ins.Parameters.AddWithValue("@aktywny", true);
                ins.Parameters.AddWithValue("@data", new DateTime(2024, 2, 29, 13, 45, 10));
                ins.Parameters.AddWithValue("@plik", new byte[] { 1, 2, 0, 255 });
                Assert.Equal(1, ins.ExecuteNonQuery());

                var sel = new SqlCommand("select id, nazwa, opis, kwota, aktywny, data, plik from zz_standin_test where nazwa = @nazwa", c);
                sel.Parameters.AddWithValue("@nazwa", "Zażółć O'Brien");
                using (var r = sel.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                    Assert.Equal("Zażółć O'Brien", r.GetString(1));
                    Assert.Equal(5000, r.GetString(2).Length);
                    Assert.Equal(1234.5m, r.GetDecimal(3));
                    Assert.True(r.GetBoolean(4));
                    Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), r.GetDateTime(5));
                    Assert.Equal(new byte[] { 1, 2, 0, 255 }, (byte[])r[6]);
                    Assert.False(r.Read());
                }

                var ad = new SqlDataAdapter("select * from zz_standin_test where id = @id", c);
                ad.SelectCommand.Parameters.AddWithValue("@id", 1);
                var dt = new DataTable();
                ad.Fill(dt);
                Assert.Equal("Zażółć O'Brien", dt.Rows[0]["nazwa"]);

                var t = c.BeginTransaction();
                new SqlCommand("insert into zz_standin_test (nazwa) values ('cofnięty')", c, t).ExecuteNonQuery();
                t.Rollback();
                t = c.BeginTransaction();
                new SqlCommand("insert into zz_standin_test (nazwa) values ('zapisany')", c, t).ExecuteNonQuery();
                t.Commit();
                Assert.Equal(2, (int)new SqlCommand("select count(*) from zz_standin_test", c).ExecuteScalar());
                Assert.Equal(0, (int)new SqlCommand("select count(*) from zz_standin_test where nazwa = N'cofnięty'", c).ExecuteScalar());
                Exec(c, "drop table zz_standin_test");
            }
        }

        [Fact]
        public void FailingStatementRaisesSqlException()
        {
            using (var c = Open())
            {
                var e = Assert.Throws<SqlException>(() => Exec(c, "select * from zz_standin_brak_tabeli"));
                Assert.Contains("zz_standin_brak_tabeli", e.Message);
                Assert.Equal(1, (int)new SqlCommand("select 1", c).ExecuteScalar());
            }
        }

        [Fact]
        public void TSqlOfTheProgramRunsOnMariaDb()
        {
            using (var c = Open())
            {
                var cmd = new SqlCommand(
                    " declare @nr int set @nr = isnull((select max(x) from (select 1 x union all select 2) t where x > 5), 0) + 1" +
                    " select top 1 'FV ' + CONVERT(varchar(10), @nr) + '/' + @rok nr, CONVERT(VARCHAR(10), GETDATE(), 102) dzis," +
                    " DATEDIFF(day, GETDATE() - 3, GETDATE()) dni, isnull(null, 'brak') b", c);
                cmd.Parameters.AddWithValue("@rok", "2024");
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("FV 1/2024", r.GetString(0));
                    Assert.Equal(DateTime.Now.ToString("yyyy.MM.dd"), r.GetString(1));
                    Assert.Equal(3, r.GetInt32(2));
                    Assert.Equal("brak", r.GetString(3));
                }
            }
        }
    }
}
