/*
 * Drives the client list, dictionary, manager, settings, licence, password and notepad windows of
 * the program under test against the test database, and checks what each window writes to the
 * tables and settings and which messages it shows. Every test builds unique symbols and names from
 * one shared time stamp, so rows left behind by earlier runs do not collide. Windows are opened
 * through WOknie, or through ProgramFixture.NaWatkuOkien when the caller opens them modally.
 * Callbacks built by Okna and Odpowiedz act on the dialogs these windows open in turn. The
 * constructor snapshots every writable program setting and sets up the connection and an empty
 * permission table, and Dispose restores that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // okna klientów, słowników, menadżera i ustawień 002, uruchamiane tak, jak otwierają je wywołujący
    [Collection("Program")]
    public class KontrahenciTests : IDisposable
    {
        /// <summary>
        /// Nine digits, hours through milliseconds: at 14:05:09.123 it is "140509123". It is
        /// static, so every test in one run shares it, and uniqueness between runs depends on the
        /// time of day they start.
        /// </summary>
        static readonly string znacznik = DateTime.Now.ToString("HHmmssfff");

        // ustawienia programu sprzed każdego testu (jego okna je zmieniają i zapisują), przywracane potem
        // i zapisywane znowu tylko tam, gdzie zapisał je program
        readonly Dictionary<System.Reflection.PropertyInfo, object> przed = new Dictionary<System.Reflection.PropertyInfo, object>();

        /// <summary>
        /// Set when the program saves its settings during a test, so that Dispose writes the
        /// restored values back to disk only in that case.
        /// </summary>
        bool zapisane;
        /// <summary>
        /// Kept in a field so that Dispose can unsubscribe this same delegate instance.
        /// </summary>
        readonly System.Configuration.SettingsSavingEventHandler zapis;

        /// <summary>
        /// Runs after each test and undoes the changes its windows and ProgramFixture.Ustaw calls
        /// made to the settings.
        /// </summary>
        public void Dispose()
        {
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            // Unsubscribed before the restore so that the Save below does not raise the flag again
            // on a test instance that is already finished.
            domyslne.SettingsSaving -= zapis;
            // Puts back every value captured in the constructor. Settings added or changed only
            // through non-writable properties are not in the snapshot and stay as the test left
            // them.
            foreach (var p in przed) p.Key.SetValue(domyslne, p.Value);
            // Without a save during the test the file on disk still holds the old values, so the
            // in-memory restore is enough.
            if (zapisane) domyslne.Save();
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so this snapshot and setup run before every
        /// single test.
        /// </summary>
        public KontrahenciTests()
        {
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            // DeclaredOnly keeps the inherited ApplicationSettingsBase members out of the
            // snapshot. CanWrite skips read-only properties, which SetValue in Dispose could not
            // restore.
            foreach (var p in ustawienia.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                if (p.CanWrite) przed[p] = p.GetValue(domyslne);
            // The lambda captures this instance, so only the current test's flag is set by any
            // Save the program makes.
            zapis = (s, e) => zapisane = true;
            domyslne.SettingsSaving += zapis;
            // A permission table with an upr_id column and no rows.
            // KlientNieDodanyBezUprawnieniaDoDodawania adds one row and the add action is refused,
            // while with this empty table DodajKlienta can add clients.
            var uprawnienia = new DataTable("uprawnienia");
            uprawnienia.Columns.Add("upr_id");
            ProgramFixture.Ustaw("programUprawnieniaTabela", uprawnienia);
            // Every window in these tests reads and writes the fixture's database through this
            // connection string.
            ProgramFixture.Ustaw("connectString", ProgramFixture.Polaczenie);
            ProgramFixture.Ustaw("programWspolpraca", "Tryb samodzielny ValraNex");
        }

        // okno, które wywołujący otwiera przez ShowDialog, dostaje `akcja` raz (po swoim Load), komunikaty są zapisywane i zamykane
        static Func<Form, bool> Okna(params (string typ, Action<Form> akcja)[] akcje)
        {
            // Remembers the forms whose action was already posted. If the callback is called again
            // for the same form, the action is not run a second time.
            var obsluzone = new HashSet<Form>();
            // The returned callback answers true for forms it handles. It answers false for
            // others, which leaves them to the default handling in ProgramFixture.NaWatkuOkien.
            return f =>
            {
                // Matches on the short runtime type name, without namespace. With duplicate names
                // the first entry wins.
                var a = akcje.FirstOrDefault(x => x.typ == f.GetType().Name);
                // With no match, FirstOrDefault on the tuple array yields a default tuple whose
                // akcja is null.
                if (a.akcja == null) return false;
                // BeginInvoke posts the action to the form's message queue, so it runs only once
                // the form has finished loading and its modal loop is pumping, not inside the
                // callback.
                if (obsluzone.Add(f)) f.BeginInvoke(new Action(() => a.akcja(f)));
                return true;
            };
        }

        // okno pokazane tak, jak pokazuje je wywołujący, praca na nim wykonana, potem zamknięte
        static List<string> WOknie<T>(Func<T> nowe, Action<T> praca, Func<Form, bool> okna = null) where T : Form
        {
            // The returned list is the messages gathered while the window was open, which the
            // tests compare against the texts they expect.
            return ProgramFixture.NaWatkuOkien(() =>
            {
                T f = nowe();
                // Show instead of ShowDialog, so control comes back here and praca can work on the
                // open form.
                f.Show();
                // Lets Load and any messages posted during construction run before praca reads or
                // changes controls.
                Application.DoEvents();
                praca(f);
                // Flushes what praca queued, such as grid refreshes, before the form is closed.
                Application.DoEvents();
                f.Close();
            }, okna);
        }

        /// <summary>
        /// Looked up by name in the program's assembly. Its static Default property gives the
        /// settings instance used in the constructor, in Dispose and in the first-start settings
        /// test.
        /// </summary>
        static readonly Type ustawienia = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");

        /// <summary>
        /// P reads a control or field by name from a form, and Klik presses a named button. Both
        /// hand the work to ProgramFixture.
        /// </summary>
        static T P<T>(object o, string nazwa) { return ProgramFixture.Pole<T>(o, nazwa); }
        static void Klik(object o, string przycisk) { ProgramFixture.Klik(o, przycisk); }

        /// <summary>
        /// Runs a select on the test database and returns the result table. Literal values are
        /// built into the SQL text by the callers.
        /// </summary>
        static DataTable Z(string sql) { return ProgramFixture.Zapytanie(sql); }

        /// <summary>
        /// Fills the fields the add-client dialog needs, then saves. The fixed NIP and city are
        /// checked later by the search and select tests.
        /// </summary>
        static void WypelnijKlienta(Form f, string symbol, string nazwa)
        {
            P<TextBox>(f, "symbol").Text = symbol;
            P<TextBox>(f, "nazwapelna").Text = nazwa;
            P<TextBox>(f, "nip").Text = "5260001246";
            P<TextBox>(f, "miejscowosc").Text = "Kraków";
            Klik(f, "btZapisz");
        }

        /// <summary>
        /// Adds a client the way a user does, from the client list's Add button. It returns kh_id
        /// as a string so callers can put it into later SQL.
        /// </summary>
        static string DodajKlienta(string symbol, string nazwa)
        {
            // The list opens klientAdd itself, so the form is filled through the Okna callback
            // rather than directly.
            WOknie(() => new Program.kontrahenci { tryb = "klient" }, k => Klik(k, "tBtDodaj"),
                Okna(("klientAdd", f => WypelnijKlienta(f, symbol, nazwa))));
            var dt = Z("select kh_id from zenvodor_wyp__kontrahenci where kh_symbol='" + symbol + "'");
            // Exactly one row must carry the symbol. A failed save gives zero rows, and a
            // duplicate gives two.
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// The list's search must find a client that was just added. The saved full name also lands
        /// in kh_nazwa, as the first assert shows.
        /// </summary>
        [Fact]
        public void KlientDodanyZListyKontrahentowZnajdujeSieWWyszukiwaniu()
        {
            string symbol = "KL" + znacznik;
            DodajKlienta(symbol, "Klient Testowy " + znacznik);
            var kh = Z("select kh_nazwa, kh_nazwapelna, kh_nip, kh_miasto from zenvodor_wyp__kontrahenci where kh_symbol='" + symbol + "'").Rows[0];
            Assert.Equal("Klient Testowy " + znacznik, kh["kh_nazwa"]);
            Assert.Equal("Kraków", kh["kh_miasto"]);

            var znalezione = new List<string>();
            WOknie(() => new Program.kontrahenci { tryb = "klient" }, k =>
            {
                P<TextBox>(k, "symbol").Text = symbol;
                // button3 runs the search on the typed symbol. The grid's rows are read after the
                // click has returned.
                Klik(k, "button3");
                // Collects every row's symbol cell, because the search can also return older
                // clients whose symbols start with the same text.
                foreach (DataGridViewRow r in P<DataGridView>(k, "dgvKH").Rows) znalezione.Add(r.Cells["symbol"].Value.ToString());
            });
            Assert.Contains(symbol, znalezione);
        }

        // okno komunikatu programu z odpowiedzią jak od użytkownika (Yes / No)
        static Func<Form, bool> Odpowiedz(DialogResult odpowiedz, List<string> pytania, Func<Form, bool> dalej = null)
        {
            // Answers only delete confirmations. These are recognised as the program's own message
            // form by its private msgbox_text field together with a caption starting with "Usu".
            return f =>
            {
                // The field is looked up on each form's runtime type. On forms that lack it, the
                // lookup gives null.
                var tekst = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Other forms go to the dalej callback when one is given. Otherwise the answer is
                // false and they get the default handling.
                if (tekst == null || !f.Text.StartsWith("Usu")) return dalej != null && dalej(f);
                pytania.Add((string)tekst.GetValue(f));
                // The question text is recorded first, then the chosen answer is set as
                // DialogResult, so the program reads it as the user's choice once the form closes.
                f.DialogResult = odpowiedz;
                f.Close();
                return true;
            };
        }

        /// <summary>
        /// Editing from the list opens the same klientAdd form, filled with the stored client. The
        /// record is found again by kh_id, because the symbol is not changed.
        /// </summary>
        [Fact]
        public void KlientPoprawionyZListyMaNoweDane()
        {
            string symbol = "KP" + znacznik;
            string id = DodajKlienta(symbol, "Przed poprawą");
            ZListy(symbol, "tBtPopraw", Okna(("klientAdd", f =>
            {
                // Checks that the edit dialog loaded the stored name before it is overwritten.
                Assert.Equal("Przed poprawą", P<TextBox>(f, "nazwapelna").Text);
                P<TextBox>(f, "nazwapelna").Text = "Po poprawie";
                P<TextBox>(f, "textTelefon").Text = "600100200";
                Klik(f, "btZapisz");
            })));
            var kh = Z("select kh_nazwapelna, kh_telefon from zenvodor_wyp__kontrahenci where kh_id=" + id).Rows[0];
            Assert.Equal("Po poprawie", kh["kh_nazwapelna"]);
            Assert.Equal("600100200", kh["kh_telefon"]);
        }

        /// <summary>
        /// Both invalid saves must be refused, each with its own message and in this order. The
        /// form stays open between them.
        /// </summary>
        [Fact]
        public void KlientBezNazwyLubZPowtorzonymSymbolemNieJestZapisany()
        {
            string symbol = "KD" + znacznik;
            DodajKlienta(symbol, "Pierwszy");
            var komunikaty = WOknie(() => new Program.klientAdd(), f =>
            {
                // Symbol without a name: the first expected message. The KN symbol is checked
                // below to be absent from the table.
                P<TextBox>(f, "symbol").Text = "KN" + znacznik;
                Klik(f, "btZapisz");
                // A valid name, but the symbol of the client added above, so the save is refused
                // as a duplicate and the count for that symbol stays 1.
                P<TextBox>(f, "symbol").Text = symbol;
                P<TextBox>(f, "nazwapelna").Text = "Drugi";
                Klik(f, "btZapisz");
            });
            Assert.Equal(new[] { "Podaj symbol i nazwę kontrahenta", "Kontrahent o symbolu " + symbol + " już istnieje" }, komunikaty);
            Assert.Equal(0, Z("select kh_id from zenvodor_wyp__kontrahenci where kh_symbol='KN" + znacznik + "'").Rows.Count);
            Assert.Equal(1, Z("select kh_id from zenvodor_wyp__kontrahenci where kh_symbol='" + symbol + "'").Rows.Count);
        }

        // lista klientów: klient znaleziony po symbolu, potem naciśnięty przycisk paska listy
        static List<string> ZListy(string symbol, string przycisk, Func<Form, bool> okna = null)
        {
            // Assumes that the search leaves the found client as the current row, because the
            // toolbar button then acts on it.
            return WOknie(() => new Program.kontrahenci { tryb = "klient" }, k =>
            {
                P<TextBox>(k, "symbol").Text = symbol;
                Klik(k, "button3");
                Klik(k, przycisk);
            }, okna);
        }

        /// <summary>
        /// Three deletions with different outcomes. Answering No keeps the client, answering Yes
        /// removes it, and a client referenced by an order stays even after Yes.
        /// </summary>
        [Fact]
        public void KlientUsunietyDopieroPoPotwierdzeniuAUzywanyWZleceniuZostaje()
        {
            string symbol = "KU" + znacznik, uzywany = "KZ" + znacznik;
            string id = DodajKlienta(symbol, "Do usunięcia");
            string idUzywany = DodajKlienta(uzywany, "W zleceniu");
            // Next id taken as max plus one, so with a highest zl_id of 41 the new order gets 42,
            // and in an empty table it gets 1. The order references the second client through
            // zl_khid.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_khid) values ((select isnull(max(zl_id),0)+1 from zenvodor_wyp_SerZlecenia), " + idUzywany + ")");
            var pytania = new List<string>();

            // The No answer must leave the row in place before the Yes case runs on the same
            // client.
            ZListy(symbol, "tBtUsun", Odpowiedz(DialogResult.No, pytania));
            Assert.Equal(1, Z("select kh_id from zenvodor_wyp__kontrahenci where kh_id=" + id).Rows.Count);
            ZListy(symbol, "tBtUsun", Odpowiedz(DialogResult.Yes, pytania));
            Assert.Equal(0, Z("select kh_id from zenvodor_wyp__kontrahenci where kh_id=" + id).Rows.Count);
            // The pytania list keeps growing across all three deletions. Only its first entry,
            // from the No case, is checked below.
            ZListy(uzywany, "tBtUsun", Odpowiedz(DialogResult.Yes, pytania));
            Assert.Equal(1, Z("select kh_id from zenvodor_wyp__kontrahenci where kh_id=" + idUzywany).Rows.Count);
            Assert.Equal("Usunąć kontrahenta: " + symbol + "?", pytania[0]);
        }

        /// <summary>
        /// The employees dictionary opened from the client list saves its rows under that client's
        /// kh_id.
        /// </summary>
        [Fact]
        public void PracownicyKontrahentaZapisaniZKartyKlienta()
        {
            string symbol = "KW" + znacznik;
            string id = DodajKlienta(symbol, "Z pracownikami");
            ZListy(symbol, "tBtPracownicy", Okna(("slownik1", f =>
            {
                // A row is added to the grid's DataTable directly, not typed into the grid, and
                // the save then stores it.
                var dt = (DataTable)P<DataGridView>(f, "dgvSlownik").DataSource;
                var r = dt.NewRow();
                r["khp_nazwisko"] = "Nowak Jan";
                r["khp_telefon"] = "501501501";
                dt.Rows.Add(r);
                Klik(f, "btZapisz");
                // Closed here so that the modal dialog returns and the list window can finish.
                f.Close();
            })));
            var prac = Z("select khp_nazwisko, khp_telefon from zenvodor_wyp__kontrahenciPracownicy where khp_khId=" + id);
            Assert.Equal(1, prac.Rows.Count);
            Assert.Equal("Nowak Jan", prac.Rows[0]["khp_nazwisko"]);
        }

        /// <summary>
        /// In the standard edition the rebate window shows the stored rebates but does not allow
        /// saving.
        /// </summary>
        [Fact]
        public void RabatKlientaPokazanyAZapisZablokowanyWWersjiStandard()
        {
            string id = DodajKlienta("KR" + znacznik, "Z rabatem");
            // Two rebates for the same client, 7 for the goods group and 3 for the services group,
            // expected back in nrTowary and nrUslugi.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_rabaty (rab_khid,rab_grupa,rab_wartosc,rab_ogolny) values (" + id + ",'_towary_',7,0); insert into zenvodor_wyp_rabaty (rab_khid,rab_grupa,rab_wartosc,rab_ogolny) values (" + id + ",'_uslugi_',3,0)");
            ProgramFixture.Ustaw("programStandard", true);
            // Starting values differ from every expected result, so a value that was never read
            // fails the asserts.
            decimal towary = -1, uslugi = -1;
            bool zapisz = true;
            WOknie(() => new Program.kontrahenciRabat { khid = id }, f =>
            {
                towary = P<NumericUpDown>(f, "nrTowary").Value;
                uslugi = P<NumericUpDown>(f, "nrUslugi").Value;
                zapisz = P<Button>(f, "btZapisz").Enabled;
            });
            Assert.Equal(7m, towary);
            Assert.Equal(3m, uslugi);
            Assert.False(zapisz);
        }
        /// <summary>
        /// Selects the first row whose cell in the given column shows the given text, then runs the
        /// grid's double-click handler as the window would after a real double-click.
        /// </summary>
        static void WybierzWiersz(Form f, string kolumna, string wartosc)
        {
            var dgv = P<DataGridView>(f, "dgvSlownik");
            // CurrentCell is set to the first visible cell because WinForms refuses to make a
            // hidden cell current. A null cell value in the column throws here.
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Cells[kolumna].Value.ToString() == wartosc) { dgv.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible); break; }
            // If no row matched, the current row is left unchanged and this assert fails before
            // the handler runs.
            Assert.Equal(wartosc, dgv.CurrentRow.Cells[kolumna].Value.ToString());
            // The private handler is called by name through ProgramFixture, with the grid as
            // sender and the indexes of the current cell.
            ProgramFixture.Wywolaj(f, "dgvSlownik_CellDoubleClick", dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, dgv.CurrentRow.Index));
        }

        /// <summary>
        /// Permission level 10 opens the mechanics dictionary. The save button's caption shows the
        /// mode: "Dodaj" before a row is selected and "Popraw" once one is.
        /// </summary>
        [Fact]
        public void SlownikMechanikowDodajPoprawUsun()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            string nazwisko = "Mechanik" + znacznik;
            var pytania = new List<string>();
            WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btMechanicy");
                // No row has been selected yet, so the button adds.
                Assert.Equal("Dodaj", P<Button>(f, "btMechZapisz").Text);
                P<TextBox>(f, "textMechNazwisko").Text = nazwisko;
                P<TextBox>(f, "textMechImie").Text = "Adam";
                P<TextBox>(f, "textMechOddzial").Text = "S1";
                P<TextBox>(f, "textMechAkronim").Text = "A" + znacznik;
                Klik(f, "btMechZapisz");
                Assert.Equal(1, Z("select rezm_id from zenvodor_wyp__sl_mechnik where rezm_nazwisko='" + nazwisko + "' and rezm_oddzial='S1'").Rows.Count);

                WybierzWiersz(f, "Nazwisko", nazwisko);
                // After the double-click the form holds the selected mechanic, so the same button
                // now updates.
                Assert.Equal("Popraw", P<Button>(f, "btMechZapisz").Text);
                Assert.Equal("Adam", P<TextBox>(f, "textMechImie").Text);
                P<TextBox>(f, "textMechImie").Text = "Bartosz";
                Klik(f, "btMechZapisz");
                Assert.Equal("Bartosz", Z("select rezm_imie from zenvodor_wyp__sl_mechnik where rezm_nazwisko='" + nazwisko + "'").Rows[0][0]);

                // Selected again, because the update may have reloaded the grid.
                WybierzWiersz(f, "Nazwisko", nazwisko);
                Klik(f, "btMechUsun");
            }, Odpowiedz(DialogResult.Yes, pytania));
            // The delete confirmation was answered Yes through Odpowiedz, and no row with that
            // surname may be left in the table.
            Assert.Equal(0, Z("select rezm_id from zenvodor_wyp__sl_mechnik where rezm_nazwisko='" + nazwisko + "'").Rows.Count);
        }

        /// <summary>
        /// A row with the same acronym is inserted first, next id again max plus one. The second
        /// save then hits the duplicate-acronym check.
        /// </summary>
        [Fact]
        public void SlownikMechanikowWymagaDanychIUnikalnegoAkronimu()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            string akronim = "U" + znacznik;
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_mechnik (rezm_id,rezm_nazwisko,rezm_imie,rezm_oddzial,rezm_del,rezm_akronim) values ((select isnull(max(rezm_id),0)+1 from zenvodor_wyp__sl_mechnik),'Istniejący','Jan','S1',0,'" + akronim + "')");
            var komunikaty = WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btMechanicy");
                P<TextBox>(f, "textMechNazwisko").Text = "Bez imienia" + znacznik;
                // Only the surname is filled, giving the first expected message.
                Klik(f, "btMechZapisz");
                P<TextBox>(f, "textMechImie").Text = "Ewa";
                P<TextBox>(f, "textMechOddzial").Text = "S1";
                P<TextBox>(f, "textMechAkronim").Text = akronim;
                // Full data, but with the acronym taken by the inserted row, giving the second
                // message, so the surname is never saved.
                Klik(f, "btMechZapisz");
            });
            Assert.Equal(new[] { "Podaj imię, nazwisko i symbol oddziału", "Akronim już istnieje, wstaw unikalny." }, komunikaty);
            Assert.Equal(0, Z("select rezm_id from zenvodor_wyp__sl_mechnik where rezm_nazwisko='Bez imienia" + znacznik + "'").Rows.Count);
        }

        /// <summary>
        /// The permission level is raised while the window is open. This shows that the categories
        /// save is refused because of the standard edition, not because of permissions.
        /// </summary>
        [Fact]
        public void SlownikiZamknieteDlaUzytkownikaBezUprawnienAKategorieTylkoWPro()
        {
            ProgramFixture.Ustaw("programStandard", true);
            // Level 5 is below the 10 used by the tests that may edit, so the mechanics group
            // stays hidden.
            ProgramFixture.Ustaw("programUzytkownikUpr", 5);
            var komunikaty = WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btMechanicy");
                Assert.False(P<GroupBox>(f, "gbMechanicy").Visible);
                ProgramFixture.Ustaw("programUzytkownikUpr", 10);
                Klik(f, "btKategorie");
                P<TextBox>(f, "textKatNazwa").Text = "Kategoria" + znacznik;
                Klik(f, "btKatZapisz");
            });
            // Only the first and the last message are checked: the permission refusal and the
            // edition refusal.
            Assert.Equal("Nie masz uprawnień do tej czynności", komunikaty[0]);
            Assert.Equal("Opcja dostępna w wersji PRO", komunikaty.Last());
            Assert.Equal(0, Z("select kat_id from zenvodor_wyp__sl_kategorie where kat_nazwa='Kategoria" + znacznik + "'").Rows.Count);
        }

        /// <summary>
        /// A salesperson added in the dictionary can log in with the password given there. That
        /// password is kept in the settings in memory but not written to user.config.
        /// </summary>
        [Fact]
        public void SlownikHandlowcowDodanyUzytkownikLogujeSieSwoimHaslem()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            string nazwisko = "Handlowiec" + znacznik;
            WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btHandlowcy");
                P<TextBox>(f, "textNazwisko").Text = nazwisko;
                P<TextBox>(f, "textImie").Text = "Ola";
                P<TextBox>(f, "textHaslo").Text = "tajne" + znacznik;
                Klik(f, "btHandlowcyZapisz");
            });
            string id = Z("select rezh_id from zenvodor_wyp__sl_handlowcy where rezh_nazwisko='" + nazwisko + "'").Rows[0][0].ToString();

            // Wrong password first: it must give exactly one message. The right password
            // afterwards gives none and stores the user id in the settings.
            var komunikaty = WOknie(() => new Program.logowanie(), f =>
            {
                // The combo is bound by id, so it is set through SelectedValue with the numeric kh
                // id converted from the query's string.
                P<ComboBox>(f, "cbUzytkownik").SelectedValue = Convert.ToInt32(id);
                P<TextBox>(f, "textHaslo").Text = "zle";
                Klik(f, "btZaloguj");
                P<TextBox>(f, "textHaslo").Text = "tajne" + znacznik;
                Klik(f, "btZaloguj");
            });
            Assert.Equal(new[] { "Błędne hasło" }, komunikaty);
            Assert.Equal(id, ProgramFixture.Ustawienie("programUzytkownikId"));
            // hasło zostaje w pamięci programu (operator Subiekta, zmiana hasła), nie w pliku ustawień na dysku
            Assert.Equal("tajne" + znacznik, ProgramFixture.Ustawienie("programUzytkownikHaslo"));
            // Searches every user.config under local application data that mentions the user id
            // setting, and so finds the files where the program saved its settings.
            var pliki = System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", System.IO.SearchOption.AllDirectories)
                .Select(System.IO.File.ReadAllText).Where(t => t.Contains("programUzytkownikId")).ToList();
            Assert.NotEmpty(pliki);
            // At least one such file must exist, and none may contain the password text.
            Assert.DoesNotContain(pliki, t => t.Contains("tajne" + znacznik));
        }
        /// <summary>
        /// Inserts a mechanic directly, with both commissions at 5 and the branch set to "M" plus
        /// the first four digits of znacznik. With "140509123" the branch is "M1405", which the
        /// akord test also sets as ProgramSymbolZlec.
        /// </summary>
        static string DodajPracownika(string nazwisko)
        {
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_mechnik (rezm_id,rezm_nazwisko,rezm_imie,rezm_oddzial,rezm_del,rezm_akronim,rezm_prowizjaT,rezm_prowizjaU) values ((select isnull(max(rezm_id),0)+1 from zenvodor_wyp__sl_mechnik),'" + nazwisko + "','Jan','M" + znacznik.Substring(0, 4) + "',0,'',5,5)");
            // The id is looked up by surname. Callers pass surnames that include znacznik, so the
            // first row is the inserted one.
            return Z("select rezm_id from zenvodor_wyp__sl_mechnik where rezm_nazwisko='" + nazwisko + "'").Rows[0][0].ToString();
        }

        /// <summary>
        /// The manager parameters are refused without the hours field, and once saved they feed the
        /// defaults of the time entry window.
        /// </summary>
        [Fact]
        public void ParametryPracownikaZapisaneAZadenBezEtatuNieJestZapisany()
        {
            string id = DodajPracownika("Parametry" + znacznik);
            var komunikaty = WOknie(() => new Program.slownikiMenadzer { tryb = "pracownik", pracId = id }, f =>
            {
                // Only the fixed pay is set here, which gives the single expected message about
                // the missing hours.
                P<NumericUpDown>(f, "nrStala").Value = 3000;
                Klik(f, "btZapisz");
                // With the minimum 8 and the value 25 filled in, the second save goes through, and
                // the earlier 3000 is saved along with it.
                P<NumericUpDown>(f, "nrMinimum").Value = 8;
                P<NumericUpDown>(f, "nrGodziny").Value = 25;
                Klik(f, "btZapisz");
            });
            Assert.Single(komunikaty);
            Assert.StartsWith("Wypełnij pole: Godzin pracy w etacie", komunikaty[0]);
            var dt = Z("select czm_minimum, czm_godzina, czm_wypataStala from zenvodor_wyp__sl_mechnikMenadzer where czm_mechid=" + id);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(8m, Convert.ToDecimal(dt.Rows[0]["czm_minimum"]));
            Assert.Equal(3000m, Convert.ToDecimal(dt.Rows[0]["czm_wypataStala"]));

            decimal godziny = 0, stawka = 0;
            string dzien = DateTime.Today.ToString("yyyy-MM-dd");
            // The time entry id is the mechanic id followed by today's date as yyyyMMdd. The akord
            // test builds cz_id the same way.
            string czId = id + DateTime.Today.ToString("yyyyMMdd");
            WOknie(() => new Program.menadzerCzasAdd { czId = czId, tryb = "czas", mechId = id, data = dzien }, f =>
            {
                // The time window reads its starting hours and rate from the parameters just
                // saved: hours from the minimum 8, rate from the 25 entered in nrGodziny.
                godziny = P<NumericUpDown>(f, "nrGodziny").Value;
                stawka = P<NumericUpDown>(f, "nrStawka").Value;
                P<NumericUpDown>(f, "nrGodziny100").Value = 2;
                Klik(f, "btZapisz");
            });
            Assert.Equal(8m, godziny);
            Assert.Equal(25m, stawka);
            var czas = Z("select cz_godziny, cz_godziny100, cz_stawka from zenvodor_wyp_MenCzas where cz_id=" + czId);
            Assert.Equal(1, czas.Rows.Count);
            Assert.Equal(2m, Convert.ToDecimal(czas.Rows[0]["cz_godziny100"]));
        }

        /// <summary>
        /// Saving 1000 under a culture that groups thousands with a dot must still store 1000.
        /// </summary>
        [Fact]
        public void ParametryPracownikaOdTysiacaZapisanePrzyKropceTysiecy()
        {
            string id = DodajPracownika("Tysiac" + znacznik);
            // An existing parameter row, so the window loads 2500 and the save updates that row
            // instead of inserting one.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_mechnikMenadzer (czm_mechid, czm_minimum, czm_wypataStala) values (" + id + ", 8, 2500)");
            // Clone gives a writable copy, so the group separator can be changed without touching
            // the shared culture.
            var kultura = (System.Globalization.CultureInfo)ProgramFixture.Polska.Clone();
            kultura.NumberFormat.NumberGroupSeparator = ".";
            // The culture is set inside the window factory, so it applies to the thread that
            // creates and runs the window.
            WOknie(() => { System.Threading.Thread.CurrentThread.CurrentCulture = kultura; return new Program.slownikiMenadzer { tryb = "pracownik", pracId = id }; }, f =>
            {
                P<NumericUpDown>(f, "nrStala").Value = 1000;
                Klik(f, "btZapisz");
            });
            var dt = Z("select czm_wypataStala from zenvodor_wyp__sl_mechnikMenadzer where czm_mechid=" + id);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(1000m, Convert.ToDecimal(dt.Rows[0]["czm_wypataStala"]));
        }

        /// <summary>
        /// Changing the mechanic's goods and services commissions and adding one product group
        /// exclusion with its own commission.
        /// </summary>
        [Fact]
        public void WykluczeniaTowarowZmieniajaProwizjePracownika()
        {
            string id = DodajPracownika("Wykluczenia" + znacznik);
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__towary (tw_id, tw_symbol, tw_nazwa, tw_grupa) values ((select isnull(max(tw_id),0)+1 from zenvodor_wyp__towary), 'TW" + znacznik + "', 'Opona', 'Opony" + znacznik + "')");
            WOknie(() => new Program.menadzerWylkuczeniaTowary { pracId = id }, f =>
            {
                // 5 comes from DodajPracownika's rezm_prowizjaT.
                Assert.Equal(5m, P<NumericUpDown>(f, "nrTowary").Value);
                P<NumericUpDown>(f, "nrTowary").Value = 12;
                P<NumericUpDown>(f, "nrUslugi").Value = 7;
                P<ComboBox>(f, "cbgrupa").Text = "Opony" + znacznik;
                // The click handlers are called by name with a null sender. The group must exist
                // in the towary table inserted above for it to be listed.
                ProgramFixture.Wywolaj(f, "BtGrupaDodajClick", null, EventArgs.Empty);
                ((DataTable)P<DataGridView>(f, "dgvGrupy").DataSource).Rows[0]["Prowizja"] = 15m;
                // Rows[0] on the line above assumes that the group just added is the first row of
                // the exclusions table.
                ProgramFixture.Wywolaj(f, "BtZapiszClick", null, EventArgs.Empty);
            });
            var prac = Z("select rezm_prowizjaT, rezm_prowizjaU from zenvodor_wyp__sl_mechnik where rezm_id=" + id).Rows[0];
            Assert.Equal(12m, Convert.ToDecimal(prac["rezm_prowizjaT"]));
            Assert.Equal(7m, Convert.ToDecimal(prac["rezm_prowizjaU"]));
            var wyk = Z("select wyk_Grupa, wyk_prowizja from zenvodor_wyp_MenWylkuczeniaTowary where wyk_mechId=" + id);
            Assert.Equal(1, wyk.Rows.Count);
            Assert.Equal("Opony" + znacznik, wyk.Rows[0]["wyk_Grupa"]);
            Assert.Equal(15m, Convert.ToDecimal(wyk.Rows[0]["wyk_prowizja"]));
        }

        // okno akordu czyta dzień ze swojego pola daty w krótkiej postaci daty (yyyy-MM-dd)
        static void Akord(string mechanik, string dokId, DateTime dzien)
        {
            // A piecework entry of quantity 2 at price 100 for one document position. The mechanic
            // is given as "surname Jan", matching the name and first name DodajPracownika inserts.
            var f = new Program.menadzerPoprawAkord { mechanik = mechanik, akIlosc = 2, akCena = 100, dokId = dokId, dokTyp = "2", dokPozId = "1", dokPozTyp = "1" };
            f.laRodzaj.Text = "U";
            f.textNazwa.Text = "Wymiana opon";
            // The window takes the working day from this date picker, so the test controls which
            // day the entry is booked on.
            f.dtZlecOtwarcie.Value = dzien;
            // Modal like in the program itself. The Okna callback passed by the caller presses
            // save once the dialog is running.
            f.ShowDialog();
        }

        /// <summary>
        /// A piecework entry is only accepted for a day on which the mechanic has a time record,
        /// and then it is linked to that record.
        /// </summary>
        [Fact]
        public void AkordNaniesionyTylkoWDniuObecnosciPracownika()
        {
            ProgramFixture.Ustaw("ProgramSymbolZlec", "M" + znacznik.Substring(0, 4));
            string id = DodajPracownika("Akord" + znacznik);
            // Yesterday, so the day has no time record until the test inserts one.
            DateTime dzien = DateTime.Today.AddDays(-1);
            // dokId is "7" plus znacznik from its fourth digit: "140509123" gives "7509123". It
            // appears in the SQL below without quotes, as a number.
            var komunikaty = ProgramFixture.NaWatkuOkien(() => Akord("Akord" + znacznik + " Jan", "7" + znacznik.Substring(3), dzien),
                Okna(("menadzerPoprawAkord", f => Klik(f, "btZapisz"))));
            // Without attendance a single refusal message appears and no akord row is written.
            Assert.StartsWith("Nie naniesiono prowizji.", komunikaty.Single());
            Assert.Equal(0, Z("select ak_id from zenvodor_wyp_MenCzasAkord where ak_dokId=7" + znacznik.Substring(3)).Rows.Count);

            // cz_id is built as in the time window, id followed by yyyyMMdd, with 8 hours, so the
            // second attempt finds attendance.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_MenCzas (cz_id, cz_data, cz_godziny) values (" + id + dzien.ToString("yyyyMMdd") + ", '" + dzien.ToString("yyyy-MM-dd") + "', 8)");
            ProgramFixture.NaWatkuOkien(() => Akord("Akord" + znacznik + " Jan", "7" + znacznik.Substring(3), dzien),
                Okna(("menadzerPoprawAkord", f => Klik(f, "btZapisz"))));
            var ak = Z("select ak_czid, ak_stawka, ak_ilosc from zenvodor_wyp_MenCzasAkord where ak_dokId=7" + znacznik.Substring(3));
            Assert.Equal(1, ak.Rows.Count);
            Assert.Equal(id + dzien.ToString("yyyyMMdd"), ak.Rows[0]["ak_czid"].ToString());
            // The stored rate is the mechanic's 5 from DodajPracownika, not the price of 100 given
            // to the window, and the quantity is 2.
            Assert.Equal(5m, Convert.ToDecimal(ak.Rows[0]["ak_stawka"]));
            Assert.Equal(2m, Convert.ToDecimal(ak.Rows[0]["ak_ilosc"]));
        }
        /// <summary>
        /// A file added through the client's file library appears in its list and is stored with
        /// its bytes under pojf_rodzaj 'kontrahent'.
        /// </summary>
        [Fact]
        public void ZdjecieDodaneDoKartotekiKlientaJestNaJegoLiscie()
        {
            string symbol = "KF" + znacznik;
            string id = DodajKlienta(symbol, "Ze zdjęciem");
            string plik = System.IO.Path.GetTempFileName();
            // Seven bytes, whose length the last assert checks against the stored image.
            System.IO.File.WriteAllBytes(plik, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            var lista = new List<string>();
            ZListy(symbol, "tBtPliki", Okna(("bibliotekaPliki", f =>
            {
                // The click opens the add dialog modally. Once it returns, the grid already holds
                // the new file.
                Klik(f, "btDodaj");
                foreach (DataGridViewRow r in P<DataGridView>(f, "dgvPliki").Rows) lista.Add(r.Cells["Nazwa"].Value.ToString());
                f.Close();
            }), ("bibliotekaDodaj", f =>
            {
                // The first save runs with empty fields. Only the second, with the path and name
                // filled in, is expected to store the file.
                Klik(f, "btZapisz");
                P<TextBox>(f, "textfotosciezka").Text = plik;
                P<TextBox>(f, "textFotonazwa").Text = "Dowód rejestracyjny";
                Klik(f, "btZapisz");
            })));
            // The temp file is deleted before the asserts, so it does not stay behind if one of
            // them fails.
            System.IO.File.Delete(plik);
            Assert.Equal(new[] { "Dowód rejestracyjny" }, lista);
            var foto = Z("select pojf_plik, pojf_image from zenvodor_wyp_pojazdyFoto where pojf_rodzaj='kontrahent' and pojf_idpoj=" + id);
            // Only the file name is stored in pojf_plik, not the temp directory path.
            Assert.Equal(System.IO.Path.GetFileName(plik), foto.Rows[0]["pojf_plik"]);
            Assert.Equal(7, ((byte[])foto.Rows[0]["pojf_image"]).Length);
        }

        /// <summary>
        /// A client can hold only one template of each kind. In the standard edition the window's
        /// save stays disabled.
        /// </summary>
        [Fact]
        public void WydrukiIndywidualneKlientaBezPowtorzonegoRodzajuAZapisTylkoWPro()
        {
            string id = DodajKlienta("KX" + znacznik, "Z wydrukami");
            ProgramFixture.Ustaw("programStandard", true);
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            // Two templates of the same kind, with the next ids taken as max plus one, so that
            // adding the second one is a duplicate of kind.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_wzorceWydrukow (rezw_id, rezw_rodzaj, rezw_nazwa, rezw_przeznaczenie, rezw_del) values ((select isnull(max(rezw_id),0)+1 from zenvodor_wyp__sl_wzorceWydrukow), 'Faktura " + znacznik + "', 'Wzór A', 'Samochody', 0)");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_wzorceWydrukow (rezw_id, rezw_rodzaj, rezw_nazwa, rezw_przeznaczenie, rezw_del) values ((select isnull(max(rezw_id),0)+1 from zenvodor_wyp__sl_wzorceWydrukow), 'Faktura " + znacznik + "', 'Wzór B', 'Samochody', 0)");
            var nazwy = new List<string>();
            bool zapisz = true;
            var komunikaty = WOknie(() => new Program.kontrahenciWydruki { khId = id }, f =>
            {
                var cb = P<ComboBox>(f, "cbWydruki");
                // The combo text is "kind / template name", the form in which the window lists its
                // choices.
                cb.Text = "Faktura " + znacznik + " / Wzór A";
                Klik(f, "btDodaj");
                cb.Text = "Faktura " + znacznik + " / Wzór B";
                Klik(f, "btDodaj");
                foreach (DataGridViewRow r in P<DataGridView>(f, "dgvWydruki").Rows) nazwy.Add(r.Cells["Nazwa wzorca"].Value.ToString());
                zapisz = P<Button>(f, "btZapisz").Enabled;
            });
            // The refused second template must not show up in the grid.
            Assert.Equal(new[] { "Wzór A" }, nazwy);
            Assert.StartsWith("Istnieje już wybrany wzorec tego rodzaju.", komunikaty.Single());
            Assert.False(zapisz);
        }

        /// <summary>
        /// A setting edited in the settings grid is written to the ustawienia table under its
        /// description.
        /// </summary>
        [Fact]
        public void UstawienieProgramuPoprawioneWOknieUstawien()
        {
            string wartosc = "Stopka " + znacznik;
            WOknie(() => new Program.Ustawienia(), f =>
            {
                var dgv = P<DataGridView>(f, "dgvKH");
                // Without a break the last matching row becomes current. Only one row is expected
                // to carry this description.
                foreach (DataGridViewRow r in dgv.Rows)
                    if (r.Cells["Opis"].Value.ToString() == "Stopka rezerwacji") dgv.CurrentCell = r.Cells["Opis"];
                // The row is opened for editing through the double-click handler, which enables
                // btPopraw.
                ProgramFixture.Wywolaj(f, "dgvKH_CellDoubleClick", dgv, new DataGridViewCellEventArgs(0, dgv.CurrentRow.Index));
                Assert.True(P<Button>(f, "btPopraw").Enabled);
                P<TextBox>(f, "textBox1").Text = wartosc;
                Klik(f, "btPopraw");
                // The grid shows the new value right after the update, before the table is read
                // below.
                Assert.Equal(wartosc, dgv.CurrentRow.Cells["Wartość"].Value.ToString());
            });
            Assert.Equal(wartosc, Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_1opis='Stopka rezerwacji'").Rows[0][0]);
        }

        /// <summary>
        /// The panel id and the automatic synchronisation flag are saved both to the database row
        /// and to the program settings.
        /// </summary>
        [Fact]
        public void IdentyfikatorPaneluWwwZapisanyWBazieIUstawieniach()
        {
            string panel = "P" + znacznik;
            WOknie(() => new Program.ustawieniaWww(), f =>
            {
                P<TextBox>(f, "textPanelId").Text = panel;
                P<CheckBox>(f, "chAutomat").Checked = true;
                Klik(f, "btZapisz");
            });
            Assert.Equal(panel, Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=8915").Rows[0][0]);
            Assert.Equal(panel, ProgramFixture.Ustawienie("wwwPanelId"));
            Assert.Equal(true, ProgramFixture.Ustawienie("wypozyczalniaSynchronizacjaAutomat"));
        }

        // klucz wpisany w oknie licencji zostaje w wierszu licencji programu; przy następnym starcie sprawdzenie licencji
        // go odrzuca, a program działa jako demo
        [Fact]
        public void KluczLicencjiZapisanyAleProgramDzialaJakoDemo()
        {
            // The settings that start the program in demo, standard-edition mode, with one chosen
            // program and an empty purpose, so its licence row is found by that name.
            ProgramFixture.Ustaw("Demo", true);
            ProgramFixture.Ustaw("programStandard", true);
            ProgramFixture.Ustaw("lic_zgoda", true);
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "");
            var komunikaty = WOknie(() => new Program.licencja(), f =>
            {
                Assert.Contains("Wersja DEMO", P<Label>(f, "laStan").Text);
                P<TextBox>(f, "textKlucz").Text = "KLUCZ-" + znacznik;
                // OK stores the key and shows one message, which says the key is checked at the
                // next start.
                Klik(f, "btOk");
            });
            Assert.Equal(new[] { "Zapisano klucz licencji. Zostanie sprawdzony przy następnym uruchomieniu programu." }, komunikaty);
            // The key is stored as entered in us_wartosc1 of the licence row for the selected
            // program.
            Assert.Equal("KLUCZ-" + znacznik, Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_1opis='licencja SerwisGT'").Rows[0][0]);
            string tytul = null;
            // Starts the main form again to act as the next start. Its login dialog is confirmed
            // by posting a click on btZaloguj.
            ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                tytul = form.Text;
                form.Close();
            }, f =>
            {
                // Forms other than the login dialog are left to the default handling.
                if (!(f is Program.logowanie)) return false;
                f.BeginInvoke(new Action(() => Klik(f, "btZaloguj")));
                return true;
            });
            // The title shows demo after the restart, and programStandard is still set.
            Assert.Contains(" - DEMO", tytul);
            Assert.Equal(true, ProgramFixture.Ustawienie("programStandard"));
        }

        /// <summary>
        /// The password change form checks the current password first, then the match between the
        /// two new passwords. A valid change ends with DialogResult OK.
        /// </summary>
        [Fact]
        public void ZmianaHaslaWymagaObecnegoHaslaIZgodnegoPowtorzenia()
        {
            ProgramFixture.Ustaw("programUzytkownikHaslo", "stare");
            DialogResult wynik = DialogResult.None;
            var komunikaty = WOknie(() => new Program.ustawieniaHaslo(), f =>
            {
                // A wrong current password gives the first message.
                P<TextBox>(f, "textBox1").Text = "inne";
                Klik(f, "btZapisz");
                // Correct current password, but a repeat that differs from the new one, gives the
                // second message.
                P<TextBox>(f, "textBox1").Text = "stare";
                P<TextBox>(f, "textBox2").Text = "nowe1";
                P<TextBox>(f, "textBox3").Text = "nowe2";
                Klik(f, "btZapisz");
                P<TextBox>(f, "textBox3").Text = "nowe1";
                Klik(f, "btZapisz");
                // Read before WOknie closes the form, so it is the result of the valid third save.
                wynik = f.DialogResult;
            });
            Assert.Equal(new[] { "Błędne obecne hasło", "Nowe hasło i jego powtórzenie różnią się" }, komunikaty);
            Assert.Equal(DialogResult.OK, wynik);
        }

        /// <summary>
        /// The notepad text must survive closing the window and come back in a new instance.
        /// </summary>
        [Fact]
        public void BrudnopisZapamietujeNotatkiPoZamknieciu()
        {
            string notatka = "Oddzwonić do klienta " + znacznik;
            string poprzednia = null, odczytana = null;
            // The text already stored is kept in poprzednia so that the second window can put it
            // back.
            WOknie(() => new Program.brudnopis(), f => { poprzednia = P<TextBox>(f, "textBrudnopis").Text; P<TextBox>(f, "textBrudnopis").Text = notatka; });
            // The restore leaves the notepad text as it was before this test.
            WOknie(() => new Program.brudnopis(), f => { odczytana = P<TextBox>(f, "textBrudnopis").Text; P<TextBox>(f, "textBrudnopis").Text = poprzednia; });
            Assert.Equal(notatka, odczytana);
        }
        /// <summary>
        /// With one row in the permission table, the add action is refused with a message and the
        /// add dialog never opens.
        /// </summary>
        [Fact]
        public void KlientNieDodanyBezUprawnieniaDoDodawania()
        {
            var uprawnienia = new DataTable("uprawnienia");
            uprawnienia.Columns.Add("upr_id");
            // This one row is what blocks adding. The table from the constructor has none.
            uprawnienia.Rows.Add("10100001");
            ProgramFixture.Ustaw("programUprawnieniaTabela", uprawnienia);
            bool otwarte = false;
            // If the dialog did open, the callback records that and closes it, so the test fails
            // instead of hanging.
            var komunikaty = WOknie(() => new Program.kontrahenci { tryb = "klient" }, k => Klik(k, "tBtDodaj"),
                Okna(("klientAdd", f => { otwarte = true; f.Close(); })));
            Assert.Equal(new[] { "Nie masz uprawnień do tej czynności" }, komunikaty);
            Assert.False(otwarte);
        }

        /// <summary>
        /// A reservation status is refused without a main status, and once saved it takes its
        /// purpose from programWybranyPrzeznaczenie.
        /// </summary>
        [Fact]
        public void SlownikStatusowRezerwacjiWymagaStatusuGlownego()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            string nazwa = "Status" + znacznik;
            var komunikaty = WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btStatRez");
                P<TextBox>(f, "textStatusRezNazwa").Text = nazwa;
                Klik(f, "btStatusRezZapisz");
                // Checked while the window is still open, right after the refused save and before
                // the valid one.
                Assert.Equal(0, Z("select rezs_id from zenvodor_wyp__sl_rezstatus where rezs_nazwa='" + nazwa + "'").Rows.Count);
                // The main status is typed as combo text, so "Wydany" must be one of the combo's
                // entries.
                P<ComboBox>(f, "cbStatusRezGlowny").Text = "Wydany";
                P<NumericUpDown>(f, "nrStatusRezKolejnosc").Value = 4;
                Klik(f, "btStatusRezZapisz");
                WybierzWiersz(f, "Nazwa", nazwa);
                Assert.Equal("Popraw", P<Button>(f, "btStatusRezZapisz").Text);
            });
            Assert.Equal(new[] { "Wybierz główny status rezerwacji" }, komunikaty);
            var st = Z("select rezs_statusglowny, rezs_kolejnosc, rezs_przeznaczenie from zenvodor_wyp__sl_rezstatus where rezs_nazwa='" + nazwa + "'").Rows[0];
            Assert.Equal("Wydany", st["rezs_statusglowny"]);
            Assert.Equal("Samochody", st["rezs_przeznaczenie"]);
        }

        /// <summary>
        /// The row with id "1" is the boss and is refused with a message. The new salesperson's
        /// permissions and mail settings are saved to their own tables.
        /// </summary>
        [Fact]
        public void UprawnieniaIPocztaHandlowcaZapisaneAleNieDlaSzefa()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            string nazwisko = "Uprawniony" + znacznik;
            // Inserted directly with permission level 10, with the next id taken as max plus one.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_handlowcy (rezh_id,rezh_nazwisko,rezh_imie,rezh_haslo,rezh_uprawnienia,rezh_prowizjaU,rezh_prowizjaT,rezh_del) values ((select isnull(max(rezh_id),0)+1 from zenvodor_wyp__sl_handlowcy),'" + nazwisko + "','Iza','',10,0,0,0)");
            string id = Z("select rezh_id from zenvodor_wyp__sl_handlowcy where rezh_nazwisko='" + nazwisko + "'").Rows[0][0].ToString();
            // Permission id whose Dostęp flag is turned off in the permissions dialog. It is
            // stored as the text "false".
            int upr = 10100003;
            var komunikaty = WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btHandlowcy");
                // Selecting the boss first gives the only expected message.
                WybierzWiersz(f, "id", "1");
                Klik(f, "btHandlowcyUprawnienia");
                WybierzWiersz(f, "Nazwisko", nazwisko);
                Klik(f, "btHandlowcyUprawnienia");
                Klik(f, "btHandlowcyPoczta");
            }, Okna(("slownikUprawnienia", f =>
            {
                var dt = (DataTable)P<DataGridView>(f, "dgvUprawnienia").DataSource;
                // Single requires exactly one row with this upr_id in the dialog's table.
                dt.Rows.Cast<DataRow>().Single(r => r["upr_id"].ToString() == upr.ToString())["Dostęp"] = false;
                Klik(f, "btZapisz");
            }), ("slownikiEmail", f =>
            {
                P<TextBox>(f, "textSmtp").Text = "smtp.example.com";
                P<NumericUpDown>(f, "nrPort").Value = 587;
                Klik(f, "btZapisz");
            })));
            Assert.Equal(new[] { "Szef ma uprawnienia do wszystkiego. Wybierz innego pracownika" }, komunikaty);
            // Saved per salesperson, keyed by up_hid and up_uprid.
            Assert.Equal("false", Z("select up_wartosc from zenvodor_wyp_UprawnieniaUser where up_hid=" + id + " and up_uprid=" + upr).Rows[0][0]);
            var poczta = Z("select rezhe_smtp, rezhe_port from zenvodor_wyp__sl_handlowcyEmail where rezhe_idh=" + id).Rows[0];
            Assert.Equal("smtp.example.com", poczta["rezhe_smtp"]);
            Assert.Equal(587, Convert.ToInt32(poczta["rezhe_port"]));
        }

        /// <summary>
        /// Standard templates cannot be edited. Your own templates open in the HTML editor with
        /// their stored content and save the new text.
        /// </summary>
        [Fact]
        public void WzorzecWydrukuEdytowanyWEdytorzeHtmlAleNieStandardowy()
        {
            ProgramFixture.Ustaw("programUzytkownikUpr", 10);
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            string wlasny = "Wzór własny " + znacznik, standard = "Wzór " + znacznik + " (standard)";
            // Both templates are of the same kind and have the same old content. Only the name
            // suffix " (standard)" marks the second as standard.
            foreach (string nazwa in new[] { wlasny, standard })
                ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_wzorceWydrukow (rezw_id, rezw_rodzaj, rezw_nazwa, rezw_tresc, rezw_przeznaczenie, rezw_del) values ((select isnull(max(rezw_id),0)+1 from zenvodor_wyp__sl_wzorceWydrukow), 'Historia napraw', '" + nazwa + "', '<p>stary</p>', 'Samochody', 0)");
            string poEdycji = null;
            var komunikaty = WOknie(() => new Program.Slowniki(), f =>
            {
                Klik(f, "btWzorceWydrukow");
                // Editing the standard one gives the refusal message, and its stored content stays
                // unchanged.
                WybierzWiersz(f, "Nazwa", standard);
                Klik(f, "btWzorceWydrukowEdytujHtml");
                WybierzWiersz(f, "Nazwa", wlasny);
                Klik(f, "btWzorceWydrukowEdytujHtml");
            }, Okna(("slownikiEdytorHtml", f =>
            {
                // Holds the text the editor opened with, which must be the stored old content.
                poEdycji = P<TextBox>(f, "textHtml").Text;
                P<TextBox>(f, "textHtml").Text = "<p>nowy {oNazwaOdbiorcy}</p>";
                Klik(f, "btZapisz");
            })));
            Assert.Equal(new[] { "Nie można edytowac wzorców standardowych, najpierw dodaj swój wzorzec." }, komunikaty);
            Assert.Equal("<p>stary</p>", poEdycji);
            Assert.Equal("<p>nowy {oNazwaOdbiorcy}</p>", Z("select rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_nazwa='" + wlasny + "'").Rows[0][0]);
            Assert.Equal("<p>stary</p>", Z("select rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_nazwa='" + standard + "'").Rows[0][0]);
        }

        /// <summary>
        /// Pointing the settings at a database that is not a firm database: the stores button shows
        /// a message, and saving keeps the name with store id -1.
        /// </summary>
        [Fact]
        public void UstawieniaOptimaDlaBazySpozaOptimyBezMagazynu()
        {
            // Empty, so the window starts without a stored database name.
            ProgramFixture.Ustaw("optimaPodmiot", "");
            // baza, która nie jest firmą Optimy (własna baza programu ma schemat CDN, gdy wczytano tabele Optimy)
            string baza = ProgramFixture.Baza + "_sklep";
            var komunikaty = WOknie(() => new Program.optima(), f =>
            {
                P<TextBox>(f, "textPodmiot").Text = baza;
                P<TextBox>(f, "textOperator").Text = "ADMIN";
                // Asking for stores on such a database gives the single expected message.
                Klik(f, "btMagazyny");
                Klik(f, "btZapisz");
            });
            Assert.StartsWith("To nie jest baza firmy Optima", komunikaty.Single());
            Assert.Equal(baza, ProgramFixture.Ustawienie("optimaPodmiot"));
            // With no store chosen, the save stores -1.
            Assert.Equal(-1, ProgramFixture.Ustawienie("optimaMagazynId"));
        }
        /// <summary>
        /// The "other" settings group is saved both to ustawienia rows and to the program settings.
        /// The save shows one message asking for a restart.
        /// </summary>
        [Fact]
        public void UstawieniaInneZapisaneWBazieIUstawieniachProgramu()
        {
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            var komunikaty = WOknie(() => new Program.Ustawienia(), f =>
            {
                // Combos bound by value, so they are set by id through SelectedValue.
                P<ComboBox>(f, "cbVat").SelectedValue = 1001;
                P<ComboBox>(f, "cbVatWypozyczalnia").SelectedValue = 1000;
                P<NumericUpDown>(f, "nrKlienciMax").Value = 250;
                P<NumericUpDown>(f, "nrMarza").Value = 12;
                P<ComboBox>(f, "cbStatusWypPoDodaniu").SelectedValue = 11;
                P<ComboBox>(f, "cbStatusWypPoUmowa").SelectedValue = 12;
                P<ComboBox>(f, "cbStatusWypPoSprzedaz").SelectedValue = 13;
                P<ComboBox>(f, "cbStatusWypPoPowielenie").SelectedValue = 11;
                Klik(f, "btZapiszInne");
            });
            Assert.Equal(new[] { "Zapisano. Uruchom ponownie program." }, komunikaty);
            // cbVat goes to row 90060, nrMarza to 90064, and the status after contract to
            // us_wartosc2 of 90080 for the chosen purpose.
            Assert.Equal("1001", Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90060").Rows[0][0]);
            Assert.Equal("12", Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90064").Rows[0][0]);
            Assert.Equal("12", Z("select us_wartosc2 from zenvodor_wyp_ustawienia where us_id=90080 and us_przeznaczenie='Samochody'").Rows[0][0]);
            Assert.Equal(250, ProgramFixture.Ustawienie("MaxWierszyKlienci"));
            Assert.Equal("1001", ProgramFixture.Ustawienie("vatMaterialwUsluge"));
            // The same values are copied into the settings: 1001 as text in vatMaterialwUsluge,
            // 250 and 12 as numbers.
            Assert.Equal(12, ProgramFixture.Ustawienie("rezerwacjeStatusPoUmowa"));
        }

        // grupa zapisana tak, jak pokazuje ją pierwszy start: stawki VAT materiałów w usłudze i wypożyczeń tak, jak okno
        // podaje je z pierwszych wartości ustawień, wpisana marża minimalna
        [Fact]
        public void UstawieniaInneZapisaneZeStawkamiVatPierwszegoStartu()
        {
            // This local holds the Settings instance and hides the static ustawienia field, which
            // is the Settings Type.
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            var ustawienia = (System.Configuration.ApplicationSettingsBase)typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings").GetProperty("Default").GetValue(null);
            // Resets both VAT settings to their declared default values, which is the state of a
            // first start.
            foreach (string n in new[] { "vatMaterialwUsluge", "vatWypozyczalnia" })
                ProgramFixture.Ustaw(n, ustawienia.Properties[n].DefaultValue);
            var komunikaty = WOknie(() => new Program.Ustawienia(), f =>
            {
                P<NumericUpDown>(f, "nrMarza").Value = 17;
                Klik(f, "btZapiszInne");
            });
            // Only the margin was changed, yet the save writes the VAT rates the window took from
            // those defaults.
            Assert.Equal(new[] { "Zapisano. Uruchom ponownie program." }, komunikaty);
            Assert.Equal("17", Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90064").Rows[0][0]);
            // Row 90060 and vatWypozyczalnia both come out as "1000" from the defaults.
            Assert.Equal("1000", Z("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90060").Rows[0][0]);
            Assert.Equal("1000", ProgramFixture.Ustawienie("vatWypozyczalnia"));
        }

        /// <summary>
        /// The client's VAT check refuses with the expired-subscription message when
        /// programAbonamentData holds this value.
        /// </summary>
        [Fact]
        public void SprawdzenieVatKlientaTylkoZAktywnymAbonamentem()
        {
            string symbol = "KV" + znacznik;
            DodajKlienta(symbol, "Sprawdzany VAT");
            ProgramFixture.Ustaw("programAbonamentData", 20200101L);
            // No dialog callback is given, because the only window expected is the message, which
            // the default handling records.
            var komunikaty = ZListy(symbol, "tBtVat");
            Assert.Equal(new[] { "Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu." }, komunikaty);
        }
        /// <summary>
        /// Opened as a picker without tryb. The list closes with OK, and the chosen row carries the
        /// client's data in named columns.
        /// </summary>
        [Fact]
        public void KlientWybranyZListyDlaZleceniaZwracaSwojeDane()
        {
            string symbol = "KO" + znacznik;
            DodajKlienta(symbol, "Wybierany " + znacznik);
            var dane = new Dictionary<string, string>();
            ProgramFixture.NaWatkuOkien(() =>
            {
                var oknoKh = new Program.kontrahenci();
                // The symbol is filled in before ShowDialog, so the window can use it as its
                // search when it loads.
                oknoKh.symbol.Text = symbol;
                oknoKh.ShowDialog();
                // btOK, pressed by the Okna callback, must close the dialog with OK.
                Assert.Equal(DialogResult.OK, oknoKh.DialogResult);
                // Read from the grid's current row after the dialog has closed. The column names
                // are those of the picker grid.
                foreach (string kolumna in new[] { "kh_id", "Symbol", "Nazwa", "Miejscowosc", "NIP" })
                    dane[kolumna] = oknoKh.dgvKH[kolumna, oknoKh.dgvKH.CurrentRow.Index].Value.ToString();
            }, Okna(("kontrahenci", f => Klik(f, "btOK"))));
            Assert.Equal(symbol, dane["Symbol"]);
            Assert.Equal("Wybierany " + znacznik, dane["Nazwa"]);
            // Trimmed before comparing, so any padding around the stored city does not matter.
            Assert.Equal("Kraków", dane["Miejscowosc"].Trim());
            Assert.Equal("5260001246", dane["NIP"]);
        }
    }
}
