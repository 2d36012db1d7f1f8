/*
 * Partial Form1 code that shows and hides the left filter panels of the service and optician order
 * views, fills order and line grids from SQL Server, and opens print, document and settlement
 * dialogs for the selected grid row. It also builds a half-hour booking grid per workstation, sets
 * up the rental calendar, prepares the database at startup, runs an external archiver, and polls
 * web and remote sources for news. Most handlers read an id column (zl_id or dok_id) from the
 * current row and treat any exception on that read as "nothing selected", showing a message
 * instead. Grid loaders use the shared connection string polacz, while layout and mode come from
 * Properties.Settings.Default, which the panel toggles write and save at once. The online checks
 * swallow every exception, so a missing network or server leaves the user undisturbed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class Form1 : Form
    {
        string nipZbazyPodmiotu = "";
        long nipZbazyPodmiotuLiczba = 0;

        #region Serwis / Optyk - lewa kolumna
        /// <summary>
        /// Shows the service left panel. It restores the saved width before making the panel
        /// visible, swaps the arrow buttons, stores tabelaZleceniaSerwisLewa1 = true so the panel
        /// comes back open after a restart, and puts the last chosen filter lewaSerwisWybrane back
        /// into the combo.
        /// </summary>
        private void minLewoSerwis_Click(object sender, EventArgs e)
        {
            // Width is applied while the panel is still hidden, so it appears at the stored size
            // instead of resizing on screen.
            panelLewaSerwis0.Width = Properties.Settings.Default.tabelaZleceniaSerwisLewa1Szerokosc;
            minLewoSerwis.Visible = false;
            minPrawoSerwis.Visible = true;
            Properties.Settings.Default.tabelaZleceniaSerwisLewa1 = true;
            // Save() writes the user settings immediately, so the open/closed state persists even
            // if the program is not closed normally.
            Properties.Settings.Default.Save();
            panelLewaSerwis0.Visible = true;
            cbLewaSerwis.Text = lewaSerwisWybrane;
        }

        /// <summary>
        /// Inverse of minLewoSerwis_Click: hides the panel and stores false. The width setting is
        /// not touched, so the next show reuses the stored width.
        /// </summary>
        private void minPrawoSerwis_Click(object sender, EventArgs e)
        {
            minLewoSerwis.Visible = true;
            minPrawoSerwis.Visible = false;
            Properties.Settings.Default.tabelaZleceniaSerwisLewa1 = false;
            Properties.Settings.Default.Save();
            panelLewaSerwis0.Visible = false;
        }

        /// <summary>
        /// Optician counterpart of minLewoSerwis_Click, using the optician panel, its own width and
        /// flag settings, and lewaOptykWybrane.
        /// </summary>
        private void minLewoOptyk_Click(object sender, EventArgs e)
        {
            panelLewaOptyk0.Width = Properties.Settings.Default.tabelaZleceniaOptykLewa1Szerokosc;
            minLewoOptyk.Visible = false;
            minPrawoOptyk.Visible = true;
            Properties.Settings.Default.tabelaZleceniaOptykLewa1 = true;
            Properties.Settings.Default.Save();
            panelLewaOptyk0.Visible = true;
            cbLewaOptyk.Text = lewaOptykWybrane;
        }

        /// <summary>
        /// Optician counterpart of minPrawoSerwis_Click; it only changes the optician flag and
        /// panel.
        /// </summary>
        private void minPrawoOptyk_Click(object sender, EventArgs e)
        {
            minLewoOptyk.Visible = true;
            minPrawoOptyk.Visible = false;
            Properties.Settings.Default.tabelaZleceniaOptykLewa1 = false;
            Properties.Settings.Default.Save();
            panelLewaOptyk0.Visible = false;
        }

        // wypełnia tabelę lewej kolumny; zły indeks wiersza rzuca wyjątek (wołający ponawia z 0)
        private void dgvWyliczLewaSerwis(string select, int index, DataGridView dgv)
        {
            // Each call builds a new adapter and DataTable, so the grid is rebound to a fresh
            // snapshot. Given a connection string, the adapter opens and closes its own connection
            // inside Fill.
            SqlDataAdapter sda = new SqlDataAdapter(select, polacz);
            DataTable dt = new DataTable();
            sda.Fill(dt);
            dgv.DataSource = dt;
            // The guard skips selection on an empty result. With rows, an index past the end
            // throws ArgumentOutOfRangeException, e.g. index 5 when only 3 rows came back.
            if (dgv.Rows.Count > 0)
            {
                // Setting CurrentCell moves the current row and scrolls it into view.
                dgv.CurrentCell = dgv.Rows[index].Cells[0];
            }
        }

        /// <summary>
        /// The optician variant reuses the service routine with dgvOptykLewa2, so both follow the
        /// same index rule.
        /// </summary>
        private void dgvWyliczLewaOptyk(string select, int index)
        {
            dgvWyliczLewaSerwis(select, index, dgvOptykLewa2);
        }
        #endregion

        #region Szczegóły zleceń
        /// <summary>
        /// Chooses the service detail grid and its stored width list. It shares the line query with
        /// the optician variant below.
        /// </summary>
        private void szczegolyZlecenia(string id)
        {
            szczegolyZleceniaTabela(id, dgvSzczegolyZlecenie, Properties.Settings.Default.tabelaZleceniaSerwisSzczegoly);
        }

        private void szczegolyZleceniaOptyk(string id)
        {
            szczegolyZleceniaTabela(id, dgvOptykSzczegoly, Properties.Settings.Default.tabelaZleceniaOptykSzczegoly);
        }

        /// <summary>
        /// Loads the lines of order id into dgv, then applies column widths from a
        /// semicolon-separated string, matched to columns by position. Any failure, including a bad
        /// width entry, leaves the grid unbound.
        /// </summary>
        private void szczegolyZleceniaTabela(string id, DataGridView dgv, string szerokosci)
        {
            try
            {
                // The aliases set the column headers and also fix the column order, and that order
                // is what the width list indexes into.
                SqlDataAdapter sda = new SqlDataAdapter("select zlp_lp Lp, zlp_rodzaj R, zlp_Symbol Symbol, zlp_Nazwa Nazwa, zlp_ilosc Ilość, zlp_rabat Rabat, zlp_cenaNettoPo [C.Netto], zlp_cenaBruttoPo [C.Brutto], " +
                    "zlp_wartoscNetto [W.Netto], zlp_wartoscBrutto [W.Brutto], zlp_mechanik Prowadzący, zlp_opisNasz [Opis nasz] from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=@id order by zlp_lp", polacz);
                sda.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                dgv.DataSource = dt;
                // Example: "30;5;120" gives column 0 a width of 30, column 1 a width of 5 (and
                // hides it), and column 2 a width of 120. Columns past the end of the list, or
                // with an empty entry, keep their default width.
                string[] tab = szerokosci.Split(';');
                foreach (DataGridViewColumn dc in dgv.Columns)
                {
                    if (dc.Index < tab.Length && tab[dc.Index] != "")
                    {
                        // Convert.ToInt16 throws on non-numeric text. That lands in the catch
                        // below and unbinds the whole grid, not just the one column.
                        dc.Width = Convert.ToInt16(tab[dc.Index]);
                        // A width under 7 pixels hides the column, so a small stored width doubles
                        // as a hide flag.
                        dc.Visible = dc.Width >= 7;
                    }
                }
            }
            catch
            {
                // On error the grid is emptied rather than left showing lines of a previously
                // shown order.
                dgv.DataSource = null;
            }
        }

        /// <summary>
        /// Picks the source grid and print kind by module: the service module uses dgvSerwisGt,
        /// while Optyk and Produkcja both use dgvOptyk with different print kinds. No current row,
        /// or no zl_id column, throws and is reported as no order selected.
        /// </summary>
        private void podgladZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgvSerwisGt;
            string rodzaj = "Zlecenie serwisowe - serwis";
            if (Properties.Settings.Default.programWybrany == "Optyk")
            {
                dgv = dgvOptyk;
                rodzaj = "Zlecenie optyk - klient";
            }
            else if (Properties.Settings.Default.programWybrany == "Produkcja")
            {
                dgv = dgvOptyk;
                rodzaj = "Zlecenie produkcja - klient";
            }
            try
            {
                Drukuj drukuj = new Drukuj();
                drukuj.rodzajWydruku = rodzaj;
                drukuj.id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                drukuj.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Nie wybrano zlecenia");
            }
        }

        /// <summary>
        /// Opens the document dialog for an MM document from the selected order. Only the source
        /// grid changes with the module; the print kind stays the service one in all modules.
        /// </summary>
        private void wypiszMMZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgvSerwisGt;
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                dgv = dgvOptyk;
            }
            try
            {
                WystawianieDokumentow wd = new WystawianieDokumentow();
                wd.rodzajWydruku = "Zlecenie serwisowe - serwis";
                wd.id = dgv.CurrentRow.Cells["zl_id"].Value.ToString();
                wd.rodzajDokumentuZewnetrznego = "MM";
                wd.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Nie wybrano zlecenia");
            }
        }
        #endregion

        #region Sprzedaż - dokument: popraw, usuń, drukuj, rozlicz
        /// <summary>
        /// Opens the sale document editor for the selected row in edit mode (dodawanie false). Only
        /// on OK is the document list reloaded, with the edited document's id passed to
        /// TabelaSprzedazDokumenty.
        /// </summary>
        private void ribbonButton63_Click(object sender, EventArgs e)
        {
            try
            {
                fv okno = new fv();
                // The window size is restored from settings before the modal dialog opens.
                okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                okno.dodawanie = false;
                okno.dok_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    TabelaSprzedazDokumenty(okno.dok_id);
                }
            }
            catch
            {
                MessageBox.Show("Nie wybrano dokumentu");
            }
        }

        /// <summary>
        /// Deletes the selected sale document after confirmation. The id is read first, so a
        /// missing selection returns before the prompt is shown.
        /// </summary>
        private void ribbonButton64_Click(object sender, EventArgs e)
        {
            string dok_id;
            try { dok_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString(); }
            catch { MessageBox.Show("Nie wybrano dokumentu"); return; }
            // Button2 makes No the default, so pressing Enter cancels the delete.
            if (MessageBox.Show("Usunąć dokument: " + dgvSprzedazFV.CurrentRow.Cells["Numer"].Value + "?", "Usuń dokument", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // One batch sharing @id: the document's lines are deleted first, then the header row.
            SqlCommand cmd = new SqlCommand("delete from zenvodor_wyp_dokumentyPozycje where dokp_dokid=@id; delete from zenvodor_wyp_dokumenty where dok_id=@id", conn);
            cmd.Parameters.AddWithValue("@id", dok_id);
            cmd.ExecuteNonQuery();
            conn.Close();
            // The list is reloaded with "0" instead of the deleted id, which no longer exists.
            TabelaSprzedazDokumenty("0");
        }

        /// <summary>
        /// Maps the Typ column to a print kind: "FV" to the invoice layout, "PA" to the receipt
        /// layout, and any other value to the other-sale layout.
        /// </summary>
        private void ribbonButton65_Click(object sender, EventArgs e)
        {
            try
            {
                string typ = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString();
                Drukuj o = new Drukuj();
                o.rodzajWydruku = typ == "FV" ? "Sprzedaż - Faktura VAT" : typ == "PA" ? "Sprzedaż - Paragon" : "Sprzedaż - Sprzedaż inna";
                o.id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                o.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Nie wybrano dokumentu");
            }
        }

        /// <summary>
        /// Opens settlement for the selected document. The list is reloaded with its id however the
        /// dialog was closed, because no DialogResult check is made.
        /// </summary>
        private void ribbonButton66_Click(object sender, EventArgs e)
        {
            try
            {
                fvRozlicz rozlicz = new fvRozlicz();
                rozlicz.dok_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                rozlicz.Size = Properties.Settings.Default.OknoFvRozlicz;
                rozlicz.ShowDialog();
                TabelaSprzedazDokumenty(rozlicz.dok_id);
            }
            catch
            {
                MessageBox.Show("Nie wybrano dokumentu");
            }
        }
        #endregion

        #region TimeZENVODOR - terminarz pionowy
        // kolumny: stanowiska (Name = zls_id), wiersze co 30 min (ToolTipText "yyyy-MM-dd HH.mm"), komórka "(zlk_id) klient"; zlk_start/zlk_stop: yyyyMMddHHmm
        private void tabelaRezerwacjeTimeZENVODORPion()
        {
            try
            {
                // Two queries share one opened connection: the workstations matching the current
                // purpose, program and branch, then every calendar entry that overlaps the chosen
                // date range.
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter("select zls_id id, zls_nazwa nazwa from zenvodor_wyp_SerStanowiska where zls_przeznaczenie=@przeznaczenie and zls_program=@program and zls_oddzial=@oddzial and zls_del=0 order by zls_nazwa", conn);
                sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                sda.SelectCommand.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany);
                sda.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec);
                DataTable stanowiska = new DataTable();
                sda.Fill(stanowiska);
                // Overlap test: an entry is kept if it starts no later than the range end and
                // stops after the range start, so an entry running from the evening before the
                // first day into that day is included.
                sda = new SqlDataAdapter("select zlk_id, zlk_start, zlk_stop, zlk_stanowisko, zlk_kontrahentNazwa, zlk_kR, zlk_kG, zlk_kB from zenvodor_wyp_SerKalendarz where zlk_start <= @do and zlk_stop > @od", conn);
                // The bounds become yyyyMMddHHmm numbers: the From day plus "0000" and the To day
                // plus "2359", so the whole To day is covered.
                sda.SelectCommand.Parameters.AddWithValue("@od", Convert.ToInt64(dtTimeZENVODOROdPion.Value.ToString("yyyyMMdd") + "0000"));
                sda.SelectCommand.Parameters.AddWithValue("@do", Convert.ToInt64(dtTimeZENVODORDoPion.Value.ToString("yyyyMMdd") + "2359"));
                DataTable wizyty = new DataTable();
                sda.Fill(wizyty);
                conn.Close();

                // Rows are cleared before columns, and the grid is rebuilt from scratch on every
                // call.
                dgvTimeZENVODOR.Rows.Clear();
                dgvTimeZENVODOR.Columns.Clear();
                foreach (DataRow r in stanowiska.Rows)
                {
                    // The column Name holds zls_id, so entries are matched to columns through
                    // zlk_stanowisko with Columns.Contains.
                    dgvTimeZENVODOR.Columns.Add(r["id"].ToString(), r["nazwa"].ToString());
                }
                // With no workstations there are no columns. Adding rows to a grid without columns
                // throws InvalidOperationException, so the method stops here and leaves the grid
                // empty.
                if (dgvTimeZENVODOR.Columns.Count == 0)
                {
                    return;
                }
                // One row per 30 minutes, from 00:00 on the From day up to, but not including,
                // 00:00 after the To day. For example, a one-day range gives 48 rows.
                for (DateTime d = dtTimeZENVODOROdPion.Value.Date; d < dtTimeZENVODORDoPion.Value.Date.AddDays(1); d = d.AddMinutes(30))
                {
                    DataGridViewRow row = dgvTimeZENVODOR.Rows[dgvTimeZENVODOR.Rows.Add()];
                    row.HeaderCell.Value = d.ToString("HH:mm");
                    row.HeaderCell.ToolTipText = d.ToString("yyyy-MM-dd HH.mm");
                    // Every entry is tested against every slot, so the work grows as slots times
                    // entries. Entries for workstations not shown are skipped.
                    foreach (DataRow w in wizyty.Rows)
                    {
                        string st = w["zlk_stanowisko"].ToString();
                        // teraz is the slot start as yyyyMMddHHmm. Because every field has a fixed
                        // width, comparing these as numbers orders them the same as comparing the
                        // times.
                        long teraz = Convert.ToInt64(d.ToString("yyyyMMddHHmm"));
                        // A slot is filled when start <= slot < stop, so an entry ending exactly
                        // at 10:00 leaves the 10:00 slot free. If two entries overlap on one
                        // workstation, the later row in wizyty overwrites the earlier one in the
                        // cell.
                        if (dgvTimeZENVODOR.Columns.Contains(st) && Convert.ToInt64(w["zlk_start"]) <= teraz && Convert.ToInt64(w["zlk_stop"]) > teraz)
                        {
                            row.Cells[st].Value = "(" + w["zlk_id"] + ") " + w["zlk_kontrahentNazwa"];
                            // Colour comes from zlk_kR, zlk_kG and zlk_kB. An empty, non-numeric
                            // or out-of-range value (outside 0..255) throws and falls back to
                            // kolozWizytTimeZENVODOR.
                            try { row.Cells[st].Style.BackColor = Color.FromArgb(Convert.ToInt16(w["zlk_kR"].ToString()), Convert.ToInt16(w["zlk_kG"].ToString()), Convert.ToInt16(w["zlk_kB"].ToString())); }
                            catch { row.Cells[st].Style.BackColor = kolozWizytTimeZENVODOR; }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // SQL and conversion errors are shown as a message, and the grid may be left
                // partly built.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Wypożyczalnia - ustawienia kalendarza
        private void ustawnieniaKalendarza()
        {
            // Day steps are used only when the step setting equals the 24-hour option text; any
            // other value gives hour steps. Each step is one unit.
            calendarView1.TimeLinePeriod = Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 24 godz." ? DevComponents.DotNetBar.Schedule.eTimeLinePeriod.Days : DevComponents.DotNetBar.Schedule.eTimeLinePeriod.Hours;
            calendarView1.TimeLineInterval = 1;
            calendarView1.ShowOnlyWorkDayHours = chWypGodzRobocze.Checked;
            try
            {
                // The scroll start is the From day at the opening hour from settings. An hour
                // outside 0..23 makes the DateTime constructor throw; the error is ignored and the
                // previous scroll position stays.
                calendarView1.TimeLineViewScrollStartDate = new DateTime(dtRezOd.Value.Year, dtRezOd.Value.Month, dtRezOd.Value.Day, Properties.Settings.Default.oknoWypozyczalniaCzynneOd, 0, 0);
            }
            catch { }
        }
        #endregion

        #region Start i zamknięcie programu
        // tabele programu: gdy baza ich nie ma, wykonuje skrypty sql\*.sql dostarczone z programem
        private void tabele()
        {
            // Probes for the settings table. Any SqlException, whether from opening the connection
            // or from the probe query, leads to the script step.
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            try
            {
                conn.Open();
                new SqlCommand("select count(*) from zenvodor_wyp_ustawienia", conn).ExecuteScalar();
            }
            catch (SqlException)
            {
                string katalog = Path.Combine(Application.StartupPath, "sql");
                if (Directory.Exists(katalog))
                {
                    // Each file runs as a single command, in the order Directory.GetFiles returns,
                    // which is not guaranteed to be alphabetical. A script that throws ends the
                    // loop, and the exception leaves the method after finally has run.
                    foreach (string plik in Directory.GetFiles(katalog, "*.sql"))
                    {
                        new SqlCommand(File.ReadAllText(plik), conn).ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                // finally closes the connection on every path, including when a script throws.
                conn.Close();
            }
        }

        /// <summary>
        /// Runs archiwizator.exe from the program folder and blocks the UI until it exits. The
        /// quoted connection string comes first, and tryb is appended right after the closing quote
        /// with no separator, so callers must include their own leading space.
        /// </summary>
        private void archiwizuj(string tryb)
        {
            try
            {
                string nazwa = Application.StartupPath + "\\archiwizator.exe";
                Process archiwizator = new Process();
                archiwizator.StartInfo.Arguments = " \"" + Properties.Settings.Default.connectString + "\"" + tryb;
                archiwizator.StartInfo.FileName = nazwa;
                archiwizator.StartInfo.WorkingDirectory = Path.GetDirectoryName(nazwa);
                archiwizator.Start();
                archiwizator.WaitForExit();
            }
            catch
            {
                MessageBox.Show("Błąd wywolania archiwizacji");
            }
        }
        #endregion

        #region Internet: wersja, promocje, komunikator, wizyty
        /// <summary>
        /// Downloads a text resource with a 1500 ms timeout and returns the body trimmed of
        /// surrounding whitespace. Network and HTTP errors propagate to the caller.
        /// </summary>
        private string stronaWWWTekst(string adres)
        {
            WebRequest request = WebRequest.Create(adres);
            request.Timeout = 1500;
            // A null Proxy bypasses system proxy lookup for this request.
            request.Proxy = null;
            using (StreamReader sr = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                return sr.ReadToEnd().Trim();
            }
        }

        private void nowaWersja()
        {
            try
            {
                string wersja = stronaWWWTekst("http://strona.example/!ustawienia/multiprogram/wersja.txt");
                if (new Version(wersja) > new Version(Application.ProductVersion))
                {
                    MessageBox.Show("Dostępna jest nowa wersja programu: " + wersja, "Aktualizacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the selected module name as the key of the promotion file.
        /// </summary>
        private void promocjeWWW()
        {
            promocjaPowiadomienie(Properties.Settings.Default.programWybrany);
        }

        /// <summary>
        /// Uses SubiektNIP as the key, so a notice can target one tax number.
        /// </summary>
        private void promocjeWWWnip()
        {
            promocjaPowiadomienie(Properties.Settings.Default.SubiektNIP);
        }

        /// <summary>
        /// Fetches the text file for the given key and, when it is not empty, stores it as a system
        /// notification stamped yyyyMMddHHmm. Apostrophes are removed from the text before it is
        /// passed on.
        /// </summary>
        private void promocjaPowiadomienie(string plik)
        {
            try
            {
                string tresc = stronaWWWTekst("http://strona.example/!ustawienia/multiprogram/promocje/" + plik + ".txt");
                if (tresc != "")
                {
                    new classZlecenieEdytuj().powiadomienieDodaj(DateTime.Now.ToString("yyyyMMddHHmm"), "", "-1", "Systemowa", "0", Properties.Settings.Default.programWybranyPrzeznaczenie, tresc.Replace("'", ""), "0", "ValraNex", "", "");
                }
            }
            catch { }
        }

        /// <summary>
        /// Counts unread messages in the remote MySQL table that are addressed to this user's name
        /// or to everyone, for this client key or the global one. When any exist, a tooltip stays
        /// up for 6 seconds.
        /// </summary>
        private void komunikatorNoweWiadomosci()
        {
            try
            {
                string klient = Properties.Settings.Default.KomunikatorId;
                // A blank KomunikatorId falls back to SubiektNIP as the client key.
                if (klient.Trim() == "") { klient = Properties.Settings.Default.SubiektNIP; }
                MySqlConnection myConnection = new MySqlConnection("server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                myConnection.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT count(*) FROM `zl_komunikator` where (wia_do like @uzytkownik or wia_do like '%(Wszyscy)%') and (wia_klient=@klient or wia_klient='!valranex!') and wia_odczyt =0", myConnection);
                // The name is wrapped in % for LIKE, so any recipient text containing the name
                // matches.
                cmd.Parameters.AddWithValue("@uzytkownik", "%" + Properties.Settings.Default.programUzytkownikNazwiskoImie + "%");
                cmd.Parameters.AddWithValue("@klient", klient);
                // Convert.ToInt64 accepts the count whatever numeric type the driver returns.
                long ile = Convert.ToInt64(cmd.ExecuteScalar());
                myConnection.Close();
                if (ile > 0)
                {
                    toolTip11.ToolTipTitle = "Komunikator";
                    toolTip11.ToolTipIcon = ToolTipIcon.Info;
                    toolTip11.Show("\r\nNowe wiadomości: " + ile, this, 50, 50, 6000);
                }
            }
            catch { }
        }

        /// <summary>
        /// Timer-driven poll. Each tick opens a fresh remote connection, limited by the 5-second
        /// connect timeout in the connection string.
        /// </summary>
        private void timerKomunikator_Tick(object sender, EventArgs e)
        {
            komunikatorNoweWiadomosci();
        }

        /// <summary>
        /// Counts new web visits (status 0) whose symbol is SubiektNIP followed by
        /// ProgramSymbolZlec. For example, "123" and "A" query "123A". The tooltip sits 30 pixels
        /// lower than the messenger one, so both can show at once.
        /// </summary>
        private void nowaWizytaInternet()
        {
            try
            {
                MySqlConnection myConnection = new MySqlConnection("server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                myConnection.Open();
                MySqlCommand cmd = new MySqlCommand("select count(*) from zl_wizyty where wi_wSymbol = @symbol and wi_wstatus=0", myConnection);
                cmd.Parameters.AddWithValue("@symbol", Properties.Settings.Default.SubiektNIP + Properties.Settings.Default.ProgramSymbolZlec);
                long ile = Convert.ToInt64(cmd.ExecuteScalar());
                myConnection.Close();
                if (ile > 0)
                {
                    toolTip11.ToolTipTitle = "Wizyty www";
                    toolTip11.ToolTipIcon = ToolTipIcon.Info;
                    toolTip11.Show("\r\nNowe wizyty z www: " + ile, this, 50, 80, 6000);
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the opony dialog modally at the saved size.
        /// </summary>
        private void ribbonButtonOpony_Click(object sender, EventArgs e)
        {
            opony f = new opony();
            f.Size = Properties.Settings.Default.OknoOponyWielkosc;
            f.ShowDialog();
        }
        #endregion
    }
}
