/*
 * Routes form-wide keyboard shortcuts to ribbon and menu handlers according to the selected
 * program mode, and runs the sales tab: issuing documents through the fv dialog, filtering and
 * refreshing the document grid, and side actions such as totals, SMS, e-mail and table printing.
 * Handlers call one another directly with null sender and arguments, so a shortcut, a double-click
 * and a ribbon button can reach the same code. Most actions first pass a code to uprawnieniaOdczt
 * and stop with a message when it returns false. The shared wczytuje flag silences the filter
 * change handlers during bulk resets, and refreshes go through TabelaSprzedazDokumenty with a
 * document id or "0".
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Net.Mail;


namespace Program
{
    public partial class Form1 : Form
    {
        #region Form1_KeyUp
        /// <summary>
        /// Compares e.KeyData.ToString() against flag-enum names: Keys.F1 | Keys.Control formats as
        /// "F1, Control" and a plain F5 as "F5", so each shortcut string must match that exact
        /// spelling and order. The general shortcuts run in every mode, then only the section for
        /// the current programWybrany value runs. Sections don't exclude the general keys, so
        /// Ctrl+F1 in Sprzedaż mode both starts the calculator and calls ribbonButton76_Click.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // Any exception thrown by a called handler ends up in the empty catch at the bottom,
            // so a failing shortcut has no visible effect.
            try
            {
                // While blokada is set, no shortcut is processed at all.
                if (blokada)
                    return;

                #region Ogólne

                if (e.KeyData.ToString() == "F1, Control")
                {
                    Process.Start(@"calc.exe");
                }

                if (e.KeyData.ToString() == "F11")
                {
                   // Handlers are invoked with null sender and event args, so they must not read
                   // either.
                   brudnopisF11ToolStripMenuItem_Click(null, null);
                }

                if (e.KeyData.ToString() == "F9")
                {
                    powiadomieniaOtwórzF9ToolStripMenuItem_Click(null, null);
                }

                #endregion

                #region SerwisGT

                // Sections are chosen by the exact programWybrany string; a value matching none of
                // them leaves only the general shortcuts active.
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    if (e.KeyData.ToString() == "Insert")
                    {
                        ribbonButton24_Click(null, null);
                    }
                    if (e.KeyData == Keys.Return)
                    {
                    }
                    if (e.KeyData.ToString() == "F3")
                    {
                        podgladZleceniaToolStripMenuItem_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F5")
                    {
                        btSzukajZlec_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F6")
                    {
                        ribbonButton27_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F7")
                    {
                        ribbonButton32_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F8")
                    {
                        ribbonButton44_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "T, Control")
                    {
                        ribbonButton29_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "K, Control")
                    {
                        ribbonButton28_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "P, Control" || e.KeyData.ToString() == "U, Control")
                    {
                        // Ctrl+P and Ctrl+U share one action whose target depends on
                        // programWybranyPrzeznaczenie; any value other than the two listed does
                        // nothing.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton31_Click(null, null);
                        }
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton30_Click(null, null);
                        }
                    }
                }
                #endregion

                #region Optyk i Produkcja

                // The Sprzedaż and Wypożyczalnia branches below are else-if continuations of this
                // condition, so at most one of those three sections runs per key; the SerwisGT
                // check above is a separate if.
                if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    if (e.KeyData.ToString() == "Insert")
                    {
                        ribbonButton73_Click_1(null, null);
                    }
                    if (e.KeyData == Keys.Return)
                    {
                    }
                    if (e.KeyData.ToString() == "F3")
                    {
                        podgladZleceniaToolStripMenuItem_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F5")
                    {
                        btOptSzukaj_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F6")
                    {
                        // F6 and F7 go to different buttons for Optyk and Produkcja even though
                        // both modes share this section.
                        if (Properties.Settings.Default.programWybrany == "Optyk")
                        {
                            ribbonButton78_Click(null, null);
                        }
                        else if (Properties.Settings.Default.programWybrany == "Produkcja")
                        {
                            ribbonButton120_Click(null, null);
                        }
                    }
                    if (e.KeyData.ToString() == "F7")
                    {
                        if (Properties.Settings.Default.programWybrany == "Optyk")
                        {
                            ribbonButton79_Click(null, null);
                        }
                        else if (Properties.Settings.Default.programWybrany == "Produkcja")
                        {
                            ribbonButton121_Click(null, null);
                        }
                    }
                    if (e.KeyData.ToString() == "F8")
                    {
                        if (Properties.Settings.Default.programWybrany == "Optyk")
                        {
                            ribbonButton82_Click(null, null);
                        }
                        else if (Properties.Settings.Default.programWybrany == "Produkcja")
                        {
                        }
                    }
                    if (e.KeyData.ToString() == "T, Control")
                    {
                        ribbonButton81_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "K, Control")
                    {
                        ribbonButton80_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "P, Control" || e.KeyData.ToString() == "U, Control")
                    {
                    }
                }

                #endregion

                #region Sprzedaż

                else if (Properties.Settings.Default.programWybrany == "Sprzedaż")
                {
                    // Here F1, F2 and F3 open the Faktura VAT, Paragon and Inny document dialogs
                    // handled below, instead of the F3 preview used in other modes.
                    if (e.KeyData.ToString() == "F1")
                    {
                        ribbonButton47_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F2")
                    {
                        ribbonButton48_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F3")
                    {
                        ribbonButton49_Click(null, null);
                    }
                    if (e.KeyData == Keys.Return)
                    {
                    }
                    if (e.KeyData.ToString() == "F5")
                    {
                        btSprzedazSzukaj_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F6")
                    {
                        ribbonButton65_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F7")
                    {
                    }
                    if (e.KeyData.ToString() == "F8")
                    {
                    }
                    if (e.KeyData.ToString() == "F1, Control")
                    {
                        ribbonButton76_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "F2, Control")
                    {
                        ribbonButton74_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "T, Control")
                    {
                        ribbonButton53_Click(null, null);
                    }
                    if (e.KeyData.ToString() == "K, Control")
                    {
                        ribbonButton52_Click(null, null);
                    }
                    // Both targets end up in ribbonButton54_Click, because ribbonButton55_Click
                    // only forwards to it.
                    if (e.KeyData.ToString() == "P, Control" || e.KeyData.ToString() == "U, Control")
                    {
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            ribbonButton55_Click(null, null);
                        }
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            ribbonButton54_Click(null, null);
                        }
                    }
                    if (e.KeyData.ToString() == "R, Control")
                    {
                        ribbonButton66_Click(null, null);
                    }

                }

                #endregion

                #region Wypożyczalnia

                else if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                {
                    if (e.KeyData.ToString() == "F7")
                    {
                        // F7 flips the timeline period header on each key release.
                        if (calendarView1.TimeLineShowPeriodHeader == true)
                        {
                            calendarView1.TimeLineShowPeriodHeader = false;
                        }
                        else
                        {
                            calendarView1.TimeLineShowPeriodHeader = true;
                        }
                    }

                    if (e.KeyData.ToString() == "F8")
                    {
                        // Any condensed-view state other than AllResources, Hidden included,
                        // switches to AllResources, so repeated F8 presses alternate between those
                        // two values.
                        if (calendarView1.TimeLineCondensedViewVisibility == DevComponents.DotNetBar.Schedule.eCondensedViewVisibility.AllResources)
                        {
                            calendarView1.TimeLineCondensedViewVisibility = DevComponents.DotNetBar.Schedule.eCondensedViewVisibility.Hidden;
                        }
                        else
                        {
                            calendarView1.TimeLineCondensedViewVisibility = DevComponents.DotNetBar.Schedule.eCondensedViewVisibility.AllResources;
                        }
                    }
                }

                #endregion

            }
            catch
            {
            }
        }
        #endregion

        #region Sprzedaż

        #region dgvSprzedazFV
        /// <summary>
        /// Issues a Faktura VAT (dok_typ "10") through the fv dialog. ribbonButton48_Click and
        /// ribbonButton49_Click repeat the same sequence with another type code, print label and
        /// permission code: branch confirmation, permission check, modal dialog, refresh, optional
        /// print.
        /// </summary>
        private void ribbonButton47_Click(object sender, EventArgs e)
        {
            timer1.Start();
            // Documents are created for the branch in ProgramSymbolZlec while the grid filter
            // shows textSprzedazOddzial; when they differ the user must confirm, and since Button2
            // (No) is the default, pressing Enter cancels.
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\n" +
                    "lista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n" +
                    "\r\n" +
                    "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // Permission is checked after the branch prompt, so a user without rights may see the
            // confirmation before the refusal.
            if (!uprawnieniaOdczt("91300001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Dokument
            // fv is set up entirely through its public members before ShowDialog; dok_typ differs
            // between the three issuing handlers ("10", "15", "19") and the window text and
            // lbDokument follow it.
            fv okno_sprzedazy = new fv();
            // The window size comes from the saved OknoSprzedazFV setting, shared by all three
            // document types.
            okno_sprzedazy.Size = Properties.Settings.Default.OknoSprzedazFV;
            okno_sprzedazy.dok_typ = "10";
            okno_sprzedazy.Text = "Faktura VAT";
            okno_sprzedazy.lbDokument.Text = "Faktura VAT";
            okno_sprzedazy.ShowDialog();
            // Only an OK result leads on to the refresh and print steps; any other result leaves
            // the grid untouched.
            if (okno_sprzedazy.DialogResult == DialogResult.OK)
            {
                // Passes the id from the dialog, where btSprzedazSzukaj_Click passes the current
                // row's id or "0".
                TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                // With OknoSprzedazFVDrukujPoZapisie off, the flow ends after the refresh.
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                {
                    Drukuj o = new Drukuj();
                    o.rodzajWydruku = "Sprzedaż - Faktura VAT";
                    o.id = okno_sprzedazy.dok_id;
                    o.ShowDialog();
                    // Uses whatever row is current after the refresh; when there is no current row
                    // the resulting exception is ignored and szczegolySprzedaz is not called.
                    try
                    {
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch
                    {
                    }
                    // A second refresh happens only when the print dialog closes with OK.
                    if (o.DialogResult == DialogResult.OK)
                    {
                        TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                    }
                }
            }
            #endregion
        }
        #endregion
        #region btSprzedazSzukaj
        /// <summary>
        /// Re-runs the document query with the current row's dok_id; when the grid has no current
        /// row or the cell is null the access throws and the query runs with "0" instead. F5 in
        /// Sprzedaż mode and most filter handlers come through here.
        /// </summary>
        private void btSprzedazSzukaj_Click(object sender, EventArgs e)
        {
            try
            {
                TabelaSprzedazDokumenty(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
            }
            catch
            {
                TabelaSprzedazDokumenty("0");
            }
        }
        #endregion
        #region btSprzedazCzysc
        /// <summary>
        /// Filters are reset under wczytuje so that the change handlers checking it don't each
        /// start their own search; a single query runs at the end.
        /// </summary>
        private void btSprzedazCzysc_Click(object sender, EventArgs e)
        {
            wczytuje = true;
            cbSprzedazRodzaj.Text = "Sprzedaż wszystkie";
            cbSprzedazPlatnosc.Text = "Wszystkie";
            cbSprzedazPowiazanie.Text = " Powiązanie";
            cbNierozliczone.Text = "Wszystkie";
            cbSprzedazStatus.Text = "Wszystkie";
            cbSprzedazCykliczne.Text = "-----";
            textSprzedazKlient.Text = "";
            textSprzedazNr.Text = "";
            textSprzedazUwagi.Text = "";
            textSprzedazTowar.Text = "";
            // The branch filter returns to ProgramSymbolZlec, which also stops the branch-mismatch
            // prompt in the document handlers.
            textSprzedazOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;
            nrSprzedazOd.Value = 0;
            nrSprzedazDo.Value = 0;
            wczytuje = false;

            TabelaSprzedazDokumenty("0");
        }
        #endregion
        #region danePodmiotuToolStripMenuItem_Click
        /// <summary>
        /// Opens klientAdd in edit mode with khid "0" and, after it closes with any result, calls
        /// wyslijemail when programDostepDoInternetu is enabled.
        /// </summary>
        private void danePodmiotuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wczytaneParametry = string.Empty;
           
            klientAdd client = new klientAdd();
            client.Text = "Dane podmiotu";
            client.edycja = true;
            client.khid = "0";
            client.ShowDialog();
            if (Properties.Settings.Default.programDostepDoInternetu == true)
            {
                wyslijemail("Zmiana danych właściciela: ", cbWspolpraca.Text, Properties.Settings.Default.programWybrany, Properties.Settings.Default.programWybranyPrzeznaczenie);
            }
        }
        #endregion
        #region dgvSprzedazFV_CellDoubleClick
        private void dgvSprzedazFV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header does not run the
            // row action.
            if (e.RowIndex < 0)
            {
                return;
            }
            
            // Same action as Enter in the grid, see dgvSprzedazFV_KeyDown.
            ribbonButton63_Click(null, null);
            
        }
        #endregion
        #region ribbonButton48_Click
        /// <summary>
        /// Issues a Paragon (dok_typ "15") by the ribbonButton47_Click sequence, with the customer
        /// fields preset before the dialog opens.
        /// </summary>
        private void ribbonButton48_Click(object sender, EventArgs e)
        {
            timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\n" +
                    "lista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n" +
                    "\r\n" +
                    "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (!uprawnieniaOdczt("91300002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Dokument
            fv okno_sprzedazy = new fv();
            okno_sprzedazy.Size = Properties.Settings.Default.OknoSprzedazFV;
            okno_sprzedazy.dok_typ = "15";
            okno_sprzedazy.Text = "Paragon";
            okno_sprzedazy.lbDokument.Text = "Paragon";
            // Customer id and symbol are filled in before ShowDialog, so the receipt dialog opens
            // with a customer already set.
            okno_sprzedazy.textKhId.Text = "5000";
            okno_sprzedazy.lbSymbol.Text = "!KLIENT TYMCZASOWY";
            okno_sprzedazy.ShowDialog();
            if (okno_sprzedazy.DialogResult == DialogResult.OK)
            {
                TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                {
                    Drukuj o = new Drukuj();
                    o.rodzajWydruku = "Sprzedaż - Paragon";
                    o.id = okno_sprzedazy.dok_id;
                    o.ShowDialog();
                    try
                    {
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch
                    {
                    }
                    if (o.DialogResult == DialogResult.OK)
                    {
                        TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                    }
                }
                // With OknoSprzedazFVKolejnyParagon set, each saved receipt starts the next one by
                // calling this method again; the branch prompt and permission check repeat on
                // every pass, and the chain stops at the first prompt or dialog not confirmed.
                // Each pass is a nested call that returns only when the chain ends.
                if (Properties.Settings.Default.OknoSprzedazFVKolejnyParagon)
                {
                    ribbonButton48_Click(null, null);
                }
            }
            #endregion
        }
        #endregion
        #region ribbonButton49_Click
        /// <summary>
        /// Issues a document of type "19" (labelled Inny) by the same sequence as
        /// ribbonButton47_Click.
        /// </summary>
        private void ribbonButton49_Click(object sender, EventArgs e)
        {
            timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\n" +
                    "lista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n" +
                    "\r\n" +
                    "Czy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (!uprawnieniaOdczt("91300003"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Dokument
            fv okno_sprzedazy = new fv();
            okno_sprzedazy.Size = Properties.Settings.Default.OknoSprzedazFV;
            okno_sprzedazy.dok_typ = "19";
            okno_sprzedazy.Text = "Inny";
            okno_sprzedazy.lbDokument.Text = "Inny";
            okno_sprzedazy.ShowDialog();
            if (okno_sprzedazy.DialogResult == DialogResult.OK)
            {
                TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                {
                    Drukuj o = new Drukuj();
                    o.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                    o.id = okno_sprzedazy.dok_id;
                    o.ShowDialog();
                    try
                    {
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch
                    {
                    }
                    if (o.DialogResult == DialogResult.OK)
                    {
                        TabelaSprzedazDokumenty(okno_sprzedazy.dok_id);
                    }
                }
            }
            #endregion
        }
        #endregion
        #region cbSprzedazRodzaj
        /// <summary>
        /// Reconfigures ribbon panels and filter controls for the chosen document kind, matched by
        /// substrings of the combo text, then searches. Example: text containing "Zamówienia" shows
        /// only ribbonPanel15 and the order controls; text containing "zewnętrz" shows
        /// ribbonPanel19 with ribbonButton160 and ribbonButton161; unmatched text shows
        /// ribbonPanel9, ribbonPanel12 and cbNierozliczone.
        /// </summary>
        private void cbSprzedazRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while wczytuje is set and whenever the program is not in Sprzedaż mode.
            if (wczytuje || Properties.Settings.Default.programWybrany != "Sprzedaż")
            {
                return;
            }

            // All four panels are hidden first, so each branch only has to show its own.
            ribbonPanel9.Visible = false;
            ribbonPanel12.Visible = false;
            ribbonPanel15.Visible = false;
            ribbonPanel19.Visible = false;

            if (cbSprzedazRodzaj.Text.Contains("Zamówienia"))
            {
                ribbonPanel15.Visible = true;
                // cbNierozliczone is reset to "Wszystkie" before being hidden, so an earlier
                // choice no longer narrows the search that follows.
                cbNierozliczone.Text = "Wszystkie";
                cbNierozliczone.Visible = false;
                chZamNiezrealizowane.Visible = true;
                cbSprzedazCykliczne.Visible = true;
            }
            else 
            {                
                // Order matters: text containing "Zamówienia" never reaches these substring
                // checks.
                if (cbSprzedazRodzaj.Text.Contains("wewnętrz") || cbSprzedazRodzaj.Text.Contains("międzymag") || cbSprzedazRodzaj.Text.Contains("zewnętrz"))
                {
                    ribbonPanel19.Visible = true;
                    cbNierozliczone.Text = "Wszystkie";
                    cbNierozliczone.Visible = false;
                    chZamNiezrealizowane.Visible = false;
                    cbSprzedazCykliczne.Visible = false;

                    if (cbSprzedazRodzaj.Text.Contains("zewnętrz"))
                    {
                        ribbonButton97.Visible = false;
                        ribbonButton98.Visible = false;
                        ribbonButton148.Visible = false;
                        ribbonButton160.Visible = true;
                        ribbonButton161.Visible = true;
                        cbNierozliczone.Visible = false;

                        // For external documents chZamNiezrealizowane is shown again after the
                        // group settings above hid it.
                        chZamNiezrealizowane.Visible = true;
                    }
                    else
                    {
                        ribbonButton97.Visible = true;
                        ribbonButton98.Visible = true;
                        ribbonButton148.Visible = true;
                        ribbonButton160.Visible = false;
                        ribbonButton161.Visible = false;
                    }
                }
                else
                {
                    ribbonPanel9.Visible = true;
                    ribbonPanel12.Visible = true;
                    cbNierozliczone.Visible = true;
                    chZamNiezrealizowane.Visible = false;
                    cbSprzedazCykliczne.Visible = false;
                }
            }

            ribbonTab5.Visible = false;
            ribbonTab5.Visible = true;
            
            // The search runs after all controls are set, so the query sees the reset
            // cbNierozliczone value.
            btSprzedazSzukaj_Click(null, null);
        }
        #endregion
        #region laKlientSprzedaz_Click
        /// <summary>
        /// Lets the user pick a customer in kontrahenci and copies the Symbol cell of its current
        /// row into the filter box; that assignment raises textSprzedazKlient_TextChanged, which
        /// may arm the delayed search.
        /// </summary>
        private void laKlientSprzedaz_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200006"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Klienci
            kontrahenci klienci = new kontrahenci();
            klienci.ShowDialog();
            if (klienci.DialogResult == DialogResult.OK)
            {
                textSprzedazKlient.Text = klienci.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
            #endregion
        }
        #endregion
        #region pictureBox4_Click
        /// <summary>
        /// Clears the customer filter. With incremental search on, the TextChanged handler sees
        /// length 0 and reloads by itself, so this handler returns to avoid a second query; with it
        /// off, the reload happens here. Outside the programWspolpraca value checked here, neither
        /// path reloads.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            textSprzedazKlient.Text = "";

            if (wczytuje || Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || Properties.Settings.Default.filtrySzukaniePrzyrostowe)
            {
                return;
            }

            TabelaSprzedazDokumenty("0");
        }
        #endregion
        #region textSprzedazKlient
        /// <summary>
        /// Incremental customer search: one or two characters do nothing, three or more restart
        /// timerSzukajSprzedaz, and an empty box reloads at once with "0". Typing "Kow" quickly
        /// arms the timer at the third letter, and each further keystroke restarts it.
        /// </summary>
        private void textSprzedazKlient_TextChanged(object sender, EventArgs e)
        {
            if (wczytuje || Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex" || !Properties.Settings.Default.filtrySzukaniePrzyrostowe)
            {
                return;
            }

            if (textSprzedazKlient.Text.Length > 2)
            {
                // czekanie z wyszukiwaniem na zakończenie wpisywania tekstu w textbox
                timerSzukajSprzedaz.Stop();
                // Stopping before starting resets the countdown, so the timer elapses only 750 ms
                // after the last qualifying keystroke.
                timerSzukajSprzedaz.Interval = 750; // 3/4sekundy
                timerSzukajSprzedaz.Start();
            }
            else if (textSprzedazKlient.Text.Length == 0)
            {
                TabelaSprzedazDokumenty("0");
            }
        }
        #endregion
        #region textSprzedazKlient_MouseClick
        /// <summary>
        /// A click on an empty filter opens the customer picker unless chSprzedazKlientZaawansowany
        /// is checked; whitespace-only text counts as empty.
        /// </summary>
        private void textSprzedazKlient_MouseClick(object sender, MouseEventArgs e)
        {
            if (textSprzedazKlient.Text.Trim() == "" && chSprzedazKlientZaawansowany.Checked == false)
            {
                laKlientSprzedaz_Click(null, null);
            }
        }
        #endregion
        #region btSprzedazKolorowanie
        /// <summary>
        /// Toggles tabelaSprzedazKolor, shows a 3-second tooltip at the button's right edge (x =
        /// button width, y = 0), saves the settings and refreshes the grid.
        /// </summary>
        private void btSprzedazKolorowanie_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.tabelaSprzedazKolor)
            {
                toolTip11.ToolTipTitle = "Kolorowanie dokumentów";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("Dokumenty nie będą kolorowane", btSprzedazKolorowanie, btSprzedazKolorowanie.Width, 0, 3000);
                Properties.Settings.Default.tabelaSprzedazKolor = false;
            }
            else
            {
                Properties.Settings.Default.tabelaSprzedazKolor = true;

                toolTip11.ToolTipTitle = "Kolorowanie dokumentów";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("Dokumenty będą kolorowane", btSprzedazKolorowanie, btSprzedazKolorowanie.Width, 0, 3000);
            }
            // Save runs after either branch and before the refresh.
            Properties.Settings.Default.Save();
            btSprzedazSzukaj_Click(null, null);
        }
        #endregion
        #region dgvSprzedazFV_Click
        private void dgvSprzedazFV_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region ribbonButton52_Click
        /// <summary>
        /// Opens kontrahenci in "klient" mode as a standalone window; unlike
        /// laKlientSprzedaz_Click, nothing is read back from it.
        /// </summary>
        private void ribbonButton52_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200006"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Klienci
            kontrahenci klienci = new kontrahenci();
            klienci.tryb = "klient";
            klienci.ShowDialog();
            #endregion
        }
        #endregion
        #region ribbonButton53_Click
        /// <summary>
        /// Opens Towary in "towary" mode sized from OknoTowary; nothing is read back.
        /// </summary>
        private void ribbonButton53_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200007"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Towary
            Towary towary = new Towary();
            towary.Size = Properties.Settings.Default.OknoTowary;
            towary.tryb = "towary";
            towary.ShowDialog();
            #endregion
        }
        #endregion
        #region ribbonButton54_Click
        /// <summary>
        /// Opens pojazdy with chAktywny cleared before showing; ribbonButton55_Click lands here
        /// too, so both share the permission code checked here.
        /// </summary>
        private void ribbonButton54_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200008"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Pojazdy
            pojazdy pojazd = new pojazdy();
            pojazd.tryb = "pojazdy";
            pojazd.chAktywny.Checked = false;
            pojazd.Size = Properties.Settings.Default.OknoPojazdy;
            pojazd.ShowDialog();
            #endregion
        }
        #endregion
        #region ribbonButton55_Click
        private void ribbonButton55_Click(object sender, EventArgs e)
        {
            ribbonButton54_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Enter on the grid runs the same action as a double-click; marking the key handled keeps
        /// the grid from also applying its own Enter handling.
        /// </summary>
        private void dgvSprzedazFV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ribbonButton63_Click(null, null);
                e.Handled = true;
            }
        }
        #region btSprzedazCzcionka
        /// <summary>
        /// fontDialog1 starts from the grid's current font and its Font is saved whatever the
        /// dialog result, so Cancel rewrites tabelaSprzedazDokumentyCzcionka with the unchanged
        /// font. Errors are shown as a message, and the refresh runs in either case.
        /// </summary>
        private void btSprzedazCzcionka_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog1.Font = dgvSprzedazFV.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Properties.Settings.Default.tabelaSprzedazDokumentyCzcionka = fontDialog1.Font;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            btSprzedazSzukaj_Click(null, null);
           

        }
        #endregion
        #region btSprzedazUstawienia
        /// <summary>
        /// After the KalendzrzSerwisUstawienia dialog (tryb "sprzedaz") closes,
        /// tabelaSprzedazDokumentyLewa1 decides whether minLewoSprzedaz_Click runs, then the grid
        /// is refreshed with the current row's dok_id, or "0" when there is no current row.
        /// </summary>
        private void btSprzedazUstawienia_Click(object sender, EventArgs e)
        {
            #region Ustawienia sprzedaż
            KalendzrzSerwisUstawienia usdok = new KalendzrzSerwisUstawienia();
            usdok.tryb = "sprzedaz";
            usdok.ShowDialog();
            #endregion

            if (Properties.Settings.Default.tabelaSprzedazDokumentyLewa1)
            {
                minLewoSprzedaz_Click(null, null);
            }
            try
            {
                TabelaSprzedazDokumenty(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
            }
            catch
            {
                TabelaSprzedazDokumenty("0");
            }
        }
        #endregion
        #region cbSprzedazPlatnosc
        /// <summary>
        /// Filter combos search at once, but only in the programWspolpraca value checked here;
        /// unlike the customer box, they ignore filtrySzukaniePrzyrostowe.
        /// </summary>
        private void cbSprzedazPlatnosc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wczytuje || Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
            {
                return;
            }

            btSprzedazSzukaj_Click(null, null);

        }
        #endregion
        #region cbSprzedazStatus
        /// <summary>
        /// Same rule as cbSprzedazPlatnosc_SelectedIndexChanged.
        /// </summary>
        private void cbSprzedazStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wczytuje || Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
            {
                return;
            }

            btSprzedazSzukaj_Click(null, null);
        }
        #endregion
        #region ribbonButton61_Click
        /// <summary>
        /// Sums money columns over every grid row and shows the totals. Values come from
        /// FormattedValue, so each is parsed back from its displayed text with the current culture;
        /// an empty or non-numeric cell makes Convert.ToDecimal throw and no summary appears.
        /// </summary>
        private void ribbonButton61_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300069"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            decimal usl_net = 0;
            decimal usl_brutto = 0;
            decimal tow_net = 0;
            decimal tow_brutto = 0;
            decimal raz_net = 0;
            decimal raz_brutto = 0;
            decimal k = 0;
            decimal z = 0;

            foreach (DataGridViewRow r in dgvSprzedazFV.Rows)
            {
                usl_net += Convert.ToDecimal(r.Cells["Usługi netto"].FormattedValue.ToString());
                usl_brutto += Convert.ToDecimal(r.Cells["Usługi Brutto"].FormattedValue.ToString());
                tow_net += Convert.ToDecimal(r.Cells["Towary netto"].FormattedValue.ToString());
                tow_brutto += Convert.ToDecimal(r.Cells["Towary Brutto"].FormattedValue.ToString());
                raz_net += Convert.ToDecimal(r.Cells["Razem netto"].FormattedValue.ToString());
                raz_brutto += Convert.ToDecimal(r.Cells["Razem Brutto"].FormattedValue.ToString());
                // Cost and profit count only where both cells are visible; if either column is
                // hidden, k and z stay 0 and show as 0.00.
                if (r.Cells["koszt"].Visible && r.Cells["zysk"].Visible)
                {
                    k += Convert.ToDecimal(r.Cells["koszt"].FormattedValue.ToString());
                    z += Convert.ToDecimal(r.Cells["zysk"].FormattedValue.ToString());
                }
            }

            // Placeholders are replaced one by one using n2, i.e. two decimals with the current
            // culture's separators, so 1234.5 shows as 1234.50 plus a group separator.
            MessageBox.Show("Usługi netto: {un} / Usługi Brutto: {ub}\r\nTowary netto: {tn} / Towary Brutto: {tb}\r\nRazem netto: {rn} / Razem Brutto: {rb}\r\n\r\nKoszt: {koszt} / Zysk: {zysk}\r\n\r\nAby skopiować tabelę do Excela\r\nkliknij w lewy górny róg tabeli i naciścij Ctrl+C".Replace("{un}", usl_net.ToString("n2")).
                    Replace("{ub}", usl_brutto.ToString("n2")).
                    Replace("{tn}", tow_net.ToString("n2")).
                    Replace("{tb}", tow_brutto.ToString("n2")).
                    Replace("{rn}", raz_net.ToString("n2")).
                    Replace("{rb}", raz_brutto.ToString("n2")).
                    Replace("{koszt}", k.ToString("n2")).
                    Replace("{zysk}", z.ToString("n2")), "Podsumowanie tabeli dokumenty", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        #endregion
        #region ribbonButton57_Click
        /// <summary>
        /// Opens SMSokno for the current row's Telefon and dok_id; if reading fails, values read
        /// before the failure are kept and the rest stay empty.
        /// </summary>
        private void ribbonButton57_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300065"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string telefon = "";
            string dok_id = "";
            try
            {
                telefon = dgvSprzedazFV.CurrentRow.Cells["Telefon"].Value.ToString();
                dok_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
            }
            catch { }

            SMSokno sms = new SMSokno();
            sms.textTelefon.Text = telefon;
            sms.zlecenieId = dok_id;
            // The message starts with a line break and the user's name, so with the caret at
            // position 0 the typed text lands above that signature.
            sms.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;

            //ustaw kursor przed tekstem w wiadomości SMS
            sms.textWiadomosc.Select(0, 0);
            sms.textWiadomosc.Select();

            sms.ShowDialog();
        }
        #endregion
        #region ribbonButton59_Click
        /// <summary>
        /// Builds a mailto: link from the current row's E-mail, Typ and Numer and passes it to
        /// Process.Start, which hands it to the system's default mail handler. Typ "FV" and Numer
        /// "12" give the subject "Dokument Nr: FV 12"; with no current row the address is empty and
        /// the subject ends after "Dokument Nr: ".
        /// </summary>
        private void ribbonButton59_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300066"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string email = "";
            string nr = "";
            string sprzedaz_id = "";
            try
            {
                email = dgvSprzedazFV.CurrentRow.Cells["E-mail"].Value.ToString();
                nr = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString() + " " + dgvSprzedazFV.CurrentRow.Cells["Numer"].Value.ToString();
                sprzedaz_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
            }
            catch { }


            System.Diagnostics.Process.Start("mailto:" + email + "?subject=Dokument Nr: " + nr);
        }
        #endregion
        #region cbNierozliczone
        /// <summary>
        /// Same rule as cbSprzedazPlatnosc_SelectedIndexChanged.
        /// </summary>
        private void cbNierozliczone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wczytuje || Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
            {
                return;
            }

            btSprzedazSzukaj_Click(null, null);
        }
        #endregion
        #region ribbonButton58_Click
        /// <summary>
        /// Prints the grid as displayed: the print dialog's dgvNaglowek is bound to the same
        /// DataSource, then each column's visibility, header, format, alignment, wrapping and width
        /// are copied over.
        /// </summary>
        private void ribbonButton58_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300068"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region Drukuj
            Drukuj o = new Drukuj();
            o.rodzajWydruku = "Tabela";
            o.dgvNaglowek.DataSource = dgvSprzedazFV.DataSource;
            foreach (DataGridViewColumn c in dgvSprzedazFV.Columns)
            {
                // Copying by c.Index relies on dgvNaglowek having generated its columns from the
                // shared DataSource in the same order as dgvSprzedazFV.
                o.dgvNaglowek.Columns[c.Index].Visible = c.Visible;
                o.dgvNaglowek.Columns[c.Index].HeaderCell.Style.Alignment = c.HeaderCell.Style.Alignment;
                o.dgvNaglowek.Columns[c.Index].HeaderText = c.HeaderText;
                o.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Format = c.DefaultCellStyle.Format;
                o.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Alignment = c.DefaultCellStyle.Alignment;
                o.dgvNaglowek.Columns[c.Index].DefaultCellStyle.WrapMode = c.DefaultCellStyle.WrapMode;
                o.dgvNaglowek.Columns[c.Index].Width = c.Width;
                // Columns narrower than 10 pixels are left out of the printout even when visible
                // in the grid, e.g. a column shrunk to width 5.
                if (c.Width < 10)
                {
                    o.dgvNaglowek.Columns[c.Index].Visible = false;
                }
            }
            o.ShowDialog();
            #endregion
        }
        #endregion

        #endregion
    }
}
