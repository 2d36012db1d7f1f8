using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Enterprise.Tests
{
    // stubs/Ping answers the program's ping (czyJestInternet) as an outside host would while these tests run; the maker's
    // online databases are the scripts of stubs/WebMySql in MariaDB, their host names pointed at this machine (.ci/run)
    public class PingFixture : IDisposable
    {
        readonly Process ping;

        public PingFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln"))) dir = Path.GetDirectoryName(dir);
            string projekt = Path.Combine(dir, "stubs", "Ping");
            string dll = Path.Combine(projekt, "bin", "Debug", "net10.0", "Ping.dll");
            if (!File.Exists(dll)) Process.Start(new ProcessStartInfo("dotnet", "build \"" + projekt + "\"") { UseShellExecute = false }).WaitForExit();
            ping = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false });
            for (int i = 0; i < 50 && new Ping().Send("127.0.0.1").RoundtripTime == 0; i++) Thread.Sleep(200);
        }

        public void Dispose()
        {
            // stopped as it asks (SIGTERM): the system's own ping answer comes back
            Process.Start("kill", ping.Id.ToString()).WaitForExit();
            ping.WaitForExit(5000);
        }
    }

    // The maker's web panels (online databases) reached from the program's own jobs, and the refusals of the jobs behind
    // the program's subscription and PRO checks
    [Collection("Program")]
    public class WwwTests : IClassFixture<PingFixture>
    {
        // the program's own accounts, as its connection strings write them
        const string Serwis = "server=mysql.example;database=serwis_zlecenia;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER";
        const string Baza1072 = "server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD";
        const string Powiadomienia = "server=notifications.example;database=notifications_db;uid=notifications_user;password=PASSWORD_PLACEHOLDER";
        const string Bazar = "server=db.example;database=example_db;uid=example_user;password=PASSWORD_PLACEHOLDER";

        static readonly string Znacznik = DateTime.Now.ToString("HHmmssff");

        static object Www(string baza, string sql)
        {
            using (var c = new MySqlConnection(baza))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        // the main window as its Load leaves it: connected, loading done
        static Program.Form1 OknoGlowne()
        {
            var form = new Program.Form1();
            typeof(Program.Form1).GetField("polacz", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, ProgramFixture.Polaczenie);
            typeof(Program.Form1).GetField("wczytuje", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
            return form;
        }

        // the text of the balloon the window's toolTip11 shows
        static string Dymek(Program.Form1 form)
        {
            return ProgramFixture.Pole<Control>(ProgramFixture.Pole<ToolTip>(form, "toolTip11"), "tooltip_window").Text;
        }

        // SerwisGT left panel "Komunikator - nowe wiadomości": the maker's message to all; the balloon of the start counts it
        [Fact]
        public void KomunikatorPokazujeWiadomoscProducenta()
        {
            string temat = "Temat " + Znacznik;
            string wiadomosc = "insert into zl_komunikator (wia_data, wia_czas, wia_od, wia_do, wia_temat, wia_tresc, wia_odczyt, wia_klient) values (curdate(), curtime(), 'ValraNex', '(Wszyscy)', '" + temat + "', 'Nowa wersja', 0, '!valranex!')";
            Www(Baza1072, wiadomosc);
            Www(Serwis, wiadomosc);
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            var panel = new List<string>();
            string dymek = null;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = OknoGlowne();
                    ProgramFixture.Pole<ComboBox>(form, "cbLewaSerwis").Text = "Komunikator - nowe wiadomości";
                    ProgramFixture.Wywolaj(form, "cbLewaSerwis_SelectedIndexChanged", null, EventArgs.Empty);
                    foreach (DataGridViewRow w in ProgramFixture.Pole<DataGridView>(form, "dgvSerwisGtLewa2").Rows)
                        panel.Add(w.Cells["wia_temat"].Value.ToString());
                    ProgramFixture.Wywolaj(form, "komunikatorNoweWiadomosci");
                    dymek = Dymek(form);
                    form.Dispose();
                });
            }
            finally
            {
                Www(Baza1072, "delete from zl_komunikator where wia_temat='" + temat + "'");
                Www(Serwis, "delete from zl_komunikator where wia_temat='" + temat + "'");
            }
            Assert.Contains(temat, panel);
            Assert.Equal("\r\nNowe wiadomości: 1", dymek);
        }

        // the maker's notice valid from today on, for every program: at the start it becomes the program's own system notification
        [Fact]
        public void PowiadomienieProducentaTrafiaDoPowiadomienProgramu()
        {
            string tresc = "Przerwa techniczna " + Znacznik;
            Www(Powiadomienia, "insert into zl_powiadomienia (pow_data, pow_wazneDo, pow_program, pow_nip, pow_tryb, pow_wiadomosc, pow_link) values ('"
                + DateTime.Today.ToString("yyyy-MM-dd") + "', " + DateTime.Today.AddDays(1).ToString("yyyyMMdd") + "0000, 'all', 'all', 'all', '" + tresc + "', '')");
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = OknoGlowne();
                    ProgramFixture.Wywolaj(form, "powiadomieniaOnLine");
                    form.Dispose();
                });
            }
            finally
            {
                Www(Powiadomienia, "delete from zl_powiadomienia where pow_wiadomosc='" + tresc + "'");
            }
            var pow = ProgramFixture.Zapytanie("select pow_doktyp, pow_dodalNazwisko from zenvodor_wyp_powiadomienia where pow_wiadomosc='" + tresc + "'");
            Assert.Equal(1, pow.Rows.Count);
            Assert.Equal("Systemowa", pow.Rows[0]["pow_doktyp"]);
            Assert.Equal("ValraNex", pow.Rows[0]["pow_dodalNazwisko"]);
        }
    }
}
