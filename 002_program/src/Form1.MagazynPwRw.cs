/*
 * Menu and ribbon handlers that open the fv document dialog preset in three ways: a PW document,
 * an RW document, and a correction built from the row selected in dgvSprzedazFV. Each path asks
 * for confirmation when the branch in settings differs from textSprzedazOddzial, checks
 * uprawnieniaOdczt with its own code, configures fv and shows it modally. Only when fv returns OK
 * does it refresh the list through TabelaSprzedazDokumenty with the new dok_id. If the
 * print-after-save setting is on, it then opens Drukuj for that id and refreshes again when
 * printing returns OK.
 */
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        private void ribbonButton98_Click(object sender, System.EventArgs e)
        {
            // timer1 is started before any check, so it runs even when the user then cancels or
            // lacks rights.
            timer1.Start();

            // The document is issued from the branch in ProgramSymbolZlec, not the one the list is
            // filtered to, so a mismatch needs confirmation. No is the default button, so pressing
            // Enter cancels.
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec
                    + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // When uprawnieniaOdczt returns false for this code, the handler only shows a notice
            // and nothing else happens.
            if (uprawnieniaOdczt("91300008") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fv okno = new fv();
                okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                // The contractor id, the symbol label and dok_typ are preset here. They differ
                // from the RW handler only in dok_typ, the title and the document label.
                okno.textKhId.Text = "4900";
                okno.lbSymbol.Text = "!WEWNĘTRZNY";
                okno.dok_typ = "1501";
                okno.Text = "PW - Przychód wewnętrzny";
                okno.lbDokument.Text = "PW";
                // ShowDialog blocks until fv closes, and its DialogResult and dok_id are read
                // afterwards, so fv has to set dok_id before closing with OK.
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    // The sales document list is reloaded with the new dok_id before any printing
                    // happens.
                    TabelaSprzedazDokumenty(okno.dok_id);
                    if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                    {
                        Drukuj printing = new Drukuj();
                        printing.rodzajWydruku = "Magazyn - PW przychód wewnętrzny";
                        printing.id = okno.dok_id;
                        printing.ShowDialog();
                        // The second reload follows only an OK from Drukuj; cancelling the print
                        // leaves the first reload in place.
                        if (printing.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(okno.dok_id);
                        }
                    }
                }
            }
        }

        private void ribbonButton97_Click(object sender, System.EventArgs e)
        {
            // RW
            timer1.Start();

            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec
                    + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (uprawnieniaOdczt("91300007") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fv okno = new fv();
                okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                okno.textKhId.Text = "4900";
                okno.lbSymbol.Text = "!WEWNĘTRZNY";
                // The flow matches the PW handler; only the permission code, dok_typ, the titles
                // and the print kind change, so an edit to one handler usually belongs in both.
                okno.dok_typ = "501";
                okno.Text = "RW - Rozchód wewnętrzny";
                okno.lbDokument.Text = "RW";
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    TabelaSprzedazDokumenty(okno.dok_id);
                    if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                    {
                        Drukuj printing = new Drukuj();
                        printing.rodzajWydruku = "Magazyn - RW rozchód wewnętrzny";
                        printing.id = okno.dok_id;
                        printing.ShowDialog();
                        if (printing.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(okno.dok_id);
                        }
                    }
                }
            }
        }

        private void korygujToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The whole correction path runs only when programWspolpraca equals this exact mode
            // text; in any other mode the click does nothing.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
                {
                    if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec
                        + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // This is the print kind for Drukuj. The dok_typ branches below fill it, and it
                // stays empty for a type that none of them handles.
                string rozpoczeciadrukowaninaraportytowydruku = "";

                // Unlike the PW and RW handlers, timer1 starts only after the branch confirmation
                // has been accepted.
                timer1.Start();

                if (uprawnieniaOdczt("91300052") == false)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // When programStandard is true, the correction is refused with an edition
                    // notice.
                    if (Properties.Settings.Default.programStandard == true)
                    {
                        MessageBox.Show("Opcja dostępna w wersji PRO", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Without a selected row there is no source document, so the handler
                        // returns silently.
                        if (dgvSprzedazFV.CurrentRow == null)
                        {
                            return;
                        }
                        fv okno = new fv();
                        okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                        // dok_typ is copied from the selected row, so the correction keeps the
                        // source document's type. For example, a row with 15 gets the Paragon
                        // title and the paragon correction print kind. Any other type leaves the
                        // title and labels at fv's defaults.
                        okno.dok_typ = dgvSprzedazFV.CurrentRow.Cells["dok_typ"].Value.ToString();
                        if (okno.dok_typ == "10")
                        {
                            okno.Text = "Faktura VAT";
                            okno.lbDokument.Text = "Faktura VAT";
                            rozpoczeciadrukowaninaraportytowydruku = "Sprzedaż - Korekta Faktura VAT";
                        }
                        else if (okno.dok_typ == "15")
                        {
                            okno.Text = "Paragon";
                            okno.lbDokument.Text = "Paragon";
                            rozpoczeciadrukowaninaraportytowydruku = "Sprzedaż - Korekta Paragon";
                        }
                        else if (okno.dok_typ == "19")
                        {
                            okno.Text = "Inny";
                            okno.lbDokument.Text = "Inny";
                            rozpoczeciadrukowaninaraportytowydruku = "Sprzedaż - Korekta Sprzedaż inna";
                        }
                        else if (okno.dok_typ == "2015")
                        {
                            okno.Text = "Faktura VAT do paragonu";
                            okno.lbDokument.Text = "Faktura VAT do paragonu";
                            rozpoczeciadrukowaninaraportytowydruku = "Sprzedaż - Korekta Faktura VAT";
                        }
                        else if (okno.dok_typ == "1010")
                        {
                            // A purchase invoice also relabels the two date captions and shows the
                            // original-number field, the markup group and chFZk. chFZk is visible
                            // but locked.
                            okno.Text = "Faktura zakupu";
                            okno.lbDokument.Text = "Faktura zakupu";
                            rozpoczeciadrukowaninaraportytowydruku = "Zakup - Korekta Faktura VAT";
                            okno.lbWystawieniaOtrzymania.Text = "Data otrzymania";
                            okno.lbZakonczeniaWystawienia.Text = "Data wystawienia";
                            okno.lbNrOryginalu.Visible = true;
                            okno.textNrOryginalu.Visible = true;
                            okno.gbNarzut.Visible = true;
                            okno.chFZk.Visible = true;
                            okno.chFZk.Enabled = false;
                        }
                        // These three values are set for every correction whatever its type; zl_id
                        // carries the selected row's dok_id into fv.
                        okno.dok_rodzaj = "-1";
                        okno.zZamowienia = true;
                        okno.zl_id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                        okno.ShowDialog();
                        if (okno.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(okno.dok_id);
                            if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie == true)
                            {
                                Drukuj printing = new Drukuj();
                                printing.rodzajWydruku = rozpoczeciadrukowaninaraportytowydruku;
                                printing.id = okno.dok_id;
                                printing.ShowDialog();
                                if (printing.DialogResult == DialogResult.OK)
                                {
                                    TabelaSprzedazDokumenty(okno.dok_id);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void wypiszMMZeZleceniaToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // This delegates to the other MM menu handler with a null sender and null args, so
            // that handler must not rely on either.
            wypiszMMZeZleceniaToolStripMenuItem_Click(null, null);
        }
    }
}
