/*
 * Drives the restaurant tab of the main window through the shared fixture, using the real database
 * and the program's own windows. NaSali sets the settings that tab needs and logs in through the
 * login window. It opens Form1 on the RestoZENVODOR ribbon tab and hands the form to a test's
 * action, while a handler answers the modal windows that open along the way. The tests read state
 * from UI controls inside that action and check the database and print files only after the window
 * thread has finished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // RestoZENVODOR: stoliki sali w oknie głównym, zamówienie przyjęte na stoliku (ZK) i zakończone paragonem
    // ("Zakończ"), okno ustawień sali.
    [Collection("Program")]
    public class RestoTests
    {
        /// <summary>
        /// Seeds item ids from the tick count so each run inserts new ids; every test increments it
        /// first, so two tests in one run never share an id.
        /// </summary>
        static int licznik = Environment.TickCount % 100000 * 10 + 5000000;

        // program uruchomiony i zalogowany (Administrator) na zakładce RestoZENVODOR, jego zamówienia w oddziale `oddzial`
        static List<string> NaSali(string oddzial, Action<Program.Form1> praca, Func<Form, bool> okna = null)
        {
            // Read before anything is changed, so the finally block can put the branch symbol back
            // for later tests in the collection.
            object symbol = ProgramFixture.Ustawienie("ProgramSymbolZlec");
            ProgramFixture.Ustaw("programWybrany", "RestoZENVODOR");
            ProgramFixture.Ustaw("lic_zgoda", true);
            // Orders are saved under this branch symbol, so each test works in its own branch; for
            // example an id of 5123457 gives the branch "R3457".
            ProgramFixture.Ustaw("ProgramSymbolZlec", oddzial);
            // Created once, outside the window thread, so its "already handled" flag is shared by
            // every tick and the login window is answered only once.
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj"));
            try
            {
                return ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.Pokaz(new Program.Form1());
                    var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                    ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "RestoZENVODOR");
                    Application.DoEvents();
                    praca(form);
                    form.Close();
                }, f => zaloguj(f) || okna != null && okna(f));
            }
            finally
            {
                // Only the branch symbol is restored; programWybrany and lic_zgoda keep the values
                // set above.
                ProgramFixture.Ustaw("ProgramSymbolZlec", symbol);
            }
        }

        // stolik 2 kliknięty i dwukliknięty: zamówienie z towarem z listy towarów, widoczne przy stoliku, z "drukuj zk po zapisie"
        // wydrukowane na kuchnię z jego towarem; "Zakończ" do paragonu bierze towary zamówienia i zwalnia stolik
        [Fact]
        public void ZamowienieNaStolikuZakonczoneParagonem()
        {
            int tw = ++licznik;
            string oddzial = "R" + tw % 10000;
            // A gross price of 24.60 at the 23% VAT rate; at quantity 2 this gives the 49.20
            // checked on both documents.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__towary (tw_id, tw_aktywny, tw_cenaBrutto, tw_cenaNetto, tw_cenaNettoEwidencyjna, tw_del, tw_jm, tw_kodKreskowy1, tw_nazwa, tw_opis, tw_rodzaj, tw_symbol, tw_vatid) values ("
                + tw + ", 1, 24.60, 20, 8, 0, 'szt.', '', 'Pizza " + tw + "', '', 1, 'PIZZA" + tw + "', (select vat_id from zenvodor_wyp__sl_vat where vat_Stawka=23))");
            string stolik = null, nazwa = null, wolne = null, zk = null, pa = null;
            int przyStoliku = -1, poZakonczeniu = -1, widoczne = 0, kolumna = 0;
            Rectangle lista = Rectangle.Empty, sala = Rectangle.Empty, obszar = Rectangle.Empty;
            string wydrukiKatalog = Path.Combine(Path.GetTempPath(), "wydruki");
            // Counts the print files that already exist, so the later assertion expects exactly
            // one new file.
            int przed = Directory.Exists(wydrukiKatalog) ? Directory.GetFiles(wydrukiKatalog).Length : 0;
            // Handles the first Drukuj window by pressing its print button; any later Drukuj
            // window falls through to NaWatkuOkien.
            var drukuj = ProgramFixture.Obsluz<Program.Drukuj>(d => ProgramFixture.Klik(d, "btDrukuj"));
            var wstaw = ProgramFixture.WstawTowary(w => w.ilosc.Value = 2, tw);
            var komunikaty = NaSali(oddzial, form =>
            {
                var drukujZk = ProgramFixture.Pole<CheckBox>(form, "chRestoZENVODORDrukujZkPoZapisie");
                drukujZk.Checked = true;
                // Setting Checked does not raise MouseClick, so the handler is called directly
                // with a left click, as a user's click would call it.
                ProgramFixture.Wywolaj(form, "chRestoZENVODORDrukujZkPoZapisie_MouseClick", drukujZk, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                var panel = ProgramFixture.Pole<Panel>(form, "pS01s02");
                wolne = ProgramFixture.Pole<TextBox>(form, "textRestoStolikIlosc").Text;
                nazwa = panel.Controls[0].Text;
                // The first table's handler gets the second table's panel as its sender; the
                // assertions expect table 2's id and name, so the handler reads which table was
                // picked from the sender.
                ProgramFixture.Wywolaj(form, "pS01s01_Click", panel, EventArgs.Empty);
                stolik = ProgramFixture.Pole<TextBox>(form, "textRestoStolikID").Text;
                // The double-click opens the order window modally; this call only returns after
                // the handler below has saved it.
                ProgramFixture.Wywolaj(form, "pS01s01_MouseDoubleClick", panel, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvRestoZENVODOR");
                przyStoliku = dgv.Rows.Count;
                widoczne = dgv.DisplayedRowCount(true);
                kolumna = ProgramFixture.Pole<TableLayoutPanel>(form, "tableLayoutPanel12").GetColumnWidths()[0];
                lista = form.RectangleToClient(dgv.RectangleToScreen(dgv.ClientRectangle));
                var panelSala = ProgramFixture.Pole<Panel>(form, "panelSala1");
                sala = form.RectangleToClient(panelSala.RectangleToScreen(panelSala.ClientRectangle));
                obszar = form.ClientRectangle;
                // Zakończ opens RestoZakoncz and then the receipt window; the row count is read
                // again after both have closed.
                ProgramFixture.Klik(form, "btRestoZenvodorZkZakoncz");
                poZakonczeniu = ProgramFixture.Pole<DataGridView>(form, "dgvRestoZENVODOR").Rows.Count;
            }, f =>
            {
                // The item picker and the print window are tried before the fv windows, because
                // they open while the order window is still open.
                if (wstaw(f) || drukuj(f)) return true;
                if (f is Program.RestoZakoncz z)
                {
                    ProgramFixture.Pole<ComboBox>(z, "cbSprzedaz").Text = "Paragon";
                    ProgramFixture.Klik(z, "btOk");
                    return true;
                }
                if (!(f is Program.fv okno)) return false;
                // The timer ticks every 200 ms while the window stays open, so the Tag marks a
                // window whose work is already queued and keeps it from being queued twice.
                if (okno.Tag == null)
                {
                    okno.Tag = "";
                    okno.BeginInvoke(new Action(() =>
                    {
                        // dok_typ "2010" is the order opened from the table, which gets the item;
                        // any other fv window here is the receipt from Zakończ, which is saved as
                        // it is.
                        if (okno.dok_typ == "2010") { zk = okno.dok_id; ProgramFixture.Klik(okno, "btTowarDodaj"); }
                        else pa = okno.dok_id;
                        ProgramFixture.Klik(okno, "btZapisz");
                    }));
                }
                return true;
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Equal("10", wolne);
            Assert.StartsWith("Stolik 2 (os.4)", nazwa);
            Assert.Equal("102", stolik);
            Assert.Equal(1, przyStoliku);
            Assert.Equal(0, poZakonczeniu);
            // lista zamówień na ekranie, w lewej kolumnie o szerokości z ustawień, z zamówieniem stolika; sala obok niej
            Assert.Equal((int)ProgramFixture.Ustawienie("tabelaRestoZENVODORLewa1Szerokosc"), kolumna);
            Assert.True(lista.Width > 0 && obszar.Contains(lista) && lista.Right <= sala.Left && obszar.Contains(sala), lista + " " + sala + " " + obszar);
            Assert.Equal(1, widoczne);
            // Sorted by dok_typ, and the assertions expect the receipt (PA) in the first row and
            // the order (ZK) in the second.
            var dok = ProgramFixture.Zapytanie("select dok_id, dok_mnem, dok_stolik, dok_doDokId, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id in (" + zk + ", " + pa + ") order by dok_typ");
            Assert.Equal(2, dok.Rows.Count);
            Assert.Equal("PA", dok.Rows[0]["dok_mnem"].ToString());
            Assert.Equal(zk, dok.Rows[0]["dok_doDokId"].ToString());
            Assert.Equal(49.20m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            Assert.Equal("ZK", dok.Rows[1]["dok_mnem"].ToString());
            Assert.Equal("102", dok.Rows[1]["dok_stolik"].ToString());
            Assert.Equal(49.20m, Convert.ToDecimal(dok.Rows[1]["dok_wartoscBrutto"]));
            // Sorted by write time, so the last file is the print made during this test.
            string[] wydruki = Directory.GetFiles(wydrukiKatalog).OrderBy(File.GetLastWriteTime).ToArray();
            Assert.Equal(przed + 1, wydruki.Length);
            Assert.Contains("Pizza " + tw, File.ReadAllText(wydruki.Last()));
        }

        // "Ustawienia sali" otwiera się z szerokością lewego panelu sali, jaką ma pierwszy start
        [Fact]
        public void UstawieniaSaliOtwarteZUstawieniemPierwszegoStartu()
        {
            decimal szerokosc = 0;
            // The handler reads the left-panel width on the settings window opened from the ribbon
            // button; an empty message list means no other modal window appeared.
            var komunikaty = NaSali("R" + (++licznik) % 10000, form => ProgramFixture.Klik(form, "ribbonButton115"),
                ProgramFixture.Obsluz<Program.KalendzrzSerwisUstawienia>(u => szerokosc = ProgramFixture.Pole<NumericUpDown>(u, "nrLewaWstazka").Value));
            Assert.Empty(komunikaty);
            Assert.Equal(280m, szerokosc);
        }
    }
}
