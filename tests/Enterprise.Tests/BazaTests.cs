using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // The program's own database through the SQL Server stand-in: what the program writes it reads back in its lists,
    // and a statement that fails reaches the program's code as an error it reports.
    [Collection("Program")]
    public class BazaTests
    {
        // classZlecenieEdytuj.powiadomienieDodaj (internal to 002), as the program's notification window calls it
        static bool Dodaj(params object[] argumenty)
        {
            object z = Activator.CreateInstance(typeof(Program.Form1).Assembly.GetType("Program.classZlecenieEdytuj"));
            return (bool)ProgramFixture.Wywolaj(z, "powiadomienieDodaj", argumenty);
        }

        [Fact]
        public void PowiadomienieZapisaneWidacNaLiscieOknaGlownego()
        {
            string tresc = "Odbiór auta " + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramFixture.Ustaw("programUzytkownikId", "1");
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            string lista = null;
            bool zapisano = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                zapisano = Dodaj(DateTime.Now.AddMinutes(-1).ToString("yyyyMMddHHmm"), "", "-1", "Zlecenie",
                    "261210123456789", "Samochody", tresc, "1", "Administrator", "", "zadzwonić do klienta");
                var form = new Program.Form1();
                ProgramFixture.Wywolaj(form, "pcPowiadomieniaOdswiez_Click", null, EventArgs.Empty);
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvPowiadomienia");
                lista = string.Join("\n", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Powiadomienie"].Value?.ToString()));
                form.Dispose();
            });
            Console.WriteLine(lista);
            Assert.True(zapisano, string.Join("\n", komunikaty));
            Assert.Contains(tresc, lista);
            Assert.Contains("godz.: ", lista);
            Assert.Contains(" NOWE (Zlecenie)", lista);
            Assert.Contains("-- zadzwonić do klienta", lista);
            Assert.Contains("dodał: Administrator", lista);
            Assert.Equal("261210123456789", ProgramFixture.Zapytanie("select pow_dokId from zenvodor_wyp_powiadomienia where pow_wiadomosc = '" + tresc + "'").Rows[0][0].ToString());
        }

        // Słowniki > Handlowcy > Uprawnienia lists the rights of the shipped schema; a right taken there stops its action for that user only
        [Fact]
        public void UprawnienieOdebraneWOknieUprawnienBlokujeCzynnosc()
        {
            string handlowiec = new Random().Next(100000, 999999).ToString();
            var ustawienia0 = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");
            object standard = ustawienia0.GetProperty("programStandard").GetValue(ustawienia0.GetProperty("Default").GetValue(null));
            ProgramFixture.Ustaw("programStandard", false);
            string nazwa = null;
            bool slowniki = true, ustawienia = false, slownikiInnego = false;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var okno = new Program.slownikUprawnienia { idHandlowiec = handlowiec };
                    ProgramFixture.Wywolaj(okno, "slownikUprawnienia_Load", null, EventArgs.Empty);
                    var dt = ProgramFixture.Pole<System.Data.DataTable>(okno, "dt");
                    var wiersz = dt.Select("upr_id = 10000104")[0];
                    nazwa = wiersz["Uprawnienie"].ToString();
                    wiersz["Dostęp"] = false;
                    ProgramFixture.Wywolaj(okno, "btZapisz_Click", null, EventArgs.Empty);
                    var form = new Program.Form1();
                    ProgramFixture.Wywolaj(form, "UstawieniaOdczyt");
                    ProgramFixture.Wywolaj(form, "uprawnieniaWczytaj", handlowiec);
                    slowniki = (bool)ProgramFixture.Wywolaj(form, "uprawnieniaOdczt", "10000104");
                    ustawienia = (bool)ProgramFixture.Wywolaj(form, "uprawnieniaOdczt", "10000100");
                    ProgramFixture.Wywolaj(form, "uprawnieniaWczytaj", handlowiec + "0");
                    slownikiInnego = (bool)ProgramFixture.Wywolaj(form, "uprawnieniaOdczt", "10000104");
                    form.Dispose();
                });
            }
            finally
            {
                ProgramFixture.Ustaw("programUprawnieniaTabela", new System.Data.DataTable("uprawnienia"));
                ProgramFixture.Ustaw("programStandard", standard);
            }
            Assert.Equal("Słowniki", nazwa);
            Assert.Equal("false", ProgramFixture.Zapytanie("select up_wartosc from zenvodor_wyp_UprawnieniaUser where up_hid = " + handlowiec + " and up_uprid = 10000104").Rows[0][0]);
            Assert.False(slowniki);
            Assert.True(ustawienia);
            Assert.True(slownikiInnego);
        }

        [Fact]
        public void BladZapytaniaDocieraDoProgramuJakoJegoKomunikat()
        {
            // a database the schema was never loaded into: the insert fails on the server
            string pusta = ProgramFixture.Baza + "_pusta";
            ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie.Replace("Initial Catalog=" + ProgramFixture.Baza, "Initial Catalog=" + pusta));
            bool zapisano = true;
            try
            {
                var komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    zapisano = Dodaj(DateTime.Now.ToString("yyyyMMddHHmm"), "", "-1", "Zlecenie", "1", "Samochody", "bez tabeli", "1", "Administrator", "", "");
                });
                Assert.False(zapisano);
                Assert.Contains(komunikaty, k => k.Contains("zenvodor_wyp_powiadomienia") && k.Contains("doesn't exist"));
            }
            finally
            {
                ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie);
            }
        }
    }
}
