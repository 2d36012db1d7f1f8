/*
 * xUnit tests that drive the program's WinForms forms end to end against its test database. Each
 * test seeds customers, goods or orders with raw SQL, opens forms through ProgramFixture on its
 * form thread and clicks their buttons. It then checks the rows written and the messages collected
 * during the run. KlientITowar, Zapisz, Wystaw and Wypelnij form the common path: seed rows, open
 * an fv form, set the customer, add goods by barcode, press Zapisz and return the dok_id read
 * before saving. A static counter shared by every helper keeps seeded ids apart, while
 * TabeleSubiekta and WTrybieSubiekta prepare the cooperation-mode schema once and switch its
 * settings only for one run. Form handlers typed Func<Form, bool> are chained with ||, so each
 * form that appears is offered to them in order until one returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Dokumenty sprzedaży i magazynowe (fv), ich rozliczenie (fvRozlicz) i wystawianie ich w Subiekcie GT (WystawianieDokumentow)
    [Collection("Program")]
    public class SprzedazTests
    {
        /// <summary>
        /// Seed for every id the tests generate, shared by all helpers here and raised only through
        /// Interlocked.Increment. The cast applies before the multiplication, so the start is the
        /// tick remainder times 10, somewhere in 0 to 999990, and differs from run to run. For
        /// example, a remainder of 12345 gives 123450, and the first KlientITowar call then uses id
        /// 700000 + 123451 = 823451.
        /// </summary>
        static int licznik = (int)(DateTime.Now.Ticks % 100000) * 10;

        // nabywca i towar z własnym kodem kreskowym (oba pod jednym nowym id); zwraca id i kod kreskowy
        static Tuple<int, string> KlientITowar(decimal brutto)
        {
            // One id serves both the customer row and the goods row, so the symbols KH<id> and
            // TW<id> and the barcode 590<id> all derive from it; id 823451 gives the barcode
            // 590823451.
            int id = 700000 + System.Threading.Interlocked.Increment(ref licznik);
            string kod = "590" + id;
            // The customer gets a fixed street, postal code and town and kh_zablokowany 0; the
            // empty NIP, phone and e-mail are inserted as empty strings.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_nip, kh_Ulica, kh_NrDomu, kh_NrLokalu, kh_kod, kh_miasto, kh_telefon, kh_email, kh_zablokowany) values ("
                + id + ", 'KH" + id + "', 'Klient " + id + "', 'Klient " + id + " sp. z o.o.', '', 'Polna', '1', '', '00-001', 'Warszawa', '', '', 0)");
            // The gross price is formatted with InvariantCulture so the SQL always gets a decimal
            // point, e.g. 307.50 rather than 307,50. The net columns are fixed at 0 and 10, and
            // the VAT id is looked up by vat_Stawka=23, so a gross of 123 is expected to come back
            // as 100 net on a saved position.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__towary (tw_id, tw_aktywny, tw_cenaBrutto, tw_cenaNetto, tw_cenaNettoEwidencyjna, tw_del, tw_jm, tw_kodKreskowy1, tw_nazwa, tw_opis, tw_rodzaj, tw_symbol, tw_vatid) values ("
                + id + ", 1, " + brutto.ToString(CultureInfo.InvariantCulture) + ", 0, 10, 0, 'szt.', '" + kod + "', 'Towar " + id + "', '', 1, 'TW" + id + "', "
                + "(select vat_id from zenvodor_wyp__sl_vat where vat_Stawka=23))");
            // Item1 is the shared id used as khId; Item2 is the barcode that Wypelnij types into
            // the search box.
            return Tuple.Create(id, kod);
        }

        // okno dokumentu tak, jak zostawia je wywołujący: nabywca wybrany, towary dodane kodem kreskowym
        static void Wypelnij(Program.fv okno, int khId, string kod)
        {
            // A khId of 0 leaves the customer fields as they are, which lets callers add a further
            // barcode to a filled form or keep a form with no customer, as
            // DokumentBezKlientaNieJestZapisany needs.
            if (khId != 0)
            {
                okno.textKhId.Text = khId.ToString();
                okno.lbSymbol.Text = "KH" + khId;
            }
            // The search box is reached by name through ProgramFixture.Pole, and its KeyDown
            // handler is called directly with Keys.Return instead of sending a real keystroke.
            var szukaj = ProgramFixture.Pole<TextBox>(okno, "textSzukaj");
            szukaj.Text = kod;
            ProgramFixture.Wywolaj(okno, "textSzukaj_KeyDown", szukaj, new KeyEventArgs(Keys.Return));
            // DoEvents lets messages queued by the handler run before the caller goes on, so the
            // next step sees the form after the barcode was handled.
            Application.DoEvents();
        }

        // zakładka Sprzedaż > "Faktura VAT" w uruchomionym programie po zalogowaniu: okno, które otwiera okno główne, nabywca
        // wybrany, towar dodany po kodzie kreskowym, Zapisz; lista zakładki pokazuje potem dokument
        [Fact]
        public void FakturaZapisanaZOknaSprzedazyWracaNaListe()
        {
            // Gross 123 at the 23 rate is what the assertions below rely on: 123 on the document
            // and 100 net on its single position.
            var kt = KlientITowar(123m);
            // Set before Form1 is built, so the run starts with the Sprzedaż choice.
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            string dokId = null;
            var lista = new List<string>();
            // Both handlers are built outside the form thread and combined into one predicate
            // below. dokId is captured from the fv form before Zapisz is clicked, because that is
            // the only way the test learns which document was written.
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj"));
            var faktura = ProgramFixture.Obsluz<Program.fv>(okno =>
            {
                dokId = okno.dok_id;
                Wypelnij(okno, kt.Item1, kt.Item2);
                ProgramFixture.Klik(okno, "btZapisz");
            });
            // Form1 is shown, the Sprzedaż tab is activated and ribbonButton47 is pressed; the fv
            // form it opens is filled and saved by the faktura handler. dgvSprzedazFV is read only
            // after that, so the new document must already be on the list.
            ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                // First throws when no tab is titled Sprzedaż, which fails the test instead of
                // pressing a button on another tab.
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Sprzedaż");
                Application.DoEvents();
                ProgramFixture.Klik(form, "ribbonButton47");
                // Each row becomes id|type|gross with two invariant decimals, e.g.
                // <dokId>|FV|123.00, the exact string checked at the end.
                foreach (DataGridViewRow w in ProgramFixture.Pole<DataGridView>(form, "dgvSprzedazFV").Rows)
                    lista.Add(w.Cells["dok_id"].Value + "|" + w.Cells["Typ"].Value + "|" + Convert.ToDecimal(w.Cells["Razem Brutto"].Value).ToString("0.00", CultureInfo.InvariantCulture));
                form.Close();
            }, f => zaloguj(f) || faktura(f));
            // The header is looked up by the id captured before saving; exactly one row shows the
            // save inserted it once.
            var dok = ProgramFixture.Zapytanie("select dok_mnem, dok_khid, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            Assert.Equal(1, dok.Rows.Count);
            Assert.Equal("FV", dok.Rows[0]["dok_mnem"].ToString());
            Assert.Equal(kt.Item1.ToString(), dok.Rows[0]["dok_khid"].ToString());
            Assert.Equal(123m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            var poz = ProgramFixture.Zapytanie("select dokp_cenaNettoPo from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId);
            Assert.Equal(1, poz.Rows.Count);
            // 100 net is the 123 gross divided by 1.23.
            Assert.Equal(100m, Convert.ToDecimal(poz.Rows[0]["dokp_cenaNettoPo"]));
            Assert.Contains(dokId + "|FV|123.00", lista);
        }

        // towar ze stawką UE na fakturze liczonej od brutto: jego wartość wchodzi do razem netto i brutto zapisanego dokumentu
        [Fact]
        public void TowarZeStawkaUeWSumieFakturyOdBrutto()
        {
            // Deleting id 1004 first lets the insert run again on a database kept from an earlier
            // run; the added rate has symbol ue and vat_Stawka 0.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__sl_vat where vat_id=1004; insert into zenvodor_wyp__sl_vat (vat_id, vat_symbol, vat_nazwa, vat_Stawka, vat_CzyWidoczna, vat_PozDomyslna) values (1004, 'ue', 'ue', 0, 1, 6)");
            var kt = KlientITowar(123m);
            var ue = KlientITowar(50m);
            // Only the second goods moves to rate 1004; the first keeps the 23 rate from
            // KlientITowar.
            ProgramFixture.Wykonaj("update zenvodor_wyp__towary set tw_vatid=1004 where tw_id=" + ue.Item1);
            // Wystaw sets the customer and the first barcode; the extra action then adds the
            // second barcode with khId 0, so the customer stays unchanged.
            string dokId = Wystaw("10", kt.Item1, kt.Item2, okno => Wypelnij(okno, 0, ue.Item2));
            var dok = ProgramFixture.Zapytanie("select dok_wartoscNetto, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            // Expected sums are net 100 + 50 = 150 and gross 123 + 50 = 173. The 0 rate adds no
            // tax, so the ue position has to be counted in both totals.
            Assert.Equal(150m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscNetto"]));
            Assert.Equal(173m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
        }

        // okno dokumentu tak, jak tworzy je wywołujący, pokazane, wypełnione i zapisane; zwraca id dokumentu
        static string Zapisz(Func<Program.fv> nowe, Action<Program.fv> wypelnij, List<string> komunikaty = null)
        {
            // The caller builds the form in nowe, so new documents, edited documents and
            // corrections share one save path. dokId is read right after the form is shown and
            // before Zapisz, so it is returned even when the save is refused.
            string dokId = null;
            var k = ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(nowe());
                dokId = okno.dok_id;
                // A null wypelnij saves the form exactly as it opened, which
                // KorektaOdwracaIlosciDokumentu relies on.
                if (wypelnij != null) wypelnij(okno);
                ProgramFixture.Klik(okno, "btZapisz");
                // Close is called after Zapisz whether or not the save succeeded.
                okno.Close();
            });
            // Messages are copied only when a list was passed, so callers that do not check
            // messages can leave it out.
            if (komunikaty != null) komunikaty.AddRange(k);
            return dokId;
        }

        // okno tak, jak otwiera je Form1 dla nowego dokumentu danego rodzaju, wypełnione i zapisane; zwraca id dokumentu
        static string Wystaw(string dokTyp, int khId, string kod, Action<Program.fv> przedZapisem = null, List<string> komunikaty = null)
        {
            // Only dok_typ is set on the new form. The customer and barcode always come first and
            // przedZapisem runs after them, so any extra step sees a form that already has a
            // customer and the first goods.
            return Zapisz(() => new Program.fv { dok_typ = dokTyp }, okno =>
            {
                Wypelnij(okno, khId, kod);
                if (przedZapisem != null) przedZapisem(okno);
            }, komunikaty);
        }

        // "Rabat na wszystko" w oknie dokumentu: 10 % z okna Rabat staje w pozycji i obniża zapisany dokument
        [Fact]
        public void RabatNaWszystkoObnizaPozycjeDokumentu()
        {
            var kt = KlientITowar(123m);
            string dokId = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // The form is built here rather than through Wystaw, because a Rabat form has to
                // be answered while this form is still open.
                var okno = ProgramFixture.Pokaz(new Program.fv { dok_typ = "10" });
                dokId = okno.dok_id;
                Wypelnij(okno, kt.Item1, kt.Item2);
                // Index 1 of cbRabatNanies is picked after the goods is on the form; the Rabat
                // form that follows is answered by the handler below.
                ProgramFixture.Pole<ComboBox>(okno, "cbRabatNanies").SelectedIndex = 1;
                ProgramFixture.Klik(okno, "btZapisz");
                okno.Close();
            }, f =>
            {
                // Any other form is declined. For Rabat the handler enters 10 and sets
                // DialogResult OK, which closes it as confirmed.
                if (!(f is Program.Rabat r)) return false;
                r.nrRabat.Value = 10;
                r.DialogResult = DialogResult.OK;
                return true;
            });
            var poz = ProgramFixture.Zapytanie("select dokp_rabat, dokp_cenaBruttoPo from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId);
            Assert.Equal(10m, Convert.ToDecimal(poz.Rows[0]["dokp_rabat"]));
            // 123 less 10 % is 123 × 0.9 = 110.7, expected both on the position and as the
            // document total.
            Assert.Equal(110.7m, Convert.ToDecimal(poz.Rows[0]["dokp_cenaBruttoPo"]));
            Assert.Equal(110.7m, Convert.ToDecimal(ProgramFixture.Zapytanie("select dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows[0][0]));
        }

        // "Rabat na usługi" w wersji Standard to opcja PRO: po komunikacie towar dodany potem wchodzi do sumy dokumentu
        [Fact]
        public void RabatNaUslugiWWersjiStandardNieZatrzymujeSumowania()
        {
            var kt = KlientITowar(123m);
            var drugi = KlientITowar(50m);
            string dokId = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(new Program.fv { dok_typ = "10" });
                dokId = okno.dok_id;
                Wypelnij(okno, kt.Item1, kt.Item2);
                // Index 2 is picked after the first goods. The handler only confirms Rabat, and
                // the PRO-only message is expected among the collected ones.
                ProgramFixture.Pole<ComboBox>(okno, "cbRabatNanies").SelectedIndex = 2;
                // The second goods is added after that message, and the total 123 + 50 = 173 shows
                // it was summed at its full price.
                Wypelnij(okno, 0, drugi.Item2);
                ProgramFixture.Klik(okno, "btZapisz");
                okno.Close();
            }, f =>
            {
                if (!(f is Program.Rabat r)) return false;
                r.DialogResult = DialogResult.OK;
                return true;
            });
            // The message must appear, yet the run must go on to save the document with both
            // positions.
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            Assert.Equal(173m, Convert.ToDecimal(ProgramFixture.Zapytanie("select dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows[0][0]));
        }

        /// <summary>
        /// khId 0 leaves the form without a customer. The save must report Wybierz Klienta, and the
        /// id read from the form must have no row in the document table.
        /// </summary>
        [Fact]
        public void DokumentBezKlientaNieJestZapisany()
        {
            var kt = KlientITowar(50m);
            var komunikaty = new List<string>();
            string dokId = Wystaw("10", 0, kt.Item2, null, komunikaty);
            Assert.Contains("Wybierz Klienta", komunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select dok_id from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows.Count);
        }

        /// <summary>
        /// dodawanie=false with the saved dok_id reopens the document, and the second barcode is
        /// added without touching the customer. One header with the first customer, two positions
        /// and gross 123 + 246 = 369 are expected.
        /// </summary>
        [Fact]
        public void PoprawionyDokumentZapisujeNowePozycje()
        {
            var kt = KlientITowar(123m);
            var drugi = KlientITowar(246m);
            string dokId = Wystaw("10", kt.Item1, kt.Item2);
            Zapisz(() => new Program.fv { dodawanie = false, dok_id = dokId }, okno => Wypelnij(okno, 0, drugi.Item2));
            var dok = ProgramFixture.Zapytanie("select dok_khid, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            Assert.Equal(1, dok.Rows.Count);
            Assert.Equal(kt.Item1.ToString(), dok.Rows[0]["dok_khid"].ToString());
            Assert.Equal(369m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            Assert.Equal(2, ProgramFixture.Zapytanie("select dokp_id from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId).Rows.Count);
        }

        // dokument bez pojazdu (pusty dok_pojid, jak zostawia go synchronizacja WF-Mag): zapis jego nagłówka nie przechodzi,
        // a pozycje zostają takie, jak przed zapisem
        [Fact]
        public void NieudanyZapisNaglowkaNieZmieniaPozycji()
        {
            var kt = KlientITowar(123m);
            var drugi = KlientITowar(246m);
            string dokId = Wystaw("10", kt.Item1, kt.Item2);
            // Clearing dok_pojid makes the header save report a message starting with Błąd:
            // Dokument zapisz. The test then expects the single position and the 123 gross from
            // the first save, so the added 246 goods must not be kept.
            ProgramFixture.Wykonaj("update zenvodor_wyp_dokumenty set dok_pojid=null where dok_id=" + dokId);
            var komunikaty = new List<string>();
            Zapisz(() => new Program.fv { dodawanie = false, dok_id = dokId }, okno => Wypelnij(okno, 0, drugi.Item2), komunikaty);
            Assert.Contains(komunikaty, k => k.StartsWith("Błąd: Dokument zapisz"));
            Assert.Equal(1, ProgramFixture.Zapytanie("select dokp_id from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId).Rows.Count);
            Assert.Equal(123m, Convert.ToDecimal(ProgramFixture.Zapytanie("select dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows[0][0]));
        }

        /// <summary>
        /// A correction is built from a saved source: dok_rodzaj -1, zZamowienia and zl_id pointing
        /// at the source, saved without changes. It must be FVkr, linked back through dok_doDokId,
        /// with gross -123 and quantity -1, the source's 123 and 1 negated.
        /// </summary>
        [Fact]
        public void KorektaOdwracaIlosciDokumentu()
        {
            var kt = KlientITowar(123m);
            string zrodlo = Wystaw("10", kt.Item1, kt.Item2);
            string dokId = Zapisz(() => new Program.fv { dok_typ = "10", dok_rodzaj = "-1", zZamowienia = true, zl_id = zrodlo }, null);
            var dok = ProgramFixture.Zapytanie("select dok_mnem, dok_rodzaj, dok_doDokId, dok_khid, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            Assert.Equal(1, dok.Rows.Count);
            Assert.Equal("FVkr", dok.Rows[0]["dok_mnem"].ToString());
            Assert.Equal(zrodlo, dok.Rows[0]["dok_doDokId"].ToString());
            Assert.Equal(-123m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            Assert.Equal(-1m, Convert.ToDecimal(ProgramFixture.Zapytanie("select dokp_ilosc from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId).Rows[0][0]));
        }

        /// <summary>
        /// With Przelew as payment the saved document has no settlement row yet. Saving fvRozlicz
        /// for it must add exactly one row paying the full 123 and record 123 in
        /// dok_zaplaconoPrzelew.
        /// </summary>
        [Fact]
        public void PrzelewRozliczonyWOknieRozliczen()
        {
            var kt = KlientITowar(123m);
            string dokId = Wystaw("10", kt.Item1, kt.Item2, okno => ProgramFixture.Pole<ComboBox>(okno, "cbPlatnosc").Text = "Przelew");
            Assert.Equal(0, ProgramFixture.Zapytanie("select ro_id from zenvodor_wyp_rozliczenia where ro_dokid=" + dokId).Rows.Count);
            ProgramFixture.NaWatkuOkien(() =>
            {
                var rozlicz = ProgramFixture.Pokaz(new Program.fvRozlicz { dok_id = dokId });
                ProgramFixture.Klik(rozlicz, "btZapisz");
                rozlicz.Close();
            });
            var ro = ProgramFixture.Zapytanie("select ro_typ, ro_splata, ro_khid from zenvodor_wyp_rozliczenia where ro_dokid=" + dokId);
            Assert.Equal(1, ro.Rows.Count);
            Assert.Equal("200", ro.Rows[0]["ro_typ"].ToString());
            Assert.Equal(123m, Convert.ToDecimal(ro.Rows[0]["ro_splata"]));
            Assert.Equal(123m, Convert.ToDecimal(ProgramFixture.Zapytanie("select dok_zaplaconoPrzelew from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows[0][0]));
        }

        // zestawienia okna dokumentu (ZestawieniaWynik) dla jego towaru i nabywcy: ruch towaru, historia jego cen
        // dla nabywcy i towary nabywcy, każde znajduje zapisany dokument
        [Fact]
        public void ZestawieniaTowaruIKlientaZOknaDokumentu()
        {
            var kt = KlientITowar(123m);
            string dokId = Wystaw("10", kt.Item1, kt.Item2);
            var wyniki = new List<string>();
            // The saved document is reopened with dodawanie=false, and the first goods row is made
            // current so all three menu items work from that goods and its document.
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(new Program.fv { dodawanie = false, dok_id = dokId });
                var towary = ProgramFixture.Pole<DataGridView>(okno, "dgvTowary");
                towary.CurrentCell = towary.Rows[0].Cells["nazwa"];
                foreach (string menu in new[] { "ruchTowaruSprzedażToolStripMenuItem", "historiaCenToolStripMenuItem1", "sprzedażzakupKlientaToolStripMenuItem" })
                    ProgramFixture.Klik(okno, menu);
                okno.Close();
            }, f =>
            {
                // Each ZestawieniaWynik form is read and closed by the handler. Only the title up
                // to the first colon is kept, so whatever follows it does not affect the match,
                // and each row gives its type and quantity.
                if (!(f is Program.ZestawieniaWynik z)) return false;
                wyniki.Add(z.Text.Split(':')[0] + ": " + string.Join(";", ProgramFixture.Pole<DataGridView>(z, "dgvWynik").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Typ"].Value + " " + Convert.ToDecimal(r.Cells["Ilość"].Value).ToString("0", CultureInfo.InvariantCulture))));
                z.Close();
                return true;
            });
            // No message may appear, and the three results must come in the order the items were
            // clicked, each listing the single FV with quantity 1.
            Assert.Empty(komunikaty);
            Assert.Equal(new[] { "Ruch towaru: FV 1", "Historia cen: FV 1", "Towary kontrahenta: FV 1" }, wyniki);
        }

        // tabele Subiekta GT (programu, z którym współpracuje), raz w bazie testów
        internal static void TabeleSubiekta()
        {
            // Counts tables named sl_Magazyn in the schema whose lowercased name equals the test
            // database name. Only a count of "0" loads the SQL script from the repository's stubs
            // folder, so later calls find the table and skip the load.
            if (ProgramFixture.Zapytanie("select count(*) from information_schema.tables where table_name='sl_Magazyn' and lower(table_schema)='" + ProgramFixture.Baza.ToLower() + "'").Rows[0][0].ToString() == "0")
                ProgramFixture.Wykonaj(System.IO.File.ReadAllText(System.IO.Path.Combine(Zaslepka.Repozytorium, "stubs", "SqlServer", "SubiektGT.sql")));
        }

        // praca `praca` w trybie Subiekt GT (magazyn `magazyn`), potem ustawienia takie, jak były
        static List<string> WTrybieSubiekta(string magazyn, Action praca, Func<Form, bool> okno = null)
        {
            // The schema is ensured before any setting changes.
            TabeleSubiekta();
            // Both settings are read before they are changed, so the finally block restores
            // exactly those values even when praca throws or an assertion inside it fails.
            object wspolpraca = ProgramFixture.Ustawienie("programWspolpraca"), symbol = ProgramFixture.Ustawienie("SubiektMagazynSymbol");
            try
            {
                ProgramFixture.Ustaw("programWspolpraca", "Subiekt GT lub Rewizor GT");
                ProgramFixture.Ustaw("SubiektMagazynSymbol", magazyn);
                // The form handler goes through unchanged, and the messages of the run are
                // returned to the caller.
                return ProgramFixture.NaWatkuOkien(praca, okno);
            }
            finally
            {
                ProgramFixture.Ustaw("programWspolpraca", wspolpraca);
                ProgramFixture.Ustaw("SubiektMagazynSymbol", symbol);
            }
        }

        // start w trybie Subiekt GT: sprawdzenie licencji czyta własną firmę Subiekta (bez NIP po pierwszym starcie Subiekta), program działa jako demo bez błędu
        [Fact]
        public void StartWTrybieSubiektaDzialaJakoDemo()
        {
            string tytul = null;
            // sqlProgram is switched through AppSettingManager, apart from the two settings
            // WTrybieSubiekta changes, and it is reset in finally to the standalone value.
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Subiekt GT lub Rewizor GT");
            try
            {
                var komunikaty = WTrybieSubiekta("MAG", () =>
                {
                    var form = ProgramFixture.Pokaz(new Program.Form1());
                    tytul = form.Text;
                    form.Close();
                }, ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
                // Only messages starting with Błąd fail the test; any other message is allowed.
                Assert.DoesNotContain(komunikaty, k => k.StartsWith("Błąd"));
            }
            finally { Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex"); }
            // The title is captured before the form closes and must contain " - DEMO".
            Assert.Contains(" - DEMO", tytul);
        }

        // wystawienie zlecenia serwisowego w Subiekcie GT staje z komunikatem programu, gdy wybranego magazynu nie ma w Subiekcie
        [Fact]
        public void WystawienieDoSubiektaBezMagazynuZatrzymane()
        {
            // WystawianieDokumentow is shown modally with the store symbol XYZ, and the run must
            // report a message starting with Brak magazynu.
            var komunikaty = WTrybieSubiekta("XYZ", () =>
            {
                var okno = new Program.WystawianieDokumentow();
                okno.rodzajWydruku = "Zlecenie serwisowe - serwis";
                okno.rodzajDokumentuZewnetrznego = "FV";
                okno.id = "1";
                okno.ShowDialog();
            });
            Assert.Contains(komunikaty, k => k.StartsWith("Brak magazynu"));
        }

        // zlecenie w trybie Subiekt GT, najnowsze na liście (numer jak nadaje program: data i czas): klient i towar Subiekta (23 %, 123 zł) x2
        // z rabatem 10 % i usługa jednorazowa 50 zł (23 %)
        static string ZlecenieSubiekta()
        {
            TabeleSubiekta();
            // These ids start at 800000 on the same counter, and one id again serves the customer,
            // its address and the goods.
            int id = 800000 + System.Threading.Interlocked.Increment(ref licznik);
            // The order id is the current time to the millisecond in yyMMddHHmmssfff form, 15
            // digits inserted as a number, so a later order gets a larger id.
            string zlId = DateTime.Now.ToString("yyMMddHHmmssfff");
            ProgramFixture.Wykonaj("insert into kh__Kontrahent (kh_Id, kh_Symbol, kh_Nazwa, kh_NazwaPelna, kh_NIP, kh_Telefon, kh_EMail, kh_Zablokowany) values ("
                + id + ", 'GT" + id + "', 'Klient GT " + id + "', 'Klient GT " + id + " sp. z o.o.', '', '', '', 0)");
            // The address row points at the customer through adr_IdObiektu, which carries the same
            // id.
            ProgramFixture.Wykonaj("insert into adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_NIP, adr_Telefon) values ("
                + id + ", " + id + ", 1, 'Klient GT " + id + "', 'Klient GT " + id + " sp. z o.o.', 'Polna', '1', '', '00-001', 'Warszawa', '', '')");
            ProgramFixture.Wykonaj("insert into tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdVatSp, tw_JednMiary) values (" + id + ", 'TW" + id + "', 'Olej " + id + "', '', 1, 100001, 'szt.')");
            // Status, kind and subtype are all 11, and both dates are today. zl_program SerwisGT
            // and zl_przeznaczenie Samochody match what WystawZeZlecenia selects.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nr, zl_nrpelny, zl_khid, zl_status, zl_rodzaj, zl_podtyp, zl_program, zl_przeznaczenie, zl_dataOtwarcia, zl_dataZamkniecia, zl_dokid, zl_doknrpelny, zl_uwagi, zl_przebieg, zl_Rezerwacja, zl_nrroz) values ("
                + zlId + ", 1, 'ZL " + id + "', " + id + ", 11, 11, 11, 'SerwisGT', 'Samochody', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '', '', '', '', '', '"
                + ProgramFixture.Ustawienie("ProgramSymbolZlec") + "')"); // oddział, w którym zapisuje je program
            // Position ids are the order id with the digit 1 or 2 appended. The T line is 2 × 123
            // with 10 % off, 221.40 gross, and the J line is 1 × 50, so the order totals 271.40.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZleceniaPozycje (zlp_id, zlp_zlid, zlp_lp, zlp_rodzaj, zlp_twid, zlp_Nazwa, zlp_Opis, zlp_ilosc, zlp_cenaBrutto, zlp_rabat, zlp_vatid, zlp_mechanik) values ("
                + zlId + "1, " + zlId + ", 1, 'T', " + id + ", 'Olej " + id + "', '', 2, 123, 10, 100001, ''), ("
                + zlId + "2, " + zlId + ", 2, 'J', 0, 'Wymiana oleju', '', 1, 50, 0, 100001, '')");
            return zlId;
        }

        // przycisk SerwisGT `przycisk` przy zaznaczonym zleceniu w trybie Subiekt GT; zwraca numer dokumentu, który potem pokazuje lista zleceń
        static string WystawZeZlecenia(string zlId, string przycisk)
        {
            // Program and purpose are set so that the main window lists SerwisGT orders for
            // Samochody, matching the seeded order.
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            string dokument = null;
            // lista zleceń okna głównego z wyczyszczonymi filtrami, zaznaczone zlecenie
            Func<Program.Form1> lista = () =>
            {
                var f = ProgramFixture.ListaZlecen(zlId);
                return f;
            };
            // Form1 is built twice: once to press the button on the selected order, and again
            // after disposing it, so the Dokument cell is read from a freshly loaded list that
            // shows the issued document.
            var komunikaty = WTrybieSubiekta("MAG", () =>
            {
                var f = lista();
                ProgramFixture.Klik(f, przycisk);
                f.Dispose();
                f = lista();
                dokument = ProgramFixture.Pole<DataGridView>(f, "dgvSerwisGt").CurrentRow.Cells["Dokument"].Value.ToString();
                f.Dispose();
            }, f => f is Program.WystawianieDokumentow);
            // Any message fails the test, since issuing is expected to pass without one.
            Assert.Empty(komunikaty);
            return dokument;
        }

        // SerwisGT > "Faktura VAT" do zaznaczonego zlecenia w trybie Subiekt GT: Subiekt zapisuje FS z numerem i pozycjami zlecenia,
        // a lista zleceń pokazuje jej numer
        [Fact]
        public void FakturaSubiektaZeZleceniaWidocznaNaLiscieZlecen()
        {
            string zlId = ZlecenieSubiekta();
            string dokument = WystawZeZlecenia(zlId, "ribbonButton33");
            // The issued document is found by its subtitle Zlecenie: <zlId>, which also shows the
            // order id reached it.
            var dok = ProgramFixture.Zapytanie("select dok_Id, dok_NrPelny, dok_PlatnikId, dok_WartBrutto from dok__Dokument where dok_Podtytul='Zlecenie: " + zlId + "'");
            Assert.Equal(1, dok.Rows.Count);
            // The number must be FS, digits, a slash and the current year.
            Assert.Matches(@"^FS \d+/" + DateTime.Today.Year + "$", dok.Rows[0]["dok_NrPelny"].ToString());
            // 271.40 = 2 × 123 × 0.9 + 50.
            Assert.Equal(271.40m, Convert.ToDecimal(dok.Rows[0]["dok_WartBrutto"]));
            Assert.Equal(2, ProgramFixture.Zapytanie("select ob_Id from dok_Pozycja where ob_DokHanId=" + dok.Rows[0]["dok_Id"]).Rows.Count);
            var zl = ProgramFixture.Zapytanie("select zl_khid, zl_dokid, zl_doknrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId);
            // Payer, id and number must match both ways: the order stores the document's id and
            // full number, and the list shows that same number.
            Assert.Equal(zl.Rows[0]["zl_khid"].ToString(), dok.Rows[0]["dok_PlatnikId"].ToString());
            Assert.Equal(dok.Rows[0]["dok_Id"].ToString(), zl.Rows[0]["zl_dokid"].ToString());
            Assert.Equal(dok.Rows[0]["dok_NrPelny"].ToString(), zl.Rows[0]["zl_doknrpelny"].ToString());
            Assert.Equal(dok.Rows[0]["dok_NrPelny"].ToString(), dokument);
        }

        // SerwisGT > "Paragon" przy rodzaju paragonów z pierwszego startu: Subiekt zapisuje zwykły paragon PA
        [Fact]
        public void ParagonSubiektaZeZleceniaPoPierwszymStarcie()
        {
            string zlId = ZlecenieSubiekta();
            // SubiektParagony goes back to its default before issuing. The returned number must
            // then be PA, digits, a slash and the current year.
            ProgramFixture.Ustaw("SubiektParagony", ProgramFixture.Domyslne("SubiektParagony"));
            Assert.Matches(@"^PA \d+/" + DateTime.Today.Year + "$", WystawZeZlecenia(zlId, "ribbonButton34"));
        }

        // Optyk > "Rezerwacja" zaznaczonego zlecenia w trybie Subiekt GT, naciśnięta dwa razy: towar zarezerwowany i odrezerwowany
        // w magazynie programu, rezerwacja w drugim magazynie Subiekta bez zmian
        [Fact]
        public void RezerwacjaZleceniaOptykaTylkoWMagazynieProgramu()
        {
            string zlId = ZlecenieSubiekta();
            // Setting zl_program to Optyk moves the seeded order onto the Optyk list.
            ProgramFixture.Wykonaj("update zenvodor_wyp_SerZlecenia set zl_program='Optyk' where zl_id=" + zlId);
            // The goods id of the T line is needed to read its stock rows.
            string tw = ProgramFixture.Zapytanie("select zlp_twid from zenvodor_wyp_SerZleceniaPozycje where zlp_rodzaj='T' and zlp_zlid=" + zlId).Rows[0][0].ToString();
            // Store 2 is inserted only when absent, so reruns do not repeat its id.
            ProgramFixture.Wykonaj("insert into sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa) select 2, 'MG2', 'Magazyn drugi' where not exists (select 1 from sl_Magazyn where mag_Id=2)");
            // Store 1 holds 10 with nothing reserved, and store 2 holds 10 with 5 reserved; only
            // store 1 is expected to change.
            ProgramFixture.Wykonaj("insert into tw_Stan (st_TowId, st_MagId, st_Stan, st_StanRez) values (" + tw + ", 1, 10, 0), (" + tw + ", 2, 10, 5)");
            // Reads reserved amounts ordered by store id and joins them, e.g. "2 5" for 2 reserved
            // in store 1 and 5 in store 2.
            Func<string> rezerwacja = () => string.Join(" ", ProgramFixture.Zapytanie("select st_StanRez from tw_Stan where st_TowId=" + tw + " order by st_MagId").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0]).ToString("0")));
            var rezerwacje = new List<string>();
            ProgramFixture.Ustaw("programWybrany", "Optyk");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            // SubiektMagazyn "1" picks store 1 for the program, and it is put back to its default
            // in finally.
            ProgramFixture.Ustaw("SubiektMagazyn", "1");
            try
            {
                // Assert.Empty wraps the run, so any message shown during it fails the test.
                Assert.Empty(WTrybieSubiekta("MAG", () =>
                {
                    var f = ProgramFixture.ListaZlecen(zlId, true);
                    // ustawienia SQL okna, jak wczytuje je start programu
                    ProgramFixture.Pole<TextBox>(f, "textserver").Text = "127.0.0.1,1433";
                    ProgramFixture.Pole<TextBox>(f, "textbaza").Text = ProgramFixture.Baza;
                    ProgramFixture.Pole<TextBox>(f, "textuser").Text = "sa";
                    var dgv = ProgramFixture.Pole<DataGridView>(f, "dgvOptyk");
                    // Wiersz finds the grid row whose zl_id is the order; making its Numer cell
                    // current selects that order for the button.
                    dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "zl_id", zlId).Cells["Numer"];
                    // The first press must reserve the order's 2 units in store 1 ("2 5"), and the
                    // second must release them ("0 5"). Store 2 stays at 5 both times.
                    ProgramFixture.Klik(f, "ribbonButton164");
                    rezerwacje.Add(rezerwacja());
                    ProgramFixture.Klik(f, "ribbonButton164");
                    rezerwacje.Add(rezerwacja());
                    f.Dispose();
                }));
            }
            finally { ProgramFixture.Ustaw("SubiektMagazyn", ProgramFixture.Domyslne("SubiektMagazyn")); }
            Assert.Equal(new[] { "2 5", "0 5" }, rezerwacje);
        }

        // towary wstawione na fakturę z listy towarów ("Dodaj towar") w trybie Subiekt GT: okno ilości i ceny bierze własną stawkę
        // VAT towaru Subiekta (23 % i 8 %, symbole "23", "8" jak w Subiekcie), a faktura sumuje obie pozycje
        [Fact]
        public void TowarZListyTowarowNaFakturzeZeStawkaVatTowaru()
        {
            TabeleSubiekta();
            int kh = 800000 + System.Threading.Interlocked.Increment(ref licznik);
            ProgramFixture.Wykonaj("insert into kh__Kontrahent (kh_Id, kh_Symbol, kh_Nazwa, kh_NazwaPelna, kh_NIP, kh_Telefon, kh_EMail, kh_Zablokowany) values ("
                + kh + ", 'GT" + kh + "', 'Klient GT " + kh + "', 'Klient GT " + kh + "', '', '', '', 0)");
            var towary = new List<int>();
            // Two goods, one per VAT id. The first gets gross 123 and the second 108, both with
            // 100 in tc_CenaNetto1 and stock 10 in store 1.
            foreach (int vat in new[] { 100001, 100002 })
            {
                int tw = 800000 + System.Threading.Interlocked.Increment(ref licznik);
                ProgramFixture.Wykonaj("insert into tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdVatSp, tw_JednMiary, tw_Zablokowany) values (" + tw + ", 'TW" + tw + "', 'Towar " + tw + "', '', 1, " + vat + ", 'szt.', 0)");
                ProgramFixture.Wykonaj("insert into tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaNetto1, tc_CenaBrutto1) values (" + tw + ", " + tw + ", 10, 100, " + (vat == 100001 ? 123 : 108) + ")");
                ProgramFixture.Wykonaj("insert into tw_Stan (st_TowId, st_MagId, st_Stan, st_StanRez) values (" + tw + ", 1, 10, 0)");
                towary.Add(tw);
            }
            string dokId = null;
            List<string> komunikaty;
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Subiekt GT lub Rewizor GT");
            // SubiektCeny tc_cenabrutto1 selects the price column that holds 123 and 108. It and
            // sqlProgram are restored in finally.
            ProgramFixture.Ustaw("SubiektCeny", "tc_cenabrutto1");
            try
            {
                komunikaty = WTrybieSubiekta("MAG", () =>
                {
                    var okno = ProgramFixture.Pokaz(new Program.fv { dok_typ = "10" });
                    dokId = okno.dok_id;
                    // An empty code sets only the customer. The goods come from the two
                    // btTowarDodaj clicks, answered by the WstawTowary handler with both seeded
                    // ids.
                    Wypelnij(okno, kh, "");
                    ProgramFixture.Klik(okno, "btTowarDodaj");
                    ProgramFixture.Klik(okno, "btTowarDodaj");
                    ProgramFixture.Klik(okno, "btZapisz");
                    okno.Close();
                }, ProgramFixture.WstawTowary(null, towary.ToArray()));
            }
            finally
            {
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
                ProgramFixture.Ustaw("SubiektCeny", ProgramFixture.Domyslne("SubiektCeny"));
            }
            Assert.Empty(komunikaty);
            var dok = ProgramFixture.Zapytanie("select dok_wartoscNetto, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            // Net is 100 + 100 = 200 and gross 123 + 108 = 231. In dokp_lp order, the positions
            // must carry 1.23 and 1.08, each taken from its goods' own rate.
            Assert.Equal(200m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscNetto"]));
            Assert.Equal(231m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            var poz = ProgramFixture.Zapytanie("select dokp_vat from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId + " order by dokp_lp");
            Assert.Equal(new[] { 1.23m, 1.08m }, poz.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));
        }

        // program uruchomiony i zalogowany (Administrator) na zakładce Sprzedaż; `praca` na jego oknie głównym
        static List<string> NaZakladceSprzedaz(Action<Program.Form1> praca, Func<Form, bool> okna = null)
        {
            // Sets the Sprzedaż program and lic_zgoda before Form1 starts, and prepares a login
            // handler that presses btZaloguj.
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            ProgramFixture.Ustaw("lic_zgoda", true);
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj"));
            return ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Sprzedaż");
                Application.DoEvents();
                praca(form);
                form.Close();
            }, f => zaloguj(f) || okna != null && okna(f));
        }

        // Sprzedaż > "Faktura VAT marża": "Dodaj", "Popraw" i "Usuń" dostępne i na wierzchu, jak widzi je użytkownik; dwa towary
        // VAT marża dodane przez "Dodaj" (lista towarów i okno TowarWstaw), zapisana faktura ma obie pozycje i ich sumę
        [Fact]
        public void FakturaVatMarzaZDwomaTowaramiDodanymiPrzyciskiem()
        {
            var pierwszy = KlientITowar(123m);
            var drugi = KlientITowar(307.50m);
            // Both goods get tw_marza=1 before the form is opened.
            ProgramFixture.Wykonaj("update zenvodor_wyp__towary set tw_marza=1 where tw_id in (" + pierwszy.Item1 + ", " + drugi.Item1 + ")");
            string dokId = null;
            var przyciski = new List<string>();
            // The handler gets both ids, one for each of the two btTowarDodaj clicks below.
            var wstaw = ProgramFixture.WstawTowary(null, pierwszy.Item1, drugi.Item1);
            var faktura = ProgramFixture.Obsluz<Program.fv>(okno =>
            {
                dokId = okno.dok_id;
                foreach (string n in new[] { "btTowarDodaj", "btTowarPopraw", "btTowarUsun" })
                {
                    var b = ProgramFixture.Pole<Button>(okno, n);
                    // A button counts only if it is enabled, visible and the topmost control 2 px
                    // inside its top-left corner. GetChildAtPoint, skipping invisible children,
                    // returns another control there when something covers it.
                    if (b.Enabled && b.Visible && b.Parent.GetChildAtPoint(new System.Drawing.Point(b.Left + 2, b.Top + 2), GetChildAtPointSkip.Invisible) == b) przyciski.Add(b.Text);
                }
                // The customer is set by hand here, because the goods come from the goods list,
                // not from a barcode.
                okno.textKhId.Text = pierwszy.Item1.ToString();
                okno.lbSymbol.Text = "KH" + pierwszy.Item1;
                ProgramFixture.Klik(okno, "btTowarDodaj");
                ProgramFixture.Klik(okno, "btTowarDodaj");
                ProgramFixture.Klik(okno, "btZapisz");
            });
            // ribbonButtonFvMarza opens the form; one predicate serves both the goods list and the
            // fv form.
            NaZakladceSprzedaz(form => ProgramFixture.Klik(form, "ribbonButtonFvMarza"), f => wstaw(f) || faktura(f));
            Assert.Equal(new[] { "Dodaj", "Popraw", "Usuń" }, przyciski);
            var dok = ProgramFixture.Zapytanie("select dok_mnem, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            Assert.Equal("FVM", dok.Rows[0]["dok_mnem"].ToString());
            // 430.50 = 123 + 307.50, the sum of both gross prices.
            Assert.Equal(430.50m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            Assert.Equal(2, ProgramFixture.Zapytanie("select dokp_id from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId).Rows.Count);
        }

        // faktura zapłacona częściowo zadatkiem rozliczonym na niej: lista Sprzedaż nie pokazuje nic do zapłaty, a jej
        // "Podsumowanie" sumuje usługi, towary, koszt i zysk listy; wybrane z list filtrów "Przelew" i "Bieżący miesiąc"
        // zostawiają na niej tylko faktury przelewem z tego miesiąca
        [Fact]
        public void ListaSprzedazyOdliczaZadatekIPodsumowujeUslugiTowaryIZysk()
        {
            var kt = KlientITowar(123m);
            string dokId = Wystaw("10", kt.Item1, kt.Item2);
            // A second document paid by Przelew is the row the payment filter must keep.
            string przelew = Wystaw("10", kt.Item1, kt.Item2, okno => ProgramFixture.Pole<ComboBox>(okno, "cbPlatnosc").Text = "Przelew");
            var przelewem = new List<string>();
            DateTime od = DateTime.MinValue, doDnia = DateTime.MinValue;
            // 23 ze 123 zapłacone zadatkiem: faktura ma 100 gotówką, zadatek wskazuje na fakturę
            ProgramFixture.Wykonaj("update zenvodor_wyp_dokumenty set dok_zaplaconoGotowka=100 where dok_id=" + dokId);
            // The settlement row pays 23 as a zadatek (ro_zadatek 1) against the 123 document.
            // With 100 in cash, 123 − 100 − 23 leaves 0 to pay.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_rozliczenia (ro_id, ro_dokid, ro_khid, ro_typ, ro_typ2, ro_kierunek, ro_nrpelny, ro_data, ro_tytulem, ro_splata, ro_wartoscPierwotna, ro_zadatek) values ("
                + (700000 + System.Threading.Interlocked.Increment(ref licznik)) + ", " + dokId + ", " + kt.Item1 + ", 100, 2, 1, 'KP zadatek', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', 'Zadatek', 23, 123, 1)");
            object doZaplaty = null, netto = null;
            var komunikaty = NaZakladceSprzedaz(form =>
            {
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvSprzedazFV");
                doZaplaty = ProgramFixture.Wiersz(dgv, "dok_id", dokId).Cells["Do zapłaty"].Value;
                // FormattedValue is read so the check covers the grid's number format, compared
                // with 100m.ToString("n2") in the current culture.
                netto = ProgramFixture.Wiersz(dgv, "dok_id", dokId).Cells["Razem Netto"].FormattedValue;
                // ribbonButton61 is pressed before filtering; the summary it produces is checked
                // at the end among the messages.
                ProgramFixture.Klik(form, "ribbonButton61");
                var platnosc = ProgramFixture.Pole<ComboBox>(form, "cbSprzedazPlatnosc");
                // IndexOf returns -1 when the text is not in the list, and SelectedIndex -1 clears
                // the selection instead of filtering.
                platnosc.SelectedIndex = platnosc.Items.IndexOf("Przelew");
                var zakres = ProgramFixture.Pole<ComboBox>(form, "cbZakresyDat");
                zakres.SelectedIndex = zakres.Items.IndexOf("Bieżący miesiąc");
                przelewem.AddRange(dgv.Rows.Cast<DataGridViewRow>().Select(w => Convert.ToString(w.Cells["dok_id"].Value)));
                // The date pickers are read after Bieżący miesiąc is chosen, to check the range
                // that choice set.
                od = ProgramFixture.Pole<DateTimePicker>(form, "dtSprzedazOd").Value.Date;
                doDnia = ProgramFixture.Pole<DateTimePicker>(form, "dtSprzedazDo").Value.Date;
            });
            Assert.Equal(0m, Convert.ToDecimal(doZaplaty));
            Assert.Equal(100m.ToString("n2"), netto);
            Assert.Contains(przelew, przelewem);
            Assert.DoesNotContain(dokId, przelewem);
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), od);
            // The end must be the last day of that month: the first day plus one month minus one
            // day, e.g. day 30 in a 30-day month.
            Assert.Equal(od.AddMonths(1).AddDays(-1), doDnia);
            // The summary must name net services, gross goods and cost, and must contain no "{"
            // left from an unfilled format placeholder.
            Assert.Contains(komunikaty, k => k.StartsWith("Usługi netto: ") && k.Contains("Towary Brutto: ") && k.Contains("Koszt: ") && !k.Contains("{"));
        }

        // rodzaj listy "Dokumenty magazynowe zewnętrzne" pokazuje "PZv - przyjęcie zewnętrzne z VAT", drogę do dokumentu
        // zakupu; wczytanie pliku EPP to opcja wersji PRO: wersja Standard odmawia i nie otwiera pliku
        [Fact]
        public void ImportPlikuEppDoPrzyjeciaOdmowionyWWersjiStandard()
        {
            bool przycisk = false, plik = false;
            int pozycje = -1;
            var komunikaty = NaZakladceSprzedaz(form =>
            {
                // Setting Text selects the list kind by its visible text.
                ProgramFixture.Pole<ComboBox>(form, "cbSprzedazRodzaj").Text = "Dokumenty magazynowe zewnętrzne";
                // The visibility of ribbonButton161 is recorded before it is clicked.
                przycisk = ProgramFixture.Pole<RibbonButton>(form, "ribbonButton161").Visible;
                ProgramFixture.Klik(form, "ribbonButton161");
            }, f =>
            {
                // Any file dialog that appears, matched by type or by type name, sets plik, which
                // must stay false.
                plik |= f is FileDialog || f.GetType().FullName.Contains("FileDialog");
                // Non-fv forms are declined. An fv form already marked in Tag is accepted without
                // being handled again, so the work below runs once per form.
                if (!(f is Program.fv okno) || okno.Tag != null) return f is Program.fv;
                // Any non-null Tag marks the form as handled.
                okno.Tag = "";
                // BeginInvoke defers these steps until the form's message loop runs them, after
                // the handler has returned. Choosing the EPP entry starts the load, and the row
                // count of dgvTowary is read after it.
                okno.BeginInvoke(new Action(() =>
                {
                    ProgramFixture.Pole<ComboBox>(okno, "cbWczytajDane").Text = "SubiektGT - plik epp";
                    pozycje = ProgramFixture.Pole<DataGridView>(okno, "dgvTowary").Rows.Count;
                    okno.Close();
                }));
                return true;
            });
            Assert.True(przycisk);
            // Expected results: the PRO-only message, no file dialog, a visible button and no rows
            // in dgvTowary.
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            Assert.False(plik);
            Assert.Equal(0, pozycje);
        }
    }
}
