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
                Assert.Contains("zenvodor_wyp_powiadomienia", Assert.Single(komunikaty));
            }
            finally
            {
                ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie);
            }
        }
    }
}
