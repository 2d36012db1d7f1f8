/*
 * Event handlers for the service-order grid (dgvSerwisGt) and, for print actions, the optician
 * grid: issuing a sales document from an order, printing order layouts, summing selected rows,
 * toggling grid colour and font, and starting helper programs or web pages. Most handlers first
 * pass a permission code to uprawnieniaOdczt and stop with a message when it returns false. The
 * order id is read from the "zl_id" cell of the grid's current row. With no current row that read
 * throws, and the surrounding catch shows a "select an order" tooltip. Settings in
 * Properties.Settings.Default, mainly programWybrany and programWspolpraca, pick which grid, print
 * layout or integration path applies, and handlers refresh tables or detail panes once a dialog
 * closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Guard order matters: permission, then three zlecenieClass checks (document already
        /// issued, replacement item returned, stock still reserved), then the integration chosen by
        /// programWspolpraca. Any exception inside the outer try that no inner catch handles ends
        /// in the tooltip at the bottom, including a null CurrentRow.
        /// </summary>
        private void ribbonButton35_Click(object sender, EventArgs e) // ZLEC     wypisz faktura z zlecenia
        {
            if (!uprawnieniaOdczt("91200022"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // czy wystawiono
            try
            {
                // When a document already exists, the handler returns here, so the table refresh
                // at the end is skipped too.
                if (zlecenieClass.czyWystawionoFV(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label11, 50, 50, 3000);
                    return;
                }

                // czy zastepcze oddano
                if (!zlecenieClass.czyZastepczeOddano(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    return;
                }
                // czy nie ma rezerwacji
                if (zlecenieClass.czyRezerwacja(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label11, 50, 50, 3000);
                    return;
                }

                // programWspolpraca is compared with exact literals. Any other value skips both
                // branches and goes straight to the table refresh.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // subiektEpp is true only while WystawianieDokumentow is constructed, then
                    // reset and saved. The stored setting therefore stays false, and the window
                    // sees true only during its constructor.
                    Properties.Settings.Default.subiektEpp = true;
                    WystawianieDokumentow okno = new WystawianieDokumentow();
                    Properties.Settings.Default.subiektEpp = false;
                    Properties.Settings.Default.Save();
                    // The window is told the layout, order id and output kind before ShowDialog,
                    // because it reads them while open.
                    okno.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    okno.id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                    okno.rodzajDokumentuZewnetrznego = "epp";
                    okno.ShowDialog();
                    // On OK the tooltip names a fixed path written in this handler, not a path
                    // read back from the window, and stays up for 10 seconds.
                    if (okno.DialogResult == DialogResult.OK)
                    {
                        toolTip11.ToolTipTitle = "Eksport do epp";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        string plik = "C:\\ValraNex\\SerwisGT.epp";
                        toolTip11.Show("Zapisano w:\r\n" + plik + "\r\nWczytaj w Subiekcie (Dodaj na podstawie)", label11, 50, 50, 10000);
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // timer1 starts before either sub-branch, so it runs whether the document is
                    // issued inside the program or by an external helper.
                    timer1.Start();
                    // The in-program document path applies only when no external link is set: both
                    // names empty and wfmagPodmiot below 1. Example: optimaPodmiot "", enovaBaza
                    // "", wfmagPodmiot 0 opens the fv window. If wfmagPodmiot is 2, the else
                    // branch runs instead.
                    if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "" && Properties.Settings.Default.wfmagPodmiot < 1)
                    {
                        // The fv window is opened as document type "19" labelled "Inny".
                        // zeZlecenia and zl_id tell it to start from the selected order.
                        fv okno = new fv();
                        okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                        okno.dok_typ = "19";
                        okno.Text = "Inny";
                        okno.lbDokument.Text = "Inny";
                        okno.zeZlecenia = true;
                        okno.zl_id = dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString();
                        okno.ShowDialog();
                        if (okno.DialogResult == DialogResult.OK)
                        {
                            // The sales table is reloaded with the new dok_id before printing, so
                            // dgvSprzedazFV has a current row for the details call below.
                            TabelaSprzedazDokumenty(okno.dok_id);
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                Drukuj okno2 = new Drukuj();
                                okno2.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                okno2.id = okno.dok_id;
                                okno2.ShowDialog();
                                try
                                {
                                    // Failure to load sale details is ignored, so a missing
                                    // current row after printing does not reach the outer catch.
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch
                                {
                                }
                            }
                        } 
                    }
                    else
                    { // proces na zewnątrz ValraNex 
                        // Precedence is optima, then enova, then WF-Mag. Only the first configured
                        // one runs even if several are filled in.
                        if (Properties.Settings.Default.optimaPodmiot != "")
                        {
                            if (Properties.Settings.Default.optimaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // Arguments are positional: server, login mode, user, password,
                                // database, operator, operator password, company, warehouse id,
                                // folder, the literal "SI", then the order id. Each value is
                                // wrapped in double quotes with a leading space, so reordering
                                // these lines changes what each position means.
                                string command = "";
                                command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                command = command + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                                command = command + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                                command = command + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                                command = command + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                                command = command + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                                command = command + " \"SI\"";
                                command = command + " \"" + dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                                // The helper is expected in an "optima" folder under the
                                // application's startup path. Its working directory is set to that
                                // folder.
                                string cmndpath = System.Windows.Forms.Application.StartupPath + "\\optima\\program.exe";
                                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                                proc.StartInfo.Arguments = command;
                                proc.StartInfo.FileName = cmndpath;
                                proc.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(cmndpath);
                                proc.Start();
                                // WaitForExit blocks the UI thread until the helper ends, so the
                                // refresh at the end of the handler sees what the helper wrote.
                                proc.WaitForExit();
                            }
                            catch
                            {
                                // Any exception here, including Process.Start failing because the
                                // helper executable is absent, shows the install message.
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else if (Properties.Settings.Default.enovaBaza != "")
                        {
                            if (Properties.Settings.Default.enovaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // "SI" and "ZO" are passed unchanged to enovaLaczenie as the two
                                // document type codes used by sprawdz, wypisz and aktualizuj.
                                string typINTE = "SI";
                                string typINTW = "ZO";

                                enovaLaczenie en = new enovaLaczenie();
                                // The existence check is keyed by the order's "numer" cell, not
                                // zl_id. If wypisane comes back true, the handler returns without
                                // issuing and without the refresh.
                                en.sprawdz(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), typINTE);
                                if (en.wypisane)
                                {
                                    return;
                                }
                                // wypisz creates the document from zl_id, then aktualizuj links it
                                // back using both numer and zl_id, so the two calls must stay in
                                // this order.
                                en.wypisz(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), typINTE, typINTW, "1");
                                en.aktualizuj(dgvSerwisGt.CurrentRow.Cells["numer"].Value.ToString(), typINTW, dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), typINTE);
                            }
                            catch
                            {
                                MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                            }
                        }
                        // WF-Mag
                        else if (Properties.Settings.Default.wfmagPodmiot > 0 && Properties.Settings.Default.SubiektNIP != "5550000000")
                        {
                            // The WF-Mag branch also requires SubiektNIP to differ from the
                            // literal in its condition. The document is issued as "ZO" only when
                            // czyWystawiono reports none for this order.
                            wfmagWypiszDokument wfmag = new wfmagWypiszDokument();
                            if (!wfmag.czyWystawiono(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()))
                            {
                                wfmag.wypiszDokument(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString(), "ZO");
                            }
                        }
                    }
                }
                // The order table is reloaded with the current zl_id after every path that did not
                // return early.
                TabelaSerwisZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label11, 50, 50, 3000);
            }
        }
        /// <summary>
        /// Accepts control keys, digits and at most one dot. Example: with "12" typed, '.' is
        /// accepted giving "12.", and a second '.' is rejected by the check below.
        /// </summary>
        private void tZlecNumer_KeyPress(object sender, KeyPressEventArgs e) // zlec otwarcie po numerze
        {
            if (!System.Char.IsControl(e.KeyChar) && !System.Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // The existing-dot check reads the sender's text, so the handler assumes it is
            // attached to a TextBox.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens a help web page chosen by programWybranyPrzeznaczenie. Values other than
        /// "Samochody" and "Urządzenia" open nothing.
        /// </summary>
        private void ribbonButton42_Click(object sender, EventArgs e) // zlec wydziennik
        {
            if (!uprawnieniaOdczt("91200044"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                System.Diagnostics.Process.Start("http://www.serwis-info.example/serwis-gt-2/serwisy-motoryzacyjne#historia-zmian");
            }
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                System.Diagnostics.Process.Start("http://www.serwis-info.example/serwis-gt-2/serwisy-i-warsztaty-urzadzen#historia-zmian");
            }
        }

        /// <summary>
        /// Left-button release shows "current/selected/total". Example: current row index 4, 3
        /// selected rows, 120 rows gives "5/3/120". A null CurrentRow is swallowed, and the column
        /// summing below still runs.
        /// </summary>
        private void dgvSerwisGt_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try { laLicznik.Text = "Ilość:\r\n" + (dgvSerwisGt.CurrentRow.Index + 1).ToString() + "/" + dgvSerwisGt.SelectedRows.Count.ToString() + "/" + dgvSerwisGt.Rows.Count.ToString(); }
                catch { }
                multiselectRow(dgvSerwisGt);
            }
        }
        /// <summary>
        /// Column sums run only when both summing settings are on. The multiSelect field remembers
        /// whether the previous call had more than one row selected. Trace: select 3 rows gives
        /// suma(..., true, true) and multiSelect becomes true. Click a single row gives suma(...,
        /// false, true) once and multiSelect becomes false. Another single-row click calls suma not
        /// at all.
        /// </summary>
        private void multiselectRow(DataGridView gdv)
        {
            try
            {
                if (Properties.Settings.Default.filtrySumowanieKolumnMulti && Properties.Settings.Default.filtrySumowanieKolumn)
                {
                    foreach (DataGridViewColumn c in gdv.Columns)
                    {
                        if (c.Visible)
                        {
                            // Only visible columns whose header text contains a comma are summed.
                            if (c.HeaderText.Contains(","))
                            {
                                if (gdv.SelectedRows.Count > 1)
                                {
                                    suma(false, c, gdv, true, true);
                                }
                                else if (multiSelect)
                                {
                                    suma(false, c, gdv, false, true);
                                }
                            }
                        }
                    }
                    // multiSelect is updated after the column loop, so the loop above compares
                    // against the previous mouse-up's selection.
                    if (gdv.SelectedRows.Count > 1)
                    {
                        multiSelect = true;
                    }
                    else
                    {
                        multiSelect = false;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Prints the inspection layout for the selected order. programWybrany picks the grid, the
        /// tooltip anchor and the layout name. Any other program value leaves gdv null, so the
        /// first cell read in the try throws into the catch.
        /// </summary>
        private void drukujInspekcjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200089"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj okno2 = new Drukuj();
            DataGridView gdv = null;
            Label lb = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                lb = label11;
                gdv = dgvSerwisGt;
                okno2.rodzajWydruku = "Zlecenie serwisowe - inspekcja";

            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                lb = label37;
                gdv = dgvOptyk;
                okno2.rodzajWydruku = "Zlecenie optyk - inspekcja";
                // "Produkcja" shares the optician grid but overrides the layout name set just
                // above.
                if (Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    okno2.rodzajWydruku = "Zlecenie produkcja - inspekcja";
                }

            }
            try
            {
                okno2.id = gdv.CurrentRow.Cells["zl_id"].Value.ToString();
                // zl_id must parse as Int64 and be above zero. Non-numeric text throws to the
                // catch, and 0 or a negative value takes the else branch. Both show the same
                // tooltip.
                if (Convert.ToInt64(gdv.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    okno2.ShowDialog();
                    // After printing, the details pane for the matching program is reloaded.
                    // Errors there are ignored so they do not show the selection tooltip.
                    if (Properties.Settings.Default.programWybrany == "SerwisGT")
                    {
                        try
                        {
                            szczegolyZlecenia(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                    else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                    {
                        try
                        {
                            szczegolyZleceniaOptyk(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
            }
        }
        /// <summary>
        /// Same flow as the inspection print, with its own permission code and the "specjalne 1"
        /// layout names.
        /// </summary>
        private void drukujSpecjalne1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200090"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj okno2 = new Drukuj();
            DataGridView gdv = null;
            Label lb = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                lb = label11;
                gdv = dgvSerwisGt;
                okno2.rodzajWydruku = "Zlecenie serwisowe - specjalne 1";

            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                lb = label37;
                gdv = dgvOptyk;
                okno2.rodzajWydruku = "Zlecenie optyk - specjalne 1";
                if (Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    okno2.rodzajWydruku = "Zlecenie produkcja - specjalne 1";
                }

            }
            try
            {
                okno2.id = gdv.CurrentRow.Cells["zl_id"].Value.ToString();
                // Same id rule as the inspection print: a numeric id above zero opens the dialog,
                // anything else ends in the selection tooltip.
                if (Convert.ToInt64(gdv.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    okno2.ShowDialog();
                    if (Properties.Settings.Default.programWybrany == "SerwisGT")
                    {
                        try
                        {
                            szczegolyZlecenia(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                    else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                    {
                        try
                        {
                            szczegolyZleceniaOptyk(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
            }
        }
        /// <summary>
        /// Same flow again for the "specjalne 2" layouts, under a separate permission code.
        /// </summary>
        private void drukujSpecjalne2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200091"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj okno2 = new Drukuj();
            DataGridView gdv = null;
            Label lb = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                lb = label11;
                gdv = dgvSerwisGt;
                okno2.rodzajWydruku = "Zlecenie serwisowe - specjalne 2";

            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                lb = label37;
                gdv = dgvOptyk;
                okno2.rodzajWydruku = "Zlecenie optyk - specjalne 2";
                if (Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    okno2.rodzajWydruku = "Zlecenie produkcja - specjalne 2";
                }

            }
            try
            {
                okno2.id = gdv.CurrentRow.Cells["zl_id"].Value.ToString();
                // A non-numeric zl_id throws to the catch, and an id of 0 or below reaches the
                // else branch.
                if (Convert.ToInt64(gdv.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    okno2.ShowDialog();
                    if (Properties.Settings.Default.programWybrany == "SerwisGT")
                    {
                        try
                        {
                            szczegolyZlecenia(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                    else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                    {
                        try
                        {
                            szczegolyZleceniaOptyk(gdv.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", lb, 50, 50, 3000);
            }
        }
        /// <summary>
        /// Context-menu entry that forwards to the ribbon handler for the current program, passing
        /// null sender and event args. Program values other than the three listed do nothing.
        /// </summary>
        private void wypiszFVZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                ribbonButton33_Click(null, null);
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                ribbonButton84_Click(null, null);
            }
        }
        /// <summary>
        /// Receipt counterpart of the invoice menu entry, forwarded the same way with null
        /// arguments.
        /// </summary>
        private void wypiszParagonZeZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                ribbonButton34_Click(null, null);
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                ribbonButton86_Click(null, null);
            }
        }
        /// <summary>
        /// Toggles order-row colouring, persists it, and reruns the search so the grid is rebuilt
        /// with the new setting. Each tooltip describes the state after the toggle.
        /// </summary>
        private void btSerwisZleceniaKolor_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200081"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Properties.Settings.Default.tabelaZleceniaSerwisKolor == true)
            {
                toolTip11.ToolTipTitle = "Kolorowanie zleceń";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("Zlecenia nie będą kolorowane", btSerwisZleceniaKolor, btSerwisZleceniaKolor.Width, 0, 3000);
                Properties.Settings.Default.tabelaZleceniaSerwisKolor = false;
            }
            else
            {
                Properties.Settings.Default.tabelaZleceniaSerwisKolor = true;
                toolTip11.ToolTipTitle = "Kolorowanie zleceń";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("Zlecenia będą kolorowane", btSerwisZleceniaKolor, btSerwisZleceniaKolor.Width, 0, 3000);
            }
            // Saving before the search lets the rebuilt grid read the new setting.
            Properties.Settings.Default.Save();
            btSzukajZlec_Click(null, null);
        }
        /// <summary>
        /// The dialog starts from the grid's current font. ShowDialog's result is not checked, so
        /// Cancel saves that same starting font and nothing visible changes.
        /// </summary>
        private void btSerwisZleceniaCzcionka_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200083"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                fontDialog1.Font = dgvSerwisGt.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Properties.Settings.Default.tabelaZleceniaSerwisCzcionka = fontDialog1.Font;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The search reruns even after an exception, so the grid is rebuilt with whatever font
            // is stored.
            btSzukajZlec_Click(null, null);
        }
        /// <summary>
        /// Opens the customer web panel for this installation. The warning about disabled
        /// publishing does not stop the page from opening.
        /// </summary>
        private void ribbonButton45_Click(object sender, EventArgs e) // ustawienia - publikuj zlecenie w panelu klienta
        {
            if (!uprawnieniaOdczt("91200010"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwPanel == false)
            {
                MessageBox.Show("Publikacja Zleceń wyłączona\r\nPrzejdź w zleceniu do zakładki Opcje i ustawienia i zaznacz Publikuj zlecenie w panelu zleceń", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The panel id defaults to SubiektNIP and is replaced by wwwPanelId when that setting
            // is non-empty.
            string idPanel = Properties.Settings.Default.SubiektNIP;
            if (Properties.Settings.Default.wwwPanelId != "")
            {
                idPanel = Properties.Settings.Default.wwwPanelId;
            }
            // "Samochody" selects one panel variant and every other value the other.
            // ProgramSymbolZlec is appended as the oID parameter.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                System.Diagnostics.Process.Start("http://online.serwis-panel.example/zgloszenia/SerwisGTp/?wID=" + idPanel + "&oID=" + Properties.Settings.Default.ProgramSymbolZlec);
            }
            else
            {
                System.Diagnostics.Process.Start("http://online.serwis-panel.example/zgloszenia/SerwisGTu/?wID=" + idPanel + "&oID=" + Properties.Settings.Default.ProgramSymbolZlec);
            }

        }
        /// <summary>
        /// Starts the SMS helper, which is available only when programStandard is false.
        /// </summary>
        private void ribbonButton46_Click(object sender, EventArgs e) // ustawienia - connstring program sms
        {
            if (!uprawnieniaOdczt("91200045"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }
            string pass = AppSettingManager.GetApplicationSettingActual("sqlPass");
            // When the database name contains the marker string, the password passed on is the
            // stored one with "xen" put in front of it.
            if (AppSettingManager.GetApplicationSettingActual("sqlBaza").Contains("_zenvodor_"))
            {
                pass = "xen" + AppSettingManager.GetApplicationSettingActual("sqlPass");
            }
            // Sixteen positional quoted arguments are built, starting with connectString and
            // ending with SMScentrum. Their order must be kept.
            string command = "";
            command = command + " \"" + Properties.Settings.Default.connectString + "\"";
            command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
            command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
            command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
            command = command + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
            command = command + " \"" + pass + "\"";
            command = command + " \"" + Properties.Settings.Default.programUzytkownikId + "\"";
            command = command + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
            command = command + " \"" + Properties.Settings.Default.programWybrany + "\"";
            command = command + " \"" + Properties.Settings.Default.programWspolpraca + "\"";
            command = command + " \"" + Properties.Settings.Default.SubiektNIP + "\"";
            command = command + " \"" + Properties.Settings.Default.SMShaslo + "\"";
            command = command + " \"" + Properties.Settings.Default.SMSwysylajacy + "\"";
            command = command + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
            command = command + " \"" + Properties.Settings.Default.Demo.ToString() + "\"";
            command = command + " \"" + Properties.Settings.Default.SMScentrum + "\"";
            string cmndpath = System.Windows.Forms.Application.StartupPath + "\\SMSwysylka\\program.exe";
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.Arguments = command;
            proc.StartInfo.FileName = cmndpath;
            proc.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(cmndpath);
            // Unlike the optima helper, this process is not waited for, so the form stays
            // responsive while it runs.
            proc.Start();
        }
        private void timerSMS_Tick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Launches a remote-help executable from the startup folder. Any failure, such as the file
        /// being absent, is ignored silently.
        /// </summary>
        private void pomocZdalnaProducentaValraNexToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                string fileName = Application.StartupPath;
                System.Diagnostics.Process.Start(fileName + @"\TeamViewerQS_pl-idcXXXXXXX.exe");
            }
            catch
            {
            }

        }
        /// <summary>
        /// Enter opens the selected order through poprawZlecenie(false). Setting Handled keeps the
        /// grid from also acting on Enter.
        /// </summary>
        private void dgvSerwisGt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                poprawZlecenie(false);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Reloads the details pane after every key release, so arrow-key navigation keeps the
        /// details in step. Errors, such as having no current row, are ignored.
        /// </summary>
        private void dgvSerwisGt_KeyUp(object sender, KeyEventArgs e)
        {
            try { szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString()); } catch { }
        }

    }
}
