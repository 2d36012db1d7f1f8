/*
 * Holds Form1 handlers that open the fv document editor seeded with the selected rows of the sales
 * grid, plus grid-sorting, branch-filter, settings and clipboard handlers. Four conversion
 * handlers run the same pipeline: a branch mismatch prompt, a source-type prompt, a pass over the
 * selected rows that checks them and builds a comma list of dok_id values, two permission checks
 * keyed on the caption of przeksztalcToolStripMenuItem, then the modal fv dialog, a reload of the
 * sales list and an optional Drukuj print dialog. They differ only in the type code, the captions,
 * the accepted source types and a few extra fields shown for the purchase variant. The remaining
 * handlers share the grids, the sort field, the wczytuje flag and Settings.Default with the rest
 * of Form1. The order-status handler batches all selected order ids into one zlecenieZmienStatus
 * dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Program.Properties;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens fv with type code "10" for the current and selected sales rows; any early return
        /// happens before timer1 starts or any dialog is created.
        /// </summary>
        private void fVFakturaVatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Warns when the branch symbol the new document is issued from differs from the branch
            // the list is filtered to; the default button is No, so pressing Enter cancels.
            if (Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // Only ZK and WZv rows count as expected sources here; any other type still goes ahead
            // if the user answers Yes.
            if (dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "ZK" || dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "WZv")
            {

            }
            else
            {
                if (MessageBox.Show("Nielogiczne przekształcenie dokumentu: " + dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString(), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // All of the remaining work runs only when programWspolpraca equals this exact string;
            // in any other mode the handler ends after the prompts without doing anything.
            if (Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                int licznik = 0;
                // Starts with "0," so that each selected id can be appended followed by a comma;
                // the trailing comma is trimmed after the loop.
                string idyDok = "0,";
                // The type and client of the current row are the reference values that every
                // selected row is compared with.
                string typ = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString();
                string klientNazwa = dgvSprzedazFV.CurrentRow.Cells["Klient"].Value.ToString();
                //multiwybor
                foreach (DataGridViewRow row in dgvSprzedazFV.SelectedRows)
                {
                    // licznik counts the rows handled so far, so licznik > 1 is true from the
                    // second row on; the id is appended before the checks, but any failed check
                    // returns and discards the whole list.
                    licznik++;
                    idyDok = idyDok + row.Cells["dok_id"].Value.ToString() + ",";

                    // A selection that mixes document types stops the action outright, with no
                    // option to continue.
                    if (typ != row.Cells["Typ"].Value.ToString())
                    {
                        MessageBox.Show("Zaznacz jeden typ dokumentu");
                        return;
                    }

                    // From the second row on, only these four types may be combined; because every
                    // row already matches typ, a selection of two rows of any other type fails on
                    // its second row with the message and a return.
                    if (licznik > 1)
                    {
                        if (row.Cells["Typ"].Value.ToString() != "WZv" && row.Cells["Typ"].Value.ToString() != "PZv"
                        && row.Cells["Typ"].Value.ToString() != "ZK" && row.Cells["Typ"].Value.ToString() != "ZD")
                        {
                            MessageBox.Show("Multiwybór dotyczy dokumentów typu: ZK, ZD, WZv, PZv");
                            return;
                        }
                    }

                    // A different client name only asks for confirmation; answering Yes continues
                    // the loop, and each further row with a different name asks again.
                    if (klientNazwa != row.Cells["Klient"].Value.ToString())
                    {
                        if (MessageBox.Show("Zaznaczono różnych kontrahentów\r\nCzy kontynuować?", "Wybrano różnych kontrahentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                // Example: rows with dok_id 5 and 7 give "0,5,7," and then "0,5,7".
                idyDok = idyDok.TrimEnd(',');

                // With a single selected row, or with none ("0," trims to "0"), zl_idy becomes "0"
                // and the source id reaches fv only through zl_id; the full list is passed only
                // for two or more rows.
                if (licznik == 1)
                {
                    idyDok = "0";
                }
                else if (licznik > 1)
                {

                }

                // timer1 is started before the permission checks, so it runs even when the user is
                // refused below.
                timer1.Start();

                fv f;
                Drukuj dru;

                // The permission that applies depends on the menu caption: text containing
                // "Powiel" needs the first code, text containing "Przekształć" needs the second,
                // and a caption with neither word skips both checks.
                if (!uprawnieniaOdczt("91300050") && przeksztalcToolStripMenuItem.Text.Contains("Powiel"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (!uprawnieniaOdczt("91300051") && przeksztalcToolStripMenuItem.Text.Contains("Przekształć"))
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The editor takes its size from settings, the type code and captions from
                        // this handler, zZamowienia set to true, the current row's dok_id as zl_id
                        // and the built list as zl_idy; ShowDialog blocks until it closes.
                        f = new fv();
                        f.Size = Settings.Default.OknoSprzedazFV;
                        f.dok_typ = "10";
                        f.Text = "Faktura VAT";
                        f.lbDokument.Text = "Faktura VAT";
                        f.zZamowienia = true;
                        f.zl_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                        f.zl_idy = idyDok;
                        f.ShowDialog();
                        // Only an OK result continues; any other result leaves the list as it was.
                        if (f.DialogResult == DialogResult.OK)
                        {
                            // The current row is read again after the dialog; any dok_cykliczna
                            // value other than "Nigdy" shows a notice and then calls
                            // powielDokumentToolStripMenuItem_Click directly with null sender and
                            // arguments.
                            if (dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString() != "Nigdy")
                            {
                                MessageBox.Show("Wypisałeś dokument z zamówienia cyklicznego\r\n\r\nZapisz nowe Zamówienie", "Zamówienia cykliczne: " + dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString());
                                powielDokumentToolStripMenuItem_Click(null, null);
                            }
                            // Reloads the sales list with the id of the newly saved document,
                            // which fv exposes as dok_id after closing.
                            TabelaSprzedazDokumenty(f.dok_id);
                            // The print dialog is offered only when this setting is on; it is
                            // given the print kind and the new document id.
                            if (Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                dru = new Drukuj();
                                dru.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                dru.id = f.dok_id;
                                dru.ShowDialog();
                                // Any exception from reading the current row or loading its
                                // details is swallowed, so the check of the print result below
                                // still runs.
                                try
                                {
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch { }
                                // An OK from the print dialog triggers a second reload of the list
                                // with the same new id.
                                if (dru.DialogResult == DialogResult.OK)
                                {
                                    TabelaSprzedazDokumenty(f.dok_id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline as fVFakturaVatToolStripMenuItem_Click with type code "15", the "Paragon"
        /// captions and the "Sprzedaż - Paragon" print kind; ZK and WZv are still the expected
        /// source types.
        /// </summary>
        private void pAParagonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "ZK" || dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "WZv")
            {

            }
            else
            {
                if (MessageBox.Show("Nielogiczne przekształcenie dokumentu: " + dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString(), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                int licznik = 0;
                string idyDok = "0,";
                string typ = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString();
                string klientNazwa = dgvSprzedazFV.CurrentRow.Cells["Klient"].Value.ToString();
                //multiwybor
                foreach (DataGridViewRow row in dgvSprzedazFV.SelectedRows)
                {
                    licznik++;
                    idyDok = idyDok + row.Cells["dok_id"].Value.ToString() + ",";

                    if (typ != row.Cells["Typ"].Value.ToString())
                    {
                        MessageBox.Show("Zaznacz jeden typ dokumentu");
                        return;
                    }

                    if (licznik > 1)
                    {
                        if (row.Cells["Typ"].Value.ToString() != "WZv" && row.Cells["Typ"].Value.ToString() != "PZv"
                        && row.Cells["Typ"].Value.ToString() != "ZK" && row.Cells["Typ"].Value.ToString() != "ZD")
                        {
                            MessageBox.Show("Multiwybór dotyczy dokumentów typu: ZK, ZD, WZv, PZv");
                            return;
                        }
                    }

                    if (klientNazwa != row.Cells["Klient"].Value.ToString())
                    {
                        if (MessageBox.Show("Zaznaczono różnych kontrahentów\r\nCzy kontynuować?", "Wybrano różnych kontrahentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                idyDok = idyDok.TrimEnd(',');

                if (licznik == 1)
                {
                    idyDok = "0";
                }
                else if (licznik > 1)
                {

                }

                timer1.Start();

                fv f;
                Drukuj dru;

                if (!uprawnieniaOdczt("91300050") && przeksztalcToolStripMenuItem.Text.Contains("Powiel"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (!uprawnieniaOdczt("91300051") && przeksztalcToolStripMenuItem.Text.Contains("Przekształć"))
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        f = new fv();
                        f.Size = Settings.Default.OknoSprzedazFV;
                        // This type code is the only value that separates this document from the
                        // other variants inside fv.
                        f.dok_typ = "15";
                        f.Text = "Paragon";
                        f.lbDokument.Text = "Paragon";
                        f.zZamowienia = true;
                        f.zl_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                        f.zl_idy = idyDok;
                        f.ShowDialog();
                        if (f.DialogResult == DialogResult.OK)
                        {
                            if (dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString() != "Nigdy")
                            {
                                MessageBox.Show("Wypisałeś dokument z zamówienia cyklicznego\r\n\r\nZapisz nowe Zamówienie", "Zamówienia cykliczne: " + dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString());
                                powielDokumentToolStripMenuItem_Click(null, null);
                            }
                            TabelaSprzedazDokumenty(f.dok_id);
                            if (Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                dru = new Drukuj();
                                // The print kind string must match what Drukuj expects for this
                                // document, as in the other variants.
                                dru.rodzajWydruku = "Sprzedaż - Paragon";
                                dru.id = f.dok_id;
                                dru.ShowDialog();
                                try
                                {
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch { }
                                if (dru.DialogResult == DialogResult.OK)
                                {
                                    TabelaSprzedazDokumenty(f.dok_id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline again with type code "19", the "Inny" captions and the "Sprzedaż -
        /// Sprzedaż inna" print kind.
        /// </summary>
        private void sISprzedazInnaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "ZK" || dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "WZv")
            {

            }
            else
            {
                if (MessageBox.Show("Nielogiczne przekształcenie dokumentu: " + dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString(), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                int licznik = 0;
                string idyDok = "0,";
                string typ = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString();
                string klientNazwa = dgvSprzedazFV.CurrentRow.Cells["Klient"].Value.ToString();
                //multiwybor
                foreach (DataGridViewRow row in dgvSprzedazFV.SelectedRows)
                {
                    licznik++;
                    idyDok = idyDok + row.Cells["dok_id"].Value.ToString() + ",";

                    if (typ != row.Cells["Typ"].Value.ToString())
                    {
                        MessageBox.Show("Zaznacz jeden typ dokumentu");
                        return;
                    }

                    if (licznik > 1)
                    {
                        if (row.Cells["Typ"].Value.ToString() != "WZv" && row.Cells["Typ"].Value.ToString() != "PZv"
                        && row.Cells["Typ"].Value.ToString() != "ZK" && row.Cells["Typ"].Value.ToString() != "ZD")
                        {
                            MessageBox.Show("Multiwybór dotyczy dokumentów typu: ZK, ZD, WZv, PZv");
                            return;
                        }
                    }

                    if (klientNazwa != row.Cells["Klient"].Value.ToString())
                    {
                        if (MessageBox.Show("Zaznaczono różnych kontrahentów\r\nCzy kontynuować?", "Wybrano różnych kontrahentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                idyDok = idyDok.TrimEnd(',');

                if (licznik == 1)
                {
                    idyDok = "0";
                }
                else if (licznik > 1)
                {

                }

                timer1.Start();

                fv f;
                Drukuj dru;

                if (!uprawnieniaOdczt("91300050") && przeksztalcToolStripMenuItem.Text.Contains("Powiel"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (!uprawnieniaOdczt("91300051") && przeksztalcToolStripMenuItem.Text.Contains("Przekształć"))
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        f = new fv();
                        f.Size = Settings.Default.OknoSprzedazFV;
                        // Type code for this variant; apart from it, the captions and the print
                        // kind, the steps match the other sales handlers.
                        f.dok_typ = "19";
                        f.Text = "Inny";
                        f.lbDokument.Text = "Inny";
                        f.zZamowienia = true;
                        f.zl_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                        f.zl_idy = idyDok;
                        f.ShowDialog();
                        if (f.DialogResult == DialogResult.OK)
                        {
                            if (dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString() != "Nigdy")
                            {
                                MessageBox.Show("Wypisałeś dokument z zamówienia cyklicznego\r\n\r\nZapisz nowe Zamówienie", "Zamówienia cykliczne: " + dgvSprzedazFV.CurrentRow.Cells["dok_cykliczna"].Value.ToString());
                                powielDokumentToolStripMenuItem_Click(null, null);
                            }
                            TabelaSprzedazDokumenty(f.dok_id);
                            if (Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                dru = new Drukuj();
                                dru.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                dru.id = f.dok_id;
                                dru.ShowDialog();
                                try
                                {
                                    szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                                }
                                catch { }
                                if (dru.DialogResult == DialogResult.OK)
                                {
                                    TabelaSprzedazDokumenty(f.dok_id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Purchase variant with type code "1010": the expected sources are ZD and PZv, extra
        /// fields are shown in fv, and the cyclic-order step and the szczegolySprzedaz refresh are
        /// left out.
        /// </summary>
        private void fZFakturaVatZakupuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // ZD and PZv take the place of ZK and WZv as expected source types; others still pass
            // if the user answers Yes.
            if (dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "ZD" || dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString() == "PZv")
            {

            }
            else
            {
                if (MessageBox.Show("Nielogiczne przekształcenie dokumentu: " + dgvSprzedazFV.CurrentRow.Cells["typ"].Value.ToString(), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                int licznik = 0;
                string idyDok = "0,";
                string typ = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString();
                string klientNazwa = dgvSprzedazFV.CurrentRow.Cells["Klient"].Value.ToString();
                //multiwybor
                foreach (DataGridViewRow row in dgvSprzedazFV.SelectedRows)
                {
                    licznik++;
                    idyDok = idyDok + row.Cells["dok_id"].Value.ToString() + ",";

                    if (typ != row.Cells["Typ"].Value.ToString())
                    {
                        MessageBox.Show("Zaznacz jeden typ dokumentu");
                        return;
                    }

                    if (licznik > 1)
                    {
                        // The multi-selection rule is the same list as in the sales handlers, so
                        // ZK or WZv rows can also be combined here.
                        if (row.Cells["Typ"].Value.ToString() != "WZv" && row.Cells["Typ"].Value.ToString() != "PZv"
                        && row.Cells["Typ"].Value.ToString() != "ZK" && row.Cells["Typ"].Value.ToString() != "ZD")
                        {
                            MessageBox.Show("Multiwybór dotyczy dokumentów typu: ZK, ZD, WZv, PZv");
                            return;
                        }
                    }

                    if (klientNazwa != row.Cells["Klient"].Value.ToString())
                    {
                        if (MessageBox.Show("Zaznaczono różnych kontrahentów\r\nCzy kontynuować?", "Wybrano różnych kontrahentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                idyDok = idyDok.TrimEnd(',');

                if (licznik == 1)
                {
                    idyDok = "0";
                }
                else if (licznik > 1)
                {

                }

                timer1.Start();

                fv f;
                Drukuj dru;

                if (!uprawnieniaOdczt("91300050") && przeksztalcToolStripMenuItem.Text.Contains("Powiel"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (!uprawnieniaOdczt("91300051") && przeksztalcToolStripMenuItem.Text.Contains("Przekształć"))
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        f = new fv();
                        f.Size = Settings.Default.OknoSprzedazFV;
                        // Type code for the purchase document passed to fv.
                        f.dok_typ = "1010";
                        f.Text = "Faktura zakupu";
                        f.lbDokument.Text = "Faktura zakupu";
                        f.zZamowienia = true;
                        f.zl_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                        f.zl_idy = idyDok;
                        // Relabels the two date fields and makes the original-number field,
                        // gbNarzut and chFZk visible; in this file only this handler sets them.
                        f.lbWystawieniaOtrzymania.Text = "Data otrzymania";
                        f.lbZakonczeniaWystawienia.Text = "Data wystawienia";
                        f.lbNrOryginalu.Visible = true;
                        f.textNrOryginalu.Visible = true;
                        f.gbNarzut.Visible = true;
                        f.chFZk.Visible = true;
                        f.ShowDialog();
                        if (f.DialogResult == DialogResult.OK)
                        {
                            // No dok_cykliczna check here, so no follow-up order is offered after
                            // a purchase document.
                            TabelaSprzedazDokumenty(f.dok_id);
                            if (Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                            {
                                dru = new Drukuj();
                                // The print kind differs from the sales variants; the new document
                                // id is passed the same way.
                                dru.rodzajWydruku = "Zakup - Faktura VAT";
                                dru.id = f.dok_id;
                                dru.ShowDialog();
                                if (dru.DialogResult == DialogResult.OK)
                                {
                                    TabelaSprzedazDokumenty(f.dok_id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reruns the sales search by calling the search button handler directly with null
        /// arguments whenever the checkbox is clicked.
        /// </summary>
        private void chZamNiezrealizowane_MouseClick(object sender, MouseEventArgs e)
        {
            btSprzedazSzukaj_Click(null, null);
        }

        private void dgvSerwisGt_Sorted(object sender, EventArgs e)
        {
            // Sorting by the Numer column is redirected to the nr column; DataGridView.Sort raises
            // Sorted again, and on that pass the sorted column is nr, so control falls through to
            // the coloring below.
            if (dgvSerwisGt.SortedColumn.Name == "Numer")
            {
                // The sort field alternates the direction: 0 gives ascending and stores 1, and 1
                // gives descending and stores 0, so two clicks on Numer give ascending and then
                // descending; any other value skips the redirect.
                if (sort == 0)
                {
                    sort = 1;
                    dgvSerwisGt.Sort(dgvSerwisGt.Columns["nr"], System.ComponentModel.ListSortDirection.Ascending);
                    return;
                }
                else if (sort == 1)
                {
                    sort = 0;
                    dgvSerwisGt.Sort(dgvSerwisGt.Columns["nr"], System.ComponentModel.ListSortDirection.Descending);
                    return;
                }
            }

            // Each coloring step runs only when its own setting is on, in this fixed order: order
            // coloring, type, subtype, then overdue.
            if (Settings.Default.tabelaZleceniaSerwisKolor)
            {
                kolorowanie_zlecenia(dgvSerwisGt);
            }

            if (Settings.Default.filtryKolorTyp)
            {
                // kolorTyp gets the grid, the column name and the DataTable for that column; the
                // subtype call below uses pT and zlecKolorTypPodDT.
                kolorTyp(dgvSerwisGt, "T", zlecKolorTypDT);
            }

            if (Settings.Default.filtryKolorTypPod)
            {
                kolorTyp(dgvSerwisGt, "pT", zlecKolorTypPodDT);
            }

            if (Settings.Default.filtryKolorPoTerminie)
            {
                kolorTermin(dgvSerwisGt);
            }
        }

        /// <summary>
        /// Opens ustawieniaWersje only with permission; after an OK result, Form1_Load runs again
        /// with null arguments.
        /// </summary>
        private void zarzadzajWersjamiProgramowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("10000105"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ustawieniaWersje uw = new ustawieniaWersje();
                uw.ShowDialog();
                if (uw.DialogResult == DialogResult.OK)
                {
                    Form1_Load(null, null);
                }
            }
        }

        /// <summary>
        /// Opens the optima dialog only with permission; its dialog result is not used.
        /// </summary>
        private void ribbonButton72_Click_1(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("10000108"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                optima o = new optima();
                o.ShowDialog();
            }
        }

        /// <summary>
        /// Turns each character of the text into its numeric character code and joins them without
        /// separators, e.g. "AB" gives "6566" and an empty text gives ""; the setting is saved on
        /// every change.
        /// </summary>
        private void textSymbolZlec_TextChanged(object sender, EventArgs e)
        {
            string identyfikator = textSymbolZlec.Text;
            string identyfikatorLiczby = "";
            foreach (char i in identyfikator)
            {
                int iInt = i;
                identyfikatorLiczby += iInt.ToString();
            }
            Settings.Default.synchronizacjaIdentyfikator = identyfikatorLiczby;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the stored numeric identifier as built by textSymbolZlec_TextChanged.
        /// </summary>
        private void liSynchronizacjaID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(Settings.Default.synchronizacjaIdentyfikator);
        }

        /// <summary>
        /// The "---------" entry is ignored; any other choice is copied into tZlecOddzial and focus
        /// moves to the order grid.
        /// </summary>
        private void cbSerwisOddzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSerwisOddzial.Text == "---------")
            {

            }
            else
            {
                tZlecOddzial.Text = cbSerwisOddzial.Text;
                dgvSerwisGt.Select();
            }
        }

        /// <summary>
        /// Clicking the branch text box opens the matching combo box list instead of editing the
        /// text.
        /// </summary>
        private void tZlecOddzial_MouseClick(object sender, MouseEventArgs e)
        {
            cbSerwisOddzial.DroppedDown = true;
        }

        private void textSprzedazOddzial_MouseClick(object sender, MouseEventArgs e)
        {
            cbSprzedazOdzial.DroppedDown = true;
        }

        /// <summary>
        /// Copying the choice into textSprzedazOddzial raises its TextChanged, which reloads the
        /// sales list unless wczytuje is set.
        /// </summary>
        private void cbSprzedazOdzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSprzedazOdzial.Text == "---------")
            {

            }
            else
            {
                textSprzedazOddzial.Text = cbSprzedazOdzial.Text;
                dgvSprzedazFV.Select();
            }
        }

        /// <summary>
        /// wczytuje holds back the reload while the form is loading; otherwise the list reloads
        /// with "0" as the id.
        /// </summary>
        private void textSprzedazOddzial_TextChanged(object sender, EventArgs e)
        {
            if (!wczytuje)
            {
                TabelaSprzedazDokumenty("0");
            }
        }

        /// <summary>
        /// Picks the grid and the warning anchor label by programWybrany: dgvSerwisGt with label11
        /// for SerwisGT, dgvOptyk with label37 for Optyk or Produkcja.
        /// </summary>
        private void zmieńStatusTypPodtypToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dane = null;
            Label dialog = null;
            if (Settings.Default.programWybrany == "SerwisGT")
            {
                dane = dgvSerwisGt;
                dialog = label11;
            }
            else if (Settings.Default.programWybrany=="Optyk"||Settings.Default.programWybrany=="Produkcja")
{
                dane = dgvOptyk;
                dialog = label37;
            }

            // Only the current row is checked for an issued document; if one exists, a warning
            // tooltip appears next to the label at offset 50,50 for 3000 ms and nothing is
            // changed.
            if (zlecenieClass.czyWystawionoFV(dane.CurrentRow.Cells["zl_id"].Value.ToString()))
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nWystawiono już dokument", dialog, 50, 50, 3000);
            }
            else
            {
                if (!uprawnieniaOdczt("91200093"))
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // zlId starts with a fixed entry so that every id can be prefixed with ", ";
                    // rows 12 and 15 give "-909, 12, 15", while numery keeps a trailing ", " and
                    // is appended to the dialog label.
                    string zlId = "-909";
                    string numery = "";
                    foreach (DataGridViewRow r in dane.SelectedRows)
                    {
                        zlId = zlId + ", " + r.Cells["zl_id"].Value.ToString();
                        numery = numery + r.Cells["numer"].Value.ToString() + ", ";
                    }
                    zlecenieZmienStatus z = new zlecenieZmienStatus();
                    z.id = zlId;
                    z.label1.Text = z.label1.Text + numery;
                    z.ShowDialog();
                    // After OK, every selected order is published again when the web/FTP setting
                    // is on and czyJestInternet reports a connection.
                    if (z.DialogResult == DialogResult.OK)
                    {
                        if (Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp && czyJestInternet())
                        {
                            foreach (DataGridViewRow r in dane.SelectedRows)
                            {
                                zlecenieClass.publikujNaFTP(r.Cells["zl_id"].Value.ToString(), true, false);
                            }
                        }

                        // Reloads the order list with the current row's id; if reading it throws,
                        // the list reloads with "0" instead.
                        if (Settings.Default.programWybrany == "SerwisGT")
                        {
                            try
                            {
                                TabelaSerwisZlecenia(dane.CurrentRow.Cells["zl_id"].Value.ToString());
                            }
                            catch
                            {
                                TabelaSerwisZlecenia("0");
                            }
                        }
                        else if (Settings.Default.programWybrany == "Optyk" || Settings.Default.programWybrany == "Produkcja")
                        {
                            try
                            {
                                TabelaOptykZlecenia(dane.CurrentRow.Cells["zl_id"].Value.ToString());
                            }
                            catch
                            {
                                TabelaOptykZlecenia("0");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the checkbox state to the filter setting right away, on every click.
        /// </summary>
        private void chSprzedazKlientZaawansowany_MouseClick(object sender, MouseEventArgs e)
        {
            Settings.Default.filtrySerwisKlientZaawansowany = chSprzedazKlientZaawansowany.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Copies the numer of the current row from the grid chosen by programWybrany, as in the
        /// status handler.
        /// </summary>
        private void kopiujNrDoSchowkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dane = null;
            if (Settings.Default.programWybrany == "SerwisGT")
            {
                dane = dgvSerwisGt;
            }
            else if (Settings.Default.programWybrany == "Optyk" || Settings.Default.programWybrany == "Produkcja")
            {
                dane = dgvOptyk;
            }
            Clipboard.SetText(dane.CurrentRow.Cells["numer"].Value.ToString());
        }

        /// <summary>
        /// Copies the numer of the current row of the sales grid to the clipboard.
        /// </summary>
        private void kopiujNrDoSchowkaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(dgvSprzedazFV.CurrentRow.Cells["numer"].Value.ToString());
        }

    }
}
