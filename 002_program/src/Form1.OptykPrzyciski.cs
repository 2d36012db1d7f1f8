/*
 * Event handlers on Form1 for the order list dgvOptyk and its filter, settings and contact
 * buttons. Many handlers first check a permission code with uprawnieniaOdczt and stop with a
 * message if it fails. They then read zl_id (and sometimes numer, Telefon or E-mail) from the
 * grid's current row. Depending on the programWspolpraca setting, the work goes to an in-app form,
 * an external executable started with quoted arguments, or enovaLaczenie. Afterwards the list is
 * reloaded through TabelaOptykZlecenia or btOptSzukaj_Click. Properties.Settings.Default and
 * toolTip11 are the shared state, and broad catch blocks turn a missing row selection into a hint
 * to pick an order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        #region Form1 Optyk

        /// <summary>
        /// Issues a sales document for the selected order. It first refuses when zlecenieClass
        /// reports that a document already exists or that goods are reserved. It then branches on
        /// programWspolpraca, and finally reloads the list so the row shows the new state.
        /// </summary>
        private void ribbonButton87_Click(object sender, EventArgs e)
        {
            // The permission code is checked before anything touches the grid, so a user without
            // the right never reaches the document flows.
            if (uprawnieniaOdczt("91200022") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            try
            {
                // CurrentRow is read inside the try, so when no row is selected the
                // NullReferenceException lands in the outer catch and shows the "select an order"
                // tooltip instead of crashing.
                if (zlecenieClass.czyWystawionoFV(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nWystawiono już dokument", label37, 50, 50, 3000);
                    return;
                }
                // The reservation check comes after the existing-document check, so an order that
                // already has a document reports that first. Both checks return before any form is
                // created.
                if (zlecenieClass.czyRezerwacja(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    toolTip11.ToolTipTitle = "Uwaga";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nOdrezerwuj towar przed wystawieniem dokumentu", label37, 50, 50, 3000);
                    return;
                }
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // subiektEpp is true only for the duration of the WystawianieDokumentow
                    // constructor. Anything reading it during construction sees true, and it is
                    // false again and saved before the dialog opens.
                    Properties.Settings.Default.subiektEpp = true;
                    WystawianieDokumentow wyslaniewDokumentuFV = new WystawianieDokumentow();
                    Properties.Settings.Default.subiektEpp = false;
                    Properties.Settings.Default.Save();
                    // The dialog is configured for the same print kind as other service-order
                    // exports, with the external document kind set to "epp" for this path.
                    wyslaniewDokumentuFV.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wyslaniewDokumentuFV.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    wyslaniewDokumentuFV.rodzajDokumentuZewnetrznego = "epp";
                    wyslaniewDokumentuFV.ShowDialog();
                    // The tooltip showing the fixed export path appears only when the dialog
                    // closes with OK. Cancelling shows nothing but still reaches the list reload
                    // at the end.
                    if (wyslaniewDokumentuFV.DialogResult == DialogResult.OK)
                    {
                        toolTip11.ToolTipTitle = "Eksport do epp";
                        toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                        string sciezka = @"C:\ValraNex\SerwisGT.epp";
                        toolTip11.Show("Zapisano w:\r\n" + sciezka + "\r\nWczytaj w Subiekcie (Dodaj na podstawie)",
                            label37, 50, 50, 10000);
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // timer1 starts for every run of the standalone branch, before either the
                    // internal form or the external tools are used.
                    timer1.Start();
                    // The internal fv form is used only when both optimaPodmiot and enovaBaza are
                    // empty. If either is filled in, the else branch hands the order to an
                    // external tool.
                    if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                    {
                        fv dokF = new fv();
                        dokF.Size = Properties.Settings.Default.OknoSprzedazFV;
                        // dok_typ "19" together with the "Inny" captions configures the generic
                        // sales form. zeZlecenia and zl_id tie the new document to the selected
                        // order.
                        dokF.dok_typ = "19";
                        dokF.Text = "Inny";
                        dokF.lbDokument.Text = "Inny";
                        dokF.zeZlecenia = true;
                        dokF.zl_id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                        dokF.ShowDialog();
                        if (dokF.DialogResult == DialogResult.OK)
                        {
                            // After a saved document, the sales table is reloaded at the new
                            // dok_id before the optional print, so the print and the detail
                            // refresh work on the new row.
                            TabelaSprzedazDokumenty(dokF.dok_id);
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                Drukuj drukuj = new Drukuj();
                                drukuj.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                drukuj.id = dokF.dok_id;
                                drukuj.ShowDialog();
                                // Refreshing the sales details after printing is best effort. If
                                // the sales grid has no current row, the exception is swallowed
                                // and the flow continues to the list reload.
                                try
                                {
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // optimaPodmiot is tested before enovaBaza, so when both are filled the
                        // optimaPodmiot path wins and the enova path never runs.
                        if (Properties.Settings.Default.optimaPodmiot != "")
                        {
                            // A missing operator ends the handler with a message and skips the
                            // final list reload.
                            if (Properties.Settings.Default.optimaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora optimy w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // Builds a command line of space-separated, double-quoted values
                                // in a fixed order: five SQL connection settings, four optima
                                // settings, the literal "SI" and the order id. The positions must
                                // stay in this order for the receiving program.
                                string parametry = "";
                                parametry = parametry + " \"" +
                                                AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                                parametry = parametry + " \"" +
                                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                                parametry = parametry + " \"" +
                                            AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                                parametry = parametry + " \"" +
                                            AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                                parametry = parametry + " \"" +
                                            AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                                parametry = parametry + " \"" + Properties.Settings.Default.optimaOperator + "\"";
                                parametry = parametry + " \"" + Properties.Settings.Default.optimaHaslo + "\"";
                                parametry = parametry + " \"" + Properties.Settings.Default.optimaPodmiot + "\"";
                                parametry = parametry + " \"" + Properties.Settings.Default.optimaMagazynId + "\"";
                                parametry = parametry + " \"" + Properties.Settings.Default.optimaKatalog + "\"";
                                parametry = parametry + " " + "\"SI\"";
                                parametry = parametry + " \"" + dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString() +
                                            "\"";
                                // The helper executable is expected in the optima subfolder next
                                // to the application, and its working directory is set to that
                                // folder.
                                string fileName = Application.StartupPath + @"\optima\program.exe";
                                Process p = new Process();
                                p.StartInfo.Arguments = parametry;
                                p.StartInfo.FileName = fileName;
                                p.StartInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
                                p.Start();
                                // WaitForExit blocks the UI thread until the external program
                                // closes, so the list reload at the end sees whatever it wrote.
                                p.WaitForExit();
                            }
                            catch
                            {
                                // Any failure to start or run the helper, including a missing
                                // executable, ends up here and shows the install hint.
                                MessageBox.Show(
                                    "Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Optima \r\ndostępny na stronie www produktu ");
                            }
                        }
                        else if (Properties.Settings.Default.enovaBaza != "")
                        {
                            // As in the optimaPodmiot branch, an empty operator returns early
                            // without reloading the list.
                            if (Properties.Settings.Default.enovaOperator == "")
                            {
                                MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                                return;
                            }
                            try
                            {
                                // typDok and typDokWynikowy are passed unchanged to sprawdz,
                                // wypisz and aktualizuj, so the three calls refer to the same
                                // source and result document kinds.
                                string typDok = "SI";
                                string typDokWynikowy = "ZO";
                                enovaLaczenie eL = new enovaLaczenie();
                                // sprawdz looks the order up by its visible numer, while wypisz
                                // uses zl_id. When wypisane comes back true the handler returns at
                                // once, skipping aktualizuj and the list reload.
                                eL.sprawdz(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), typDok);
                                if (eL.wypisane == true)
                                    return;
                                else
                                    eL.wypisz(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), typDok,
                                        typDokWynikowy, "1");
                                // aktualizuj runs only after wypisz has been called in this same
                                // pass, because the earlier return covers the already-issued case.
                                eL.aktualizuj(dgvOptyk.CurrentRow.Cells["numer"].Value.ToString(), typDokWynikowy,
                                    dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString(), typDok);
                            }
                            catch
                            {
                                MessageBox.Show(
                                    "Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                            }
                        }
                    }
                }
                // Reached on every path that did not return early, including the plain case where
                // programWspolpraca matches neither mode string.
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                // The outer catch treats any exception in the flow as "no order selected",
                // whatever its real cause.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", label37, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Saves the current column layout of both grids into settings, then reruns the search to
        /// reload the list.
        /// </summary>
        private void btOptOdswiez_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200080") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            //zapisz szerokość tabeli
            if (dgvOptyk.Columns.Count < 2)
            {
            }
            else
            {
                //  ustawienia wielkości kolumn
                try
                {
                    // Widths are joined in Columns collection order. For example, three columns of
                    // 80, 120 and 60 pixels give "80;120;60" once TrimEnd removes the trailing
                    // separator.
                    string tabelaSzerokosci = "";
                    foreach (DataGridViewColumn dgvc in dgvOptyk.Columns)
                    {
                        tabelaSzerokosci = tabelaSzerokosci + dgvc.Width.ToString() + ";";
                    }
                    tabelaSzerokosci = tabelaSzerokosci.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaOptyk = tabelaSzerokosci;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
                //  ustawienia kolejności kolumn
                try
                {
                    // DisplayIndex is stored in the same Columns order as the widths, so entry n
                    // of each list describes the same column. For example, "2;0;1" means the first
                    // column is shown third.
                    string tabelaKolejnosc = "";
                    foreach (DataGridViewColumn dgvc in dgvOptyk.Columns)
                    {
                        tabelaKolejnosc = tabelaKolejnosc + dgvc.DisplayIndex + ";";
                    }
                    tabelaKolejnosc = tabelaKolejnosc.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaOptykKolejnosc = tabelaKolejnosc;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
            // Only widths are stored for the detail grid; its column order is not saved here.
            if (dgvOptykSzczegoly.Columns.Count < 2)
            {
            }
            else
            {
                //zapisz szerokość tabeli
                try
                {
                    string tabelaSzerokosci = "";
                    foreach (DataGridViewColumn dgvc in dgvOptykSzczegoly.Columns)
                    {
                        tabelaSzerokosci = tabelaSzerokosci + dgvc.Width.ToString() + ";";
                    }
                    tabelaSzerokosci = tabelaSzerokosci.TrimEnd(';');
                    Properties.Settings.Default.tabelaZleceniaOptykSzczegoly = tabelaSzerokosci;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
            // Calling the search handler with null arguments reuses its reload logic after the
            // layout has been written.
            btOptSzukaj_Click(null, null);
        }

        /// <summary>
        /// Opens the calendar/settings form in "optyk" mode and then reapplies the settings it may
        /// have changed.
        /// </summary>
        private void btOptUstawienia_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200082") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            KalendzrzSerwisUstawienia ustawienia = new KalendzrzSerwisUstawienia();
            ustawienia.tryb = "optyk";
            ustawienia.ShowDialog();
            // The left-panel minimise handler runs after the dialog whenever the stored flag is
            // true, whatever the dialog result.
            if (Properties.Settings.Default.tabelaZleceniaOptykLewa1 == true)
                minLewoOptyk_Click(null, null);
            try
            {
                // Reloads the list while trying to keep the current order selected. When there is
                // no current row, the catch reloads with id "0".
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                TabelaOptykZlecenia("0");
            }
        }

        /// <summary>
        /// Lets the user choose the list font, stores it in settings and reloads the list.
        /// </summary>
        private void btOptCzcionka_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200083") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The dialog starts from the grid's current font. Whatever Font it holds after
                // closing is saved.
                fontDialog1.Font = dgvOptyk.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Properties.Settings.Default.tabelaZleceniaOptykCzcionka = fontDialog1.Font;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            btOptSzukaj_Click(null, null);
        }

        /// <summary>
        /// Toggles the colouring flag, tells the user the new state in a tooltip beside the button,
        /// saves it and reloads the list.
        /// </summary>
        private void btOptKoloruj_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200081") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            if (Properties.Settings.Default.tabelaZleceniaOptykKolor == true)
            {
                toolTip11.ToolTipTitle = "Kolorowanie zleceń";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                // The tooltip is anchored at the button's right edge (x = Width, y = 0), so it
                // appears next to the button rather than over it.
                toolTip11.Show("Zlecenia nie będą kolorowane", btOptKoloruj, btOptKoloruj.Width, 0, 3000);
                Properties.Settings.Default.tabelaZleceniaOptykKolor = false;
            }
            else
            {
                Properties.Settings.Default.tabelaZleceniaOptykKolor = true;
                toolTip11.ToolTipTitle = "Kolorowanie zleceń";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("Zlecenia będą kolorowane", btOptKoloruj, btOptKoloruj.Width, 0, 3000);
            }
            Properties.Settings.Default.Save();
            btOptSzukaj_Click(null, null);
        }

        /// <summary>
        /// Resets every filter control to its default text or value and then reloads the list once.
        /// </summary>
        private void btOptCzysc_Click(object sender, EventArgs e)
        {
            // wczytuje stays true while the filter controls are rewritten and goes false just
            // before the single reload below.
            wczytuje = true;
            cbOptStatus.Text = " Wszystkie";
            cbOptTyp.Text = " Wszystkie";
            cbOptTypPod.Text = " Podtyp - Wszystkie";
            // The issuer filter is reset only when it is enabled, so a locked issuer choice is
            // kept.
            if (cbOptWystawil.Enabled == true)
            {
                cbOptWystawil.Text = " Wystawił - dowolny";
            }
            cbOptProwadzacy.Text = "  Prowadzący - dowolny";
            // The search box gets back its hint text rather than becoming empty.
            tOptInstynkt.Text = "zgłoszenie, opis, uwagi, pola własne";
            nrOptykDo.Value = 0;
            nrOptykOd.Value = 0;
            tOptykTowar.Text = "";
            tOptKlient.Text = "";
            tOptNumer.Text = "";
            // The branch filter is restored to the ProgramSymbolZlec setting, not cleared.
            tOptOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
            wczytuje = false;
            try
            {
                // Same reload pattern as after settings: keep the current order if a row exists,
                // otherwise fall back to "0".
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                TabelaOptykZlecenia("0");
            }
        }

        /// <summary>
        /// Clicking the branch text box opens the branch combo's list, so the text box acts as the
        /// visible face of the combo.
        /// </summary>
        private void tOptOddzial_MouseClick(object sender, MouseEventArgs e)
        {
            cbOptOddzial.DroppedDown = true;
        }

        private void cbOptOddzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dashed entry is ignored, so picking it neither changes the branch text nor moves
            // focus.
            if (cbOptOddzial.Text == "---------")
            {
            }
            else
            {
                tOptOddzial.Text = cbOptOddzial.Text;
                // Focus moves back to the order grid after a branch is picked.
                dgvOptyk.Select();
            }
        }

        #region zlecenie szczegóły listening
        /// <summary>
        /// Issues an internal materials issue document for the selected order. It serves both the
        /// SerwisGT grid and the dgvOptyk grid, and chooses the grid and tooltip anchor from
        /// programWybrany.
        /// </summary>
        private void wypiszRWNaMateriałyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both stay null when programWybrany is none of the three names, and the first row
            // access then throws into the catch.
            DataGridView dataGridView1 = null;
            Label labelPomoc = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                labelPomoc = label11;
                dataGridView1 = dgvSerwisGt;
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" ||
                     Properties.Settings.Default.programWybrany == "Produkcja")
            {
                labelPomoc = label37;
                dataGridView1 = dgvOptyk;
            }
            try
            {
                // The value is read only to make sure a row is selected. A null row throws here,
                // before any external tool is contacted.
                dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString();
                if(Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // nowyUruchomiony is only checked when SubiektUruchamianie is on. Otherwise it
                    // stays false and the executable path below is used.
                    bool nowyUruchomiony = false;
                    if (Properties.Settings.Default.SubiektUruchamianie == true)
                    {
                        nowyUruchomiony = WpfCzyUruchomiony();
                    }
                    if(nowyUruchomiony == true)
                    {
                        // Passes the same values in the same order as the command line built
                        // below. When one list changes, the other must change to match.
                        WpfZdrzenie(Properties.Settings.Default.connectString,
                            AppSettingManager.GetApplicationSettingActual("sqlSerwer"),
                            AppSettingManager.GetApplicationSettingActual("sqlBaza"),
                            AppSettingManager.GetApplicationSettingActual("sqlLogowanie"),
                            AppSettingManager.GetApplicationSettingActual("sqlUser"),
                            AppSettingManager.GetApplicationSettingActual("sqlPass"),
                            Properties.Settings.Default.subiektLoginNEXO,
                            Properties.Settings.Default.programUzytkownikHaslo,
                            Properties.Settings.Default.programWybrany, "zlecenieDokumentRWnMat",
                            dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString(),
                            Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol,
                            Properties.Settings.Default.programWybranyPrzeznaczenie,
                            Properties.Settings.Default.DfCzasOpoznienia.ToString(),
                            Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        // The message box holds this handler until the user confirms, so the list
                        // reload runs after the work in the other program is done.
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }
                    if (nowyUruchomiony == false)
                    {
                        try
                        {
                            // Each value is wrapped in double quotes and separated by a space. The
                            // literal "zlecenieDokumentRWnMat" picks the operation, and the last
                            // value is 1 or 0 from Convert.ToInt16 of the bool setting.
                            string parametry = "";
                            parametry = parametry + " \"" + Properties.Settings.Default.connectString + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlSerwer") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlBaza") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlLogowanie") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlUser") + "\"";
                            parametry = parametry + " \"" + AppSettingManager.GetApplicationSettingActual("sqlPass") + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.subiektLoginNEXO + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programUzytkownikHaslo + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybrany + "\"";
                            parametry = parametry + " " + "\"zlecenieDokumentRWnMat\"";
                            parametry = parametry + " \"" + dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString() + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektOdzialSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.SubiektMagazynSymbol + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.programWybranyPrzeznaczenie + "\"";
                            parametry = parametry + " \"" + Properties.Settings.Default.DfCzasOpoznienia.ToString() + "\"";
                            parametry = parametry + " \"" + Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString() + "\"";
                            string fileName = Application.StartupPath + @"\nexo\nexo004wpf.exe";
                            Process p = new Process();
                            p.StartInfo.Arguments = parametry;
                            p.StartInfo.FileName = fileName;
                            p.StartInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
                            p.Start();
                            // With SubiektUruchamianie off the handler waits for the process to
                            // exit. With it on, the process keeps running and a message box does
                            // the waiting instead.
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                            {
                                p.WaitForExit();
                            }
                            else
                            {
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                            }
                        }
                        catch
                        {
                            // Any failure to start the executable, such as a missing file, shows
                            // the install hint; the list is still reloaded afterwards.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }
                    }
                }
                else if(Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // In this mode the document is handed to WystawianieDokumentow with the
                    // "RWnMat" external kind, and its dialog result is not checked.
                    WystawianieDokumentow wyslaniewDokumentuFV = new WystawianieDokumentow();
                    wyslaniewDokumentuFV.rodzajWydruku = "Zlecenie serwisowe - serwis";
                    wyslaniewDokumentuFV.id = dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString();
                    wyslaniewDokumentuFV.rodzajDokumentuZewnetrznego = "RWnMat";
                    wyslaniewDokumentuFV.ShowDialog();
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" &&
                         Properties.Settings.Default.enovaPodmiot != "")
                {
                    if (Properties.Settings.Default.enovaOperator == "")
                    {
                        MessageBox.Show("Wypełnij operatora enova w ustawieniach.");
                        return;
                    }
                    try
                    {
                        string typDok = "RWm";
                        string typDokWynikowy = "RW";
                        enovaLaczenie eL = new enovaLaczenie();
                        eL.sprawdz(dataGridView1.CurrentRow.Cells["numer"].Value.ToString(), typDok);
                        // When sprawdz reports the document as already issued, the handler returns
                        // without calling aktualizuj or reloading the list.
                        if (eL.wypisane == true)
                            return;
                        else
                        {
                            // The flag defaults to "1", which is what the default No answer keeps.
                            // Only an explicit Yes changes it to "0" before wypisz runs.
                            string zatwierdzZapiszNadzialajacy = "1";
                            if (MessageBox.Show("Zatwierdź i zapisz - Tak\r\nDo bufora = Nie", "Zapisz bufor",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                                DialogResult.Yes)
                            {
                                zatwierdzZapiszNadzialajacy = "0";
                            }
                            eL.wypisz(dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString(), typDok,
                                typDokWynikowy, zatwierdzZapiszNadzialajacy);
                        }
                        // aktualizuj records the result kind against the order's numer and zl_id
                        // after wypisz.
                        eL.aktualizuj(dataGridView1.CurrentRow.Cells["numer"].Value.ToString(), typDokWynikowy,
                            dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString(), typDok);
                    }
                    catch
                    {
                        MessageBox.Show(
                            "Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla enova \r\ndostępny na stronie www produktu ");
                    }
                }

                // Only the SerwisGT and Optyk lists are reloaded. With programWybrany "Produkcja"
                // no reload happens here.
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    TabelaSerwisZlecenia(dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk")
                {
                    TabelaOptykZlecenia(dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString());
                }
            }
            catch
            {
                // The tooltip is anchored to the label chosen with the grid.
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", labelPomoc, 50, 50, 3000);
            }
        }
        #endregion

        /// <summary>
        /// Shows the detail text in a ZlecenieHistoria window with the date picker and save button
        /// hidden, so it is only a preview.
        /// </summary>
        private void btOptSzczegolySzpieg_Click(object sender, EventArgs e)
        {
            ZlecenieHistoria zh = new ZlecenieHistoria();
            zh.Text = "Podgląd";
            zh.dateTimePicker1.Visible = false;
            zh.btZapisz.Text = "Popraw";
            zh.btZapisz.Visible = false;
            // Bare \n is turned into \r\n because a multiline WinForms TextBox breaks lines only
            // on CRLF.
            zh.textBox1.Text = textOptSzczegolySzpieg.Text.Replace("\n", "\r\n");
            zh.ShowDialog();
        }

        /// <summary>
        /// Opens the SMS window prefilled with a payment link for the selected order. The link
        /// combines the dotPay setting, the gross total and the order number.
        /// </summary>
        private void ribbonButton90_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200023") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // Without the dotPay setting the link would have no id, so the handler stops before
            // reading the grid.
            if (Properties.Settings.Default.dotPay == "")
            {
                MessageBox.Show("Wypełnij ID Dotpay w ustawieniach programu", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // telefon klienta
            // weź dane do wysłania komórki
            string telefonNr = "";
            string zlId = "";
            string numerZlecenia = "";
            string kwota = "";
            // An empty catch keeps the defaults, so with no selected row the SMS window still
            // opens with empty phone, id and amount.
            try
            {
                telefonNr = dgvOptyk.CurrentRow.Cells["Telefon"].Value.ToString();
                zlId = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                numerZlecenia = "ZL " + dgvOptyk.CurrentRow.Cells["Numer"].Value.ToString();
                // FormattedValue is the displayed text. The comma becomes a dot and the
                // non-breaking spaces used as group separators are dropped, so "1 234,50" becomes
                // "1234.50".
                kwota = dgvOptyk.CurrentRow.Cells["razem brutto"].FormattedValue.ToString().Replace(",", ".").Replace(
                    "\u00A0", "");
            }
            catch
            {
            }
            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = telefonNr;
            okno.zlecenieId = zlId;
            // numerZlecenia is "ZL " plus the number. Shown to the reader, "ZL" becomes
            // "Zlecenie". In the link description spaces become %20, so "ZL 15" turns into
            // "ZL%2015".
            okno.textWiadomosc.Text = "\r\nLink do płatności on-line za: " +
                                      numerZlecenia.Replace("ZL", "Zlecenie") +
                                      "\r\nKliknij i zapłać: https://ssl.dotpay.pl/t2/?id=" +
                                      Properties.Settings.Default.dotPay + "&kwota=" + kwota + "&opis=" +
                                      numerZlecenia.Replace(" ", "%20") + "\r\n" +
                                      Properties.Settings.Default.programUzytkownikNazwiskoImie;
            // Putting the caret at position 0 before focusing leaves the cursor on the blank first
            // line, above the link and signature.
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();
        }


        /// <summary>
        /// Opens the SMS window for the selected order with only the user's name as a signature.
        /// </summary>
        private void ribbonButton88_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200023") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // telefon klienta
            // weź dane do wysłania komórki
            string telefonNr = "";
            string zlId = "";
            // With no selected row the phone and order id stay empty and the window opens anyway.
            try
            {
                telefonNr = dgvOptyk.CurrentRow.Cells["Telefon"].Value.ToString();
                zlId = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
            }
            catch
            {
            }
            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = telefonNr;
            okno.zlecenieId = zlId;
            // The leading CRLF leaves an empty first line for the message, above the signature.
            okno.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();
        }

        /// <summary>
        /// Starts the default mail handler with the customer's address and the order number in the
        /// subject.
        /// </summary>
        private void ribbonButton89_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200024") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // wyślij email
            // weź dane
            string email = "";
            string numer = "";
            string zlId = "";
            // Missing cells or no row leave the strings empty, so the mail window opens with no
            // recipient and "Zlecenie Nr: " as the subject.
            try
            {
                email = dgvOptyk.CurrentRow.Cells["E-mail"].Value.ToString();
                numer = dgvOptyk.CurrentRow.Cells["Numer"].Value.ToString();
                zlId = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
            }
            catch
            {
            }
            //otwórz formę wysyłania maili
            Process.Start("mailto:" + email + "?subject=Zlecenie Nr: " + numer);
        }

        /// <summary>
        /// Clicking the checkbox reruns the search immediately, so the filter applies without
        /// pressing search.
        /// </summary>
        private void chOptBezDokumentu_MouseClick(object sender, MouseEventArgs e)
        {
            btOptSzukaj_Click(null, null);
        }

        /// <summary>
        /// Opens the version settings window and, when it closes with OK, runs Form1_Load again to
        /// rebuild the main form.
        /// </summary>
        private void ukryjWybraneProgramyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10000105") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            //okno aktualizacji
            ustawieniaWersje ustawieniawersje = new ustawieniaWersje();
            ustawieniawersje.ShowDialog();
            if (ustawieniawersje.DialogResult == DialogResult.OK)
            {
                Form1_Load(null, null);
            }
        }

        #endregion

        #region Optyk GT & Okulistyka

        /// <summary>
        /// Same flow as the menu item above: same permission code, the same window, and Form1_Load
        /// again on OK.
        /// </summary>
        private void ribbonButton96_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10000105") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            //okno aktualizacji
            ustawieniaWersje ustawieniawersje = new ustawieniaWersje();
            ustawieniawersje.ShowDialog();
            if (ustawieniawersje.DialogResult == DialogResult.OK)
            {
                Form1_Load(null, null);
            }
        }

        /// <summary>
        /// Adds deposits to the selected order. In standalone mode it uses the in-app form; in the
        /// GT mode it issues a cash or bank document through WystawianieDokumentow.
        /// </summary>
        private void zadatkiDoZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200092") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // If programWybrany matches none of the names, the grid stays null and the first row
            // access below falls into the catch.
            DataGridView dataGridView1 = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                dataGridView1 = dgvSerwisGt;
            }
            else if (Properties.Settings.Default.programWybrany == "Optyk" ||
                     Properties.Settings.Default.programWybrany == "Produkcja")
            {
                dataGridView1 = dgvOptyk;
            }
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    zadatkiZlecenie(dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // Yes leads to a "KP" document and No to a "BP" document. Cancel, which is
                    // also the default button, does nothing.
                    DialogResult wynik = MessageBox.Show("Tak = Gotówka,\r\n\r\nNie = Przelew (Karta płatnicza)",
                        "Wybierz formę zadatku?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3);
                    if (wynik == DialogResult.Yes)
                    {
                        WystawianieDokumentow wyslaniewDokumentu = new WystawianieDokumentow();
                        wyslaniewDokumentu.rodzajWydruku = "Zlecenie serwisowe - zadatek";
                        wyslaniewDokumentu.id = dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString();
                        wyslaniewDokumentu.rodzajDokumentuZewnetrznego = "KP";
                        wyslaniewDokumentu.ShowDialog();
                    }
                    else if (wynik == DialogResult.No)
                    {
                        WystawianieDokumentow wyslaniewDokumentu = new WystawianieDokumentow();
                        wyslaniewDokumentu.rodzajWydruku = "Zlecenie serwisowe - zadatek";
                        wyslaniewDokumentu.id = dataGridView1.CurrentRow.Cells["zl_id"].Value.ToString();
                        wyslaniewDokumentu.rodzajDokumentuZewnetrznego = "BP";
                        wyslaniewDokumentu.ShowDialog();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Zaznacz zlecenie");
            }
        }

        // dodaj zadatki do zlecenia
        private void zadatkiZlecenie(string zl_id)
        {
            try
            {
                //dane z zlecenia
                SqlConnection cnn = new SqlConnection(polacz);
                cnn.Open();
                // wartosc is the sum of the goods and services gross totals. For example, 100.00
                // plus 23.00 gives a cap of 123.00.
                string sql = " select zl_id,zl_nrpelny,zl_khid,zl_wartoscTowaryB+zl_wartoscUslugiB wartosc,zl_kontrahentSymbol,zl_kontrahentNazwa from zenvodor_wyp_SerZlecenia where zl_id=@zl_id";
                SqlDataAdapter da = new SqlDataAdapter(sql, cnn);
                da.SelectCommand.Parameters.AddWithValue("@zl_id", zl_id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The connection is closed before the dialog opens, so it is not held while the
                // user works in the form.
                cnn.Close();
                // An unknown zl_id returns no rows, and the method ends silently without opening
                // anything.
                if (dt.Rows.Count > 0)
                {
                    fvZadatki zadatki = new fvZadatki();
                    zadatki.dodawanieZadatkow = true;
                    zadatki.khid = dt.Rows[0]["zl_khid"].ToString();
                    // Goes through ToString and the current culture. A NULL sum gives an empty
                    // string, which throws and is reported by the catch below.
                    zadatki.maxKwota = Convert.ToDecimal(dt.Rows[0]["wartosc"].ToString());
                    zadatki.zlecenieSerwisoweId = dt.Rows[0]["zl_id"].ToString();
                    zadatki.zlecenieSerwisoweNrPelny = "Do zlecenia: " + dt.Rows[0]["zl_nrpelny"].ToString();
                    // OK starts disabled when the form opens from an order.
                    zadatki.btOk.Enabled = false;
                    zadatki.Size = Properties.Settings.Default.OknoRaportKasowyZadatki;
                    zadatki.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd dodawania zadatków: " + ex.Message);
            }
        }

        #region zlecenia listening

        /// <summary>
        /// After a left-button release, updates the counter label and applies multi-row selection
        /// handling to the grid.
        /// </summary>
        private void dgvOptyk_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // Shows position/selected/total. For example, the fifth row with three rows
                    // selected out of 50 reads "5/3/50".
                    laIloscOptyk.Text = "Ilość:\r\n" +
                                        (dgvOptyk.CurrentRow.Index + 1).ToString() +
                                        "/" +
                                        dgvOptyk.SelectedRows.Count.ToString() +
                                        "/" +
                                        dgvOptyk.Rows.Count.ToString();
                }
                catch
                {
                }

                // Runs even when the label update failed, because the empty catch above only
                // covers the label.
                multiselectRow(dgvOptyk);
            }
        }

        #endregion

        #endregion
    }
}
