/*
 * Runs the program against three host programs, each chosen through settings, with their tables
 * created in the test database from SQL scripts. Data is seeded directly with SQL: Skrypt loads a
 * host's tables once, Zlecenie and Umowa insert a service order or a rental contract, and licznik
 * hands out the ids that host rows and the program's negative-id copies share. WTrybie takes a
 * snapshot of the mode settings, writes what a host's settings window would save, runs the test
 * body and restores the snapshot even when the body throws. The tests then drive windows through
 * NaWatkuOkien and assert on messages, grid cells and rows written to host tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Współpraca 002 w "Tryb samodzielny ValraNex" z Comarch Optima i enova (ich tabele w stubs/SqlServer/Optima.sql
    // i Enova.sql, ich dodatki optima\program.exe i enova\wypisz.exe zastępują stubs/Optima i stubs/Enova) oraz z WF-MAG
    // (jego tabele, stubs/SqlServer/WfMag.sql, w bazie programu).
    [Collection("Program")]
    public class WspolpracaTests
    {
        /// <summary>
        /// Starting point for every id the tests make. For example, a tick count of 123456789 gives
        /// 56789 × 10 = 567890, and each ++licznik adds one from there.
        /// </summary>
        static int licznik = Environment.TickCount % 100000 * 10;

        /// <summary>
        /// Root folder under which Skrypt finds stubs/SqlServer scripts.
        /// </summary>
        static readonly string Repozytorium = Zaslepka.Repozytorium;

        // tabele programu księgowego tak, jak zastępczy SQL Server wczytuje jego skrypt (partie między liniami GO), raz
        static void Skrypt(string plik, string baza, string tabela)
        {
            // A non-zero count means the script already ran, and nothing runs again. Only baza is
            // lower-cased here, so callers must pass the table name in lower case.
            if (ProgramFixture.Zapytanie("select count(*) from information_schema.tables where lower(table_schema)='" + baza.ToLower() + "' and lower(table_name)='" + tabela + "'").Rows[0][0].ToString() != "0") return;
            // Splits on lines that hold only GO, in any case and with surrounding blanks. For
            // example, "create table A\nGO\ncreate table B" runs as two batches, and blank pieces
            // such as the text after a final GO are skipped.
            foreach (string partia in Regex.Split(File.ReadAllText(Path.Combine(Repozytorium, "stubs", "SqlServer", plik)), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (partia.Trim() != "") ProgramFixture.Wykonaj(partia);
        }

        /// <summary>
        /// The 17 settings that WTrybie saves and restores. A test that changes a setting not
        /// listed here, such as programWspolpraca, has to restore it itself.
        /// </summary>
        static readonly string[] UstawieniaTrybu = { "optimaPodmiot", "optimaOperator", "optimaMagazynId", "optimaMagazynSymbol", "enovaBaza", "enovaPodmiot",
            "enovaOperator", "enovaMagazynId", "enovaMagazynSymbol", "enovaCenaSprzedazyNazwa", "wfmagPodmiot", "wfmagMagazyn", "programWybrany",
            "programWybranyPrzeznaczenie", "ProgramSymbolZlec", "synchronizacjaIdentyfikator", "programFreeWersja" };

        // praca przy programie księgowym ustawionym tak, jak zapisuje go jego okno ustawień (null: praca ustawia go sama);
        // ustawienia wracają potem do poprzednich
        static void WTrybie(string host, Action praca)
        {
            // Snapshot, keyed by setting name, taken before anything is written.
            var poprzednie = UstawieniaTrybu.ToDictionary(n => n, ProgramFixture.Ustawienie);
            try
            {
                // Written in every mode, null included, so it matches the 'Samochody' purpose that
                // Zlecenie and Umowa insert.
                ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
                ProgramFixture.Ustaw("ProgramSymbolZlec", "");
                // Only the branch matching host writes its settings. With null, nothing is
                // written, and the settings window that the test drives stores them instead.
                if (host == "Optima")
                {
                    ProgramFixture.Ustaw("optimaPodmiot", ProgramFixture.Baza);
                    ProgramFixture.Ustaw("optimaOperator", "ADMIN");
                    ProgramFixture.Ustaw("optimaMagazynId", 1);
                    ProgramFixture.Ustaw("optimaMagazynSymbol", "MAGAZYN");
                }
                if (host == "enova")
                {
                    ProgramFixture.Ustaw("enovaBaza", ProgramFixture.Baza);
                    ProgramFixture.Ustaw("enovaPodmiot", "Firma");
                    ProgramFixture.Ustaw("enovaOperator", "Administrator");
                    ProgramFixture.Ustaw("enovaMagazynId", 1);
                    ProgramFixture.Ustaw("enovaMagazynSymbol", "MAG");
                }
                if (host == "WF-MAG")
                {
                    ProgramFixture.Ustaw("wfmagPodmiot", 1);
                    ProgramFixture.Ustaw("wfmagMagazyn", "MAG");
                }
                praca();
            }
            finally
            {
                // Runs even if praca throws or an assert inside it fails, so the next test starts
                // from the earlier values.
                foreach (var p in poprzednie) ProgramFixture.Ustaw(p.Key, p.Value);
            }
        }

        // zlecenie serwisowe zakładki SerwisGT z jedną pozycją towaru programu księgowego (zsynchronizowany pod ujemnym id) albo bez;
        // id z chwili zapisu, jak nadaje je okno zlecenia (najnowsze jest pierwsze na liście)
        static string Zlecenie(int towarHosta)
        {
            // The order number, the negated customer id and the names all come from this one
            // counter value.
            int nr = ++licznik;
            // A 2 ms pause keeps two calls from producing the same millisecond timestamp, which
            // becomes the order id.
            System.Threading.Thread.Sleep(2);
            // 15 digits, two-digit year through milliseconds, used as a numeric literal in the
            // insert.
            string zlId = DateTime.Now.ToString("yyMMddHHmmssfff");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nr, zl_nrpelny, zl_khid, zl_kontrahentNazwa, zl_przeznaczenie, zl_program, zl_status, zl_dataOtwarcia, zl_dataZamkniecia, zl_dokid, zl_uwagi, zl_rezerwacja, zl_nrroz)"
                + " values (" + zlId + ", " + nr + ", '" + nr + "/ZL/2025', -" + nr + ", 'Klient " + nr + "', 'Samochody', 'SerwisGT', 11, '" + DateTime.Today.ToString("yyyyMMdd") + "', '" + DateTime.Today.ToString("yyyyMMdd") + "', '', '', '', '')");
            // 0 gives an order with no item. Otherwise the item id is the order id with "1"
            // appended, and the item points at towarHosta with quantity 2, net 100 and gross 123.
            if (towarHosta != 0)
                ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZleceniaPozycje (zlp_id, zlp_zlid, zlp_twid, zlp_Symbol, zlp_Nazwa, zlp_ilosc, zlp_cenaNettoPo, zlp_cenaBruttoPo) values ("
                    + zlId + "1, " + zlId + ", " + towarHosta + ", 'T" + nr + "', 'Olej " + nr + "', 2, 100, 123)");
            // Returned as a string because callers splice it into SQL and compare it with grid
            // cells as text.
            return zlId;
        }

        // lista SerwisGT okna głównego zaznaczona na zleceniu (tak ją odświeża program), `praca` naciska jej przyciski; zwraca komunikaty
        static List<string> ListaZlecen(string zlId, Action<Program.Form1> praca, Func<Form, bool> okno = null)
        {
            // The okno handler is passed through, and messages from the buttons praca presses come
            // back to the caller.
            return ProgramFixture.NaWatkuOkien(() =>
            {
                var pl = (System.Globalization.CultureInfo)ProgramFixture.Polska.Clone();
                // The change goes on a clone, so the shared culture is untouched; only this thread
                // formats dates with "-".
                pl.DateTimeFormat.DateSeparator = "-";
                System.Threading.Thread.CurrentThread.CurrentCulture = pl;
                var f = ProgramFixture.ListaZlecen(zlId);
                praca(f);
                f.Dispose();
            }, okno);
        }

        static void Zaznacz(DataGridView dgv, string kolumna, string wartosc)
        {
            // The first visible cell is used because a DataGridView refuses a hidden cell as
            // CurrentCell.
            dgv.CurrentCell = ProgramFixture.Wiersz(dgv, kolumna, wartosc).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        static string Klient(Program.Form1 f, string zlId)
        {
            // Reads the Klient column of the SerwisGT grid; tests check for a marker that is added
            // to this text once a document exists.
            return ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(f, "dgvSerwisGt"), "zl_id", zlId).Cells["Klient"].Value.ToString();
        }

        // umowa najmu z terminem fakturowania do rezerwacji na `dni` dni (rezerwacja, umowa i termin pod jednym id); zwraca id i nr umowy
        static Tuple<string, string> Umowa(int dni)
        {
            // One counter value serves as reservation id and number, contract id and number, and
            // invoicing-term id, so the id in Item1 finds all of them.
            int id = ++licznik;
            string nr = id + "//08/2025";
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_nrpelny, rez_przeznaczenie, rez_dni, rez_cenanetto, rez_cenabrutto, rez_platnikid, rez_status) values ("
                + id + ", " + id + ", 'R" + id + "', 'Samochody', " + dni + ", 100, 123, 0, 1)");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_umowy (umo_id, umo_idRez, umo_idKh, umo_nr, umo_nrroz, umo_nrpelny, umo_dataUmowy) values ("
                + id + ", " + id + ", 0, " + id + ", '', '" + nr + "', '" + DateTime.Today.ToString("yyyyMMdd") + "')");
            // Term dated today, with umof_idfv '0' and an empty invoice number.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_umowyFv (umof_id, umof_idumo, umof_FVdata, umof_idfv, umof_fvnumerpelny) values ("
                + id + ", " + id + ", '" + DateTime.Today.ToString("yyyyMMdd") + "', '0', '')");
            // Item1 is the id. Item2 is the full contract number that a host document's
            // description is matched against.
            return Tuple.Create(id.ToString(), nr);
        }

        // lista umów rezerwacji (Umowy, tryb "umowy") z zaznaczoną umową, `praca` naciska jej przyciski
        static List<string> ListaUmow(string rezId, Action<Program.Umowy> praca)
        {
            return ProgramFixture.NaWatkuOkien(() =>
            {
                // rezerwacjaId is set before showing; NumerFv later reads it back to find the row.
                var u = ProgramFixture.Pokaz(new Program.Umowy { tryb = "umowy", rezerwacjaId = rezId });
                Zaznacz(u.dgvUmowy, "rez_id", rezId);
                praca(u);
                u.Close();
            });
        }

        static string NumerFv(Program.Umowy u)
        {
            // button3 is pressed before the "nr fv" cell is read. Callers that press an issue
            // button again reselect the row first.
            ProgramFixture.Klik(u, "button3");
            return ProgramFixture.Wiersz(u.dgvUmowy, "rez_id", u.rezerwacjaId).Cells["nr fv"].Value.ToString();
        }

        // okno synchronizacji wykonuje zapytanie przy wczytaniu i samo się zamyka
        static bool Synchronizacja(Form f)
        {
            // Window handler: returns true only for one of the three synchronization windows that
            // closed with OK, and false for any other window.
            return (f is Program.optimaSynchronizacja || f is Program.enovaSynchronizacja || f is Program.wfmagSynchronizacja) && f.DialogResult == DialogResult.OK;
        }

        // ---------- start ----------

        // start programu i logowanie w każdym trybie: NIP własnej firmy niewypełniony, więc program działa jako DEMO
        [Theory]
        [InlineData("Optima")]
        [InlineData("enova")]
        [InlineData("WF-MAG")]
        public void StartIZalogowanieWTrybieDemo(string host)
        {
            // Filled inside the session; the asserts below read whatever it set.
            string tytul = null;
            List<string> komunikaty = null;
            // Each InlineData host runs the same login; only the host settings written by WTrybie
            // differ.
            WTrybie(host, () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.Pokaz(new Program.Form1());
                    tytul = form.Text;
                    form.Close();
                }, ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
            });
            Console.WriteLine(tytul + "\n" + string.Join("\n", komunikaty));
            // The title must carry the " - DEMO" suffix, and SubiektNIP must hold exactly this
            // value after login.
            Assert.Contains(" - DEMO", tytul);
            Assert.Equal("9991478523", ProgramFixture.Ustawienie("SubiektNIP"));
            Assert.DoesNotContain(komunikaty, k => k.StartsWith("Błąd"));
        }

        // ---------- Optima ----------

        // Ustawienia > Optima: magazyny odczytane z bazy firmy, zapisane firma, operator i magazyn; potem "Synchronizuj Optima"
        // listy towarów kopiuje towary Optimy (cena nr 2 z VAT) i kontrahentów pod ujemnymi id
        [Fact]
        public void OptimaUstawionaWUstawieniachISynchronizacjaTowarowIKontrahentow()
        {
            // Creates the host tables in schema cdn unless tranag already exists there.
            Skrypt("Optima.sql", "cdn", "tranag");
            // Four distinct counter values. Host rows use them as they are, and the program's
            // copies are read back under their negatives.
            int tw = ++licznik, kh = ++licznik, tw0 = ++licznik, tw7 = ++licznik;
            ProgramFixture.Wykonaj("insert into [CDN].[Towary] (Twr_TwrId, Twr_Typ, Twr_Kod, Twr_Nazwa, Twr_Opis, Twr_JM, Twr_SWW, Twr_Stawka, Twr_EAN, Twr_NieAktywny) values ("
                + tw + ", 1, 'OPT" + tw + "', 'Olej 5W30', '', 'l', '', 23, '590" + tw + "', 0)");
            // towar Optimy ze stawką 0 % (program ma dwie stawki 0: "0%" i "zw")
            ProgramFixture.Wykonaj("insert into [CDN].[Towary] (Twr_TwrId, Twr_Typ, Twr_Kod, Twr_Nazwa, Twr_Opis, Twr_JM, Twr_SWW, Twr_Stawka, Twr_EAN, Twr_NieAktywny) values ("
                + tw0 + ", 1, 'OPT" + tw0 + "', 'Książka serwisowa', '', 'szt.', '', 0, '', 0)");
            // Price number 2 at 100 net; after the sync the copy must hold 100 net and 123 gross.
            ProgramFixture.Wykonaj("insert into [CDN].[TwrCeny] (TwC_TwrID, TwC_TwCNumer, TwC_Wartosc) values (" + tw + ", 2, 100)");
            // towar Optimy ze stawką 7 %, której program nie ma: dostaje 23 % i cenę brutto z tej stawki
            ProgramFixture.Wykonaj("insert into [CDN].[Towary] (Twr_TwrId, Twr_Typ, Twr_Kod, Twr_Nazwa, Twr_Opis, Twr_JM, Twr_SWW, Twr_Stawka, Twr_EAN, Twr_NieAktywny) values ("
                + tw7 + ", 1, 'OPT" + tw7 + "', 'Pasta BHP', '', 'szt.', '', 7, '', 0)");
            // 10 net at the fallback 23 % gives 10 × 1.23 = 12.30 gross, which is asserted below
            // together with vatid 1000.
            ProgramFixture.Wykonaj("insert into [CDN].[TwrCeny] (TwC_TwrID, TwC_TwCNumer, TwC_Wartosc) values (" + tw7 + ", 2, 10)");
            ProgramFixture.Wykonaj("insert into [CDN].[Kontrahenci] (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Ulica, Knt_KodPocztowy, Knt_Miasto, Knt_Telefon1, Knt_Email) values ("
                + kh + ", 'K" + kh + "', 'Warsztat " + kh + "', '1234567890', 'Polna 1', '00-001', 'Warszawa', '', '')");
            List<string> magazyny = null, lista = null, komunikaty = null;
            // null host: no mode settings are written, so the settings window below must store
            // them. The asserts inside check this before WTrybie restores the values.
            WTrybie(null, () =>
            {
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var o = ProgramFixture.Pokaz(new Program.optima());
                    ProgramFixture.Pole<TextBox>(o, "textPodmiot").Text = ProgramFixture.Baza;
                    ProgramFixture.Pole<TextBox>(o, "textOperator").Text = "ADMIN";
                    // Reads warehouses from the database named in textPodmiot, which is why that
                    // box is filled first.
                    ProgramFixture.Klik(o, "btMagazyny");
                    var cb = ProgramFixture.Pole<ComboBox>(o, "cbMagazyn");
                    // Names come from the nazwa column of the combo's DataTable source.
                    magazyny = ((DataTable)cb.DataSource).Rows.Cast<DataRow>().Select(r => r["nazwa"].ToString()).ToList();
                    // FindStringExact returns -1 when the name is absent, and that leaves no
                    // warehouse selected.
                    cb.SelectedIndex = cb.FindStringExact("MAGAZYN");
                    ProgramFixture.Klik(o, "btZapisz");

                    var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                    // The synchronization window it opens is accepted by the Synchronizacja
                    // handler, and the list is read afterwards.
                    ProgramFixture.Klik(towary, "btSynchronizuj");
                    // The new-row placeholder is left out; the symbols feed the Contains and
                    // Single checks.
                    lista = ProgramFixture.Pole<DataGridView>(towary, "dgvKH").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Symbol"].Value.ToString()).ToList();
                    towary.Close();
                }, Synchronizacja);
                // Checked inside WTrybie, because its finally puts the earlier values back.
                Assert.Equal(ProgramFixture.Baza, ProgramFixture.Ustawienie("optimaPodmiot"));
                Assert.Equal(1, ProgramFixture.Ustawienie("optimaMagazynId"));
                Assert.Equal("MAGAZYN", ProgramFixture.Ustawienie("optimaMagazynSymbol"));
            });
            Assert.Empty(komunikaty);
            Assert.Contains("MAGAZYN", magazyny);
            DataTable t = ProgramFixture.Zapytanie("select tw_symbol, tw_cenaNetto, tw_cenaBrutto from zenvodor_wyp__towary where tw_id=-" + tw);
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(100m, Convert.ToDecimal(t.Rows[0]["tw_cenaNetto"]));
            Assert.Equal(123m, Convert.ToDecimal(t.Rows[0]["tw_cenaBrutto"]));
            Assert.Contains("OPT" + tw, lista);
            DataTable t7 = ProgramFixture.Zapytanie("select tw_vatid, tw_cenaBrutto from zenvodor_wyp__towary where tw_id=-" + tw7);
            // The 7 % item is stored under vatid 1000, the id the last test also gives its 40/49.2
            // rows.
            Assert.Equal(1000, Convert.ToInt32(t7.Rows[0]["tw_vatid"]));
            Assert.Equal(12.30m, Convert.ToDecimal(t7.Rows[0]["tw_cenaBrutto"]));
            // Single with a value: the 0 % item must appear exactly once in the list.
            Assert.Single(lista, "OPT" + tw0);
            Assert.Equal("1234567890", ProgramFixture.Zapytanie("select kh_nip from zenvodor_wyp__kontrahenci where kh_id=-" + kh).Rows[0][0].ToString());
        }

        // faktura, paragon albo PW wystawione w Optimie ze zlecenia: dodatek zapisuje dokument, lista pokazuje zlecenie jako
        // wypisane w Optimie, a kolejna próba podaje numer dokumentu
        [Theory]
        [InlineData("ribbonButton33", "FA/")]
        [InlineData("ribbonButton34", "PA/")]
        [InlineData("wypiszPWProdukcyjneZeZleceniaToolStripMenuItem", "PW/")]
        public void OptimaDokumentZeZleceniaPotemWystawionoDokumentNr(string przycisk, string rodzaj)
        {
            Skrypt("Optima.sql", "cdn", "tranag");
            string klient = null;
            List<string> komunikaty = null;
            // The item's product id is a negated counter value, as synchronized host products are
            // stored.
            string zlId = Zlecenie(-(++licznik));
            WTrybie("Optima", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                komunikaty = ListaZlecen(zlId, f =>
                {
                    // Pressed twice. The first press issues the document, the Klient cell is read
                    // in between, and the second press only reports the existing number.
                    ProgramFixture.Klik(f, przycisk);
                    klient = Klient(f, zlId);
                    ProgramFixture.Klik(f, przycisk);
                });
            });
            // The document row carries the order id in TrN_NrListuPrzewozowego. Exactly one such
            // row shows that the second press created nothing.
            DataTable dok = ProgramFixture.Zapytanie("select TrN_NumerPelny from [CDN].[TraNag] where TrN_NrListuPrzewozowego='" + zlId + "'");
            Assert.Equal(1, dok.Rows.Count);
            string numer = dok.Rows[0][0].ToString();
            Assert.StartsWith(rodzaj, numer);
            Assert.Contains("***** Wypisano w Optimie", klient);
            // This must be the only message, so the first press raises none.
            Assert.Equal(new[] { "Wystawiono dokument nr: " + numer }, komunikaty);
        }

        // faktura albo paragon wystawione w Optimie z umowy najmu: lista umów pokazuje numer, kolejna próba jest odrzucona
        [Theory]
        [InlineData("tbtWypiszFV", "FA/")]
        [InlineData("tbtWypiszPA", "PA/")]
        public void OptimaDokumentZUmowyPotemWystawionoJuz(string przycisk, string rodzaj)
        {
            Skrypt("Optima.sql", "cdn", "tranag");
            // Contract whose reservation runs 3 days.
            var umowa = Umowa(3);
            string numer = null;
            List<string> komunikaty = null;
            WTrybie("Optima", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "Wypożyczalnia");
                komunikaty = ListaUmow(umowa.Item1, u =>
                {
                    ProgramFixture.Klik(u, przycisk);
                    numer = NumerFv(u);
                    // Reselected before the second press, so that press acts on the same contract.
                    Zaznacz(u.dgvUmowy, "rez_id", umowa.Item1);
                    ProgramFixture.Klik(u, przycisk);
                });
            });
            Assert.StartsWith(rodzaj, numer);
            // The document found by its number must carry the contract id; Contains also accepts
            // other rows with that number.
            Assert.Contains(umowa.Item1, ProgramFixture.Zapytanie("select TrN_NrListuPrzewozowego from [CDN].[TraNag] where TrN_NumerPelny='" + numer + "'").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // The first press raises no message; only the second press's refusal appears.
            Assert.Equal(new[] { "Wystawiono już fv nr: " + numer }, komunikaty);
        }

        // ---------- enova ----------

        // Ustawienia > enova: magazyny odczytane z bazy enova, zapisane baza, podmiot, operator, magazyn i cena; potem "Synchronizuj
        // enova" listy towarów kopiuje towary (z ceną o tej nazwie i stawką VAT towaru) i kontrahentów enova pod ujemnymi id
        [Fact]
        public void EnovaUstawionaWUstawieniachISynchronizacjaTowarowIKontrahentow()
        {
            // This host's tables sit in the test database's own schema, hence Baza as the schema
            // name and dokhandlowe as the probe table.
            Skrypt("Enova.sql", ProgramFixture.Baza, "dokhandlowe");
            int tw = ++licznik, kh = ++licznik;
            // DefinicjaStawki 2 must come out as "8%" in the list below.
            ProgramFixture.Wykonaj("insert into Towary (ID, Typ, Kod, Nazwa, PKWiU, EAN, Blokada, DefinicjaStawki) values (" + tw + ", 0, 'EN" + tw + "', 'Olej 5W40', '', '', 0, 2)");
            // Price definition 1 with 50 net and 54 gross; textCena names the price the sync
            // reads.
            ProgramFixture.Wykonaj("insert into Ceny (Towar, Definicja, NettoValue, BruttoValue) values (" + tw + ", 1, 50, 54)");
            ProgramFixture.Wykonaj("insert into Kontrahenci (ID, Kod, Nazwa, NIP, AdresUlica, AdresKodPocztowy, AdresMiejscowosc, KontaktTelefon, KontaktEMAIL) values ("
                + kh + ", 'K" + kh + "', 'Warsztat " + kh + "', '5213000000', 'Polna 1', '00-001', 'Warszawa', '', '')");
            List<string> magazyny = null, komunikaty = null;
            string[] towar = null;
            WTrybie(null, () =>
            {
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var e = ProgramFixture.Pokaz(new Program.enova());
                    ProgramFixture.Pole<TextBox>(e, "textBaza").Text = ProgramFixture.Baza;
                    ProgramFixture.Pole<TextBox>(e, "textPodmiot").Text = "Firma";
                    ProgramFixture.Pole<TextBox>(e, "textOperator").Text = "Administrator";
                    ProgramFixture.Pole<TextBox>(e, "textCena").Text = "Podstawowa";
                    ProgramFixture.Klik(e, "btMagazyny");
                    var cb = ProgramFixture.Pole<ComboBox>(e, "cbMagazyn");
                    magazyny = ((DataTable)cb.DataSource).Rows.Cast<DataRow>().Select(r => r["nazwa"].ToString()).ToList();
                    cb.SelectedIndex = cb.FindStringExact("MAG");
                    ProgramFixture.Klik(e, "btZapisz");

                    var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                    ProgramFixture.Klik(towary, "btSynchronizuj");
                    var w = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvKH"), "Symbol", "EN" + tw);
                    // Read with InvariantCulture, so values come out as "50.0000" whatever the
                    // thread culture; "VAT " keeps its trailing space as the column name.
                    towar = new[] { "Netto", "Brutto", "VAT " }.Select(k => Convert.ToString(w.Cells[k].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    towary.Close();
                }, Synchronizacja);
                Assert.Equal(ProgramFixture.Baza, ProgramFixture.Ustawienie("enovaBaza"));
                Assert.Equal(1, ProgramFixture.Ustawienie("enovaMagazynId"));
            });
            Assert.Empty(komunikaty);
            Assert.Contains("MAG", magazyny);
            // tw_rodzaj is checked as stored, as "1".
            Assert.Equal("1", ProgramFixture.Zapytanie("select tw_rodzaj from zenvodor_wyp__towary where tw_id=-" + tw).Rows[0][0].ToString());
            Assert.Equal(new[] { "50.0000", "54.0000", "8%" }, towar);
            Assert.Equal("5213000000", ProgramFixture.Zapytanie("select kh_nip from zenvodor_wyp__kontrahenci where kh_id=-" + kh).Rows[0][0].ToString());
        }

        // faktura, paragon albo RW wystawione w enova ze zlecenia: dodatek zapisuje dokument, program wpisuje jego numer do
        // zlecenia i oznacza je jako wykonane; przy drugiej próbie znajduje dokument w enova
        [Theory]
        [InlineData("ribbonButton33", "FV/")]
        [InlineData("ribbonButton34", "PAR/")]
        [InlineData("wypiszRWZeZleceniaToolStripMenuItem", "RW/")]
        public void EnovaDokumentZeZleceniaDrugiRazWystawionoJuz(string przycisk, string rodzaj)
        {
            Skrypt("Enova.sql", ProgramFixture.Baza, "dokhandlowe");
            string zlId = Zlecenie(-(++licznik));
            // Read so the host document can be found by its "Zlecenie: <number>" description.
            string nr = ProgramFixture.Zapytanie("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            List<string> komunikaty = null;
            WTrybie("enova", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                komunikaty = ListaZlecen(zlId, f =>
                {
                    // The second press must find the document made by the first.
                    ProgramFixture.Klik(f, przycisk);
                    ProgramFixture.Klik(f, przycisk);
                });
            });
            // Exactly one document for the two presses.
            DataTable dok = ProgramFixture.Zapytanie("select NumerPelny from DokHandlowe where Opis='Zlecenie: " + nr + "'");
            Assert.Equal(1, dok.Rows.Count);
            string numer = dok.Rows[0][0].ToString();
            Assert.StartsWith(rodzaj, numer);
            Assert.Contains("Dodano dokument: " + numer, komunikaty);
            Assert.Contains("Wystawiono już dokument handlowy: " + numer, komunikaty);
            DataTable zl = ProgramFixture.Zapytanie("select zl_uwagi, zl_dokid, zl_status from zenvodor_wyp_SerZlecenia where zl_id=" + zlId);
            Assert.StartsWith("***** Dokument: " + numer, zl.Rows[0]["zl_uwagi"].ToString());
            // zl_dokid and zl_status are asserted as these exact strings.
            Assert.Equal("-3", zl.Rows[0]["zl_dokid"].ToString());
            Assert.Equal("13", zl.Rows[0]["zl_status"].ToString());
        }

        // faktura wystawiona w enova z umowy najmu: znaleziona po numerze umowy, wpisana do terminu fakturowania umowy
        [Fact]
        public void EnovaFakturaZUmowyZapisanaWUmowie()
        {
            Skrypt("Enova.sql", ProgramFixture.Baza, "dokhandlowe");
            // Item2 is used below to find the document by "Umowa: <number>".
            var umowa = Umowa(3);
            string numer = null;
            List<string> komunikaty = null;
            WTrybie("enova", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "Wypożyczalnia");
                komunikaty = ListaUmow(umowa.Item1, u =>
                {
                    ProgramFixture.Klik(u, "tbtWypiszFV");
                    numer = NumerFv(u);
                });
            });
            Assert.StartsWith("FV/", numer);
            Assert.Equal(new[] { "Dodano dokument: " + numer }, komunikaty);
            // The description and the number must match on the same row.
            Assert.Equal(1, ProgramFixture.Zapytanie("select ID from DokHandlowe where Opis='Umowa: " + umowa.Item2 + "' and NumerPelny='" + numer + "'").Rows.Count);
        }

        // zlecenie bez towarów enova: enova nie wystawia dokumentu, program o tym mówi, zlecenie zostaje otwarte
        [Fact]
        public void EnovaBezTowarowEnovaNieWypisanoDokumentu()
        {
            Skrypt("Enova.sql", ProgramFixture.Baza, "dokhandlowe");
            // 0: the order gets no item at all.
            string zlId = Zlecenie(0);
            List<string> komunikaty = null;
            WTrybie("enova", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                komunikaty = ListaZlecen(zlId, f => ProgramFixture.Klik(f, "ribbonButton33"));
            });
            Assert.Equal(new[] { "Nie wypisano dokumentu." }, komunikaty);
            // Still the empty string that Zlecenie inserted, so no document id was recorded.
            Assert.Equal("", ProgramFixture.Zapytanie("select zl_dokid from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
        }

        // ---------- WF-MAG ----------

        // Ustawienia > WF-MAG: wybrane firma i magazyn, "Synchronizuj" kopiuje towary WF-MAG (jednostka, stawka VAT, ceny),
        // ich stany z tego magazynu, które lista towarów pokazuje w magazynie programu, i kontrahentów firmy pod ujemnymi id
        [Fact]
        public void WfMagSynchronizacjaTowarowIKontrahentowZUstawien()
        {
            // Host tables go into the test database's schema, with firma as the probe table.
            Skrypt("WfMag.sql", ProgramFixture.Baza, "firma");
            // Three counter values: a product at 23 %, a customer, and a product at a rate the
            // program does not have.
            int tw = ++licznik, kh = ++licznik, tw7 = ++licznik;
            ProgramFixture.Wykonaj("insert into ARTYKUL (ID_ARTYKULU, ID_MAGAZYNU, ID_JEDNOSTKI, INDEKS_KATALOGOWY, NAZWA, UWAGI, RODZAJ, STAWKA_VAT, PKWIU, CENA_NETTO, CENA_BRUTTO, CENA_ZAKUPU, KOD_KRESKOWY, STAN) values ("
                + tw + ", 1, 1, 'WF" + tw + "', 'Filtr powietrza', '', 'T', '23%', '', 40, 49.2, 25, '', 7)");
            // towar WF-MAG ze stawką, której program nie ma
            ProgramFixture.Wykonaj("insert into ARTYKUL (ID_ARTYKULU, ID_MAGAZYNU, ID_JEDNOSTKI, INDEKS_KATALOGOWY, NAZWA, UWAGI, RODZAJ, STAWKA_VAT, PKWIU, CENA_NETTO, CENA_BRUTTO, CENA_ZAKUPU, KOD_KRESKOWY, STAN) values ("
                + tw7 + ", 1, 1, 'WF" + tw7 + "', 'Mapa', '', 'T', '7%', '', 10, 10.7, 5, '', 2)");
            ProgramFixture.Wykonaj("insert into KONTRAHENT (ID_KONTRAHENTA, ID_FIRMY, NAZWA, NAZWA_PELNA, NIP, ULICA_LOKAL, KOD_POCZTOWY, MIEJSCOWOSC, TELEFON_FIRMOWY, ADRES_EMAIL) values ("
                + kh + ", 1, 'Hurtownia " + kh + "', 'Hurtownia " + kh + " sp. z o.o.', '7770000000', 'Polna 1', '00-001', 'Warszawa', '', '')");
            List<string> komunikaty = null;
            string stan = null, stan7 = null, dokument = null;
            WTrybie(null, () =>
            {
                // magazyn programu MAG i jego identyfikator synchronizacji, jak zostawia je okno główne
                ProgramFixture.Ustaw("ProgramSymbolZlec", "MAG");
                // The same string that the stock document is later opened with as dok_id.
                ProgramFixture.Ustaw("synchronizacjaIdentyfikator", "776571");
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var w = ProgramFixture.Pokaz(new Program.wfmag());
                    // Value 1 matches the ID_FIRMY the customer row is seeded with.
                    ProgramFixture.Pole<ComboBox>(w, "cbPodmiot").SelectedValue = 1;
                    ProgramFixture.Pole<ComboBox>(w, "cbMagazyn").Text = "MAG";
                    ProgramFixture.Klik(w, "button1");
                    w.Close();
                    var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                    // The cell shows quantity, then the available amount in parentheses, e.g.
                    // "7.000 /(7.000)" for STAN 7.
                    stan = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvKH"), "Symbol", "WF" + tw).Cells["Stan/(Dostępne)"].Value.ToString();
                    // stan7 stays null if the 7 % item was not copied, and the assert below then
                    // reports it.
                    stan7 = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvKH"), "Symbol", "WF" + tw7)?.Cells["Stan/(Dostępne)"].Value.ToString();
                    towary.Close();
                    // dokument stanów (PW), który lista sprzedaży pokazuje, otwiera się w oknie dokumentu z towarem i jego stanem
                    var pw = ProgramFixture.Pokaz(new Program.fv { dodawanie = false, dok_id = "776571" });
                    // Label text and the item's Ilość are joined with " | " for a single
                    // comparison; Ilość must be 7, the seeded STAN.
                    dokument = ProgramFixture.Pole<Label>(pw, "lbZlecNrPelny").Text + " | " + ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(pw, "dgvTowary"), "Symbol", "WF" + tw)?.Cells["Ilość"].Value;
                    pw.Close();
                }, Synchronizacja);
                Assert.Equal(1, ProgramFixture.Ustawienie("wfmagPodmiot"));
            });
            // The success report must be the only message.
            Assert.Equal(new[] { "Wykonano synchronizację towarów, stanów i kontrahentów z WF-Mag." }, komunikaty);
            DataTable t = ProgramFixture.Zapytanie("select tw_symbol, tw_jm, tw_vatid, tw_cenaBrutto from zenvodor_wyp__towary where tw_id=-" + tw);
            Assert.Equal("WF" + tw, t.Rows[0]["tw_symbol"].ToString());
            Assert.Equal("szt.", t.Rows[0]["tw_jm"].ToString());
            // The 23 % item gets vatid "1000", and its gross price 49.2 is copied as given.
            Assert.Equal("1000", t.Rows[0]["tw_vatid"].ToString());
            Assert.Equal(49.2m, Convert.ToDecimal(t.Rows[0]["tw_cenaBrutto"]));
            Assert.Equal("7.000 /(7.000)", stan.Trim());
            Assert.Equal("2.000 /(2.000)", stan7?.Trim());
            Assert.Equal("Nr: Stany WF-Mag MAG | 7", dokument);
            Assert.Equal("Hurtownia " + kh + " sp. z o.o.", ProgramFixture.Zapytanie("select kh_nazwapelna from zenvodor_wyp__kontrahenci where kh_id=-" + kh).Rows[0][0].ToString());
        }

        // wersja free programu nie współpracuje z WF-MAG: synchronizacja odmawia i niczego nie kopiuje
        [Fact]
        public void WfMagSynchronizacjaWWersjiFreeOdmowiona()
        {
            Skrypt("WfMag.sql", ProgramFixture.Baza, "firma");
            int tw = ++licznik;
            ProgramFixture.Wykonaj("insert into ARTYKUL (ID_ARTYKULU, ID_MAGAZYNU, ID_JEDNOSTKI, INDEKS_KATALOGOWY, NAZWA, RODZAJ, STAWKA_VAT) values (" + tw + ", 1, 1, 'WF" + tw + "', 'Filtr', 'T', '23%')");
            List<string> komunikaty = null;
            WTrybie("WF-MAG", () =>
            {
                // programFreeWersja is in the snapshot list, so WTrybie restores it.
                ProgramFixture.Ustaw("programFreeWersja", "free");
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var w = ProgramFixture.Pokaz(new Program.wfmag());
                    ProgramFixture.Klik(w, "button1");
                    w.Close();
                });
            });
            Assert.Contains("Współpraca z WF-MAG dostępna w wersjach płatnych.", komunikaty);
            // The refusal text must appear, and "Błąd synchronizacji" must be the last message.
            Assert.Equal("Błąd synchronizacji", komunikaty.Last());
            // No copy exists under -tw.
            Assert.Equal(0, ProgramFixture.Zapytanie("select tw_id from zenvodor_wyp__towary where tw_id=-" + tw).Rows.Count);
        }

        // "SI" na zleceniu przy ustawionym WF-MAG zapisuje w WF-MAG zamówienie od odbiorcy (ZO) z towarów WF-MAG zlecenia;
        // okno zlecenia znajduje je potem po zleceniu i mówi, że wystawiono dokument
        [Fact]
        public void WfMagZamowienieZeZleceniaOdnalezioneWOknieZlecenia()
        {
            Skrypt("WfMag.sql", ProgramFixture.Baza, "firma");
            int tw = ++licznik;
            // The order item points at -tw, the negative id of a host product.
            string zlId = Zlecenie(-tw);
            List<string> komunikaty = null, okno = null;
            WTrybie("WF-MAG", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                // The first session issues the order document; the second reopens the order.
                komunikaty = ListaZlecen(zlId, f => ProgramFixture.Klik(f, "ribbonButton35"));
                okno = ProgramFixture.NaWatkuOkien(() =>
                {
                    // Created by name through reflection from the program's assembly;
                    // zleceniePopraw gets the order id and four false flags.
                    object edycja = Activator.CreateInstance(typeof(Program.Form1).Assembly.GetType("Program.classZlecenieEdytuj"));
                    // The Zlecenie window it opens is accepted unchanged by the empty handler, and
                    // the messages from that check go to okno.
                    ProgramFixture.Wywolaj(edycja, "zleceniePopraw", zlId, false, false, false, false);
                }, ProgramFixture.Obsluz<Program.Zlecenie>(z => { }));
            });
            // The host order is found by NR_ZAMOWIENIA_KLIENTA, which equals the program's order
            // id.
            DataTable zam = ProgramFixture.Zapytanie("select ID_ZAMOWIENIA, NUMER, TYP, UWAGI from ZAMOWIENIE where NR_ZAMOWIENIA_KLIENTA='" + zlId + "'");
            Assert.Equal(1, zam.Rows.Count);
            Assert.Equal("ZO", zam.Rows[0]["TYP"].ToString());
            string nr = ProgramFixture.Zapytanie("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            Assert.Equal("Zlecenie: " + nr, zam.Rows[0]["UWAGI"].ToString());
            Assert.Equal(new[] { "Dodano dokument WF-Mag: " + zam.Rows[0]["NUMER"] + " do zlecenia " + nr }, komunikaty);
            DataTable poz = ProgramFixture.Zapytanie("select ID_ARTYKULU, ZAMOWIONO from POZYCJA_ZAMOWIENIA where ID_ZAMOWIENIA=" + zam.Rows[0]["ID_ZAMOWIENIA"]);
            Assert.Equal(tw.ToString(), poz.Rows[0]["ID_ARTYKULU"].ToString());
            // 2, the zlp_ilosc that Zlecenie inserted.
            Assert.Equal(2m, Convert.ToDecimal(poz.Rows[0]["ZAMOWIONO"]));
            Assert.Contains("Wystawiono już dokument handlowy", okno);
        }

        // Ustawienia > współpraca "WF-MAG": zlecenie otwarte do poprawy otwiera się z klientem i towarem WF-MAG, które program
        // trzyma u siebie pod ujemnymi id, a listy klientów i towarów pokazują je i wybrane z nich trafiają na zlecenie;
        // wydruk zlecenia dla klienta podaje tego klienta i towar
        [Fact]
        public void WfMagZlecenieOtwarteZKlientemITowaremIWybraneZList()
        {
            Skrypt("WfMag.sql", ProgramFixture.Baza, "firma");
            int tw = ++licznik, kh = ++licznik, kh2 = ++licznik;
            // Local copies under negative ids, as a synchronization would leave them.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__towary (tw_id, tw_symbol, tw_nazwa, tw_opis, tw_rodzaj, tw_jm, tw_cenaNetto, tw_cenaBrutto, tw_vatid, tw_del, tw_aktywny) values (-"
                + tw + ", 'WF" + tw + "', 'Filtr powietrza', '', 1, 'szt.', 40, 49.2, 1000, 0, 1)");
            foreach (int k in new[] { kh, kh2 })
                ProgramFixture.Wykonaj("insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_nip, kh_zablokowany) values (-" + k + ", 'WF" + k + "', 'Hurtownia " + k + "', 'Hurtownia " + k + "', '', 0)");
            string zlId = Zlecenie(-tw);
            // Totals follow the item: 2 × 100 = 200 net and 2 × 123 = 246 gross, matching the zlp
            // values set in the same batch.
            ProgramFixture.Wykonaj("update zenvodor_wyp_SerZlecenia set zl_khid=-" + kh + ", zl_rodzaj=1, zl_wartoscUslugiN=0, zl_wartoscUslugiB=0, zl_wartoscTowaryN=200, zl_wartoscTowaryB=246, zl_wartoscNetto=200, zl_wartoscBrutto=246 where zl_id=" + zlId + "; update zenvodor_wyp_SerZleceniaPozycje set zlp_cenaNetto=100, zlp_vat=1.23, "
                + "zlp_cenaBrutto=123, zlp_rabat=0, zlp_wartoscNetto=200, zlp_wartoscBrutto=246, zlp_kosztNetto=0, zlp_vatid=1000 where zlp_zlid=" + zlId);
            string otwarte = null, wybrane = null, wydruk = null;
            // Handler built before the session; it answers the goods picker with product -tw.
            var wstaw = ProgramFixture.WstawTowary(null, -tw);
            WTrybie("WF-MAG", () =>
            {
                ProgramFixture.Ustaw("programWybrany", "SerwisGT");
                // programWspolpraca and sqlProgram are not in WTrybie's list, so the finally below
                // resets both to the standalone mode.
                ProgramFixture.Ustaw("programWspolpraca", "WF-MAG");
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "WF-MAG");
                try
                {
                    ProgramFixture.NaWatkuOkien(() =>
                    {
                        var z = ProgramFixture.Pokaz(new Program.Zlecenie { dodawanie = false, zl_id = zlId });
                        // The customer label and the first item's symbol are joined for one
                        // comparison.
                        otwarte = z.lbNazwa.Text + " | " + z.dgvTowary.Rows[0].Cells["Symbol"].Value;
                        // The handler answers the customer list by picking symbol WF<kh2>;
                        // otherwise wstaw answers the goods picker that btTowarDodaj opens.
                        ProgramFixture.Klik(z, "btOdbiorca");
                        ProgramFixture.Klik(z, "btTowarDodaj");
                        // Row 1 is the item just added: the same product again, with the customer
                        // now switched to kh2.
                        wybrane = z.lbNazwa.Text + " | " + z.dgvTowary.Rows[1].Cells["Symbol"].Value;
                        z.Dispose();
                        var d = ProgramFixture.Pokaz(new Program.Drukuj { rodzajWydruku = "Zlecenie serwisowe - klient", id = zlId });
                        // The print text is taken out by the helper in DrukujTests.
                        wydruk = DrukujTests.Dokument(d);
                        d.Close();
                    }, f => ProgramFixture.Wybierz<Program.kontrahenci>("Symbol", "WF" + kh2)(f) || wstaw(f));
                }
                finally
                {
                    ProgramFixture.Ustaw("programWspolpraca", "Tryb samodzielny ValraNex");
                    Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
                }
            });
            Assert.Equal("Hurtownia " + kh + " | WF" + tw, otwarte);
            Assert.Equal("Hurtownia " + kh2 + " | WF" + tw, wybrane);
            Assert.Contains("Hurtownia " + kh, wydruk);
            Assert.Contains("Filtr powietrza", wydruk);
        }
    }
}
