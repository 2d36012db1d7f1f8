/*
 * Handles the line items of a sales document form. It adds the product selected in the search
 * result grid dgvInstynkt to the document grid dgvTowary, and keeps each row's prices, discount
 * and line values consistent when a cell is edited. The edit cycle depends on shared fields:
 * CellBeginEdit stores the old text in przedZmiana and clears zmianyGridTowary, and
 * CellValueChanged sets that flag. CellEndEdit then validates the new value and restores
 * przedZmiana if the value is rejected; otherwise it runs the matching fv…Zmiana recalculation,
 * then fvWartosciWylicz and podsumowanie. Every recalculation helper reads and writes
 * dgvTowary.CurrentRow, so the current cell must be on the row being changed before any of them is
 * called. Other handlers save checkbox settings, reset the column layout, open client and product
 * dialogs and reports, and delete linked disposition rows when a line is removed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Linq;
using System.Net.NetworkInformation;
using System.Data.SqlTypes;
using DevComponents.DotNetBar;

namespace Program
{
    public partial class fv : Form
    {
        private void dgvInstynktDodajTowar()
        {
            try
            {
                // The row number is one more than the current row count, so the new line is
                // assumed to go at the end of the grid.
                string nrWiersza = (dgvTowary.Rows.Count + 1).ToString();
                // The timestamp, accurate to the millisecond, is used as the row's guid, so two
                // adds within the same millisecond get the same value.
                string guid = DateTime.Now.ToString("yyMMddHHmmssfff");
                string zlId = dok_id;

                // All item data comes from the row currently selected in the search grid; with no
                // current row this throws and the catch below reports it.
                string tw_id = dgvInstynkt.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
                string R = dgvInstynkt.CurrentRow.Cells["R"].FormattedValue.ToString();
                string zamowienieGuid = "";

                string symbol = dgvInstynkt.CurrentRow.Cells["Symbol"].FormattedValue.ToString();
                string nazwa = dgvInstynkt.CurrentRow.Cells["Nazwa"].FormattedValue.ToString();

                string ilosc;
                string cenaNetto;

                string vat = dgvInstynkt.CurrentRow.Cells["vat"].FormattedValue.ToString();

                // The default quantity is taken from nrIlosc and formatted with three decimals in
                // the current culture.
                ilosc = nrIlosc.Value.ToString("n3");

                // wybór ilości
                if (chInstynktIlosc.Checked)
                {
                    // When chInstynktIlosc is checked, the quantity dialog always opens, prefilled
                    // with nrIlosc and the item's unit; cancelling keeps the nrIlosc quantity.
                    fvIlosc fvilosc = new fvIlosc();
                    fvilosc.nrIlosc.Value = nrIlosc.Value;
                    fvilosc.lbJm.Text = dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString();
                    fvilosc.ShowDialog();

                    if (fvilosc.DialogResult == DialogResult.OK)
                    {
                        ilosc = fvilosc.nrIlosc.Value.ToString("n3");
                    }
                }
                else if (chInstynktIloscInnaSzt.Checked && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "Szt." && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "szt."
                   && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "szt" && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "Szt")
                {
                    // Otherwise chInstynktIloscInnaSzt asks for a quantity only when the unit is
                    // none of the four spellings Szt., szt., szt and Szt, so items counted in
                    // pieces keep the default quantity.
                    fvIlosc fvilosc = new fvIlosc();
                    fvilosc.nrIlosc.Value = nrIlosc.Value;
                    fvilosc.lbJm.Text = dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString();
                    fvilosc.ShowDialog();

                    if (fvilosc.DialogResult == DialogResult.OK)
                    {
                        ilosc = fvilosc.nrIlosc.Value.ToString("n3");
                    }
                }

                string vatid = dgvInstynkt.CurrentRow.Cells["tw_vatid"].FormattedValue.ToString();
                string vatSymbol = dgvInstynkt.CurrentRow.Cells["vat_symbol"].FormattedValue.ToString();

                // Net and gross prices are parsed and re-formatted to two decimals; the "Po"
                // prices start equal to them because rabat starts at zero.
                cenaNetto = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["netto"].FormattedValue.ToString()).ToString("n2");
                string brutto = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["brutto"].FormattedValue.ToString()).ToString("n2");

                string rabat = "0,00";
                string nettoPo = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["netto"].FormattedValue.ToString()).ToString("n2");
                string bruttoPo = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["brutto"].FormattedValue.ToString()).ToString("n2");

                // For these five document types the prices come from the Kalkulacyjna and
                // KalkulacyjnaBrutto columns instead of netto and brutto.
                if (dok_typ == "1010" || dok_typ == "1501" || dok_typ == "1020" || dok_typ == "501" || dok_typ == "2510")
                {
                    cenaNetto = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["Kalkulacyjna"].FormattedValue.ToString()).ToString("n2");
                    brutto = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["KalkulacyjnaBrutto"].FormattedValue.ToString()).ToString("n2");

                    rabat = "0,00";
                    nettoPo = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["Kalkulacyjna"].FormattedValue.ToString()).ToString("n2");
                    bruttoPo = Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["KalkulacyjnaBrutto"].FormattedValue.ToString()).ToString("n2");
                }

                string serial = ".......... ..........";
                string magAkcyza = "";
                string serialNr = "";
                string opisNasz = dgvInstynkt.CurrentRow.Cells["opis"].FormattedValue.ToString();

                // Line values are derived from the gross price. The gross value is bruttoPo ×
                // quantity, and the net value is that divided by the vat multiplier. Example:
                // bruttoPo 12,30, quantity 2 and vat 1,23 give 24,60 gross and 20,00 net. Dots are
                // turned into commas before parsing, so each string is read with a comma decimal
                // separator.
                string wartoscNetto = (Convert.ToDecimal(bruttoPo.Replace(".", ",")) * Convert.ToDecimal(ilosc.Replace(".", ",")) / Convert.ToDecimal(dgvInstynkt.CurrentRow.Cells["vat"].FormattedValue.ToString().Replace(".", ","))).ToString("n2");
                string wartoscBrutto = (Convert.ToDecimal(bruttoPo.Replace(".", ",")) * Convert.ToDecimal(ilosc.Replace(".", ","))).ToString("n2");

                string kalkulacyjna = dgvInstynkt.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString();

                // dodajTowarRowsAdd takes these values in this fixed positional order; the last
                // argument is the literal "0".
                dodajTowarRowsAdd(nrWiersza, guid, zlId, tw_id, R, zamowienieGuid, symbol, nazwa, ilosc,
                      cenaNetto, vat, vatSymbol, brutto, rabat, nettoPo, bruttoPo, serial, magAkcyza, serialNr, opisNasz,
                      wartoscNetto, wartoscBrutto, kalkulacyjna, vatid, "0");

                // Focus moves to dgvTowary and the current cell is cleared, so the next assignment
                // lands on the new last row; the helpers called below all work on CurrentRow.
                dgvTowary.Select();

                dgvTowary.CurrentCell = null;
                if (dgvTowary.Rows.Count > 0)
                {
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    // For these document types a customer discount can be applied. When the search
                    // row's khc_rabat is "True", Rabat is filled from nrTowary for goods (R equal
                    // to "T") and from nrUslugi otherwise.
                    if (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "2010" || dok_typ == "501" || dok_typ == "502" || dok_typ == "20")
                    {
                        if (dgvInstynkt.CurrentRow.Cells["khc_rabat"].FormattedValue.ToString() == "True")
                        {
                            if (dgvTowary.CurrentRow.Cells["R"].Value.ToString() == "T")
                            {
                                dgvTowary.CurrentRow.Cells["Rabat"].Value = nrTowary.Value.ToString("n2");
                            }
                            else
                            {
                                dgvTowary.CurrentRow.Cells["Rabat"].Value = nrUslugi.Value.ToString("n2");
                            }
                        }
                        // The current cell is moved to Rabat before fvRabatZmiana and
                        // fvWartosciWylicz recompute the Po prices and line values from that
                        // discount. The cursor then returns to the quantity cell.
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Rabat"];
                        dgvTowary.BeginEdit(true);
                        fvRabatZmiana();
                        fvWartosciWylicz();
                        dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    }
                    // Editing starts on the quantity cell, and the CellClick handler is called
                    // directly so the same handling as a user click runs.
                    dgvTowary.BeginEdit(true);
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));

                }

                // Hiding the results and clearing the search box readies the form for the next
                // lookup.
                dgvInstynkt.Visible = false;
                textSzukaj.Text = "";
                textSzukaj.Focus();

            }
            catch (Exception ie)
            {
                // Any failure, including a price cell that does not parse, is only reported in a
                // message box; a row already added by dodajTowarRowsAdd stays in the grid.
                MessageBox.Show("Dodawanie instynkt błąd:\r\n" + ie.Message);
            }
        }

        /// <summary>
        /// Enter adds the selected search result to the document. KeyData includes modifiers, so
        /// its text is "Return" only when Shift, Ctrl and Alt are not held.
        /// </summary>
        private void dgvInstynkt_KeyDown(object sender, KeyEventArgs e)
        {
            // dodawanie towaru do fv 
            if (e.KeyData.ToString() == "Return")
            {
                dgvInstynktDodajTowar();
            }

            // A space typed while the grid has focus goes to the search box instead: it is
            // appended, the caret moves to the end and focus returns to the box, so the query can
            // be continued.
            if (e.KeyData.ToString() == "Space")
            {
                textSzukaj.Text += " ";
                textSzukaj.Select(textSzukaj.Text.Length, 0);
                textSzukaj.Select();
            }
        }


        private void tabControl3_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the document grid closes an open search result list and clears its query.
        /// </summary>
        private void dgvTowary_MouseClick(object sender, MouseEventArgs e)
        {
            // czyszczenie pasku wyszukiwania towarów
            if (dgvInstynkt.Visible)
            {
                dgvInstynkt.Visible = false;
                textSzukaj.Text = "";
                
            }
        }

        /// <summary>
        /// Restores the default layout of dgvTowary. The saved layout setting is emptied and saved
        /// first; then each column's visibility, wrapping, colour, number format, alignment and
        /// editability are reset.
        /// </summary>
        private void btOdkryjKolumny_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.TabelaFVTw = "";
            Properties.Settings.Default.Save();

            foreach (DataGridViewColumn column in dgvTowary.Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                // The id, zl_id, tw_id, Vat and Koszt szt. columns are hidden; every other column
                // is shown.
                if (column.Name == "id" || column.Name == "zl_id" ||
                    column.Name == "tw_id" || column.Name == "Vat" ||
                    column.Name == "Koszt szt.")
                {
                    column.Visible = false;
                }
                else
                {
                    column.Visible = true;
                }

                if (column.Name == "Opis nasz" || column.Name == "Opis ukryty" || column.Name == "Opis towaruNIE"
                    || column.Name == "Mechanik")
                {
                    // Description-style columns wrap their text.
                    column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }

                if (column.Name == "Ilość" || column.Name == "Rabat" ||
                    column.Name == "Cena Brutto Po" ||
                    column.Name == "Wartość Brutto")
                {
                    column.DefaultCellStyle.BackColor = Color.GhostWhite;
                }

                // Money columns show two decimals aligned right and Ilość shows three; all other
                // columns keep the top-left alignment set at the start of the loop.
                if (column.Name == "Vat" || column.Name == "Rabat" ||
                    column.Name == "Cena Netto" || column.Name == "Cena Brutto" ||
                    column.Name == "Cena Netto Po" ||
                    column.Name == "Cena Brutto Po" ||
                    column.Name == "Wartość Netto" ||
                    column.Name == "Wartość Brutto" ||
                    column.Name == "Koszt szt." ||
                    column.Name == "Cena Netto")
                {
                    column.DefaultCellStyle.Format = "n2";
                    column.DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.TopRight;
                }
                else if (column.Name == "Ilość")
                {
                    column.DefaultCellStyle.Format = "n3";
                    column.DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.TopRight;
                }
                else
                {
                }

                // Only the quantity, the four price columns, Rabat and the two description columns
                // stay editable; dgvTowary_CurrentCellChanged opens the editor only on cells that
                // are not ReadOnly.
                if (column.Name == "Ilość" || column.Name == "Cena Netto" ||
                    column.Name == "Cena Brutto" ||
                    column.Name == "Rabat" ||
                    column.Name == "Cena Netto Po" ||
                    column.Name == "Cena Brutto Po" ||
                    column.Name == "Opis nasz" || column.Name == "Opis ukryty")
                {
                    column.ReadOnly = false;
                }
                else
                {
                    column.ReadOnly = true;
                }
            }
            // Each column gets width 80; an exception from any one column is ignored so the rest
            // are still resized.
            foreach (DataGridViewColumn column in dgvTowary.Columns)
            {
                try
                {
                    column.Width = 80;
                }
                catch
                {
                }
            }
            dgvTowary.ClearSelection();
            dgvTowary.Refresh();
        }


        /// <summary>
        /// The checkbox state is saved to user settings immediately, so it survives a restart.
        /// </summary>
        private void chPlatnoscWybor_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.OknoSprzedazFVPlatnoscWybor = chPlatnoscWybor.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saved immediately, like the other checkbox settings.
        /// </summary>
        private void chResztaMala_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.OknoSprzedazFVResztaMala = chResztaMala.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Selecting the first nine characters of the text on mouse up lets a number typed after
        /// the click replace the old one.
        /// </summary>
        private void nrIlosc_MouseUp(object sender, MouseEventArgs e)
        {
            nrIlosc.Select(0, 9);
            nrIlosc.Select();
        }

        /// <summary>
        /// After every quantity change focus returns to the search box, so the chosen quantity
        /// applies to the next product looked up.
        /// </summary>
        private void nrIlosc_ValueChanged(object sender, EventArgs e)
        {
            textSzukaj.Select();
        }

        private void chKolejnyParagon_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.OknoSprzedazFVKolejnyParagon = chKolejnyParagon.Checked;
            Properties.Settings.Default.Save();
        }


        private void dgvTowary_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // A removed row counts as a change to the grid.
            zmianyGridTowary = true;
        }

        /// <summary>
        /// Dispositions are removed while the row still exists, so e.Row.Index still points at the
        /// row being deleted and its id can be read.
        /// </summary>
        private void dgvTowary_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            zmianyGridTowary = true;
            usunDyspozycje(e.Row.Index, dgvTowary);
        }

        /// <summary>
        /// Deletes the zenvodor_wyp_dyspozycje rows linked to the given row's id. The Fifo preview
        /// grid is cleared in every case.
        /// </summary>
        private void usunDyspozycje(int wiersz, DataGridView dgvRowDel)
        {
            // Any database error is swallowed, so the grid row is deleted whether or not the
            // delete succeeded.
            try
            {
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();
                // The delete runs only when all four conditions hold: the non-standard program,
                // liczFifo set, a document type other than 1010, 1020 or 1501, and the "Tryb
                // samodzielny ValraNex" mode.
                if (!Properties.Settings.Default.programStandard && liczFifo && dok_typ != "1010" && dok_typ != "1020" && dok_typ != "1501" && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    SqlCommand cmd = new SqlCommand(" delete from  [zenvodor_wyp_dyspozycje] where dy_dokpid=@dokpid", con);
                    // The row id is passed as a command parameter rather than being concatenated
                    // into the SQL text.
                    cmd.Parameters.AddWithValue("@dokpid", dgvRowDel.Rows[wiersz].Cells["id"].FormattedValue.ToString());
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch
            {

            }

        }

        private void dgvTowary_MouseUp(object sender, MouseEventArgs e)
        {
        }


        //pozycja w gridzie

        private void poprawTowarToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // tw_id "0" marks a one-time service with no product record to edit, so only a
                // tooltip is shown.
                if (dgvTowary.CurrentRow.Cells["tw_id"].Value.ToString() == "0")
                {
                    toolTip1.ToolTipTitle = "Usługa jednorazowa";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Usługa jednorazowa nie podlega edycji.", btTowarDodaj, btTowarDodaj.Width, 0, 5000);
                    return;
                }

                // The product dialog opens in edit mode for this tw_id, with two buttons and the
                // VAT choice disabled, so the rate on the document line cannot change here.
                TowarAdd addTowar = new TowarAdd();
                addTowar.button1.Enabled = false;
                addTowar.button2.Enabled = false;
                addTowar.twid = dgvTowary.CurrentRow.Cells["tw_id"].Value.ToString();
                addTowar.edycja = true;
                addTowar.cbVat.Enabled = false;
                addTowar.ShowDialog();

                // On OK, only the symbol, name and description are copied into the row, with each
                // apostrophe doubled as in an SQL string literal.
                if (addTowar.DialogResult == DialogResult.OK)
                {
                    dgvTowary.CurrentRow.Cells["symbol"].Value = addTowar.symbol.Text.Trim().Replace("'", "''");
                    dgvTowary.CurrentRow.Cells["nazwa"].Value = addTowar.nazwa.Text.Trim().Replace("'", "''");
                    dgvTowary.CurrentRow.Cells["opis towaru"].Value = addTowar.opis.Text.Trim().Replace("'", "''");
                }
            }
            catch
            {
                // Any exception, for example when there is no current row, is shown as a request
                // to select an item.
                toolTip1.ToolTipTitle = "Popraw towar.";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Zaznacz towar.", btTowarDodaj, btTowarDodaj.Width, 0, 5000);
            }
        }

        private void dgvTowary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // nie pobieraj rezerwacji
            if (e.RowIndex < 0)
            {
                // A click on a header (row index -1) sets liczFifo to false, which turns off the
                // disposition delete in usunDyspozycje.
                liczFifo = false;
            }
            
            try
            {
                // A right click makes the clicked cell current so menu actions use its row; on a
                // header the negative index throws and no menu appears.
                if (e.Button == MouseButtons.Right)
                {
                    dgvTowary.CurrentCell = dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch
            {
            }
        }



        //klient

        private void lbSymbol_TextChanged(object sender, EventArgs e)
        {
            // The symbol label shows a border only when it holds non-blank text.
            if (lbSymbol.Text.Trim() == "")
            {
                lbSymbol.BorderStyle = BorderStyle.None;
            }
            else
            {
                lbSymbol.BorderStyle = BorderStyle.FixedSingle;
            }
            lbSymbol.Refresh();
        }

        /// <summary>
        /// Editing the client requires a numeric client id in textKhId; if it does not parse as
        /// Int64, the click does nothing.
        /// </summary>
        private void lbSymbol_Click(object sender, EventArgs e)
        {
             try
             {
                 Convert.ToInt64(textKhId.Text);
             }
             catch
             {
                 return;
             }

            // The client edit dialog is offered only in the "Tryb samodzielny ValraNex" mode.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd addKlient = new klientAdd();
                addKlient.edycja = true;
                addKlient.khid = textKhId.Text;
                addKlient.ShowDialog();
                
                if (addKlient.DialogResult == DialogResult.OK)
                {
                    lbSymbol.Text = addKlient.symbol.Text.Trim();
                    lbNazwa.Text = addKlient.nazwapelna.Text.Trim();
                    lbMiasto.Text = addKlient.kod.Text.Trim() + " " + addKlient.miejscowosc.Text.Trim();
                    // The street line is "street number/flat" with slashes trimmed from the ends,
                    // so an empty flat number turns "Polna 5/" into "Polna 5".
                    lbUlica.Text = (addKlient.ulica.Text.Trim() + " " + addKlient.nrdom.Text.Trim() + "/" + addKlient.nrlok.Text.Trim()).ToString().Trim('/');
                    textTelefon.Text = addKlient.textTelefon.Text.Trim();
                    textEmail.Text = addKlient.email.Text.Trim();
                    lbNip.Text = addKlient.nip.Text.Trim();
                }
            }
        }

        private void textTelefon_MouseClick(object sender, MouseEventArgs e)
        {
            // lbSymbol_Click does not use its arguments, so it can be called with nulls to reuse
            // the same edit path.
            lbSymbol_Click(null, null);
        }

        private void ruchTowaruSprzedażToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZestawieniaWynik zw = new ZestawieniaWynik();
            zw.Text = "Ruch towaru: " + dgvTowary.CurrentRow.Cells["nazwa"].Value.ToString();
            zw.Size = new Size(1000, 800);
            zw.WindowState = FormWindowState.Normal;
            // The stored report query gets this row's tw_id in place of the {tw_id} token; with no
            // current row this throws, as nothing here catches it.
            zw.zapytanie = Properties.Settings.Default.ZestawienieTowarRuchTowaru.Replace("{tw_id}", dgvTowary.CurrentRow.Cells["tw_id"].Value.ToString());
            zw.ShowDialog();
        }

        private void tabPage8_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click on the tab page opens contextMenuStrip3 at the cursor.
                    contextMenuStrip3.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch
            {
            }

        }

        private void sprzedażzakupKlientaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no client symbol nothing happens; otherwise every 99999999 token in the stored
            // query is replaced by the client id text.
            if (lbSymbol.Text == "")
            {
            }
            else
            {
                ZestawieniaWynik zw = new ZestawieniaWynik();
                zw.Size = new Size(1000, 800);
                zw.Text = "Towary kontrahenta: " + lbSymbol.Text.ToString();
                zw.WindowState = FormWindowState.Normal;
                zw.zapytanie = Properties.Settings.Default.ZestawienieKontrahentTowary.Replace("99999999", textKhId.Text);
                zw.ShowDialog();
            }
        }

        /// <summary>
        /// Recomputes the current row's line values. Wartość Brutto is Cena Brutto Po × Ilość, and
        /// Wartość Netto is that rounded gross value divided by the Vat multiplier. Example: 12,30
        /// × 3 = 36,90 and 36,90 / 1,23 = 30,00. Results use two decimals, with dots turned into
        /// commas and non-breaking spaces (a group separator in some cultures) removed. A parse
        /// error or a division by zero leaves the remaining cells unchanged.
        /// </summary>
        private void fvWartosciWylicz()
        {
            try
            {
                decimal bruttoWartosc = 0.00m;
                decimal nettoWartosc = 0.00m;

                bruttoWartosc = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Ilość"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Wartość Brutto"].Value = bruttoWartosc.ToString("n2").Replace(".",",").Replace("\u00A0", "");

                nettoWartosc = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Wartość Netto"].Value = nettoWartosc.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes prices after Cena Netto changes. The discount factor (Rabat + 100) / -100 + 2
        /// equals 1 − Rabat/100; for example, Rabat 10 gives 0,90. With net 100,00 and Vat 1,23
        /// this gives Cena Brutto 123,00, Cena Netto Po 90,00 and Cena Brutto Po 110,70, which is
        /// read from the already rounded Cena Netto Po cell.
        /// </summary>
        private void fvCenaNettoZmiana()
        {
            try
            {
                decimal bruttoCena = 0.00m;
                decimal nettoPoCena = 0.00m;
                decimal bruttoPoCena = 0.00m;

                bruttoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Brutto"].Value = bruttoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes prices after Cena Brutto changes: Cena Netto is gross / Vat, for example
        /// 100,00 / 1,23 = 81,30.
        /// </summary>
        private void fvCenaBruttoZmiana()
        {
            try
            {
                decimal nettoCena = 0.00m;
                decimal nettoPoCena = 0.00m;
                decimal bruttoPoCena = 0.00m;

                nettoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Netto"].Value = nettoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                // With chLiczOdNetto the net price leads: fvCenaNettoZmiana rebuilds Cena Brutto
                // from the rounded net (81,30 × 1,23 = 100,00) before the lines below read it.
                if (chLiczOdNetto.Checked)
                {
                    fvCenaNettoZmiana();
                }

                // Both Po prices are then computed from their own base price times the discount
                // factor, overwriting what fvCenaNettoZmiana wrote.
                bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a Rabat change, both Po prices are recomputed separately from Cena Brutto and Cena
        /// Netto, and the base prices are left as they are. Example: gross 123,00, net 100,00 and
        /// Rabat 5 give 116,85 and 95,00.
        /// </summary>
        private void fvRabatZmiana()
        {
            try
            {
                decimal nettoPoCena = 0.00m;
                decimal bruttoPoCena = 0.00m;

                bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) * ((Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) + 100) / -100 + 2);
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works backwards from a typed Cena Netto Po. Cena Brutto Po becomes Cena Netto Po × Vat,
        /// and Rabat becomes (Cena Netto Po / Cena Netto − 1) × −100, so 90 / 100 gives 10,00. If
        /// Cena Netto is zero, the division throws after Cena Brutto Po has been written, and Rabat
        /// keeps its old value.
        /// </summary>
        private void fvCenaNettoPoZmiana()
        {
            try
            {
                decimal bruttoPoCena = 0.00m;
                decimal rabat = 0.00m;

                bruttoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) * Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Brutto Po"].Value = bruttoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                rabat = (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) - 1) * -100;
                dgvTowary.CurrentRow.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works backwards from a typed Cena Brutto Po: Cena Netto Po is Cena Brutto Po / Vat.
        /// </summary>
        private void fvCenaBruttoPoZmiana()
        {
            try
            {
                decimal nettoPoCena = 0.00m;
                decimal rabat = 0.00m;

                nettoPoCena = Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Vat"].FormattedValue.ToString());
                dgvTowary.CurrentRow.Cells["Cena Netto Po"].Value = nettoPoCena.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                // With chLiczOdNetto, fvCenaNettoPoZmiana rebuilds Cena Brutto Po from the rounded
                // net and sets Rabat from net prices. Rabat is then recomputed below from the
                // gross prices, and that value is the one kept.
                if (chLiczOdNetto.Checked)
                {
                    fvCenaNettoPoZmiana();
                }

                rabat = (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) / Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) - 1) * -100;
                dgvTowary.CurrentRow.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");
            }
            catch
            {
            }
        }

        private void dgvTowary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any change to a cell value marks the edit as real; dgvTowary_CellEndEdit skips all
            // work while this flag is false.
            zmianyGridTowary = true;
        }




        /// <summary>
        /// Validates a finished cell edit and propagates it to the other cells. Nothing happens for
        /// dok_typ "14", when no value changed since CellBeginEdit, or while wczytuje is set.
        /// </summary>
        private void dgvTowary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dok_typ == "14")
            {
                return;
            }

            if (!zmianyGridTowary)
            {
                return;
            }

            if (wczytuje)
            {
                return;
            }

            // pole nie może być puste
            if (dgvTowary.CurrentCell.FormattedValue.ToString().Trim() == "" && !dgvTowary.Columns[e.ColumnIndex].HeaderText.Contains("pis"))
            {
                // Empty input is refused in every column whose header does not contain "pis"; the
                // text saved in przedZmiana is restored and podsumowanie is not called.
                toolTip1.ToolTipTitle = "Błąd";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("\r\nWypełnij poprawnie pole (E2) ", this.btTowarDodaj, this.btTowarDodaj.Width, 0, 5000);
                dgvTowary.CurrentCell.Value = przedZmiana;
            }
            else
            {

                // nie ujemne ilości
                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Ilość")
                {
                    // Negative quantities are accepted only when dok_rodzaj is "-1"; otherwise the
                    // old value is put back.
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Ilość"].FormattedValue.ToString()) < Convert.ToDecimal("0") && dok_rodzaj != "-1")
                    {
                        MessageBox.Show("Tylko dodatnie ilości");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }

                    fvWartosciWylicz();
                }


                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Cena Netto")
                {
                    // A negative net price is refused; zero is accepted.
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()) < Convert.ToDecimal("0"))
                    {
                        MessageBox.Show("Tylko dodatnie wartości");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }
                    // The price chain is rebuilt only when the text differs from przedZmiana or
                    // chLiczOdNetto is checked; line values are recomputed in either case.
                    if (przedZmiana != dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString() || chLiczOdNetto.Checked)
                    {
                        fvCenaNettoZmiana();
                    }
                    fvWartosciWylicz();
                }

                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Cena Brutto")
                {
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()) < Convert.ToDecimal("0"))
                    {
                        MessageBox.Show("Tylko dodatnie wartości");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }
                    fvCenaBruttoZmiana();
                    fvWartosciWylicz();
                }

                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Rabat")
                {
                    // Rabat must stay within 0 to 99,99; each rejection restores the previous
                    // value and returns before podsumowanie.
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) > Convert.ToDecimal("99,99"))
                    {
                        MessageBox.Show("Rabat nie może być wyższy od 99,99");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }

                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Rabat"].FormattedValue.ToString()) < Convert.ToDecimal("0"))
                    {
                        MessageBox.Show("Rabat nie może być mniejszy od 0,00");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }

                    fvRabatZmiana();
                    fvWartosciWylicz();
                }

                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Cena Netto Po")
                {
                    // A Cena Netto Po above Cena Netto would mean a negative discount and is
                    // refused, as is zero or less; the Cena Brutto Po branch below applies the
                    // same two checks against Cena Brutto.
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) > Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto"].FormattedValue.ToString()))
                    {
                        MessageBox.Show("Rabat nie może być ujemny");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }


                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString()) <= Convert.ToDecimal("0"))
                    {
                        MessageBox.Show("Tylko dodatnie wartości");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }
                    if (przedZmiana != dgvTowary.CurrentRow.Cells["Cena Netto Po"].FormattedValue.ToString() || chLiczOdNetto.Checked)
                    {
                        fvCenaNettoPoZmiana();
                    }
                    fvWartosciWylicz();
                }

                if (dgvTowary.Columns[e.ColumnIndex].HeaderText == "Cena Brutto Po")
                {
                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) > Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto"].FormattedValue.ToString()))
                    {
                        MessageBox.Show("Rabat nie może być ujemny");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }

                    if (Convert.ToDecimal(dgvTowary.CurrentRow.Cells["Cena Brutto Po"].FormattedValue.ToString()) <= Convert.ToDecimal("0"))
                    {
                        MessageBox.Show("Tylko dodatnie wartości");
                        dgvTowary.CurrentCell.Value = przedZmiana;
                        return;
                    }


                    // Unlike the net-after-discount branch, the gross-after-discount recalculation
                    // always runs.
                    fvCenaBruttoPoZmiana();
                    fvWartosciWylicz();
                }

                // Every accepted edit ends with podsumowanie, which runs after the row's own cells
                // have been updated.
                podsumowanie();
            }
        }

        /// <summary>
        /// Starting an edit clears the change flag and stores the current value as text, so
        /// CellEndEdit can tell whether anything changed and can restore the value if it is
        /// rejected.
        /// </summary>
        private void dgvTowary_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            zmianyGridTowary = false;
            przedZmiana = dgvTowary.CurrentCell.Value.ToString();
        }

        /// <summary>
        /// Moving onto any editable cell opens its editor at once with the content selected. When
        /// CurrentCell is null, as right after dgvInstynktDodajTowar clears it, the resulting
        /// exception is swallowed.
        /// </summary>
        private void dgvTowary_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (!dgvTowary.CurrentCell.ReadOnly)
                {
                    dgvTowary.BeginEdit(true);
                }
            }
            catch
            {
            }
        }
    }
}
