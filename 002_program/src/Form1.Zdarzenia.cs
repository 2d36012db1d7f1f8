/*
 * Event handlers for the main form. Most of them follow one pattern: check a permission with
 * uprawnieniaOdczt, open a modal dialog, and on DialogResult.OK refresh a grid through
 * TabelaSprzedazDokumenty, TabelaOptykZlecenia, szczegolySprzedaz or btSzukaj_Click. Filter text
 * boxes and number ranges call the same refresh methods, either at once or after a 750 ms timer,
 * depending on the incremental search setting. Shared state comes from Properties.Settings.Default
 * and from the form fields nieWykonuj and wczytuje, which decide whether tooltips are shown and
 * whether automatic reloads run.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using System.IO.Ports;
using System.Drawing.Text;
using System.Diagnostics;
using System.Drawing;

namespace Program {
    public partial class Form1 : Form {
        /// <summary>
        /// Shows a three-second warning next to the refresh button saying the new column width is
        /// kept only after saving. nieWykonuj is shared with the two handlers below, and this file
        /// only sets it to true. So after the first warning, later width changes in any of the
        /// three grids show nothing here.
        /// </summary>
        private void dgvSprzedazFV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if (!nieWykonuj) {
                toolTip11.ToolTipTitle = "Zmiana szerokości kolumny";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("kliknij klawisz z dyskietką, aby zapisać na stałe.", btSprzedazOdswiez, btSprzedazOdswiez.Width, 0, 3000);
                nieWykonuj = true;
            }
        }

        /// <summary>
        /// Same width-change warning as the sales grid, anchored to btOdswiez. It uses the same
        /// shared nieWykonuj flag.
        /// </summary>
        private void dgvSerwisGt_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if (!nieWykonuj) {
                toolTip11.ToolTipTitle = "Zmiana szerokości kolumny";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("kliknij klawisz z dyskietką, aby zapisać na stałe.", btOdswiez, btOdswiez.Width, 0, 3000);
                nieWykonuj = true;
            }
        }

        /// <summary>
        /// Same width-change warning, anchored to btOptOdswiez. It uses the same shared nieWykonuj
        /// flag.
        /// </summary>
        private void dgvOptyk_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if (!nieWykonuj) {
                toolTip11.ToolTipTitle = "Zmiana szerokości kolumny";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("kliknij klawisz z dyskietką, aby zapisać na stałe.", btOptOdswiez, btOptOdswiez.Width, 0, 3000);
                nieWykonuj = true;
            }
        }

        /// <summary>
        /// Opens the exportRach window modally. Its result is not checked and nothing is refreshed
        /// afterwards.
        /// </summary>
        private void eksportDoKsięgowościToolStripMenuItem_Click(object sender, EventArgs e) {
            exportRach ex = new exportRach();
            ex.ShowDialog();
        }

        /// <summary>
        /// Writes the text from the password dialog into rezh_haslo for the row whose rezh_id
        /// equals the logged-in user id from settings. This happens only when the dialog returns
        /// OK.
        /// </summary>
        private void zmieńHasłoToolStripMenuItem_Click(object sender, EventArgs e) {
            ustawieniaHaslo hasl = new ustawieniaHaslo();
            hasl.ShowDialog();
            if (hasl.DialogResult == DialogResult.OK) {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                string insert = "";
                insert += " update zenvodor_wyp__sl_handlowcy set rezh_haslo = @haslo where rezh_id=@id";
                SqlCommand dc = new SqlCommand(insert, conn);
                // A CommandTimeout of zero means ADO.NET waits for the update with no time limit.
                dc.CommandTimeout = 0;
                // Both values are passed as parameters, not concatenated into the SQL text. The
                // null coalescing sends DBNull when a value is null.
                dc.Parameters.AddWithValue("@haslo", (object)hasl.textBox2.Text ?? DBNull.Value);
                dc.Parameters.AddWithValue("@id", (object)Properties.Settings.Default.programUzytkownikId ?? DBNull.Value);
                dc.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Zmieniono hasło.");
                // After the confirmation, the change-user menu handler is called with null
                // arguments. This is the same handler that the menu item itself triggers.
                zmienUzytkownikaToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the exclusion and commission window for the employee in the current dgvMenadzer
        /// row. It passes that row's Id and shows the Pracownik name in the group box title.
        /// </summary>
        private void ribbonButton162_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("000000")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try {
                menadzerWylkuczeniaTowary men = new menadzerWylkuczeniaTowary();
                // CurrentRow and the cell values are dereferenced directly. Any exception, for
                // example when no row is current, goes to the catch below, and the handler returns
                // without a message.
                men.pracId = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString();
                men.groupBox1.Text = "Prowizje dla: " + dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString();
                men.ShowDialog();
            }
            catch {
                return;
            }
        }

        /// <summary>
        /// The window is opened non-modally with Show, so the main form stays usable and several
        /// copies can be open at once.
        /// </summary>
        private void brudnopisF11ToolStripMenuItem_Click(object sender, EventArgs e) {
            brudnopis iks = new brudnopis();
            iks.Show();
        }

        /// <summary>
        /// Allowed only when the logged-in user id in settings is exactly the string "1". Every
        /// other id gets a message and the handler returns.
        /// </summary>
        private void dearchiwizacjaToolStripMenuItem_Click(object sender, EventArgs e) {
            if (Properties.Settings.Default.programUzytkownikId != "1") {
                MessageBox.Show("Nie masz uprawnień do tej czynności. Tylko Szef.");
                return;
            }
            try {
                string paramateryProcesu = "";
                // pobranie danych do połączenia z bazą
                paramateryProcesu += " \"" + Properties.Settings.Default.connectString + "\"";
                // odczyt ścieżki do programu
                string nazwa = System.Windows.Forms.Application.StartupPath + "\\archiwizator.exe";
                // Starts archiwizator.exe from the application folder. Its only argument is the
                // connection string wrapped in double quotes, so spaces inside it do not split it.
                // The working directory is set to that same folder.
                Process archiwizator = new Process();
                archiwizator.StartInfo.Arguments = paramateryProcesu;
                archiwizator.StartInfo.FileName = nazwa;
                archiwizator.StartInfo.WorkingDirectory = Path.GetDirectoryName(nazwa);
                archiwizator.Start();
                // WaitForExit blocks the UI thread until the external process ends. The main form
                // does not respond while it runs.
                archiwizator.WaitForExit();
            }
            catch {
                // Reached when the process cannot be started, for example when the executable is
                // not in the startup folder.
                MessageBox.Show("Błąd wywolania dearchiwizacji");
            }
        }

        /// <summary>
        /// Creates a margin VAT invoice. The steps are: the Sprzedaż program must be selected, the
        /// user confirms if the branch differs from the list filter, the permission is checked,
        /// then the fv dialog opens with dok_typ "14". On OK the list is refreshed, and printing
        /// follows if the setting asks for it.
        /// </summary>
        private void dodajFakturaVATMarżaToolStripMenuItem_Click(object sender, EventArgs e) {
            if (Properties.Settings.Default.programWybrany != "Sprzedaż") {
                MessageBox.Show("Przejdź do zakładki: Sprzedaż i ponów próbę.", "Zmień program.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // timer1 is started before the branch and permission checks. It keeps running even
            // when a later check makes the handler return.
            timer1.Start();
            // Compares the branch in settings with the branch shown in the list filter. On a
            // mismatch the user must confirm. Button2 (No) is the default, so pressing Enter
            // cancels.
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text) {
                if (MessageBox.Show(
                    "Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec +
                    "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?",
                    "Uwaga", 
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information, 
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            if (!uprawnieniaOdczt("91300001")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The ribbon shortcut becomes visible once the user has passed the checks. Its click
            // handler below simply calls this method again.
            ribbonButtonFvMarza.Visible = true;
            fv fvV = new fv();
            // The dialog size is taken from the saved OknoSprzedazFV setting. The document type,
            // title and label are set before ShowDialog so the form opens already configured.
            fvV.Size = Properties.Settings.Default.OknoSprzedazFV;
            fvV.dok_typ = "14";
            fvV.Text = "Faktura VAT Marża";
            fvV.lbDokument.Text = "Faktura VAT Marża";
            fvV.ShowDialog();
            if (fvV.DialogResult == DialogResult.OK) {
                // Passing the new document id to TabelaSprzedazDokumenty reloads the list for that
                // document.
                TabelaSprzedazDokumenty(fvV.dok_id);
                // Printing runs only when the print-after-save setting is on. The Drukuj dialog
                // gets the report name and the new document id.
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie) {
                    Drukuj prz1 = new Drukuj();
                    prz1.rodzajWydruku = "Sprzedaż - Faktura VAT Marża";
                    prz1.id = fvV.dok_id;
                    prz1.ShowDialog();
                    try {
                        // The detail pane is reloaded for whichever row is current after printing.
                        // Errors, such as an empty grid, are ignored.
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch { }
                    // An OK from the print dialog triggers a second list reload for the same
                    // document.
                    if (prz1.DialogResult == DialogResult.OK) {
                        TabelaSprzedazDokumenty(fvV.dok_id);
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the menu handler, so the ribbon button runs exactly the same checks and
        /// flow.
        /// </summary>
        private void ribbonButtonFvMarza_Click(object sender, EventArgs e) {
            dodajFakturaVATMarżaToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Double-clicking a detail row passes the grid to edycjeKartotek.edycjaZ_Grida with true.
        /// If that edit reports OK, the details of the current document row are reloaded.
        /// </summary>
        private void dgvSzczegolySprzedaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            edycjeKartotek szczegolySprzedazDoubleClick = new edycjeKartotek();
            szczegolySprzedazDoubleClick.edycjaZ_Grida(dgvSzczegolySprzedaz, true);
            if (szczegolySprzedazDoubleClick.dialogResult == System.Windows.Forms.DialogResult.OK) {
                szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick a product in the Towary window and places its symbol in the filter as
        /// "S#: " plus the Symbol cell. Setting the text fires textSprzedazTowar_TextChanged, so in
        /// incremental mode the 750 ms search timer starts.
        /// </summary>
        private void laTowarSprzedaz_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91200007")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Towary hurtTowEAN = new Towary();
            hurtTowEAN.Size = Properties.Settings.Default.OknoTowary;
            hurtTowEAN.ShowDialog();
            if (hurtTowEAN.DialogResult == System.Windows.Forms.DialogResult.OK) {
                textSprzedazTowar.Text = "S#: " + hurtTowEAN.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }

        /// <summary>
        /// Clears the product filter. In incremental mode, the TextChanged handler reloads the list
        /// when the text becomes empty. The explicit reload here covers the other mode, which is
        /// why it checks the negated filtrySzukaniePrzyrostowe setting.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e) {
            textSprzedazTowar.Text = "";
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && !Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                TabelaSprzedazDokumenty("0");
            }
        }

        /// <summary>
        /// Debounces the search while typing. Every change with more than two characters restarts
        /// the 750 ms timer, so the list reloads only after typing pauses. One or two characters do
        /// nothing, and an empty box reloads immediately.
        /// </summary>
        private void textSprzedazTowar_TextChanged(object sender, EventArgs e) {
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                // For example, typing "a", "ab" waits, and "abc" arms the timer. Deleting back to
                // "" reloads at once with no timer.
                if (textSprzedazTowar.Text.Length > 2) {
                    timerSzukajSprzedaz.Stop();
                    timerSzukajSprzedaz.Interval = 750;
                    timerSzukajSprzedaz.Start();
                }
                else {
                    if (textSprzedazTowar.Text.Length == 0) {
                        TabelaSprzedazDokumenty("0");
                    }
                }
            }
        }

        /// <summary>
        /// When the debounce interval ends, the sales list is reloaded with "0" as the document id,
        /// the same value the other filter handlers pass.
        /// </summary>
        private void timerSzukajSprzedaz_Tick(object sender, EventArgs e) {
            TabelaSprzedazDokumenty("0");
        }

        /// <summary>
        /// Same debounce as the product filter, applied to the notes filter. Both share
        /// timerSzukajSprzedaz, so typing in either box restarts the one countdown.
        /// </summary>
        private void textSprzedazUwagi_TextChanged(object sender, EventArgs e) {
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                if (textSprzedazUwagi.Text.Length > 2) {
                    timerSzukajSprzedaz.Stop();
                    timerSzukajSprzedaz.Interval = 750;
                    timerSzukajSprzedaz.Start();
                }
                else {
                    if (textSprzedazUwagi.Text.Length == 0) {
                        TabelaSprzedazDokumenty("0");
                    }
                }
            }
        }

        /// <summary>
        /// Clears the notes filter. The explicit reload runs only when incremental search is off.
        /// In the other mode the TextChanged handler reloads when the box becomes empty.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e) {
            textSprzedazUwagi.Text = "";
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" && !Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                TabelaSprzedazDokumenty("0");
            }
        }

        /// <summary>
        /// Keeps the document number range ordered. Raising "from" above "to" pulls "to" up to the
        /// same value. For example, from=5 and to=3 makes to=5. The to handler then sees 5 &gt; 5
        /// is false, so the two handlers do not call each other in a loop.
        /// </summary>
        private void nrSprzedazOd_ValueChanged(object sender, EventArgs e) {
            if (nrSprzedazDo.Value < nrSprzedazOd.Value) {
                nrSprzedazDo.Value = nrSprzedazOd.Value;
            }
            // The colour shows the sign of the value: positive is blue, negative is red, zero is
            // black.
            if (nrSprzedazOd.Value > 0) {
                nrSprzedazOd.ForeColor = Color.Blue;
            }
            else {
                if (nrSprzedazOd.Value < 0) {
                    nrSprzedazOd.ForeColor = Color.Red;
                }
                else {
                    nrSprzedazOd.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Mirror of the handler above. Lowering "to" below "from" pulls "from" down to it. For
        /// example, from=8 and to=6 makes from=6. The colour follows the same sign rule.
        /// </summary>
        private void nrSprzedazDo_ValueChanged(object sender, EventArgs e) {
            if (nrSprzedazOd.Value > nrSprzedazDo.Value) {
                nrSprzedazOd.Value = nrSprzedazDo.Value;
            }
            if (nrSprzedazDo.Value > 0) {
                nrSprzedazDo.ForeColor = Color.Blue;
            }
            else {
                if (nrSprzedazDo.Value < 0) {
                    nrSprzedazDo.ForeColor = Color.Red;
                }
                else {
                    nrSprzedazDo.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Same product picker as the sales filter, filling the service filter with "S#: " and the
        /// chosen symbol. This needs the same permission as the sales picker.
        /// </summary>
        private void laSerwisFiltrTowar_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91200007")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Towary hurtTowEAN = new Towary();
            hurtTowEAN.Size = Properties.Settings.Default.OknoTowary;
            hurtTowEAN.ShowDialog();
            if (hurtTowEAN.DialogResult == System.Windows.Forms.DialogResult.OK) {
                textSerwisFiltrTowar.Text = "S#: " + hurtTowEAN.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }

        /// <summary>
        /// Same product picker, filling the optician filter box.
        /// </summary>
        private void laOptykFiltrTowar_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91200007")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Towary hurtTowEAN = new Towary();
            hurtTowEAN.Size = Properties.Settings.Default.OknoTowary;
            hurtTowEAN.ShowDialog();
            if (hurtTowEAN.DialogResult == System.Windows.Forms.DialogResult.OK) {
                tOptykTowar.Text = "S#: " + hurtTowEAN.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }

        /// <summary>
        /// Clears the optician product filter. It reloads here only when incremental search is off,
        /// because otherwise the TextChanged handler below performs the reload.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e) {
            tOptykTowar.Text = "";
            if (!Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                TabelaOptykZlecenia("0");
            }
        }

        /// <summary>
        /// Unlike the sales filter, there is no timer or minimum length here. Every change reloads
        /// the optician list at once when incremental search is on and nothing is currently
        /// loading.
        /// </summary>
        private void tOptykTowar_TextChanged(object sender, EventArgs e) {
            if (!wczytuje && Properties.Settings.Default.filtrySzukaniePrzyrostowe) {
                TabelaOptykZlecenia("0");
            }
        }

        /// <summary>
        /// Keeps the optician number range ordered, with the same pull-up rule and sign colouring
        /// as the sales range.
        /// </summary>
        private void nrOptykOd_ValueChanged(object sender, EventArgs e) {
            if (nrOptykDo.Value < nrOptykOd.Value) {
                nrOptykDo.Value = nrOptykOd.Value;
            }
            if (nrOptykOd.Value > 0) {
                nrOptykOd.ForeColor = Color.Blue;
            }
            else {
                if (nrOptykOd.Value < 0) {
                    nrOptykOd.ForeColor = Color.Red;
                }
                else {
                    nrOptykOd.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Mirror of the optician "from" handler. It pulls "from" down when it exceeds "to".
        /// </summary>
        private void nrOptykDo_ValueChanged(object sender, EventArgs e) {
            if (nrOptykOd.Value > nrOptykDo.Value) {
                nrOptykOd.Value = nrOptykDo.Value;
            }
            if (nrOptykDo.Value > 0) {
                nrOptykDo.ForeColor = Color.Blue;
            }
            else {
                if (nrOptykDo.Value < 0) {
                    nrOptykDo.ForeColor = Color.Red;
                }
                else {
                    nrOptykDo.ForeColor = Color.Black;
                }
            }
        }

        private void tableLayoutPanel1_Resize(object sender, EventArgs e) {
        }

        /// <summary>
        /// Translates a preset name into a From/To date pair for the reservation filter, then runs
        /// the search. Names that match no branch leave the dates untouched and skip the search.
        /// </summary>
        private void cbWypoZakresyDat_SelectedIndexChanged(object sender, EventArgs e) {
            bool przelicz = false;
            if (cbWypoZakresyDat.Text == "Bieżacy okres 33 dni") {
                // The rolling ranges start two days before today and end 31 days after it, so the
                // ends are 33 days apart. The 16-day preset uses +14 instead, giving ends 16 days
                // apart. Times are zeroed by building the date from year, month and day only.
                dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(-2);
                dtRezDo.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(31);
                przelicz = true;
            }
            else {
                if (cbWypoZakresyDat.Text == "Bieżacy okres 16 dni") {
                    dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(-2);
                    dtRezDo.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(14);
                    przelicz = true;
                }
                else {
                    if (cbWypoZakresyDat.Text == "Bieżący miesiąc") {
                        // Month presets start on the 1st. Adding one month and subtracting one day
                        // gives that month's last day, so February ends on the 28th or 29th and
                        // the other months on the 30th or 31st.
                        dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
                        dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                        przelicz = true;
                    }
                    else {
                        if (cbWypoZakresyDat.Text == "Bieżacy okres 7 dni") {
                            // The 7-day preset starts today rather than two days back, and ends
                            // seven days later.
                            dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
                            dtRezDo.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(7);
                            przelicz = true;
                        }
                        else {
                            // Each named-month branch fixes the month number for the current year
                            // and derives the last day the same way as the current-month preset.
                            if (cbWypoZakresyDat.Text == "Styczeń br.") {
                                dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 1, 1);
                                dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                przelicz = true;
                            }
                            else {
                                if (cbWypoZakresyDat.Text == "Luty br.") {
                                    dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 2, 1);
                                    dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                    przelicz = true;
                                }
                                else {
                                    if (cbWypoZakresyDat.Text == "Marzec br.") {
                                        dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 3, 1);
                                        dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                        przelicz = true;
                                    }
                                    else {
                                        if (cbWypoZakresyDat.Text == "Kwiecień br.") {
                                            dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 4, 1);
                                            dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                            przelicz = true;
                                        }
                                        else {
                                            if (cbWypoZakresyDat.Text == "Maj br.") {
                                                dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 5, 1);
                                                dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                przelicz = true;
                                            }
                                            else {
                                                if (cbWypoZakresyDat.Text == "Czerwiec br.") {
                                                    dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 6, 1);
                                                    dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                    przelicz = true;
                                                }
                                                else {
                                                    if (cbWypoZakresyDat.Text == "Lipiec br.") {
                                                        dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 7, 1);
                                                        dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                        przelicz = true;
                                                    }
                                                    else {
                                                        if (cbWypoZakresyDat.Text == "Sierpień br.") {
                                                            dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 8, 1);
                                                            dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                            przelicz = true;
                                                        }
                                                        else {
                                                            if (cbWypoZakresyDat.Text == "Wrzesień br.") {
                                                                dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 9, 1);
                                                                dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                                przelicz = true;
                                                            }
                                                            else {
                                                                if (cbWypoZakresyDat.Text == "Październik br.") {
                                                                    dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 10, 1);
                                                                    dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                                    przelicz = true;
                                                                }
                                                                else {
                                                                    if (cbWypoZakresyDat.Text == "Listopad br.") {
                                                                        dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 11, 1);
                                                                        dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                                        przelicz = true;
                                                                    }
                                                                    else {
                                                                        if (cbWypoZakresyDat.Text == "Grudzień br.") {
                                                                            dtRezOd.Value = new System.DateTime(System.DateTime.Now.Year, 12, 1);
                                                                            dtRezDo.Value = dtRezOd.Value.AddMonths(1).AddDays(-1);
                                                                            przelicz = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The search runs once, only after both dates are set. This avoids a search with a
            // half-updated range.
            if (przelicz) {
                btSzukaj_Click(null, null);
            }
            // The box goes back to its prompt text, so it does not keep showing the last chosen
            // preset. Focus then moves to the reservation grid.
            cbWypoZakresyDat.Text = "Wybierz zakres dat";
            dgvZlecenia.Select();
        }

        /// <summary>
        /// Enter in the client symbol box runs the reservation search. Keys.Return converts to the
        /// carriage-return character.
        /// </summary>
        private void textSymbolKH_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return)) {
                btSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// Enter in the item symbol box runs the same search.
        /// </summary>
        private void textSymbolPoj_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return)) {
                btSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// Builds a mailto URI with the client's e-mail as recipient and the reservation number in
        /// the subject, then hands it to the system to open a mail program.
        /// </summary>
        private void pictureBox11_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91300066")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string wypSzczKhEmail1tekst = "";
            string wypSzczWypId1tekst = "";
            // Empty strings are used if reading either label fails, so the URI is still built,
            // possibly with no recipient or number.
            try {
                wypSzczKhEmail1tekst = wypSzczKhEmail1.Text;
                wypSzczWypId1tekst = wypSzczWypId.Text;
            }
            catch { }

            System.Diagnostics.Process.Start("mailto:" + wypSzczKhEmail1tekst + "?subject=Rezerwacja Nr: " + wypSzczWypId1tekst);
        }

        /// <summary>
        /// Sending needs both permissions. Each failed check shows the same message and stops.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91200025")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!uprawnieniaOdczt("91300067")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // treść wiadomości
            string wiadomosc = "wiadomość";
            wyslijEmail wyslijEmail = new wyslijEmail();
            // Sends through wyslijEmail.wyslijemailKrotki to the client address with empty second
            // and third address arguments. The subject carries the reservation number and the body
            // is the fixed text above.
            wyslijEmail.wyslijemailKrotki(wypSzczKhEmail1.Text, "", "", "Rezerwacja Nr: " + wypSzczWypId.Text, wiadomosc, false, true, true);
        }

        /// <summary>
        /// Opens the SMS window for the client's phone number. The number is stripped of
        /// surrounding blanks, inner spaces and dashes. For example, " 12 34-56 " becomes "123456".
        /// </summary>
        private void pictureBox13_Click(object sender, EventArgs e) {
            if (!uprawnieniaOdczt("91300065")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string wypSzczKhTel1tekst = "";
            string zlecenieId = "";
            try {
                wypSzczKhTel1tekst = wypSzczKhTel1.Text.Trim().Replace(" ", "").Replace("-", "");
                zlecenieId = "0";
            }
            catch { }
            // zlecenieId is always "0" here, since the try block assigns it unconditionally.
            SMSokno smsOkno = new SMSokno();
            smsOkno.textTelefon.Text = wypSzczKhTel1tekst;
            smsOkno.zlecenieId = zlecenieId;
            // The message starts with a line break followed by the user's name from settings.
            // Moving the caret to position 0 and focusing the box lets the user type above that
            // signature.
            smsOkno.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
            smsOkno.textWiadomosc.Select(0, 0);
            smsOkno.textWiadomosc.Select();
            smsOkno.ShowDialog();
        }

        /// <summary>
        /// Continues only when the client id label parses as a 64-bit integer. An empty or
        /// non-numeric label makes the handler return silently.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            try {
                Convert.ToInt64(wypSzczKhId.Text);
            }
            catch {
                return;
            }
            // Editing the client is offered only in the mode matched by this setting string. In
            // any other mode the button does nothing after the id check.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") {
                klientAdd oknoKlientAddEdycja = new klientAdd();
                oknoKlientAddEdycja.edycja = true;
                oknoKlientAddEdycja.khid = wypSzczKhId.Text;
                oknoKlientAddEdycja.ShowDialog();
                // A confirmed edit re-runs the reservation search, so the grid shows the updated
                // client data.
                if (oknoKlientAddEdycja.DialogResult == DialogResult.OK) {
                    btSzukaj_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The calendar rebuild flag is set before the search call, so that search run sees it set.
        /// The search then reloads with the new equipment option.
        /// </summary>
        private void chWypWyposazenie_CheckedChanged(object sender, EventArgs e) {
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);
        }
    }
}
