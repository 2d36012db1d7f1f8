/*
 * Handlers for ribbon and menu actions on two parts of the form: the work-time manager grid
 * dgvMenadzer with its detail grid dgvMenSzczegoly, and the warehouse document list. Most handlers
 * first call uprawnieniaOdczt with a permission code and stop with a message when it returns
 * false. In the manager grid each row is an employee. A column counts as a day column when its
 * ToolTipText, with dashes removed, is eight digits; those digits are combined with the row Id to
 * form numeric keys. The attendance builder fills dgvMenSzczegoly and sets its Tag, and the table
 * printer reads that Tag to pick the printout heading. The document handlers set up an fv dialog
 * through dok_typ and labels, refresh the list with TabelaSprzedazDokumenty after a save, and can
 * print right away.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Data.SqlClient;

namespace Program
{
    partial class Form1 {
        private void ribbonButton149_Click_1(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91800202"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // menAutomatZapisuCzasPracy holds "automatZapisz" only while menZbiorczaEdycja runs
            // and is cleared afterwards, so only this call sees the value. If menZbiorczaEdycja
            // throws, the reset below does not run.
            menAutomatZapisuCzasPracy = "automatZapisz";
            menZbiorczaEdycja();
            menAutomatZapisuCzasPracy = "";
        }

        private void ribbonButton150_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91800003"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2, the "No" button, is the default, so pressing Enter does not delete
            // anything.
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Usunąć zaznaczone wpisy?", "Usuń zbiorczo!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning ,System.Windows.Forms.MessageBoxDefaultButton.Button2 );
            if (dialogResult == DialogResult.Yes)
            {
                // Every cell of the grid is visited. A cell is deleted only when it is selected
                // and its row has a non-empty Podstawowe value.
                foreach (DataGridViewRow row in dgvMenadzer.Rows)
                {
                    foreach (DataGridViewColumn kolumna in dgvMenadzer.Columns)
                    {
                        if (row.Cells["Podstawowe"].Value.ToString() != "" && row.Cells[kolumna.Index].Selected)
                        {
                            try
                            {
                                // The key is the row Id followed by the column tooltip with dashes
                                // removed. For example, Id 17 plus eight date digits gives a
                                // ten-character key.
                                string cz_id = row.Cells["Id"].Value.ToString() + dgvMenadzer.Columns[kolumna.Index].ToolTipText.ToString().Replace("-","");
                                // The result is discarded. The conversion only checks that the key
                                // is numeric: a non-numeric key throws, and the outer catch skips
                                // this cell.
                                Convert.ToInt64(cz_id);
                                // A column whose tooltip is empty, or too short to hold a day,
                                // adds nothing to the Id, so the key stays at eight characters or
                                // fewer and the cell is skipped.
                                if (cz_id.Length > 8)
                                {
                                    SqlConnection conno31 = new SqlConnection(ZrobTestConnString());
                                    conno31.Open();
                                    try
                                    {
                                        // Both deletes run in one batch and share the same @cz_id.
                                        // The time entry and its akord rows are removed together.
                                        string sqlTekst = "delete from zenvodor_wyp_MenCzas where cz_id=@cz_id";
                                        sqlTekst = sqlTekst +
                                           " delete from zenvodor_wyp_MenCzasAkord where ak_czid=@cz_id";
                                        SqlCommand sqlComm = new SqlCommand(sqlTekst, conno31);
                                        sqlComm.Parameters.AddWithValue("@cz_id", Convert.ToInt64(cz_id));
                                        sqlComm.ExecuteNonQuery();
                                    }
                                    catch { }
                                    conno31.Close();
                                }
                            }
                            catch { }
                        }
                    }
                }
                // The search runs again so the grid shows the rows that remain after deletion.
                btMenSzukaj_Click(null, null);
            }
        }

        private void chMenSzczegoly_CheckedChanged(object sender, EventArgs e)
        {
            // The check box works in reverse: checked hides the detail grid, unchecked shows it.
            if (chMenSzczegoly.Checked)
            { dgvMenSzczegoly.Visible = false; } else { dgvMenSzczegoly.Visible = true; }
        }

        private void ribbonButton152_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91800301"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The attendance table has a "Data" column first, then one string column per grid row,
            // named after that row's Pracownik value. The employee in grid row n therefore lands
            // in table column n+1.
            DataTable tabela = new DataTable();
            tabela.Columns.Add("Data", typeof(string));
            foreach (DataGridViewRow row in dgvMenadzer.Rows)
            {
                tabela.Columns.Add(row.Cells["Pracownik"].Value.ToString(), typeof(string));
            }
            foreach (DataGridViewColumn kolumna in dgvMenadzer.Columns)
            {
                try
                {
                    // Only visible columns whose tooltip reduces to eight digits become table
                    // rows. The conversion throws on non-digits, and the empty catch at the end
                    // skips that column.
                    string data =kolumna.ToolTipText.ToString().Replace("-","");
                    Convert.ToInt64(data);
                    if (data.Length == 8 && kolumna.Visible)
                    {
                        // The new row holds the original tooltip text in the "Data" column. The
                        // employee cells are filled through Rows.Count-1, the row just added.
                        tabela.Rows.Add(kolumna.ToolTipText.ToString());
                        foreach (DataGridViewRow row in dgvMenadzer.Rows)
                        {

                            // The cell text is split into lines by swapping CRLF for '@'. Only the
                            // second line, index 1, is copied into the table.
                            string[] tabStart = dgvMenadzer.Rows[row.Index].Cells[kolumna.Index].Value.ToString().Replace("\r\n", "@").Split('@');

                            try
                            {
                                // A cell with fewer than two lines has no index 1. The exception
                                // is swallowed and that employee's cell stays empty for this day.
                                tabela.Rows[tabela.Rows.Count-1][row.Index+1]= tabStart[1];
                            }
                            catch { }


                        }
                    }
                }
                catch
                { }
            }
            // The grid is bound but hidden. Its Tag is set to "Lista obecności", which the print
            // handler checks to use the attendance heading, and that handler is called at once.
            dgvMenSzczegoly.DataSource = tabela;
            dgvMenSzczegoly.Visible = false;
            dgvMenSzczegoly.Columns["Data"].Width = 63;
            dgvMenSzczegoly.Tag = "Lista obecności";
            ribbonButton157_Click(null,null);
        }

        private void ribbonButton153_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91800304"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Drukuj wydruk = new Drukuj();
            wydruk.rodzajWydruku = "Wypłata pracownik";
            try
            {
                // The printout id is the employee Id with menWczytanyMiesac appended. When no row
                // is current, or the result is not numeric, control goes to the catch and the same
                // "select an employee" tooltip appears.
                wydruk.id = dgvMenadzer.CurrentRow.Cells["Id"].Value.ToString() + menWczytanyMiesac;
                if (Convert.ToInt64(wydruk.id) > 0)
                {

                    wydruk.ShowDialog();
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz pracownika";
                    toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć pracownika", label68, 50, 50, 3000);

                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz pracownika";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć pracownika", label68, 50, 50, 3000);
            }
        }

        private void ribbonButton156_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200043"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Zestawienia okno = new Zestawienia();
            okno.ShowDialog();
        }

        private void chMenWasko_CheckedChanged(object sender, EventArgs e)
        {
            // menWczytanyMiesac is cleared before the search runs again, so the payslip id built
            // above has no month part until the search sets it again.
            menWczytanyMiesac = "";
            btMenSzukaj_Click(null, null);
        }

        private void ribbonButton159_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200044"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The programWspolpraca setting picks which of two addresses is passed to
            // Process.Start, which opens it with the system's default handler.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                System.Diagnostics.Process.Start("http://vendor.example");
            }
            else
            {
                System.Diagnostics.Process.Start("http://partner.example");
            }
        }

        private void ribbonButton154_Click(object sender, EventArgs e)
        {
            string tel = "";
            string zlecenieId = "";
            try
            {
                // zlecenieId becomes "0" only when the phone number was read. With no current row
                // or no value, both stay empty, and the SMS window opens blank.
                tel = dgvMenadzer.CurrentRow.Cells["tel"].Value.ToString();
                zlecenieId = "0";
            }
            catch
            {

            }
            SMSokno sms = new SMSokno();
            sms.textTelefon.Text = tel;
            sms.zlecenieId = zlecenieId;
            // The message starts with a line break followed by the user's name. Select(0, 0) puts
            // the caret before that break, so the user types above the name.
            sms.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
            sms.textWiadomosc.Select(0, 0);
            sms.textWiadomosc.Select();
            sms.ShowDialog();
        }

        private void ribbonButton155_Click(object sender, EventArgs e)
        {
            string email = "";
            try
            {
                // When the address cannot be read, the mailto link is built with an empty
                // recipient, and the mail client still opens with the subject filled in.
                email = dgvMenadzer.CurrentRow.Cells["email"].Value.ToString();
            }
            catch { }
            Process.Start("mailto:" + email + "?subject=Wiadomość od " + Properties.Settings.Default.programUzytkownikNazwiskoImie);

        }

        private void ribbonButton158_Click(object sender, EventArgs e)
        {
            int iloscWybranych = 0;
            string adresaci = "";
            // Only selected cells in the "Pracownik" column count, and only when that row's email
            // contains '@'. Selecting several cells in other columns of the same row adds nothing.
            foreach (DataGridViewCell cell in dgvMenadzer.SelectedCells)
            {
                if (dgvMenadzer.Columns[cell.ColumnIndex].HeaderText == "Pracownik" && dgvMenadzer.Rows[cell.RowIndex].Cells["email"].Value.ToString().Contains("@"))
                {
                    iloscWybranych++;
                    // A multi-line email cell becomes "a; b;". Contains keeps an address string
                    // that is already present from being appended twice. iloscWybranych still
                    // counts each qualifying cell, even when its address was a duplicate.
                    if (!adresaci.Contains(dgvMenadzer.Rows[cell.RowIndex].Cells["email"].Value.ToString().Replace("\r\n", "; ") + ";"))
                    {
                        adresaci = adresaci + dgvMenadzer.Rows[cell.RowIndex].Cells["email"].Value.ToString().Replace("\r\n", "; ") + ";";
                    }
                }
            }
            string temat = "wiadomość";
            wyslijEmail wyslijemail = new wyslijEmail();

            // With one recipient the address goes in the first parameter of wyslijemailKrotki.
            // With more than one, the list goes in the third parameter. With none, no mail is
            // started.
            if (iloscWybranych == 1)
            {
                wyslijemail.wyslijemailKrotki(adresaci, "", "", "", temat, false, true, true);
            }
            else
            {
                if (iloscWybranych > 1)
                {
                    wyslijemail.wyslijemailKrotki("", "", adresaci, "", temat, false, true, true);
                }
            }
        }

        private void ribbonButton157_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91800305"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A sum of zero means the grid has no rows and no columns, in other words it was never
            // filled.
            if (dgvMenSzczegoly.Rows.Count + dgvMenSzczegoly.Columns.Count == 0)
            {
                MessageBox.Show("Tabela szczegóły nie zawiera danych", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Drukuj wydruk = new Drukuj();

            // The default heading uses the current employee, the month of dtMenOd, and that row's
            // Suma. The Tag checks below replace it with a single-day heading or the
            // attendance-list heading.
            wydruk.nadTabela = dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString() + " - Miesiąc: " + dtMenOd.SelectionRange.Start.ToString("yyyy-MM") + " Suma godzin przepracowanych: " + dgvMenadzer.CurrentRow.Cells["Suma"].Value.ToString();
            wydruk.email = dgvMenadzer.CurrentRow.Cells["email"].Value.ToString();
            if (dgvMenSzczegoly.Tag == "Wybrany dzień")
            {
                wydruk.nadTabela = dgvMenadzer.CurrentRow.Cells["Pracownik"].Value.ToString() + " - dzień: " + dgvMenadzer.Columns[dgvMenadzer.CurrentCell.ColumnIndex].HeaderText.ToString();
            }
            if (dgvMenSzczegoly.Tag == "Lista obecności")
            {
                wydruk.nadTabela =  " Lista obecności - Miesiąc: " + dtMenOd.SelectionRange.Start.ToString("yyyy-MM") + " oddział: " + tMenOddzial.Text; 
            }
            wydruk.rodzajWydruku = "Tabela";
            // The print grid gets the same data source, and its columns are matched to
            // dgvMenSzczegoly by index. Each column copies visibility, header, format, alignment,
            // wrapping and width.
            wydruk.dgvNaglowek.DataSource = dgvMenSzczegoly.DataSource;
            foreach (DataGridViewColumn kolumna in dgvMenSzczegoly.Columns)
            {
                wydruk.dgvNaglowek.Columns[kolumna.Index].Visible = kolumna.Visible;
                wydruk.dgvNaglowek.Columns[kolumna.Index].HeaderCell.Style.Alignment = kolumna.HeaderCell.Style.Alignment;
                wydruk.dgvNaglowek.Columns[kolumna.Index].HeaderText = kolumna.HeaderText;
                wydruk.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.Format = kolumna.DefaultCellStyle.Format;
                wydruk.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.Alignment = kolumna.DefaultCellStyle.Alignment;
                wydruk.dgvNaglowek.Columns[kolumna.Index].DefaultCellStyle.WrapMode = kolumna.DefaultCellStyle.WrapMode;
                wydruk.dgvNaglowek.Columns[kolumna.Index].Width = kolumna.Width;
                // Columns narrower than 10 pixels are hidden on the printout even when they are
                // visible on screen.
                if (kolumna.Width < 10)
                {
                    wydruk.dgvNaglowek.Columns[kolumna.Index].Visible = false;
                }
            }
            wydruk.ShowDialog();
        }
        #region Faktura

        private void ribbonButton148_Click(object sender, EventArgs e)
        {
            // timer1 starts before any check, so it runs even when the user cancels or lacks
            // permission.
            timer1.Start();
            // When the branch in the settings differs from the branch filter on the list, the user
            // must confirm. The default answer is No.
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            if (!uprawnieniaOdczt("91300013"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This dialog is set up as an inter-branch transfer: fixed contractor id and symbol,
            // dok_typ "502", and the visible target-branch selector. The heading shows the source
            // branch from settings.
            fv okno = new fv();
            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
            okno.textKhId.Text = "4900";
            okno.lbSymbol.Text = "!WEWNĘTRZNY";
            okno.dok_typ = "502";
            okno.Text = "MMw Wydanie międzymagazynowe";
            okno.lbDokument.Text = "MMw";
            okno.laMmZoddzialu.Visible = true;
            okno.cbMmDoOdzialu.Visible = true;
            okno.laMmZoddzialu.Text = "Przesunięcie z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + " do: ";
            okno.ShowDialog();
            if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // After a save the list reloads around the new dok_id. When
                // OknoSprzedazFVDrukujPoZapisie is set, the document is printed, and the list
                // reloads once more if printing returned OK.
                TabelaSprzedazDokumenty(okno.dok_id);
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                {
                    Drukuj wydruk = new Drukuj();
                    wydruk.rodzajWydruku = "Magazyn - MMw wydanie międzymagazynowe";
                    wydruk.id = okno.dok_id;
                    wydruk.ShowDialog();
                    if (wydruk.DialogResult == System.Windows.Forms.DialogResult.OK)
                    { TabelaSprzedazDokumenty(okno.dok_id); }
                }
            }
        }
        private void wywołajSkutekMagazynowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300072"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // An id of 0 shows the "select a document" tooltip. A missing row or non-numeric
                // id throws, and the catch shows the same tooltip.
                if (Convert.ToInt64(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString()) != 0)
                {
                    SqlConnection conno = new SqlConnection(ZrobTestConnString());
                    conno.Open();
                    // One batch sets status 1 and the hidden note, both on the selected document
                    // and on every document whose dok_doDokId points to it. Linked documents are
                    // therefore approved together with it.
                    string sqlTekst = " update zenvodor_wyp_dokumenty set dok_status=1 , [dok_uwagiukryte] = @uwagi where dok_id=@dok_id";
                    sqlTekst = sqlTekst + " update zenvodor_wyp_dokumenty set dok_status=1 , [dok_uwagiukryte] = @uwagi where dok_doDokId= @dok_id";
                    SqlCommand sqlComm = new SqlCommand(sqlTekst, conno);            
                    sqlComm.Parameters.AddWithValue("@uwagi", "MMp zatwierdził: " + Properties.Settings.Default.programUzytkownikNazwiskoImie);
                    sqlComm.Parameters.AddWithValue("@dok_id", Convert.ToInt64(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString()));
                    sqlComm.ExecuteNonQuery();
                    conno.Close();
                    // The list reloads around the same dok_id so the new status is shown.
                    TabelaSprzedazDokumenty(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz Dokument";
                    toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć dokument", laZakresyDatSprzedaz, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz Dokument";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć dokument", laZakresyDatSprzedaz, 50, 50, 3000);
            }
        }

        private void ribbonButton160_Click(object sender, EventArgs e)
        {
            timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            if (!uprawnieniaOdczt("91300011"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fv okno = new fv();
            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
            // dok_typ "20" is the external issue. Apart from type and titles, the flow matches the
            // transfer handler: timer, branch confirmation, permission check, save, reload,
            // optional print.
            okno.dok_typ = "20";
            okno.Text = "Wydanie zewnętrzne z VAT";
            okno.lbDokument.Text = "Wydanie zewnętrzne z VAT";
            okno.ShowDialog();
            if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                TabelaSprzedazDokumenty(okno.dok_id);
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                {
                    Drukuj wydruk = new Drukuj();
                    wydruk.rodzajWydruku = "Magazyn - Wydanie zewnętrzne z VAT";
                    wydruk.id = okno.dok_id;
                    wydruk.ShowDialog();
                    if (wydruk.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        TabelaSprzedazDokumenty(okno.dok_id);
                    }
                }
            }
        }

        private void ribbonButton161_Click(object sender, EventArgs e)
        {
            timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            if (!uprawnieniaOdczt("91300012"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            fv okno = new fv();
            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
            // dok_typ "1020" is the external receipt. The two date labels trade meanings, and the
            // original-number field and markup group are shown only for this document type.
            okno.dok_typ = "1020";
            okno.Text = "Przyjęcie zewnętrzne z VAT";
            okno.lbDokument.Text = "Przyjęcie zewnętrzne z VAT";
            okno.lbWystawieniaOtrzymania.Text = "Data otrzymania";
            okno.lbZakonczeniaWystawienia.Text = "Data wystawienia";

            okno.lbNrOryginalu.Visible = true;
            okno.textNrOryginalu.Visible = true;
            okno.gbNarzut.Visible = true;
            okno.ShowDialog();
            if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Same follow-up as the other documents: reload after a save, optional print, and
                // a second reload when printing returned OK.
                TabelaSprzedazDokumenty(okno.dok_id);
                if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                {
                    Drukuj wydruk = new Drukuj();
                    wydruk.rodzajWydruku = "Magazyn - Przyjęcie zewnętrzne z VAT";
                    wydruk.id = okno.dok_id;
                    wydruk.ShowDialog();
                    if (wydruk.DialogResult == System.Windows.Forms.DialogResult.OK)
                    { TabelaSprzedazDokumenty(okno.dok_id); }
                }
            }
        }
        #endregion
    }
}
