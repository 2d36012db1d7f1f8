/*
 * Drives the program's notification code against its database. The tests call the internal
 * powiadomienieDodaj by reflection on the windows thread, then read the result back through the
 * main window's notification list and through direct queries. The second test points the
 * connectString setting at an empty database so the same insert fails, and expects a false return
 * and exactly one message from the program. Both tests change shared program settings, and the
 * Program collection keeps them from running in parallel with other classes in that collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Własna baza programu przez zastępczy SQL Server: co program zapisze, to odczytuje w swoich listach,
    // a polecenie, które się nie uda, dociera do kodu programu jako błąd, który ten zgłasza.
    [Collection("Program")]
    public class BazaTests
    {
        // classZlecenieEdytuj.powiadomienieDodaj (wewnętrzne w 002), tak, jak wywołuje je okno powiadomień programu
        static bool Dodaj(params object[] argumenty)
        {
            // The class is looked up by name because it is internal to the program's assembly; a
            // new instance is created for every call.
            object z = Activator.CreateInstance(typeof(Program.Form1).Assembly.GetType("Program.classZlecenieEdytuj"));
            return (bool)ProgramFixture.Wywolaj(z, "powiadomienieDodaj", argumenty);
        }

        [Fact]
        public void PowiadomienieZapisaneWidacNaLiscieOknaGlownego()
        {
            // The random suffix makes the text unique, so the queries below by pow_wiadomosc find
            // only this run's row in a database shared with earlier runs.
            string tresc = "Odbiór auta " + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramFixture.Ustaw("programUzytkownikId", "1");
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            string lista = null;
            bool zapisano = false;
            // The list NaWatkuOkien returns is used as the failure message of the first assertion,
            // so the program's own message text shows up when the save fails.
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // The due time is one minute in the past, formatted as yyyyMMddHHmm; the arguments
                // follow the order the notification window passes them.
                zapisano = Dodaj(DateTime.Now.AddMinutes(-1).ToString("yyyyMMddHHmm"), "", "-1", "Zlecenie",
                    "261210123456789", "Samochody", tresc, "1", "Administrator", "", "zadzwonić do klienta");
                var form = new Program.Form1();
                // The refresh handler is called directly because the form is never shown.
                ProgramFixture.Wywolaj(form, "pcPowiadomieniaOdswiez_Click", null, EventArgs.Empty);
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvPowiadomienia");
                // All cells of the Powiadomienie column are joined so each Contains below can
                // match any row; ?. turns an empty cell into null, which Join writes as an empty
                // line.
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

            // odczytane powiadomienie poprawione w jego oknie bez zmiany "oznacz jako odczytane" zostaje odczytane
            string id = ProgramFixture.Zapytanie("select pow_id from zenvodor_wyp_powiadomienia where pow_wiadomosc = '" + tresc + "'").Rows[0][0].ToString();
            // The read mark goes straight into the database. Exactly one row must remain after the
            // save, so the save neither drops the mark nor adds a second one.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_powiadomieniaOdczytane (powo_powId, powo_powUzytkownikId, powo_odczytane) values (" + id + ", 1, getdate())");
            komunikaty = ProgramFixture.NaWatkuOkien(() => ProgramFixture.Klik(ProgramFixture.Pokaz(new Program.powiadomienieDodaj { idPow = id, tryb = "popraw" }), "btZapisz"));
            Assert.Empty(komunikaty);
            Assert.Equal("1", ProgramFixture.Zapytanie("select count(*) from zenvodor_wyp_powiadomieniaOdczytane where powo_powId = " + id + " and powo_powUzytkownikId = 1").Rows[0][0].ToString());
        }

        [Fact]
        public void BladZapytaniaDocieraDoProgramuJakoJegoKomunikat()
        {
            // baza, do której nigdy nie wczytano schematu: insert nie udaje się na serwerze
            string pusta = ProgramFixture.Baza + "_pusta";
            // Replace works only if Polaczenie contains exactly Initial Catalog= followed by Baza;
            // otherwise the string is unchanged.
            ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie.Replace("Initial Catalog=" + ProgramFixture.Baza, "Initial Catalog=" + pusta));
            // Starts true so that Assert.False also fails if Dodaj never ran.
            bool zapisano = true;
            try
            {
                var komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    zapisano = Dodaj(DateTime.Now.ToString("yyyyMMddHHmm"), "", "-1", "Zlecenie", "1", "Samochody", "bez tabeli", "1", "Administrator", "", "");
                });
                Assert.False(zapisano);
                // Assert.Single fails unless the program raised exactly one message, and that
                // message must name the missing table.
                Assert.Contains("zenvodor_wyp_powiadomienia", Assert.Single(komunikaty));
            }
            finally
            {
                // Restored in finally so later tests in the collection use the database that holds
                // the schema.
                ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie);
            }
        }
    }
}
