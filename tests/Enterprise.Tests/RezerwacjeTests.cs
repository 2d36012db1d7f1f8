/*
 * Runs the rental windows of the program end to end. Each test writes its starting rows straight
 * into the database through ProgramFixture and opens the real forms on the fixture's window
 * thread. It then acts as the user by setting controls and invoking handlers by name, and finally
 * checks the saved rows and the list of messages the run returned. Dialogs that open in the middle
 * of an action, such as client lists, the vehicle picker, login, price and invoice windows, are
 * answered by a Func<Form,bool> handler that returns true for the forms it dealt with. Every test
 * first calls Wypozyczalnia for the shared settings, and the xUnit collection keeps these tests
 * from running in parallel with others in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Wypożyczalnia: rezerwacje, umowy, lista i karta pojazdów, tak, jak otwiera je zakładka Wypożyczalnia.
    [Collection("Program")]
    public class RezerwacjeTests
    {
        // pojazd i klient, tak, jak zapisują je ich karty
        static void PojazdIKlient(int id)
        {
            // The vehicle and the client share one id, and their old rows are deleted first so
            // that a rerun with the same id starts from one row each. The card prices of 100 net
            // and 123 gross, and the phone 600100200, are the values later tests expect in saved
            // reservations, invoice lines and the price chosen for a short rental. The symbol
            // P<id>, the registration WX<id> and the full client name "Klient <id> sp. z o.o." are
            // what the list assertions match.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp_pojazdy where poj_id=" + id + "; delete from zenvodor_wyp__kontrahenci where kh_id=" + id
                + "; insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_symbol, poj_rodzaj, poj_nrrej, poj_marka, poj_model, poj_nadwozie, poj_pojemnosc, poj_dtprodukcja, poj_paliwo, poj_osob, poj_opis, poj_cenanetto, poj_cenabrutto, poj_cenabruttoGodz, poj_cenaBruttoMiesiac, poj_kaucja, poj_zbiornik, poj_przeznaczenie, poj_aktywnyWyposazenie)"
                + " values (" + id + ", 1, 'P" + id + "', 'Osobowy', 'WX" + id + "', 'Skoda', 'Fabia', 'Hatchback', '1.2', '2019', 'Benzyna', 5, '', 100, 123, 20, 2000, 500, 45, 'Samochody', 0)"
                + "; insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_nip, kh_Ulica, kh_NrDomu, kh_NrLokalu, kh_kod, kh_miasto, kh_telefon, kh_email, kh_zablokowany)"
                + " values (" + id + ", 'K" + id + "', 'Klient " + id + "', 'Klient " + id + " sp. z o.o.', '', 'Polna', '1', '', '00-001', 'Warszawa', '600100200', 'k@example.com', 0)");
        }

        // okno pracuje w kulturze polskiego systemu (przecinek dziesiętny, spacja tysięcy: "2 000,00")
        static void Polski()
        {
            // This only changes the current thread, so it has to be called inside the
            // window-thread action before any form is created or filled.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
        }

        static void Wypozyczalnia()
        {
            // These values go through ProgramFixture.Ustaw before any window opens, so every form
            // a test creates afterwards sees them.
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            ProgramFixture.Ustaw("tabelaRezerwacjeTypLista", "Lista rezerwacji");
            // czytane przy starcie przez Form1 z tabeli ustawień
            ProgramFixture.Ustaw("vatWypozyczalnia", ProgramFixture.Zapytanie("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90061").Rows[0][0].ToString());
        }

        // Okno rezerwacji tak, jak otwiera je lista: nowej dla wybranego pojazdu (dodawanie, rez_pojID) albo istniejącej
        // (rez_nr); `praca` robi w nim to, co użytkownik, potem Zapisz.
        static List<string> OknoRezerwacji(bool dodawanie, string id, Action<Program.Rezerwacja> praca, Func<Form, bool> okno)
        {
            // The work runs on the fixture's window thread and the returned list holds the
            // messages shown during it. Callers search this list for texts such as "Wybierz
            // kontrahenta" or "Termin zajęty".
            return ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var r = new Program.Rezerwacja();
                r.dodawanie = dodawanie;
                // A new reservation needs only the vehicle id, while an existing one is loaded by
                // its number. The other field stays unset.
                if (dodawanie) r.rez_pojID = id; else r.rez_nr = id;
                r.Show();
                // Pending window messages are processed here so the shown form has settled before
                // `praca` starts changing its controls.
                Application.DoEvents();
                praca(r);
                // Saving is invoked through the private handler with null sender and arguments, so
                // it runs whatever `praca` did. Closing afterwards happens even when the save was
                // refused with a message.
                ProgramFixture.Wywolaj(r, "btZapisz_Click", null, null);
                r.Close();
            }, okno);
        }

        /// <summary>
        /// Both ends get 09:00, and the return time (DoGOdbior) gets it too. For example, od = 10
        /// May with dni = 2 saves start 202405100900 and return 202405120900, which are the shapes
        /// the assertions rebuild with "yyyyMMdd" + "0900".
        /// </summary>
        static void Daty(Program.Rezerwacja r, DateTime od, int dni)
        {
            r.dtRezOd.Value = od;
            // The hour boxes take text with a dot, "09.00", not a DateTime.
            r.dtKalOdG.Text = "09.00";
            r.dtRezDo.Value = od.AddDays(dni);
            r.dtKalDoG.Text = "09.00";
            r.dtKalDoGOdbior.Text = "09.00";
        }

        /// <summary>
        /// Adds a reservation, edits it, and then has an overlapping one for the same vehicle
        /// refused.
        /// </summary>
        [Fact]
        public void RezerwacjaDodanaIPoprawionaWSwoimOknie()
        {
            Wypozyczalnia();
            PojazdIKlient(91001);
            DateTime od = DateTime.Today.AddDays(3);
            var komunikaty = OknoRezerwacji(true, "91001", r =>
            {
                // btOdbiorca opens the client list, which the Wybierz handler passed below answers
                // by picking kh_id 91001. The phone checked later comes from that client.
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, od, 2);
                r.textUwagi.Text = "rez 91001";
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91001"));
            Console.WriteLine(string.Join("\n", komunikaty));
            DataTable rez = ProgramFixture.Zapytanie("select rez_nr, rez_platnikid, rez_status, rez_start, rez_stopOdbior, rez_dni, rez_opis, rez_tel, rez_mWydania from zenvodor_wyp__rezerwacje where rez_pojazd=91001");
            Assert.Equal(1, rez.Rows.Count);
            Assert.Equal("91001", rez.Rows[0]["rez_platnikid"].ToString());
            Assert.Equal("600100200", rez.Rows[0]["rez_tel"].ToString());
            Assert.Equal(od.ToString("yyyyMMdd") + "0900", rez.Rows[0]["rez_start"].ToString());
            Assert.Equal(od.AddDays(2).ToString("yyyyMMdd") + "0900", rez.Rows[0]["rez_stopOdbior"].ToString());
            // Two days from od 09:00 to od+2 09:00 are saved as 2 in rez_dni.
            Assert.Equal(2m, Convert.ToDecimal(rez.Rows[0]["rez_dni"]));

            // poprawiona: inny status, miejsce wydania i zadatek od tysiąca w systemie z kropką tysięcy
            string nr = rez.Rows[0]["rez_nr"].ToString();
            komunikaty = OknoRezerwacji(false, nr, r =>
            {
                Assert.Equal("rez 91001", r.textUwagi.Text);
                // The status is chosen through SelectedValue, and the value 12 is checked back as
                // stored text "12".
                ProgramFixture.Pole<ComboBox>(r, "cbStatusRez").SelectedValue = 12;
                ProgramFixture.Pole<TextBox>(r, "textMWydania").Text = "Biuro";
                // Clone gives a writable copy of the culture. The group separator "." is set just
                // before 1500 is entered, so the saved deposit has to be 1500 and not a value
                // misread through the separator.
                var kultura = (System.Globalization.CultureInfo)ProgramFixture.Polska.Clone();
                kultura.NumberFormat.NumberGroupSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
                ProgramFixture.Pole<NumericUpDown>(r, "nrZadatek").Value = 1500;
            }, null);
            Console.WriteLine(string.Join("\n", komunikaty));
            rez = ProgramFixture.Zapytanie("select rez_nr, rez_status, rez_mWydania, rez_start, rez_dni, rez_zadatek from zenvodor_wyp__rezerwacje where rez_pojazd=91001");
            Assert.Equal(1, rez.Rows.Count);
            Assert.Equal("12", rez.Rows[0]["rez_status"].ToString());
            Assert.Equal(1500m, Convert.ToDecimal(rez.Rows[0]["rez_zadatek"]));
            Assert.Equal("Biuro", rez.Rows[0]["rez_mWydania"].ToString());
            Assert.Equal(od.ToString("yyyyMMdd") + "0900", rez.Rows[0]["rez_start"].ToString());
            Assert.Equal(2m, Convert.ToDecimal(rez.Rows[0]["rez_dni"]));

            // kolejna rezerwacja tego samego pojazdu na dzień z tego terminu jest odrzucona
            komunikaty = OknoRezerwacji(true, "91001", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                // This starts one day into the saved two-day term (od+1 for one day), so it
                // overlaps, and the refusal message has to name the existing reservation's number.
                Daty(r, od.AddDays(1), 1);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91001"));
            Assert.Contains(komunikaty, k => k.StartsWith("Termin zajęty przez rezerwację nr: " + rez.Rows[0]["rez_nr"]));
            // Still one row after the refusal, so nothing was written for the rejected attempt.
            Assert.Equal(1, ProgramFixture.Zapytanie("select rez_nr from zenvodor_wyp__rezerwacje where rez_pojazd=91001").Rows.Count);
        }

        /// <summary>
        /// This is the vehicle-picker handler. It returns false for any other form or when the
        /// vehicle row is missing, so the caller can try its next handler. Otherwise it makes a
        /// cell of the wanted row current and confirms with OK.
        /// </summary>
        static bool WybierzPojazd(Form f, int id)
        {
            if (!(f is Program.pojazdy)) return false;
            var dgv = ((Program.pojazdy)f).dgvPojazdy;
            var wiersz = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["poj_id"].Value.ToString() == id.ToString());
            if (wiersz == null) return false;
            // The Symbol column is used only to place CurrentCell, which selects the row OK will
            // take.
            dgv.CurrentCell = wiersz.Cells["Symbol"];
            ProgramFixture.Wywolaj(f, "btOK_Click", null, null);
            return true;
        }

        [Fact]
        public void NowaRezerwacjaZZakladkiWypozyczalniaWracaNaListe()
        {
            Wypozyczalnia();
            PojazdIKlient(91002);
            var lista = new List<string>();
            var pojazdy = new List<string>();
            bool wybrana = false, zapisana = false;
            // Opens the main window and goes the way a user would: login, the Wypożyczalnia tab, a
            // new reservation, and then both list views of the tab.
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var form = new Program.Form1();
                form.Show();
                Application.DoEvents();
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Wypożyczalnia");
                Application.DoEvents();
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvZleceniaLista");
                // With no current cell, the "Popraw rezerwację" button opens a new reservation
                // instead of editing one, and the handler below then answers the vehicle picker,
                // client list and reservation window.
                dgv.CurrentCell = null;
                ProgramFixture.Wywolaj(form, "ribbonButton8_Click", null, null); // "Popraw rezerwację" bez wybranej: nowa
                Application.DoEvents();
                // The filters are filled first, then the list, in the same order the tab uses. The
                // argument "0" is passed unchanged.
                ProgramFixture.Wywolaj(form, "filtryRez"); // filtry listy i sama lista, tak, jak wypełnia je zakładka
                ProgramFixture.Wywolaj(form, "tabela_rezerwacjeLista", "0");
                foreach (DataGridViewRow w in dgv.Rows)
                    lista.Add(w.Cells["poj_id"].Value + "|" + w.Cells["Klient"].Value + "|" + w.Cells["Rezerwacja"].Value + "|" + (w.Cells["Wydanie"].Value as DateTime?)?.ToString("yyyyMMddHHmm"));
                // The setting is switched to reload the same grid as the vehicle list, then
                // restored at the end so later tests open the reservation list again.
                ProgramFixture.Ustaw("tabelaRezerwacjeTypLista", "Lista pojazdów"); // widok pojazdów tej samej zakładki (rWypListaValranex)
                ProgramFixture.Wywolaj(form, "tabela_rezerwacjeLista", "0");
                foreach (DataGridViewRow w in dgv.Rows)
                    pojazdy.Add(w.Cells["poj_id"].Value + "|" + w.Cells["Nr rej."].Value);
                ProgramFixture.Ustaw("tabelaRezerwacjeTypLista", "Lista rezerwacji");
                form.Close();
            }, f =>
            {
                Console.WriteLine("okno " + f.GetType().Name + " " + f.Text);
                // The vehicle and the client are picked by id 91002, and these handlers return
                // false for other forms so the checks below can run.
                if (WybierzPojazd(f, 91002) || ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91002")(f)) return true;
                // The login click is posted with BeginInvoke so it runs after this handler
                // returns, not inside it.
                if (f is Program.logowanie) { f.BeginInvoke(new Action(() => ProgramFixture.Wywolaj(f, "btZaloguj_Click", null, null))); return true; }
                // After the save, or for unknown forms, the handler returns false.
                if (!(f is Program.Rezerwacja) || zapisana) return false;
                // The handler can be called more than once for the same reservation window, and
                // `wybrana` makes sure the client pick and the save are posted only once.
                if (!wybrana)
                {
                    wybrana = true;
                    // This is posted rather than called directly, because the client list opened
                    // by btOdbiorca is a separate dialog.
                    f.BeginInvoke(new Action(() => // poza tickiem zegara: lista klientów to osobny dialog
                    {
                        ProgramFixture.Wywolaj(f, "btOdbiorca_Click", null, null);
                        ProgramFixture.Wywolaj(f, "btZapisz_Click", null, null);
                        zapisana = true;
                    }));
                }
                return true;
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            Console.WriteLine(string.Join("\n", lista));
            Assert.Equal(1, ProgramFixture.Zapytanie("select rez_id from zenvodor_wyp__rezerwacje where rez_pojazd=91002 and rez_platnikid=91002").Rows.Count);
            // The Klient column shows the client's full name (kh_nazwapelna), not the short one.
            Assert.Contains(lista, w => w.StartsWith("91002|Klient 91002 sp. z o.o.|"));
            // kolumna Wydanie listy: początek rezerwacji jako data
            string start = ProgramFixture.Zapytanie("select rez_start from zenvodor_wyp__rezerwacje where rez_pojazd=91002").Rows[0][0].ToString();
            // The Wydanie cell, formatted as at the list fill, has to equal the stored rez_start
            // string.
            Assert.Contains(lista, w => w.StartsWith("91002|") && w.EndsWith("|" + start));
            Console.WriteLine(string.Join("\n", pojazdy));
            Assert.Contains("91002|WX91002", pojazdy);
        }

        // "Popraw rezerwację" zakładki dla rezerwacji wybranej na liście otwiera jej okno, także gdy jej numer jest ponad 32767
        // (wypożyczalnia ma już 40015 rezerwacji)
        [Fact]
        public void RezerwacjaZListyOtwartaDoPoprawy()
        {
            Wypozyczalnia();
            PojazdIKlient(91016);
            // This places a row numbered 40015, flagged in rez_del and tied to vehicle -1, so the
            // reservation saved next is handled with a number beyond what a 16-bit value holds, as
            // the test header describes.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__rezerwacje where rez_id=40015; insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_idOjca, rez_pojazd, rez_del) values (40015, 40015, 0, -1, 1)");
            OknoRezerwacji(true, "91016", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, DateTime.Today.AddDays(90), 1);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91016"));
            string nr = ProgramFixture.Zapytanie("select rez_nr from zenvodor_wyp__rezerwacje where rez_pojazd=91016").Rows[0][0].ToString();
            string otwarta = null;
            ZakladkaWypozyczalni(form =>
            {
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvZleceniaLista");
                // The list row is found by rez_id using the reservation number, and its first
                // visible cell is made current because the hidden cells can't be selected.
                dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "rez_id", nr).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                ProgramFixture.Klik(form, "ribbonButton8");
            }, ProgramFixture.Obsluz<Program.Rezerwacja>(r => otwarta = r.rez_nr));
            Assert.Equal(nr, otwarta);
        }

        // Lista pojazdów tak, jak otwiera ją "Pojazdy" zakładki: Dodaj otwiera pustą kartę, ta jest zapisana, a lista znajduje
        // ją po numerze rejestracyjnym.
        [Fact]
        public void KartaPojazduDodanaZListy()
        {
            Wypozyczalnia();
            // The time of day makes the registration differ between runs, so the single-row checks
            // find only this card.
            string rej = "WZ" + DateTime.Now.ToString("HHmmss");
            var znalezione = new List<string>();
            // inna cena (7 dób za 600) wpisana na nowej karcie
            var cena = ProgramFixture.Obsluz<Program.pojazdyAddCeny>(okno =>
            {
                okno.numericUpDown1.Value = 7;
                okno.nrCenaBrutto.Value = 600;
                ProgramFixture.Klik(okno, "btOK");
            });
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var lista = new Program.pojazdy { tryb = "pojazdy" };
                lista.Show();
                Application.DoEvents();
                // tBtDodaj opens the empty card. The handler below fills and saves it, and the
                // loop then reads the list as it stands after the add.
                ProgramFixture.Wywolaj(lista, "tBtDodaj_Click", null, null);
                foreach (DataGridViewRow w in lista.dgvPojazdy.Rows)
                    znalezione.Add(w.Cells["Nr rej."].Value + "|" + w.Cells["Marka"].Value + "|" + w.Cells["Model"].Value);
                lista.Close();
            }, f =>
            {
                if (cena(f)) return true;
                if (!(f is Program.pojazdyAdd)) return false;
                var karta = (Program.pojazdyAdd)f;
                // Tag marks a card that was already filled. Later calls for the same window only
                // report it as handled, so the fill and the save are not posted again.
                if (karta.Tag != null) return true;
                karta.Tag = "";
                // This is posted so the card is filled after it has finished opening, and so that
                // the price dialog opened by btInneCenyAdd is answered by `cena` outside this
                // handler call.
                karta.BeginInvoke(new Action(() =>
                {
                    ProgramFixture.Pole<TextBox>(karta, "textSymbol").Text = "S" + rej;
                    karta.textRej.Text = rej;
                    karta.textMarka.Text = "Opel";
                    karta.textModel.Text = "Astra";
                    ProgramFixture.Pole<NumericUpDown>(karta, "nrCenaBrutto").Value = 150;
                    ProgramFixture.Wywolaj(karta, "btInneCenyAdd_Click", null, null);
                    ProgramFixture.Wywolaj(karta, "bt_zapisz_Click", null, null);
                }));
                return true;
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            // After the add, the list has to contain exactly the one new card, found by its
            // registration.
            Assert.Equal(new[] { rej + "|Opel|Astra" }, znalezione);
            DataTable poj = ProgramFixture.Zapytanie("select poj_symbol, poj_model, poj_cenabrutto, poj_przeznaczenie from zenvodor_wyp_pojazdy where poj_nrrej='" + rej + "'");
            Assert.Equal(1, poj.Rows.Count);
            Assert.Equal("S" + rej, poj.Rows[0]["poj_symbol"].ToString());
            Assert.Equal("Astra", poj.Rows[0]["poj_model"].ToString());
            Assert.Equal(150m, Convert.ToDecimal(poj.Rows[0]["poj_cenabrutto"]));
            // Przeznaczenie comes from the programWybranyPrzeznaczenie setting made in
            // Wypozyczalnia, not from the card.
            Assert.Equal("Samochody", poj.Rows[0]["poj_przeznaczenie"].ToString());
            // nowa karta nie jest wyposażeniem (lista rezerwacji i Widok dni pomijają wyposażenie) i zachowuje inną cenę
            DataTable nowy = ProgramFixture.Zapytanie("select poj_aktywnyWyposazenie, pci_ilosc, pci_cenaB from zenvodor_wyp_pojazdy left join zenvodor_wyp_pojazdyCenaInna on pci_pojId=poj_id where poj_nrrej='" + rej + "'");
            Assert.False(Convert.ToBoolean(nowy.Rows[0]["poj_aktywnyWyposazenie"]));
            // The left join gives one row with the other price, printed as quantity|gross, so a
            // card saved without it would not give "7|600".
            Assert.Equal("7|600", nowy.Rows[0]["pci_ilosc"] + "|" + Convert.ToDecimal(nowy.Rows[0]["pci_cenaB"]).ToString("0"));
        }

        // Cena pojazdu za dłuższy wynajem (7 dób: 600) jest brana, gdy rezerwacja dochodzi do 7 dób, a cena doby z karty
        // znowu, gdy zostaje skrócona.
        [Fact]
        public void CenaDluzszegoWynajmuWgLiczbyDni()
        {
            Wypozyczalnia();
            PojazdIKlient(91008);
            // This is a 7-day "Doba" price of 600 for vehicle 91008, deleted first so that only
            // this one exists.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp_pojazdyCenaInna where pci_pojId=91008; insert into zenvodor_wyp_pojazdyCenaInna (pci_lp, pci_pojId, pci_ilosc, pci_typ, pci_cenaB) values (10007, 91008, 7, 'Doba', 600)");
            var ceny = new List<decimal>();
            ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var r = ProgramFixture.Pokaz(new Program.Rezerwacja { dodawanie = true, rez_pojID = "91008" });
                // The same window is changed from 7 days to 3 days. After each change the gross
                // price is read: 7 days reaches the 7-day row and gives 600, and 3 days falls back
                // to the card's 123.
                foreach (int dni in new[] { 7, 3 })
                {
                    Daty(r, DateTime.Today.AddDays(40), dni);
                    ceny.Add(ProgramFixture.Pole<NumericUpDown>(r, "nrCenaBrutto").Value);
                }
                r.Close();
            });
            Assert.Equal(new[] { 600m, 123m }, ceny);
        }

        // "Zmień status" zakładki wypożyczalni: rezerwacja i wiersze zapisane pod nią (rez_idOjca) dostają nowy status.
        [Fact]
        public void StatusRezerwacjiZmienionyRazemZJejWierszami()
        {
            Wypozyczalnia();
            PojazdIKlient(91009);
            // This is a parent reservation with rez_idOjca 0 and one child row pointing to it.
            // Both start at status 1 and carry the same rez_nr.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__rezerwacje where rez_id in (91009, 91010); insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_idOjca, rez_pojazd, rez_platnikid, rez_status, rez_del) values (91009, 91009, 0, 91009, 91009, 1, 0), (91010, 91009, 91009, 91009, 91009, 1, 0)");
            ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(new Program.rezerwacjaStatus { idRezerwacji = "91009" });
                var status = ProgramFixture.Pole<ComboBox>(okno, "cbStatus");
                // The last status in the list is chosen. The checks only need it to differ from
                // the starting 1 and to end up on both rows.
                status.SelectedIndex = status.Items.Count - 1;
                ProgramFixture.Klik(okno, "btZapisz");
                okno.Close();
            });
            // DISTINCT returns one row only when the parent and the child have the same status.
            DataTable dt = ProgramFixture.Zapytanie("select distinct rez_status from zenvodor_wyp__rezerwacje where rez_id in (91009, 91010)");
            Assert.Equal(1, dt.Rows.Count);
            Assert.NotEqual("1", dt.Rows[0][0].ToString());
        }

        // Okno zestawień, "Rezerwacje wg statusu" dla dnia: rezerwacje zaczynające się tego dnia policzone wg statusu.
        [Fact]
        public void RezerwacjePoliczoneWgStatusuWZestawieniach()
        {
            Wypozyczalnia();
            DateTime dzien = new DateTime(2030, 6, 3);
            // This row has no vehicle and starts on the checked day at 09:00 with przeznaczenie
            // Samochody. The expected single result row with count 1 needs it to be the only
            // reservation of that kind starting that day.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__rezerwacje where rez_id=91011; insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_idOjca, rez_status, rez_del, rez_start, rez_przeznaczenie) values (91011, 91011, 0, 11, 0, " + dzien.ToString("yyyyMMdd") + "0900, 'Samochody')");
            var wiersze = new List<string>();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var z = ProgramFixture.Pokaz(new Program.Zestawienia());
                ProgramFixture.Pole<ComboBox>(z, "cbRodzaj").Text = "Rezerwacje wg statusu";
                // Od and Do are the same day, so the report covers exactly that day.
                ProgramFixture.Pole<DateTimePicker>(z, "dtOd").Value = dzien;
                ProgramFixture.Pole<DateTimePicker>(z, "dtDo").Value = dzien;
                ProgramFixture.Klik(z, "btSzukaj");
                foreach (DataRow r in ((DataTable)ProgramFixture.Pole<DataGridView>(z, "dgvZestawienie").DataSource).Rows)
                    wiersze.Add(r["Status"] + "|" + r["Ilość"]);
                z.Close();
            });
            // No messages are allowed, so the report ran without any message box.
            Assert.Empty(komunikaty);
            Assert.Equal(new[] { "Rezerwacja|1" }, wiersze);
        }

        // Rezerwacja wydrukowana z zakładki wypożyczalni ("Drukuj rezerwację"): wydruk podaje jej klienta.
        [Fact]
        public void RezerwacjaWydrukowana()
        {
            Wypozyczalnia();
            PojazdIKlient(91007);
            OknoRezerwacji(true, "91007", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, DateTime.Today.AddDays(20), 1);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91007"));
            string nr = ProgramFixture.Zapytanie("select rez_nr from zenvodor_wyp__rezerwacje where rez_pojazd=91007").Rows[0][0].ToString();
            string tekst = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // An empty table named uprawnienia is stored in this setting before the print
                // window is created.
                ProgramFixture.Ustaw("programUprawnieniaTabela", new DataTable("uprawnienia"));
                var d = ProgramFixture.Pokaz(new Program.Drukuj { rodzajWydruku = "Rezerwacja", id = nr });
                // The document text comes from the helper in DrukujTests and is searched below for
                // the client's full name.
                tekst = DrukujTests.Dokument(d);
                d.Close();
            });
            // The only message allowed is the one announcing the printout.
            Assert.Equal(new[] { "Generuję wydruk" }, komunikaty);
            Assert.Contains("Klient 91007 sp. z o.o.", tekst);
        }

        // Karta pojazdu otwarta z listy: inna cena (7 dób za 600) dodana w jej oknie i pole własne pojazdów
        // zaznaczone i wypełnione, zapisane z kartą, która otwarta ponownie odczytuje oba.
        [Fact]
        public void KartaPojazduZachowujeInneCenyIPolaWlasne()
        {
            Wypozyczalnia();
            PojazdIKlient(91006);
            // This defines one custom field 'Hak' for vehicles with przeznaczenie Samochody,
            // deleted first so that the card lists it once.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__sl_polaWlasne where pws_id=91006; insert into zenvodor_wyp__sl_polaWlasne (pws_id, pws_nazwa, pws_przeznaczenie, pws_typ, pws_kartotekowe) values (91006, 'Hak', 'Samochody', 'pojazd', 0)");
            var ceny = new List<string>();
            var pola = new List<string>();
            ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var karta = ProgramFixture.Pokaz(new Program.pojazdyAdd { dodawanie = false, id_pojazdu = "91006" });
                // The price dialog opened here is answered by the Obsluz handler passed below,
                // with 7 days for 600.
                ProgramFixture.Wywolaj(karta, "btInneCenyAdd_Click", null, null);
                // wszystkie pola własne pokazane ("Wszystkie"), wiersz pola zaznaczony i wpisana jego wartość
                ProgramFixture.Pole<CheckBox>(karta, "chPolaWlasneAll").Checked = true;
                var pole = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(karta, "dgvPolaWlasne"), "pws_id", "91006");
                // Column st is the field's checkbox on the card. Together with Wartość it has to
                // read back as True and "kulowy".
                pole.Cells["st"].Value = true;
                pole.Cells["Wartość"].Value = "kulowy";
                ProgramFixture.Wywolaj(karta, "bt_zapisz_Click", null, null);
                karta.Close();
                // A fresh card is opened, so both values are read from what the save wrote and not
                // from the old window.
                karta = ProgramFixture.Pokaz(new Program.pojazdyAdd { dodawanie = false, id_pojazdu = "91006" });
                foreach (DataRow r in ProgramFixture.Pole<DataTable>(karta, "inneCeny").Rows)
                    ceny.Add(r["Typ"] + "|" + r["Ilość"] + "|" + Convert.ToDecimal(r["Cena brutto"]).ToString("0"));
                foreach (DataRow r in ProgramFixture.Pole<DataTable>(karta, "polaWlasneDT").Select("pws_id = '91006'"))
                    pola.Add(r["Nazwa"] + "|" + r["st"] + "|" + r["Wartość"]);
                karta.Close();
            }, ProgramFixture.Obsluz<Program.pojazdyAddCeny>(okno =>
            {
                okno.numericUpDown1.Value = 7;
                okno.nrCenaBrutto.Value = 600;
                ProgramFixture.Klik(okno, "btOK");
            }));
            Assert.Equal(new[] { "Doba|7|600" }, ceny);
            Assert.Equal(new[] { "Hak|True|kulowy" }, pola);
        }

        // Umowa do rezerwacji tak, jak zapisuje ją zakładka wypożyczalni (Umowa, wypełniona z rezerwacji i jej rodzaju),
        // potem lista umów (Umowy, tryb "umowy") ją pokazuje.
        [Fact]
        public void UmowaDoRezerwacjiZapisanaIWidocznaNaLiscie()
        {
            Wypozyczalnia();
            PojazdIKlient(91003);
            Console.WriteLine(string.Join("\n", OknoRezerwacji(true, "91003", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, DateTime.Today.AddDays(10), 1);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91003"))));
            DataTable rez = ProgramFixture.Zapytanie("select rez_id, rez_nrpelny from zenvodor_wyp__rezerwacje where rez_pojazd=91003");
            Assert.Equal(1, rez.Rows.Count);
            string rezId = rez.Rows[0]["rez_id"].ToString();
            var umowy = new List<string>();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                // The fields are set before Show, the way the tab fills a new contract from the
                // reservation. The full number line starts with "Rezerwacja nr: " and the billing
                // type is left empty.
                var u = new Program.Umowa { dodawanie = true };
                u.lbRodzajUmowy.Text = "Doba";
                u.lbRodzajFakturowania.Text = "";
                u.lbZlecNrPelny.Text = "Rezerwacja nr: " + rez.Rows[0]["rez_nrpelny"];
                u.textIdRezerwacja.Text = rezId;
                u.textKhId.Text = "91003";
                u.Show();
                Application.DoEvents();
                ProgramFixture.Wywolaj(u, "btZapisz_Click", null, null);

                // The contract list is opened in "umowy" mode and limited to this reservation's
                // id.
                var lista = new Program.Umowy { tryb = "umowy", rezerwacjaId = rezId };
                lista.Show();
                Application.DoEvents();
                foreach (DataGridViewRow w in lista.dgvUmowy.Rows)
                    umowy.Add(string.Join("|", lista.dgvUmowy.Columns.Cast<DataGridViewColumn>().Select(c => c.Name + "=" + w.Cells[c.Index].Value)));
                lista.Close();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            Console.WriteLine(string.Join("\n", umowy));
            DataTable umo = ProgramFixture.Zapytanie("select umo_id, umo_idKh, umo_nrpelny from zenvodor_wyp_umowy where umo_idRez=" + rezId);
            Assert.Equal(1, umo.Rows.Count);
            Assert.Equal("91003", umo.Rows[0]["umo_idKh"].ToString());
            // Saving the contract also writes one row to the contract-to-invoice table.
            Assert.Equal(1, ProgramFixture.Zapytanie("select umof_id from zenvodor_wyp_umowyFv where umof_idumo=" + umo.Rows[0]["umo_id"]).Rows.Count);
            Assert.Contains(umowy, w => w.Contains(umo.Rows[0]["umo_nrpelny"].ToString()));
        }

        [Fact]
        public void RezerwacjaBezKlientaNieJestZapisana()
        {
            Wypozyczalnia();
            PojazdIKlient(91005);
            // No client is chosen and no handler is passed. Saving has to stop with "Wybierz
            // kontrahenta" and write no reservation.
            var komunikaty = OknoRezerwacji(true, "91005", r => Daty(r, DateTime.Today.AddDays(30), 1), null);
            Assert.Contains("Wybierz kontrahenta", komunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select rez_id from zenvodor_wyp__rezerwacje where rez_pojazd=91005").Rows.Count);
        }

        // AutoData na karcie pojazdu w wersji Standard: odmowa, AutoData_ValraNex.exe nie uruchomiony
        [Fact]
        public void AutodataZKartyPojazduWWersjiStandardNiedostepna()
        {
            Wypozyczalnia();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var karta = ProgramFixture.Pokaz(new Program.pojazdyAdd { dodawanie = true });
                ProgramFixture.Klik(karta, "btAutodata");
                karta.Close();
            });
            // Exactly one message, and it is the PRO-only notice.
            Assert.Equal(new[] { "Opcja dostępna tylko w wersji PRO." }, komunikaty);
        }

        [Fact]
        public void KartaPojazduBezNumeruRejestracyjnegoNieJestZapisana()
        {
            Wypozyczalnia();
            string symbol = "BEZ" + DateTime.Now.ToString("HHmmss");
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                var karta = new Program.pojazdyAdd { dodawanie = true };
                karta.Show();
                Application.DoEvents();
                ProgramFixture.Pole<TextBox>(karta, "textSymbol").Text = symbol;
                // The registration is left empty on purpose. Saving has to show "Wypełnij pole"
                // and store no card under this symbol.
                karta.textRej.Text = "";
                ProgramFixture.Wywolaj(karta, "bt_zapisz_Click", null, null);
                karta.Close();
            });
            Assert.Contains("Wypełnij pole", komunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select poj_id from zenvodor_wyp_pojazdy where poj_symbol='" + symbol + "'").Rows.Count);
        }

        // ustawienia jak po pierwszym uruchomieniu: ich wartości domyślne
        static void PierwszeUruchomienie(params string[] nazwy)
        {
            // Settings.Default is reached by reflection. A fresh SettingsPropertyValue built from
            // a setting's property yields that property's default value, which is written back for
            // each named setting.
            var ustawienia = (System.Configuration.ApplicationSettingsBase)typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (string nazwa in nazwy)
                ustawienia[nazwa] = new System.Configuration.SettingsPropertyValue(ustawienia.Properties[nazwa]).PropertyValue;
        }

        // zakładka Wypożyczalnia uruchomionego programu po zalogowaniu; `praca` robi tam to, co użytkownik
        static List<string> ZakladkaWypozyczalni(Action<Program.Form1> praca, Func<Form, bool> okno = null)
        {
            // The login window is answered by clicking btZaloguj. Other forms go to the caller's
            // handler, if there is one.
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(l => ProgramFixture.Klik(l, "btZaloguj"));
            return ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                // The tab is found by its text, and First throws if no tab is named
                // "Wypożyczalnia".
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Wypożyczalnia");
                Application.DoEvents();
                praca(form);
                form.Close();
            }, f => zaloguj(f) || (okno != null && okno(f)));
        }

        // "Generuj umowę" dla rezerwacji wybranej na liście, zapisanej z symbolem oddziału z pierwszego uruchomienia: umowa
        // zapisana i widoczna na liście; wybrane z listy filtru "z umową" pokazuje rezerwację dopiero z umową
        [Fact]
        public void UmowaGenerowanaDlaRezerwacjiPoPierwszymUruchomieniu()
        {
            Wypozyczalnia();
            // Only ProgramSymbolZlec is reset to its default before the reservation is saved with
            // it.
            PierwszeUruchomienie("ProgramSymbolZlec");
            PojazdIKlient(91012);
            OknoRezerwacji(true, "91012", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, DateTime.Today.AddDays(50), 2);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91012"));
            string rezId = ProgramFixture.Zapytanie("select rez_id from zenvodor_wyp__rezerwacje where rez_pojazd=91012").Rows[0][0].ToString();
            string naLiscie = null;
            bool bezUmowyNaLiscie = true;
            ZakladkaWypozyczalni(form =>
            {
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvZleceniaLista");
                var umowy = ProgramFixture.Pole<ComboBox>(form, "cbWypUmowyDoRez");
                // Typing the client narrows the list, so the rows searched below belong to this
                // client.
                ProgramFixture.Pole<TextBox>(form, "textSymbolKH").Text = "Klient 91012"; // lista zawężona do klienta
                umowy.SelectedIndex = umowy.Items.IndexOf("z umową");
                // With "z umową" chosen before any contract exists, the row must be missing, so a
                // found row (true) fails the assertion.
                bezUmowyNaLiscie = ProgramFixture.Wiersz(dgv, "rez_id", rezId) != null;
                // The item text " Wszystkie" starts with a space and has to match exactly,
                // otherwise IndexOf gives -1.
                umowy.SelectedIndex = umowy.Items.IndexOf(" Wszystkie");
                dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "rez_id", rezId).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // ribbonButton172 generates the contract, and its window is saved by the handler
                // passed below. The filter is then set back to "z umową" to read the row again.
                ProgramFixture.Klik(form, "ribbonButton172");
                umowy.SelectedIndex = umowy.Items.IndexOf("z umową");
                // Wiersz has to find the row now. Its Umowa cell has to equal the contract's full
                // number stored in the database.
                naLiscie = Convert.ToString(ProgramFixture.Wiersz(dgv, "rez_id", rezId).Cells["Umowa"].Value);
            }, ProgramFixture.Obsluz<Program.Umowa>(u => ProgramFixture.Klik(u, "btZapisz")));
            Assert.False(bezUmowyNaLiscie);
            DataTable umo = ProgramFixture.Zapytanie("select umo_nrpelny from zenvodor_wyp_umowy where umo_idRez=" + rezId);
            Assert.Equal(1, umo.Rows.Count);
            Assert.Equal(umo.Rows[0][0].ToString(), naLiscie);
        }

        // "Widok dni" z widokiem z pierwszego uruchomienia, szukany dla Od-Do: linia czasu kalendarza w dniach na ten zakres
        // zawiera rezerwację z zakresu; Od stoi przed Do; kalendarz, a po "Lista rezerwacji" lista, stoją na ekranie w panelu
        [Fact]
        public void WidokDniPokazujeRezerwacjeZZakresu()
        {
            Wypozyczalnia();
            // Both settings are reset to their defaults, so the view and its step come from a
            // first start.
            PierwszeUruchomienie("tabelaRezerwacjeTypListaWidok", "oknoWypozyczalniaCzynneSkok");
            PojazdIKlient(91013);
            DateTime od = DateTime.Today.AddDays(5);
            // The reservation is written directly from od to od+2, both at 09:00, so it lies
            // inside the searched range of Today+1 to Today+20.
            ProgramFixture.Wykonaj("delete from zenvodor_wyp__rezerwacje where rez_id=91013; insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_idOjca, rez_pojazd, rez_platnikid, rez_status, rez_rodzaj, rez_del, rez_start, rez_stop, rez_stopOdbior)"
                + " values (91013, 91013, 0, 91013, 91013, 11, 11, 0, " + od.ToString("yyyyMMdd") + "0900, " + od.AddDays(2).ToString("yyyyMMdd") + "0900, " + od.AddDays(2).ToString("yyyyMMdd") + "0900)");
            string widok = null, rezerwacja = null;
            bool odPrzedDo = false, kalendarzNaEkranie = false, listaNaEkranie = false, dostepny = true;
            // A control counts as on screen only when it is Visible and has a nonzero size.
            Func<Control, bool> naEkranie = c => c.Visible && c.Width > 0 && c.Height > 0;
            ZakladkaWypozyczalni(form =>
            {
                ProgramFixture.Klik(form, "ribbonButton174");
                var dtOd = ProgramFixture.Pole<DateTimePicker>(form, "dtRezOd");
                var dtDo = ProgramFixture.Pole<DateTimePicker>(form, "dtRezDo");
                dtOd.Value = DateTime.Today.AddDays(1);
                dtDo.Value = DateTime.Today.AddDays(20);
                ProgramFixture.Klik(form, "btSzukaj");
                var cal = ProgramFixture.Pole<DevComponents.DotNetBar.Schedule.CalendarView>(form, "calendarView1");
                // For example, a timeline in days from Today+1 to Today+20 gives
                // "TimeLine|Days|<from>-<to>".
                widok = cal.SelectedView + "|" + cal.TimeLinePeriod + "|" + cal.TimeLineViewStartDate.ToString("yyyyMMdd") + "-" + cal.TimeLineViewEndDate.ToString("yyyyMMdd");
                // Calendar owners end with the vehicle id in brackets, so "*[91013]" picks this
                // vehicle's reservation.
                var a = cal.CalendarModel.Appointments.FirstOrDefault(x => x.OwnerKey.EndsWith("*[91013]"));
                if (a != null) rezerwacja = a.StartTime.ToString("yyyyMMdd");
                // The order of the two pickers in their parents' control collections stands for Od
                // coming before Do.
                odPrzedDo = dtOd.Parent.Controls.GetChildIndex(dtOd) < dtDo.Parent.Controls.GetChildIndex(dtDo);
                kalendarzNaEkranie = naEkranie(cal);
                ProgramFixture.Pole<CheckBox>(form, "chWypDostepne").Checked = true; // "dostępne": bez pojazdu zajętego w części zakresu
                // The vehicle is booked for two days of the range, so after the "dostępne" filter
                // it must no longer be among the shown owners.
                dostepny = cal.DisplayedOwners.Any(o => o.EndsWith("*[91013]"));
                ProgramFixture.Klik(form, "ribbonButton176"); // "Lista rezerwacji"
                // After switching, the grid has to be on screen and the calendar hidden.
                listaNaEkranie = naEkranie(ProgramFixture.Pole<DataGridView>(form, "dgvZleceniaLista")) && !cal.Visible;
            });
            Assert.Equal("TimeLine|Days|" + DateTime.Today.AddDays(1).ToString("yyyyMMdd") + "-" + DateTime.Today.AddDays(20).ToString("yyyyMMdd"), widok);
            Assert.Equal(od.ToString("yyyyMMdd"), rezerwacja);
            Assert.True(odPrzedDo);
            Assert.True(kalendarzNaEkranie);
            Assert.False(dostepny);
            Assert.True(listaNaEkranie);
        }

        // "Rozlicz umowę" dla umowy, której rezerwacja ma przebieg ponad limit i zużyte paliwo: faktura (FV w oknie Umowy)
        // obejmuje doby, nadlimit kilometrów i paliwo
        [Fact]
        public void RozliczenieUmowyFakturaZNadlimitemIPaliwem()
        {
            Wypozyczalnia();
            PojazdIKlient(91015);
            OknoRezerwacji(true, "91015", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, DateTime.Today.AddDays(70), 2);
                // With the odometer going from 1000 to 1500 (500 km) and a limit of 100 km a day
                // for 2 days (200 km), 300 km are over the limit at 2 gross each. Fuel is 10 units
                // at 7.
                ProgramFixture.Pole<NumericUpDown>(r, "nrPaliwoZuzyte").Value = 10;
                ProgramFixture.Pole<NumericUpDown>(r, "nrPaliwoCena").Value = 7;
                ProgramFixture.Pole<NumericUpDown>(r, "nrPojPrzebiegStart").Value = 1000;
                ProgramFixture.Pole<NumericUpDown>(r, "nrPojPrzebiegStop").Value = 1500;
                ProgramFixture.Pole<NumericUpDown>(r, "nrLimitDzienny").Value = 100;
                ProgramFixture.Pole<NumericUpDown>(r, "nrLimitCenaBrutto").Value = 2;
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91015"));
            DataRow rez = ProgramFixture.Zapytanie("select rez_id, rez_limitDoZaplaty, rez_limitcenanetto, rez_dozaplaty from zenvodor_wyp__rezerwacje where rez_pojazd=91015").Rows[0];
            string rezId = rez["rez_id"].ToString();
            // rezerwacja zapisana z nadlimitem (300 km po 2,00, netto 2,00/1,23) w kwocie do zapłaty: 246 + 70 + 600
            Assert.Equal(new[] { 600m, 1.63m, 916m }, new[] { rez["rez_limitDoZaplaty"], rez["rez_limitcenanetto"], rez["rez_dozaplaty"] }.Select(Convert.ToDecimal));
            ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                // umowa jak zapisuje ją Generuj umowę, potem umowy rezerwacji jak otwiera je Rozlicz umowę
                var u = new Program.Umowa { dodawanie = true };
                u.lbRodzajUmowy.Text = "Doba";
                u.lbZlecNrPelny.Text = "Rezerwacja nr: " + rezId;
                u.textIdRezerwacja.Text = rezId;
                u.textKhId.Text = "91015";
                ProgramFixture.Pokaz(u);
                ProgramFixture.Klik(u, "btZapisz");
                // The list is limited to this reservation, so row 0 is the contract just saved.
                // tbtWypiszFV opens the invoice window, which the handler saves.
                var umowy = ProgramFixture.Pokaz(new Program.Umowy { tryb = "umowy", rezerwacjaId = rezId });
                umowy.dgvUmowy.CurrentCell = umowy.dgvUmowy.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                ProgramFixture.Klik(umowy, "tbtWypiszFV");
                umowy.Close();
            }, ProgramFixture.Obsluz<Program.fv>(fv => ProgramFixture.Klik(fv, "btZapisz")));
            // The subquery goes from the reservation to its contract and the linked invoice, and
            // it must yield a single invoice id.
            var pozycje = ProgramFixture.Zapytanie("select dokp_nazwa, dokp_ilosc, dokp_cenaBruttoPo, dokp_cenaNettoPo from zenvodor_wyp_dokumentyPozycje where dokp_dokid ="
                + " (select umof_idfv from zenvodor_wyp_umowyFv inner join zenvodor_wyp_umowy on umof_idumo=umo_id where umo_idRez=" + rezId + ") order by dokp_lp")
                .Rows.Cast<DataRow>().Select(w => w[0] + "|" + Convert.ToDecimal(w[1]).ToString("0") + "|" + Convert.ToDecimal(w[2]).ToString("0") + "|" + Convert.ToDecimal(w[3]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            // The lines are in dokp_lp order: the rental with 2 days at 123 (100.00 net), then the
            // 300 km over the limit, then the fuel.
            Assert.Equal(new[] { "Wynajem WX91015 Skoda Fabia|2|123|100.00", "Nadlimit licznika|300|2|1.63", "Paliwo zużyte|10|7|5.69" }, pozycje);
        }

        // "Powiel rezerwację": kopia otwarta jak otwiera ją zakładka zaczyna się od zwrotu oryginału na jego okres i Zapisz
        // ją zapisuje
        [Fact]
        public void PowielonaRezerwacjaZaczynaSieOdZwrotuNaOkresOryginalu()
        {
            Wypozyczalnia();
            PojazdIKlient(91014);
            DateTime od = DateTime.Today.AddDays(60);
            OknoRezerwacji(true, "91014", r =>
            {
                ProgramFixture.Wywolaj(r, "btOdbiorca_Click", null, null);
                Daty(r, od, 2);
            }, ProgramFixture.Wybierz<Program.kontrahenci>("kh_id", "91014"));
            string nr = ProgramFixture.Zapytanie("select rez_nr from zenvodor_wyp__rezerwacje where rez_pojazd=91014").Rows[0][0].ToString();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Polski();
                // With powiel set, the window opens the existing reservation as a copy, and saving
                // it writes a second row for the same vehicle.
                var r = ProgramFixture.Pokaz(new Program.Rezerwacja { dodawanie = false, rez_nr = nr, powiel = true });
                ProgramFixture.Wywolaj(r, "btZapisz_Click", null, null);
                r.Close();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            var terminy = ProgramFixture.Zapytanie("select rez_start, rez_stopOdbior from zenvodor_wyp__rezerwacje where rez_pojazd=91014 order by rez_start")
                .Rows.Cast<DataRow>().Select(w => w[0] + "-" + w[1]);
            Func<int, string> dzien = d => od.AddDays(d).ToString("yyyyMMdd") + "0900";
            // The original runs from od to od+2. The copy starts at the original's return, od+2,
            // and keeps its 2 days, ending at od+4.
            Assert.Equal(new[] { dzien(0) + "-" + dzien(2), dzien(2) + "-" + dzien(4) }, terminy);
        }
    }
}
