/*
 * Runs the program's print, fiscal receipt, SMS, e-mail and export windows against a live test
 * database, the way the program's own windows open them. Each test writes its rows with ids from
 * the shared counter licznik, so every invoice, contractor, position and VAT row of one test
 * shares a single number. Per-user settings are set through ProgramFixture first. The window is
 * then driven on the fixture's window thread through NaWatkuOkien, which can also take a handler
 * for windows that pop up meanwhile. The effects are checked afterwards: rendered HTML, files in
 * the temp folder, appended driver logs, captured message texts and database columns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Wydruki z wzorców (Drukuj), e-mail, paragon fiskalny, SMS i eksporty, tak, jak uruchamiają je okna programu.
    [Collection("Program")]
    public class DrukujTests
    {
        /// <summary>
        /// Per-run id base shared by every helper here. TickCount modulo 100000 keeps five digits,
        /// times ten and plus 3000000. For example, 123456789 gives 56789, then 567890, then
        /// 3567890. TickCount can be negative, so the result lies anywhere from 2000010 to 3999990.
        /// Each use pre-increments it.
        /// </summary>
        static int licznik = Environment.TickCount % 100000 * 10 + 3000000;

        // faktura sprzedaży z jedną pozycją i jej rejestrem VAT, tak, jak zapisuje ją okno sprzedaży
        static string Faktura(string nazwaTowaru)
        {
            // A single id serves as the contractor, document and position key, and dok_khid and
            // rvat_dokid point back to it. Callers can therefore pass this one number wherever a
            // document or client id is expected.
            int id = ++licznik;
            ProgramFixture.Zapytanie("insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_kod, kh_miasto, kh_Ulica, kh_NrDomu, kh_NrLokalu, kh_telefon, kh_email, kh_nip, kh_zablokowany) values ("
                + id + ", 'DR" + id + "', 'Nabywca " + id + "', 'Nabywca " + id + " sp. z o.o.', '30-001', 'Kraków', 'Długa', '1', '', '600100200', 'n" + id + "@example.com', '6762000000', 0)");
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_dokumenty (dok_id, dok_nrpelny, dok_khid, dok_typ, dok_dataWystawienia, dok_dataOtrzymania, dok_wartoscNetto, dok_wartoscBrutto, dok_wartoscTowaryN, dok_wartoscTowaryB, dok_wartoscUslugiN, dok_wartoscUslugiB, dok_wartoscKosztN, dok_zaplaconoForma, dok_DF) values ("
                + id + ", 'FV " + id + "/2024', " + id + ", 10, '2024-05-06', '2024-05-06', 100, 123, 100, 123, 0, 0, 0, 'Gotówka', 0)");
            // Two units at 50 net (61.50 gross, VAT factor 1.23) give 100 net and 123 gross. This
            // matches the header totals above and the 23% VAT register row below.
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_dokumentyPozycje (dokp_id, dokp_dokid, dokp_lp, dokp_rodzaj, dokp_twid, dokp_Nazwa, dokp_Opis, dokp_ilosc, dokp_cenaNetto, dokp_cenaBrutto, dokp_cenaNettoPo, dokp_cenaBruttoPo, dokp_rabat, dokp_vat, dokp_vatid, dokp_wartoscNetto, dokp_wartoscBrutto, dokp_kosztNetto, dokp_material) values ("
                + id + ", " + id + ", 1, 'J', 0, '" + nazwaTowaru + "', '', 2, 50, 61.5, 50, 61.5, 0, 1.23, 1000, 100, 123, 0, '')");
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_rejVat (rvat_dokid, rvat_vatId, rvat_procent, rvat_netto, rvat_vat, rvat_brutto) values (" + id + ", 1, 23, 100, 23, 123)");
            // The id is returned as a string because the print and SMS windows take their id
            // fields as text.
            return id.ToString();
        }

        /// <summary>
        /// Builds a unique temp path without an extension and advances the shared counter. For
        /// example, "lista" gives "&lt;temp&gt;/lista_3567891", and callers append ".csv" or
        /// ".epp".
        /// </summary>
        static string Plik(string nazwa)
        {
            return Path.Combine(Path.GetTempPath(), nazwa + "_" + (++licznik));
        }

        // własne wybory użytkownika: drukarka domyślna, żadne uprawnienie nie odebrane, przeznaczenie samochody
        static void Ustawienia()
        {
            // The default-printer flag is true, so printing skips the print dialog.
            // ZlecenieSerwisoweDrukowaneDlaKlienta turns it off again.
            ProgramFixture.Ustaw("oknoDrukujDrukarkaDomyslna", true);
            ProgramFixture.Ustaw("programUprawnieniaTabela", new DataTable("uprawnienia"));
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
        }

        // okno wydruku tak, jak otwiera je lista sprzedaży po sprzedaży: wzorzec wybranego rodzaju, dokument wypełniony
        static Program.Drukuj Otworz(string rodzaj, string id)
        {
            // The fields are set in the object initializer, before the fixture shows the form. The
            // form therefore loads with its print type and document already known.
            return ProgramFixture.Pokaz(new Program.Drukuj { rodzajWydruku = rodzaj, id = id });
        }

        // dokument, który trzyma okno wydruku (własny DocumentText jego kontrolki przeglądarki)
        internal static string Dokument(Program.Drukuj d)
        {
            // Takes the form's private webBrowser1 field, and reads the text through reflection on
            // its runtime type.
            object przegladarka = ProgramFixture.Pole<WebBrowser>(d, "webBrowser1");
            // DeclaredOnly limits the lookup to a DocumentText declared on the object's own
            // runtime type. If that type declares none, GetProperty returns null and the call
            // throws NullReferenceException instead of reading an inherited property.
            return (string)przegladarka.GetType().GetProperty("DocumentText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly).GetValue(przegladarka);
        }

        [Fact]
        public void FakturaZeWzorcaDrukowanaIPodgladana()
        {
            // Settings go first, because Faktura and the window read them.
            Ustawienia();
            // Builds a base invoice whose one item, 2 × 50 net, already fills the 123 gross total.
            string id = Faktura("Olej silnikowy 5W30");
            // druga pozycja gratis, zapisana bez rabatu (pusta komórka)
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_dokumentyPozycje (dokp_id, dokp_dokid, dokp_lp, dokp_rodzaj, dokp_twid, dokp_Nazwa, dokp_Opis, dokp_ilosc, dokp_cenaNetto, dokp_cenaBrutto, dokp_cenaNettoPo, dokp_cenaBruttoPo, dokp_vat, dokp_vatid, dokp_wartoscNetto, dokp_wartoscBrutto, dokp_kosztNetto, dokp_material) values ("
                + id + "2, " + id + ", 2, 'J', 0, 'Uszczelka korka spustowego', '', 1, 0, 0, 0, 0, 1.23, 1000, 0, 0, 0, '')");
            // Prints land as files in "<temp>/wydruki". Counting them first lets the test expect
            // exactly one new file whatever earlier runs left behind.
            string wydrukiKatalog = Path.Combine(Path.GetTempPath(), "wydruki");
            int przed = Directory.Exists(wydrukiKatalog) ? Directory.GetFiles(wydrukiKatalog).Length : 0;
            // These locals are filled inside the lambdas, which run on the window thread, and are
            // asserted only after NaWatkuOkien returns.
            string tekst = null, podglad = null, html = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // The second position's id is the invoice id with the digit 2 appended as text.
                // For example, 3567891 gives 35678912.
                var d = Otworz("Sprzedaż - Faktura VAT", id);
                tekst = Dokument(d);
                // The window also writes the rendered template to "<temp>/Sprzedaż - Faktura
                // VAT.html". The file must equal the browser text, as asserted below.
                html = File.ReadAllText(Path.Combine(Path.GetTempPath(), "Sprzedaż - Faktura VAT.html"));
                ProgramFixture.Klik(d, "btPodglad");
                ProgramFixture.Klik(d, "btDrukuj");
                d.Close();
            }, f =>
            {
                // The handler sees every window that appears. Only the preview window is read and
                // closed and gets true; any other window gets false.
                if (f.Text != "Podgląd wydruku") return false;
                podglad = f.Controls["textPodglad"].Text;
                f.Close();
                return true;
            });
            Assert.Contains("Olej silnikowy 5W30", tekst);
            Assert.Contains("Uszczelka korka spustowego", tekst);
            Assert.Contains("Nabywca " + id + " sp. z o.o.", tekst);
            // These are the words for the 123 gross total taken from the header.
            Assert.Contains("sto dwadzieścia trzy złote", tekst);
            Assert.Equal(tekst, html);
            Assert.Contains("Olej silnikowy 5W30", podglad);
            // Ordering by last write time makes Last() the file just printed by btDrukuj.
            string[] wydruki = Directory.GetFiles(wydrukiKatalog).OrderBy(File.GetLastWriteTime).ToArray();
            Assert.Equal(przed + 1, wydruki.Length);
            Assert.Equal(tekst, File.ReadAllText(wydruki.Last()));
        }

        // kwota słownie faktury na 128,20 zł: wszystkie grosze, nie o jeden mniej
        [Fact]
        public void FakturaZGroszamiSlownie()
        {
            Ustawienia();
            string id = Faktura("Filtr powietrza");
            // Only the header totals change to 128.20. The position and VAT rows still say 123, so
            // the asserted words can only come from dok_wartoscBrutto.
            ProgramFixture.Wykonaj("update zenvodor_wyp_dokumenty set dok_wartoscNetto=104.23, dok_wartoscBrutto=128.20, dok_wartoscTowaryN=104.23, dok_wartoscTowaryB=128.20 where dok_id=" + id);
            string tekst = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Sprzedaż - Faktura VAT", id);
                tekst = Dokument(d);
                d.Close();
            });
            // 128.20 must read as 128 złotych and 20 groszy. A float rounding down to 19 groszy
            // would fail this check.
            Assert.Contains("sto dwadzieścia osiem złotych, dwadzieścia groszy", tekst);
        }

        // historia napraw pojazdu: wydrukowane tylko kolumny, które okno pokazuje (bez opisu wewnętrznego i id pojazdu)
        [Fact]
        public void HistoriaNaprawBezUkrytychKolumn()
        {
            Ustawienia();
            // One counter value is used as the vehicle, order and position id. That same number is
            // passed to the print window as the vehicle to report on.
            string id = (++licznik).ToString();
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_symbol, poj_nrrej, poj_marka, poj_model, poj_przeznaczenie) values (" + id + ", 1, 'P" + id + "', 'KR" + id + "', 'Skoda', 'Fabia', 'Samochody')");
            // The order is tied to the vehicle through zl_pojid. The mileage is stored as text in
            // quotes.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nr, zl_nrpelny, zl_khid, zl_pojid, zl_status, zl_rodzaj, zl_dataOtwarcia, zl_przebieg) values ("
                + id + ", 1, 'ZL " + id + "/2024', " + id + ", " + id + ", 1, 1, '2024-05-06', '120000')");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZleceniaPozycje (zlp_id, zlp_zlid, zlp_lp, zlp_rodzaj, zlp_twid, zlp_Nazwa, zlp_opisNasz, zlp_ilosc, zlp_wartoscNetto, zlp_wartoscBrutto, zlp_mechanik) values ("
                + id + ", " + id + ", 1, 'J', 0, 'Wymiana filtra kabinowego', 'Notatka warsztatu " + id + "', 1, 100, 123, '')");
            string tekst = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Historia napraw", id);
                tekst = Dokument(d);
                d.Close();
            });
            Assert.Contains("Wymiana filtra kabinowego", tekst);
            Assert.DoesNotContain("Notatka warsztatu " + id, tekst);
            // The raw column name must not appear either, so no hidden id column heads a table in
            // the output.
            Assert.DoesNotContain("poj_id", tekst);
        }

        // faktura drukowana z zaznaczonym "Fiskalizuj": paragon idzie na drukarkę fiskalną z ustawień
        static System.Collections.Generic.List<string> Fiskalizuj(string id)
        {
            // Returns the list NaWatkuOkien produces, which the other tests here compare with the
            // program's message texts. ParagonFiskalnyNaDrukarceThermal and the Theory discard it.
            return ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Sprzedaż - Faktura VAT", id);
                // The fiscal checkbox is ticked before btDrukuj, so the print click also sends the
                // receipt.
                ProgramFixture.Pole<CheckBox>(d, "chFiskalizuj").Checked = true;
                ProgramFixture.Klik(d, "btDrukuj");
                d.Close();
            });
        }

        [Fact]
        public void ParagonFiskalnyNaDrukarceThermal()
        {
            Ustawienia();
            // The fiscal printer setting picks the in-program protocol whose output the fixture
            // appends to posnet_paragony.txt in the temp folder.
            ProgramFixture.Ustaw("DfDrukarka", "Posnet Thermal lub zgodne z protokołem Thermal");
            ProgramFixture.Ustaw("DfVatA", ProgramFixture.Domyslne("DfVatA")); // stawka 23% na literze A, jak po pierwszym starcie
            // Sets the delay setting to zero.
            ProgramFixture.Ustaw("DfCzasOpoznienia", 0);
            string id = Faktura("Płyn do spryskiwaczy");
            string paragon = Dopisane("posnet_paragony.txt", () => Fiskalizuj(id));
            // The receipt line is position 1, quantity 2 at the 61.50 gross unit price, on rate
            // letter A, with 123.00 in total.
            Assert.Matches(@"1\. Płyn do spryskiwaczy 2 szt\. x 61\.50 A = 123\.00", paragon);
            Assert.Contains("koniec paragonu", paragon);
            // After a successful receipt the document's dok_DF flag must be stored as true.
            Assert.Equal(true, ProgramFixture.Zapytanie("select dok_DF from zenvodor_wyp_dokumenty where dok_id=" + id).Rows[0][0]);
        }

        // to, co praca `praca` dopisuje do pliku `nazwa` w folderze tymczasowym
        static string Dopisane(string nazwa, Action praca)
        {
            // Records how long the log already is, so only this test's output is read back even
            // though earlier runs appended to the same file.
            string plik = Path.Combine(Path.GetTempPath(), nazwa);
            long dlugosc = File.Exists(plik) ? new FileInfo(plik).Length : 0;
            // The work runs between the two file accesses. A missing file counts as length 0.
            praca();
            // Opening uses FileMode.Open, so a work step that never creates the file makes this
            // throw FileNotFoundException. Otherwise the reader starts right after the old end.
            using (var s = new FileStream(plik, FileMode.Open, FileAccess.Read)) { s.Seek(dlugosc, SeekOrigin.Begin); return new StreamReader(s).ReadToEnd(); }
        }

        // drukarka online wybrana w ustawieniach: program uruchamia obok siebie jej sterownik, sterownik drukuje paragon
        // dokumentu (stawka VAT tak, jak nazywa ją program), a dokument zostaje oznaczony jako fiskalizowany
        [Theory]
        [InlineData("Elzab MERA/CUBE online", "elzab")]
        [InlineData("Thermal sterownik zewnętrzny", "thermal")]
        [InlineData("Novitus XML online", "novitus")]
        [InlineData("Posnet online", "posnet")]
        public void ParagonFiskalnyPrzezSterownikDrukarki(string drukarka, string sterownik)
        {
            Ustawienia();
            // The InlineData value becomes DfDrukarka, and the second parameter names both the
            // driver's log file and the prefix on each of its lines. For example, "elzab" reads
            // "<temp>/elzab_paragony.txt".
            ProgramFixture.Ustaw("DfDrukarka", drukarka);
            // The user's name setting is two words. The two-letter cashier code expected below is
            // built from their first letters.
            ProgramFixture.Ustaw("programUzytkownikNazwiskoImie", "Nowak Jan");
            string id = Faktura("Płyn do chłodnic");
            string paragon = Dopisane(sterownik + "_paragony.txt", () => Fiskalizuj(id));
            // The receipt header carries the document number "FV <id>/2024", the position count 1
            // and the cashier code.
            Assert.Contains(sterownik + " paragon FV " + id + "/2024, pozycji: 1, kasjer: NJ", paragon);
            // Here the VAT rate appears as the program names it, "23%", instead of the printer
            // letter used by the in-program protocol.
            Assert.Contains(sterownik + " 1. Płyn do chłodnic 2 szt. x 61.50 23% = 123.00", paragon);
            Assert.Contains(sterownik + " razem: 123.00", paragon);
            Assert.Equal(true, ProgramFixture.Zapytanie("select dok_DF from zenvodor_wyp_dokumenty where dok_id=" + id).Rows[0][0]);
        }

        // Edytuj wzorzec w oknie wydruku: edit.exe obok programu daje poprawić wzorzec (tu w edytorze ze zmiennej
        // EDITOR) i zapisuje go z powrotem, a okno drukuje z niego ponownie
        [Fact]
        public void WzorzecPoprawionyWEdytorzeIOdczytanyPonownie()
        {
            // The same counter value serves as the invoice id and as rezw_id of a custom template.
            // wzorzecLewa = id then selects that template in the window.
            Ustawienia();
            string id = Faktura("Filtr powietrza");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_wzorceWydrukow (rezw_id, rezw_nazwa, rezw_rodzaj, rezw_przeznaczenie, rezw_tresc, rezw_kopii, rezw_domyslny, rezw_del) values ("
                + id + ", 'Własny " + id + "', 'Sprzedaż - Faktura VAT', 'Samochody', '<HTML><BODY>Szkic faktury " + id + "</BODY></HTML>', 1, 0, 0)");
            string przed = null, po = null;
            // EDITOR holds an in-place substitution command that turns "Szkic" into "Poprawiony"
            // without any user input.
            Environment.SetEnvironmentVariable("EDITOR", "sed -i s/Szkic/Poprawiony/");
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var d = ProgramFixture.Pokaz(new Program.Drukuj { rodzajWydruku = "Sprzedaż - Faktura VAT", id = id, wzorzecLewa = id });
                    przed = Dokument(d);
                    ProgramFixture.Klik(d, "btEdytujWzorzec");
                    po = Dokument(d);
                    d.Close();
                });
            }
            finally { Environment.SetEnvironmentVariable("EDITOR", null); }
            Assert.Contains("Szkic faktury " + id, przed);
            Assert.Contains("Poprawiony faktury " + id, po);
            // The corrected text must also be saved back into rezw_tresc, not only shown in the
            // window.
            Assert.Contains("Poprawiony faktury " + id, ProgramFixture.Zapytanie("select rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_id=" + id).Rows[0][0].ToString());
        }

        // ustawienia drukarki fiskalnej z pierwszego startu: paragon da się fiskalizować, a program mówi, że drukarki nie wybrano
        [Fact]
        public void ParagonBezWybranejDrukarkiFiskalnejNieJestFiskalizowany()
        {
            Ustawienia();
            // Both fiscal settings go back to their first-start defaults, overriding whatever
            // earlier tests set, such as DfDrukarka in the receipt tests.
            foreach (string ustawienie in new[] { "DfDrukarka", "DfFiskalizujPA" })
                ProgramFixture.Ustaw(ustawienie, ProgramFixture.Domyslne(ustawienie));
            string id = Faktura("Żarówka H7");
            bool dostepne = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // This test prints a receipt type, not a VAT invoice, using the same invoice rows.
                var d = Otworz("Sprzedaż - Paragon", id);
                var fiskalizuj = ProgramFixture.Pole<CheckBox>(d, "chFiskalizuj");
                // The checkbox state is recorded before it is ticked, to show that it stays usable
                // without a chosen printer.
                dostepne = fiskalizuj.Enabled;
                fiskalizuj.Checked = true;
                ProgramFixture.Klik(d, "btDrukuj");
                d.Close();
            });
            Assert.True(dostepne);
            Assert.Contains("Nie wybrano drukarki fiskalnej w ustawieniach programu", komunikaty);
            // Without a printer the print must not mark the document: dok_DF stays false.
            Assert.Equal(false, ProgramFixture.Zapytanie("select dok_DF from zenvodor_wyp_dokumenty where dok_id=" + id).Rows[0][0]);
        }

        [Fact]
        public void ListaDrukowanaJakoTabelaIZapisanaDoCsv()
        {
            Ustawienia();
            // An in-memory table stands in for a list window's grid. Its columns are text, and the
            // first client cell contains a semicolon.
            var lista = new DataTable();
            lista.Columns.Add("Numer");
            lista.Columns.Add("Klient");
            lista.Rows.Add("FV 1/2024", "Nowak; Jan");
            lista.Rows.Add("FV 2/2024", "Kowalska Anna");
            string plik = Plik("lista") + ".csv";
            string tekst = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // "Tabela" prints the grid itself. No document id is set, and dgvNaglowek is
                // filled before the form is shown so the first render already has the rows.
                var d = new Program.Drukuj { rodzajWydruku = "Tabela" };
                d.dgvNaglowek.DataSource = lista;
                ProgramFixture.Pokaz(d);
                tekst = Dokument(d);
                Assert.True(ProgramFixture.Pole<Button>(d, "btCsv").Visible);
                ProgramFixture.Klik(d, "btCsv");
                d.Close();
            }, ProgramFixture.WybierzPlik(plik));
            Assert.Contains("Kowalska Anna", tekst);
            // The CSV is read in code page 1250, which the export is expected to write.
            string[] csv = File.ReadAllLines(plik, System.Text.Encoding.GetEncoding(1250));
            // Each row ends with a trailing semicolon, so two columns give "Numer;Klient;".
            Assert.Equal("Numer;Klient;", csv[0]);
            // The semicolon inside the cell is turned into a comma, so it cannot split the field.
            Assert.Equal("FV 1/2024;Nowak, Jan;", csv[1]);
        }

        // okno SMS tak, jak otwiera je lista dokumentów: telefon i dokument wypełnione, tekst wpisany, naciśnięte Wyślij;
        // zwraca podpowiedź, którą okno pokazuje przy przycisku (okno podpowiedzi Mono)
        static string Sms(string telefon, string id, string tekst)
        {
            // zlecenieId carries the document id, whose dok_smshist the window later updates.
            var sms = new Program.SMSokno { zlecenieId = id };
            sms.textTelefon.Text = telefon;
            sms.textWiadomosc.Text = tekst;
            // The phone and text are filled before Pokaz, as the list window does, and then the
            // send button is clicked.
            ProgramFixture.Klik(ProgramFixture.Pokaz(sms), "btWyslij");
            // The tooltip's popup is a private tooltip_window field of the ToolTip. Its Text is
            // the hint that the window set after sending.
            string podpowiedz = ProgramFixture.Pole<Control>(ProgramFixture.Pole<ToolTip>(sms, "toolTip1"), "tooltip_window").Text;
            sms.Close();
            return podpowiedz;
        }

        // centrum SMS z pierwszego startu: program uruchomiony i zalogowany bierze je z ustawień bazy (SMS - centrum)
        [Fact]
        public void SmsDoKlientaDokumentuWyslanyIZapisanyWHistorii()
        {
            // The SMS centre is blanked, so the test depends on the logged-in start loading it
            // from the database settings.
            ProgramFixture.Ustaw("SMScentrum", "");
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            // Shows and closes the main form once. The handler clicks btZaloguj on the login
            // window that this start opens.
            ProgramFixture.NaWatkuOkien(() => ProgramFixture.Pokaz(new Program.Form1()).Close(), ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
            string id = Faktura("Opona zimowa");
            string log = Path.Combine(Path.GetTempPath(), "sms_wyslane.txt");
            // The number is entered with spaces. The log and the history must hold it as the nine
            // digits 600100200.
            ProgramFixture.NaWatkuOkien(() => Sms("600 100 200", id, "Faktura " + id + " do odbioru"));
            // Last(...) picks this test's line from a log that other runs append to. The line must
            // show the arrow and the normalised number.
            Assert.Contains("-> 600100200 ", File.ReadAllLines(log).Last(l => l.Contains("Faktura " + id + " do odbioru")));
            Assert.Contains("Faktura " + id + " do odbioru tel.:600100200", ProgramFixture.Zapytanie("select dok_smshist from zenvodor_wyp_dokumenty where dok_id=" + id).Rows[0][0].ToString());
            // TimeZENVODOR zapisuje historię przy dokumencie tak samo: przycisk Historia pokazuje ją stamtąd
            ProgramFixture.Ustaw("programWybrany", "TimeZENVODOR");
            // The second window is opened in the other program mode with only the document id. The
            // list returned by NaWatkuOkien must hold exactly one entry, the history text.
            var historia = ProgramFixture.NaWatkuOkien(() => { var s = ProgramFixture.Pokaz(new Program.SMSokno { zlecenieId = id }); ProgramFixture.Klik(s, "btHistoria"); s.Close(); });
            Assert.Contains("Faktura " + id + " do odbioru tel.:600100200", historia.Single());
        }

        // szablon ze słownika SMS dopisuje się przed tekstem dopiero, gdy użytkownik go wybierze, nie przy otwarciu okna
        [Fact]
        public void SzablonSmsDopisanyPoWyborze()
        {
            int id = ++licznik;
            // An SMS dictionary row whose content is made unique by the id. The combo box below
            // selects by that content as its value.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_SMS (sms_id, sms_nazwa, sms_tresc) values (" + id + ", 'Odbiór " + id + "', 'Auto do odbioru " + id + ". ')");
            string przed = null, po = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var sms = new Program.SMSokno();
                // The text box is filled before Pokaz, so the check below shows that loading the
                // form does not prepend a template.
                sms.textWiadomosc.Text = "Jan Nowak";
                ProgramFixture.Pokaz(sms);
                przed = sms.textWiadomosc.Text;
                // Setting SelectedValue stands in for the user picking the template, which puts
                // its text in front of the existing message.
                ProgramFixture.Pole<ComboBox>(sms, "cbSzablonSMS").SelectedValue = "Auto do odbioru " + id + ". ";
                po = sms.textWiadomosc.Text;
                sms.Close();
            });
            Assert.Equal("Jan Nowak", przed);
            Assert.Equal("Auto do odbioru " + id + ". Jan Nowak", po);
        }

        [Fact]
        public void SmsNaNumerStacjonarnyNieWyslany()
        {
            // SMScentrum is set to "1" here, so the refusal below comes from the number check, not
            // from a missing centre.
            ProgramFixture.Ustaw("SMScentrum", "1");
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            string id = Faktura("Wycieraczki");
            string podpowiedz = null;
            // "12 400 00 00" is a landline number. The send must stop at the tooltip hint, with no
            // message boxes at all.
            var komunikaty = ProgramFixture.NaWatkuOkien(() => podpowiedz = Sms("12 400 00 00", id, "Faktura " + id));
            Assert.Equal("Zły numer telefonu, to nie jest telefon komórkowy.", podpowiedz);
            Assert.Empty(komunikaty);
            // isnull maps a NULL history to the empty string, so both "never written" and "written
            // empty" pass the check.
            Assert.Equal("", ProgramFixture.Zapytanie("select isnull(dok_smshist,'') from zenvodor_wyp_dokumenty where dok_id=" + id).Rows[0][0].ToString());
        }

        // drukowane tak, jak ma to pierwszy start ("Domyślna" nie zaznaczona: okno drukowania), w dwóch kopiach: plik na każdą
        [Fact]
        public void ZlecenieSerwisoweDrukowaneDlaKlienta()
        {
            Ustawienia();
            // The default-printer flag is turned off, so btDrukuj goes through the print dialog.
            ProgramFixture.Ustaw("oknoDrukujDrukarkaDomyslna", false);
            string wydrukiKatalog = Path.Combine(Path.GetTempPath(), "wydruki");
            // Counting happens before any printing, so the two expected files are the only new
            // ones.
            int przed = Directory.Exists(wydrukiKatalog) ? Directory.GetFiles(wydrukiKatalog).Length : 0;
            // The invoice supplies the contractor row. The service order below reuses its id as
            // zl_id and zl_khid, which is why the client name appears in the printout.
            string id = Faktura("Wymiana oleju");
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nr, zl_nrpelny, zl_khid, zl_status, zl_rodzaj, zl_dataOtwarcia, zl_doknrpelny, zl_zgloszenieklienta, zl_telefon, zl_wartoscUslugiN, zl_wartoscUslugiB, zl_wartoscTowaryN, zl_wartoscTowaryB, zl_wartoscNetto, zl_wartoscBrutto, zl_wartoscKosztN) values ("
                + id + ", 1, 'ZL " + id + "/2024', " + id + ", 1, 1, '2024-05-06', '', 'Stuki w zawieszeniu " + id + "', '600100200', 100, 123, 0, 0, 100, 123, 0)");
            string tekst = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Zlecenie serwisowe - klient", id);
                tekst = Dokument(d);
                // Two copies must produce two separate files in the wydruki folder.
                ProgramFixture.Pole<NumericUpDown>(d, "nrWzorceKopii").Value = 2;
                ProgramFixture.Klik(d, "btDrukuj");
                d.Close();
            });
            Assert.Contains("Stuki w zawieszeniu " + id, tekst);
            Assert.Contains("Nabywca " + id + " sp. z o.o.", tekst);
            Assert.DoesNotContain("{", tekst);
            string[] wydruki = Directory.GetFiles(wydrukiKatalog).OrderBy(File.GetLastWriteTime).ToArray();
            Assert.Equal(przed + 2, wydruki.Length);
            // Skip(przed) keeps only the files added by this test. Each copy must equal the
            // rendered text.
            Assert.All(wydruki.Skip(przed), w => Assert.Equal(tekst, File.ReadAllText(w)));
        }

        // zapłata dokumentu drukowana z historii okna rozliczeń: pokwitowanie podaje jej klienta
        [Fact]
        public void RozliczenieDrukowaneDlaKlienta()
        {
            Ustawienia();
            string id = Faktura("Klocki hamulcowe");
            // The settlement reuses the invoice id as ro_id, ro_dokid and ro_khid. Opening
            // "Rozliczenie" with that id therefore reaches the invoice's contractor.
            ProgramFixture.Zapytanie("insert into zenvodor_wyp_rozliczenia (ro_id, ro_dokid, ro_khid, ro_typ, ro_typ2, ro_kierunek, ro_nrpelny, ro_data, ro_tytulem, ro_splata, ro_wartoscPierwotna, ro_zadatek) values ("
                + id + ", " + id + ", " + id + ", 100, 2, 1, 'KP " + id + "', '2024-05-06', 'Zapłata za FV " + id + "', 123, 123, 0)");
            string tekst = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Rozliczenie", id);
                tekst = Dokument(d);
                d.Close();
            });
            // Exactly one message, the progress text, may appear while the receipt renders.
            Assert.Equal(new[] { "Generuję wydruk" }, komunikaty);
            Assert.Contains("Nabywca " + id + " sp. z o.o.", tekst);
        }

        // zastępczy serwer SMTP (stubs/Smtp) na 127.0.0.1:`port`, trzymający przyjęte wiadomości w `katalog`
        static System.Diagnostics.Process SerwerSmtp(int port, string katalog)
        {
            // The catalog path is wrapped in quotes, so a temp path with spaces stays one
            // argument. For example, port 50123 gives `--port 50123 --katalog
            // "<temp>/smtp_3567891"`.
            var serwer = Zaslepka.Uruchom("Smtp", "--port " + port + " --katalog \"" + katalog + "\"");
            // Waits for the port before returning, so the program does not try to connect before
            // the stub listens. The caller owns the process and must kill it.
            Zaslepka.CzekajNaPort(port);
            return serwer;
        }

        // E-mail w oknie wydruku faktury: wydruk idzie na adres klienta przez serwer poczty z ustawień e-mail
        // zalogowanego użytkownika, który go odbiera
        [Fact]
        public void FakturaWyslanaEmailemPrzezSerwerZUstawienUzytkownika()
        {
            Ustawienia();
            string id = Faktura("Pióra wycieraczek");
            // The recipient address is written onto the document itself. The e-mail must go to
            // that address.
            ProgramFixture.Wykonaj("update zenvodor_wyp_dokumenty set dok_email='n" + id + "@example.com' where dok_id=" + id);
            // Binding a loopback listener to port 0 lets the operating system pick a free port. It
            // is read and released so the SMTP stub can take it.
            var wolny = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            wolny.Start();
            int port = ((System.Net.IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            string katalog = Path.Combine(Path.GetTempPath(), "smtp_" + id);
            // The logged-in user id is set to the same counter value that keys the e-mail settings
            // row rezhe_idh inserted next.
            ProgramFixture.Ustaw("programUzytkownikId", id);
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_handlowcyEmail (rezhe_idh, rezhe_nadawca, rezhe_smtp, rezhe_port, rezhe_ssl, rezhe_login, rezhe_haslo) values ("
                + id + ", 'serwis" + id + "@example.com', '127.0.0.1', " + port + ", 0, 'serwis', 'haslo')");
            string tekst = null;
            var serwer = SerwerSmtp(port, katalog);
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var d = Otworz("Sprzedaż - Faktura VAT", id);
                    tekst = Dokument(d);
                    ProgramFixture.Klik(d, "btPotwierdz");
                    d.Close();
                }, ProgramFixture.Obsluz<Program.wyslijEmail>(w => ProgramFixture.Klik(w, "btWyslij")));
            }
            finally { serwer.Kill(); }
            // Single() requires exactly one stored message in this test's own folder.
            string list = File.ReadAllText(Directory.GetFiles(katalog, "*.eml").Single());
            // Each base64 body part is joined back into one line, decoded as UTF-8 and
            // concatenated. The check below can then find the whole printout text in the mail.
            string tresc = string.Concat(System.Text.RegularExpressions.Regex.Matches(list, @"content-transfer-encoding: base64\r\n\r\n([A-Za-z0-9+/=\r\n]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                .Cast<System.Text.RegularExpressions.Match>().Select(m => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value.Replace("\r\n", "")))));
            Assert.Matches("From: .*serwis" + id + "@example.com", list);
            Assert.Contains("To: n" + id + "@example.com", list);
            Assert.Contains("Pióra wycieraczek", tresc);
            Assert.Contains(tekst, tresc);
        }

        // opcja wersji PRO naciśnięta w oknie wydruku wersji Standard (bez licencji): odmowa programu,
        // a okno, które opcja otwiera (`okno`), nigdy nie pokazane
        static void TylkoWPro(string przycisk, Func<Form, bool> okno)
        {
            Ustawienia();
            string id = Faktura("Akumulator 74Ah");
            bool otwarte = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var d = Otworz("Sprzedaż - Faktura VAT", id);
                // The e-mail field is filled directly, so btEmail is refused for the licence, not
                // for a missing address.
                d.email = "n" + id + "@example.com";
                ProgramFixture.Klik(d, przycisk);
                d.Close();
            }, f => { otwarte |= okno(f); return false; });
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            Assert.False(otwarte);
        }

        [Fact]
        public void PdfWWersjiStandardNiedostepny()
        {
            // File dialogs are recognised by a type name containing "CommonDialog".
            TylkoWPro("btDoPdf", f => f.GetType().FullName.Contains("CommonDialog"));
        }

        [Fact]
        public void EmailWWersjiStandardNiedostepny()
        {
            TylkoWPro("btEmail", f => f is Program.wyslijEmail);
        }

        // Eksport do księgowości > JPK_FA i JPK_VAT w menu okna głównego wersji Standard: odmowa, jpk.exe nie uruchomiony
        [Fact]
        public void JpkWWersjiStandardNiedostepny()
        {
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // The main form is built but not shown. Clicking the two menu items is enough to
                // reach their licence check.
                var f = new Program.Form1();
                ProgramFixture.Pole<ToolStripMenuItem>(f, "jPKFAToolStripMenuItem").PerformClick();
                ProgramFixture.Pole<ToolStripMenuItem>(f, "jPKVATToolStripMenuItem").PerformClick();
                f.Dispose();
            });
            // Exactly two refusals are expected, one per menu item, and nothing else.
            Assert.Equal(new[] { "Opcja dostępna tylko w wersji PRO.", "Opcja dostępna tylko w wersji PRO." }, komunikaty);
        }

        // Program > Eksport do księgowości w menu okna głównego: dokumenty magazynu jako plik EPP
        [Fact]
        public void EksportDoKsiegowosciZMenuProgramuDoPlikuEpp()
        {
            Ustawienia();
            string id = Faktura("Usługa lakiernicza");
            // The magazine symbol is derived from the id. It is stored as dok_nrroz on both
            // documents and as ProgramSymbolZlec, so the export selects only these two rows.
            string magazyn = "M" + id;
            // i korekta tej faktury: data faktury korygowanej w pliku tak jak inne daty, rrrrmmdd000000
            string korekta = Faktura("Usługa lakiernicza");
            ProgramFixture.Zapytanie("update zenvodor_wyp_dokumenty set dok_nrroz='" + magazyn + "', dok_mnem='FV', dok_status=1, dok_podtyp=0, dok_rodzaj=1, dok_katid=1, dok_odNetto=0, dok_nrOryginalu='', dok_doDokNrPelny='', dok_zaplaconoGotowka=123, dok_wartoscKosztNtowary=0, dok_wartoscKosztNuslugi=0 where dok_id in (" + id + ", " + korekta + ")");
            // The second invoice becomes a correction, with mnemonic FVkr and rodzaj -1, that
            // points to the first through dok_doDokId.
            ProgramFixture.Zapytanie("update zenvodor_wyp_dokumenty set dok_mnem='FVkr', dok_rodzaj=-1, dok_doDokId=" + id + " where dok_id=" + korekta);
            ProgramFixture.Ustaw("ProgramSymbolZlec", magazyn);
            string plik = Plik("ksiegowosc") + ".epp";
            string tekst = null;
            ToolStripMenuItem pozycja = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var f = new Program.Form1();
                pozycja = ProgramFixture.Pole<ToolStripMenuItem>(f, "eksportDoKsięgowościToolStripMenuItem");
                // The checks confirm that the menu is on the form and that the export item sits
                // under the Program menu, not elsewhere.
                Assert.Contains(ProgramFixture.Pole<MenuStrip>(f, "menuStrip1"), f.Controls.Cast<Control>());
                Assert.Same(ProgramFixture.Pole<ToolStripMenuItem>(f, "programToolStripMenuItem"), pozycja.OwnerItem);
                pozycja.PerformClick();
            }, f =>
            {
                // Any other window, here the save dialog, is answered by the fixture's file-choice
                // handler with the .epp path.
                if (!(f is Program.exportRach e)) return ProgramFixture.WybierzPlik(plik)(f);
                // The export window can reach the handler again after it has been handled. A
                // filled text means it was already processed.
                if (tekst != null) return true;
                ProgramFixture.Pole<ComboBox>(e, "cbZakresyDat").Text = "Dowolny";
                ProgramFixture.Pole<CheckBox>(e, "chFV").Checked = true;
                ProgramFixture.Klik(e, "btWylicz");
                tekst = ProgramFixture.Pole<TextBox>(e, "textDokumenty").Text;
                // Saving is queued through BeginInvoke, not clicked inline. The handler returns
                // first, and the save dialog that btZapisz opens then comes back to this handler's
                // first branch.
                e.BeginInvoke(new Action(() => ProgramFixture.Klik(e, "btZapisz")));
                return true;
            });
            // The confirmation message holds a line break followed by the chosen path.
            Assert.Contains("Zapisano w:\r\n" + plik, komunikaty);
            Assert.Contains("\"FS\"", tekst);
            Assert.Contains("\"FV FV " + id + "/2024\"", tekst);
            // The corrected invoice number is followed by its date as 20240506000000, the same
            // form as the file's other dates.
            Assert.Contains("\"FV " + id + "/2024\",20240506000000,", tekst);
            // The saved file must match the text box exactly when read in code page 1250.
            Assert.Equal(tekst, File.ReadAllText(plik, System.Text.Encoding.GetEncoding(1250)));
        }
    }
}
