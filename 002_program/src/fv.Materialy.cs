/*
 * Builds the material lines of a document. A picked catalogue item or a one-off entry goes through
 * the TowarWstaw dialog, which supplies the price, VAT factor, discount and quantity used to
 * compute net and gross values, and the row is added with dodajTowarRowsAdd. For catalogue goods
 * it may apply a customer-specific price from dgvCenyKh and replace the cost with the first row
 * that fifo leaves in dgvFifo. The material totals can also be turned into one one-off line in
 * dgvTowary, and podsumowanie recomputes the totals after adding or removing rows. A second group
 * of handlers fills a three-column button grid with express items or item groups from the
 * database; clicking an item puts its barcode into textSzukaj and sends Enter. The remaining
 * handlers store grid fonts in settings, switch the document mnemonic and forward clicks to other
 * form methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data;

namespace Program
{
    public partial class fv : Form
    {

        /// <summary>
        /// Any exception in the block, including the one raised when no row is current and
        /// CurrentRow is null, is caught and shown as a prompt to pick a row first.
        /// </summary>
        private void btMaterialPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMaterialy.CurrentRow.Index < 0) return;

                materialPopraw();
            }
            catch { MessageBox.Show("Wybierz towar do poprawy"); }
        }
    
        /// <summary>
        /// Counts every tab change of tabControl3 in the shared pierwszeTabControl3 counter, which
        /// btMaterialTowarDodaj_Click also increments.
        /// </summary>
        private void tabControl3_Selecting(object sender, TabControlCancelEventArgs e)
        {
            pierwszeTabControl3++;
        }

        /// <summary>
        /// Opens the Towary picker sized from the saved OknoTowary setting. On OK it copies the
        /// selected row into TowarWstaw, applies individual prices and discounts, may replace the
        /// cost from FIFO, then shows TowarWstaw and turns its values into a grid row. podsumowanie
        /// runs at the end even when the picker is cancelled.
        /// </summary>
        private void btMaterialTowarDodaj_Click(object sender, EventArgs e)
        {
            pierwszeTabControl3++;
            // Set before the FIFO block further down, which only runs while liczFifo is true.
            liczFifo = true;
            Towary towary = new Towary();
            towary.Size = global::Program.Properties.Settings.Default.OknoTowary;
            towary.ShowDialog();
            if (towary.DialogResult == DialogResult.OK)
            {
                TowarWstaw towarWstaw = new TowarWstaw();
                towarWstaw.textTwId.Text = towary.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
                towarWstaw.textRodzaj.Text = towary.dgvKH.CurrentRow.Cells["R"].Value.ToString();
                towarWstaw.textTwSymbol.Text = towary.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                towarWstaw.textTwNazwa.Text = towary.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString();
                towarWstaw.textTwOpis.Text = towary.dgvKH.CurrentRow.Cells["Opis"].Value.ToString();
                // vat is read as a gross-to-net multiplier (e.g. 1.23), not a percentage; the
                // price calculations below divide by it. Values are parsed from the formatted cell
                // text, so they follow the current culture.
                towarWstaw.vat.Value = Convert.ToDecimal(towary.dgvKH.CurrentRow.Cells["vat"].FormattedValue.ToString());
                towarWstaw.textTwVatId.Text = towary.dgvKH.CurrentRow.Cells["tw_vatid"].FormattedValue.ToString();
                towarWstaw.laVatSymbol.Text = towary.dgvKH.CurrentRow.Cells["VAT "].FormattedValue.ToString();
                towarWstaw.cenaBezRabatu.Value = Convert.ToDecimal(towary.dgvKH.CurrentRow.Cells["Brutto"].FormattedValue.ToString());
                towarWstaw.Kalkulacyjna.Value = Convert.ToDecimal(towary.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString());

                //ceny indywidualne
                if (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "2010" || dok_typ == "20")
                {
                    // x records the result of the customer price lookup: 0 no matching row, 1
                    // individual price without the discount flag, 2 individual price with the
                    // flag. Only x == 0 applies the default discount at the end of the block; with
                    // x == 1 the dialog keeps its own discount value.
                    int x = 0;
                    if (dgvCenyKh.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow r in dgvCenyKh.Rows)
                        {
                            // Rows are matched by tw_id, and the loop does not stop at a match, so
                            // with several matching rows the last one sets the price and discount.
                            if (r.Cells["tw_id"].Value.ToString() == towarWstaw.textTwId.Text)
                            {
                                towarWstaw.cenaBezRabatu.Value = Convert.ToDecimal(r.Cells["Cena brutto"].FormattedValue.ToString());
                                x = 1;
                                towarWstaw.groupBox1.Text = "Ilość i cena INDYWIDUALNA";
                                if (r.Cells["Rab."].FormattedValue.ToString() == "True")
                                {
                                    // Goods (R equal to "T") take the discount from nrTowary;
                                    // every other kind takes it from nrUslugi.
                                    if (towary.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T") towarWstaw.rabat.Value = nrTowary.Value; else towarWstaw.rabat.Value = nrUslugi.Value;
                                    x = 2;
                                }
                            }
                        }
                    }
                    if (x == 0) if (towary.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T") towarWstaw.rabat.Value = nrTowary.Value; else towarWstaw.rabat.Value = nrUslugi.Value;
                }

                // Clearing dgvFifo first keeps a previous item's FIFO rows from being read for
                // this one when fifo fills the grid again.
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();
                // FIFO costing needs all of these: the non-standard program mode, liczFifo set, a
                // goods item (R "T"), a dok_typ other than 1010, 1020 and 1501, and the
                // programWspolpraca setting equal to this exact text.
                if (global::Program.Properties.Settings.Default.programStandard == false)
                    if (liczFifo == true && towary.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T")
                        if (dok_typ != "1010" && dok_typ != "1020" && dok_typ != "1501")
                            if (global::Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                            {
                                try
                                {
                                    // Receives 1, the item's catalogue cost and its id; after the
                                    // call only the first row of dgvFifo is read. An exception
                                    // from fifo itself reaches the outer catch and a message box.
                                    // An empty dgvFifo makes Rows[0] throw inside the inner try,
                                    // which shows the no-deliveries tooltip instead.
                                    fifo(1, Convert.ToDecimal(towary.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString()), towarWstaw.textTwId.Text);
                                    try
                                    {
                                        // The cost is replaced only when the FIFO price differs
                                        // from the recorded ewidencyjna cost. For example,
                                        // ewidencyjna 10.00 and cena 8.50 set Kalkulacyjna to
                                        // 8.50, relabel the field, and show both values in a
                                        // five-second tooltip next to btTowarDodaj.
                                        if (Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString()) != Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString()))
                                        {
                                            toolTip1.ToolTipTitle = "Zmiana kosztu";
                                            toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                            toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy" +
                                                                "\r\nByło (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString() +
                                                                "\r\nZmieniono na: " + dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(),
                                                                btTowarDodaj, btTowarDodaj.Width, 0, 5000);

                                            towarWstaw.Kalkulacyjna.Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());
                                            towarWstaw.label2.Text = "Cena z FIFO:";
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        toolTip1.ToolTipTitle = "Błąd kolejki FIFO";
                                        toolTip1.ToolTipIcon = ToolTipIcon.Error;
                                        toolTip1.Show("Nie istnieją dostawy", btTowarDodaj, btTowarDodaj.Width, 0, 5000);
                                    }
                                }
                                catch (Exception er)
                                {
                                    MessageBox.Show("Błąd fifo: " + er.Message);
                                }
                            }

                // The symbol is copied again just before the dialog opens, so it shows the
                // catalogue value after the steps above.
                towarWstaw.textTwSymbol.Text = towary.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();

                // For these three document types the net price before discount starts at the cost
                // value, and the cost field is locked so the two cannot be changed separately.
                if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501")
                {
                    towarWstaw.cenaBezRabatuNetto.Value = towarWstaw.Kalkulacyjna.Value;
                    towarWstaw.Kalkulacyjna.Enabled = false;
                }
                towarWstaw.ShowDialog();

                // Yes is handled like OK, and afterwards the handler calls itself to pick the next
                // item.
                if (towarWstaw.DialogResult == DialogResult.OK || towarWstaw.DialogResult == DialogResult.Yes)
                {
                    // nr is the next position number (row count + 1). id is a 15-digit timestamp
                    // made of a two-digit year through milliseconds.
                    string nr = (dgvMaterialy.Rows.Count + 1).ToString();
                    string id = DateTime.Now.ToString("yyMMddHHmmssfff");
                    string dok = dok_id;
                    string get_tw_id = towarWstaw.textTwId.Text;
                    string get_rodzaj = towarWstaw.textRodzaj.Text;
                    string get_ma = "M";
                    string get_symbol = towarWstaw.textTwSymbol.Text;
                    string get_nazwa = towarWstaw.textTwNazwa.Text;
                    string get_vat = towarWstaw.vat.Value.ToString("n2");
                    string get_tw_vatid = towarWstaw.textTwVatId.Text;
                    string get_cbVat = towarWstaw.laVatSymbol.Text;
                    string get_ilosc = towarWstaw.ilosc.Value.ToString("n3");
                    // Net amounts are gross divided by the VAT factor: gross 123.00 with vat 1.23
                    // gives net 100.00.
                    string get_cenajedn_netto = (towarWstaw.cenaBezRabatu.Value / towarWstaw.vat.Value).ToString("n2");
                    string get_cenajedn_brutto = towarWstaw.cenaBezRabatu.Value.ToString("n2");
                    string get_rabat = towarWstaw.rabat.Value.ToString("n2");
                    string get_doRabatu_netto = (towarWstaw.cenaPoRabacie.Value / towarWstaw.vat.Value).ToString("n2");
                    string get_doRabatu_brutto = towarWstaw.cenaPoRabacie.Value.ToString("n2");
                    string get_cbMechanik = towarWstaw.cbmechanik.Text;
                    string get_opisnasz = towarWstaw.textTwOpisNasz.Text;
                    string get_opisUkryty = towarWstaw.textOpisUkryty.Text;
                    string get_opis = towarWstaw.textTwOpis.Text;
                    // Line values use the discounted gross string after rounding to two decimals.
                    // For example, discounted gross 12.30, quantity 2.000 and vat 1.23 give gross
                    // 24.60 and net 20.00.
                    string get_wartoscNetto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value / towarWstaw.vat.Value).ToString("n2");
                    string get_wartoscBrutto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value).ToString("n2");
                    string get_kalkulacyjna = towarWstaw.Kalkulacyjna.Value.ToString("n2");


                    // Duplicate check, skipped for one-off (J) entries. Each existing row with the
                    // same symbol raises its own question with No as the default. A No to any of
                    // these questions stops the add, even if other answers were Yes.
                    Boolean czyPowtorzenie = true;
                    foreach (DataGridViewRow r in dgvMaterialy.Rows)
                    {
                        if (r.Cells["Symbol"].Value.ToString() == get_symbol && get_rodzaj != "J")
                        {
                            DialogResult dialogResult2 = MessageBox.Show("Towar istnieje w dokumencie, czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult2 == DialogResult.No) czyPowtorzenie = false;
                        }
                    }
                    if (czyPowtorzenie)
                    {
                        dodajTowarRowsAdd(nr, id, dok, get_tw_id, get_rodzaj, get_ma, get_symbol, get_nazwa, get_ilosc, get_cenajedn_netto, get_vat, get_cbVat, get_cenajedn_brutto, get_rabat, get_doRabatu_netto, get_doRabatu_brutto, get_cbMechanik, get_opisnasz, get_opisUkryty, get_opis, get_wartoscNetto, get_wartoscBrutto, get_kalkulacyjna, get_tw_vatid, "0");

                        // Clearing CurrentCell before setting it makes the grid move to the new
                        // last row's quantity cell. Calling the CellClick handler directly then
                        // runs the same logic a real click on that cell would.
                        dgvMaterialy.Select();
                        dgvMaterialy.CurrentCell = null;

                        if (dgvMaterialy.Rows.Count > 0)
                        {
                            dgvMaterialy.CurrentCell = dgvMaterialy.Rows[dgvMaterialy.Rows.Count - 1].Cells["ilość"];
                            dgvMaterialy_CellClick(dgvMaterialy, new DataGridViewCellEventArgs(dgvMaterialy.CurrentCell.ColumnIndex, dgvMaterialy.CurrentRow.Index));
                        }
                    }

                    // Each Yes answer nests one more call of this handler. podsumowanie therefore
                    // runs once for every nested level as the calls return.
                    if (towarWstaw.DialogResult == DialogResult.Yes) 
                    {
                        btMaterialTowarDodaj_Click(null, null);
                    }
                }
            }
            podsumowanie();
        }

        /// <summary>
        /// Runs before the grid removes the row, so e.Row.Index still refers to the row being
        /// deleted when usunDyspozycje gets it.
        /// </summary>
        private void dgvMaterialy_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            usunDyspozycje(e.Row.Index, dgvMaterialy);
        }

        /// <summary>
        /// Adds a free-form one-off material. The dialog starts with tw_id 0, kind J, a fixed
        /// symbol, VAT factor 1.23 parsed with the current culture, VAT id 1000 and zero price and
        /// cost, and its name and description can be edited. The VAT symbol is taken from the
        /// dialog's cbVat combo, not from laVatSymbol, and a Yes answer adds the row without
        /// opening another dialog.
        /// </summary>
        private void btMaterialJednorazowa_Click(object sender, EventArgs e)
        {
            TowarWstaw towarWstaw = new TowarWstaw();
            towarWstaw.textTwId.Text = "0";
            towarWstaw.textRodzaj.Text = "J";
            towarWstaw.textTwSymbol.Text = "Usługa jednorazowa";
            towarWstaw.vat.Value = Convert.ToDecimal("1,23");
            towarWstaw.textTwVatId.Text = "1000";
            towarWstaw.cenaBezRabatu.Value = 0;
            towarWstaw.Kalkulacyjna.Value = 0;
            towarWstaw.textTwOpis.ReadOnly = false;
            towarWstaw.textTwNazwa.ReadOnly = false;
            towarWstaw.ShowDialog();

            if (towarWstaw.DialogResult == DialogResult.OK || towarWstaw.DialogResult == DialogResult.Yes)
            {
                string nr = (dgvTowary.Rows.Count + 1).ToString();
                string id = DateTime.Now.ToString("yyMMddHHmmssfff");
                string dok = dok_id;
                string get_tw_id = towarWstaw.textTwId.Text;
                string get_rodzaj = towarWstaw.textRodzaj.Text;
                string get_ma = "M";
                string get_symbol = towarWstaw.textTwSymbol.Text;
                string get_nazwa = towarWstaw.textTwNazwa.Text;
                string get_vat = towarWstaw.vat.Value.ToString("n2");
                string get_ilosc = towarWstaw.ilosc.Value.ToString("n3");
                string get_cenajedn_netto = (towarWstaw.cenaBezRabatu.Value / towarWstaw.vat.Value).ToString("n2");
                string get_cenajedn_brutto = towarWstaw.cenaBezRabatu.Value.ToString("n2");
                string get_rabat = towarWstaw.rabat.Value.ToString("n2");
                string get_doRabatu_netto = (towarWstaw.cenaPoRabacie.Value / towarWstaw.vat.Value).ToString("n2");
                string get_doRabatu_brutto = towarWstaw.cenaPoRabacie.Value.ToString("n2");
                string get_cbMechanik = towarWstaw.cbmechanik.Text;
                string get_opisnasz = towarWstaw.textTwOpisNasz.Text;
                string get_opisUkryty = towarWstaw.textOpisUkryty.Text;
                string get_opis = towarWstaw.textTwOpis.Text;
                string get_wartoscNetto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value / towarWstaw.vat.Value).ToString("n2");
                string get_wartoscBrutto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value).ToString("n2");
                string get_kalkulacyjna = towarWstaw.Kalkulacyjna.Value.ToString("n2");
                string get_tw_vatid = towarWstaw.textTwVatId.Text.ToString();
                string get_cbVat = towarWstaw.cbVat.Text;
                
                Boolean czyPowtorzenie = true;
                foreach (DataGridViewRow r in dgvMaterialy.Rows)
                {
                    if (r.Cells["Symbol"].Value.ToString() == get_symbol && get_rodzaj != "J")
                    {
                        DialogResult dialogResult2 = MessageBox.Show("Towar istnieje w dokumencie, czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dialogResult2 == DialogResult.No) czyPowtorzenie = false;
                    }
                }
                if (czyPowtorzenie) dodajTowarRowsAdd(nr, id, dok, get_tw_id, get_rodzaj, get_ma, get_symbol, get_nazwa, get_ilosc, get_cenajedn_netto, get_vat,  get_cbVat, get_cenajedn_brutto, get_rabat, get_doRabatu_netto, get_doRabatu_brutto, get_cbMechanik, get_opisnasz, get_opisUkryty, get_opis, get_wartoscNetto, get_wartoscBrutto, get_kalkulacyjna, get_tw_vatid, "0");
            };
        }
        /// <summary>
        /// Fires for every removal, whether the user deleted the row or btMaterialUsun removed it,
        /// so the change flag and the totals stay current.
        /// </summary>
        private void dgvMaterialy_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            zmianyGridTowary = true;
            podsumowanie();
        }

        /// <summary>
        /// Asks for confirmation with the row's symbol and No as the default. A missing current row
        /// ends in the catch, which asks the user to pick a row.
        /// </summary>
        private void btMaterialUsun_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMaterialy.CurrentRow.Index < 0) return;
                DialogResult dialogResult = MessageBox.Show("Usunąć: " + dgvMaterialy.CurrentRow.Cells["Symbol"].FormattedValue.ToString() + "?",
                    "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.Yes)
                {
                    // usunDyspozycje runs before RemoveAt while the index still points at the row;
                    // the removal then raises RowsRemoved, which recomputes the totals.
                    usunDyspozycje(dgvMaterialy.CurrentRow.Index, dgvMaterialy);
                    dgvMaterialy.Rows.RemoveAt(dgvMaterialy.CurrentRow.Index);
                }
            }
            catch { MessageBox.Show("Wybierz towar do usunięcia"); }
        }

        private void dgvMaterialy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 means a header double-click; a read-only grid blocks editing
            // altogether.
            if (e.RowIndex < 0 || dgvMaterialy.ReadOnly) return;
            materialPopraw();
        }

        /// <summary>
        /// Turns the material totals into a single one-off line in dgvTowary. The text
        /// "(Materiały)" in the hidden description marks such a line so a later run can find it.
        /// The VAT id starts at 1000 unless the vatMaterialwUsluge setting is non-empty.
        /// </summary>
        private void btMaterialDoTowarow_Click(object sender, EventArgs e)
        {
            string opisUkryty = "(Materiały)";
            string nazwa = "";
            string vatid = "1000";
            if (global::Program.Properties.Settings.Default.vatMaterialwUsluge != "")
            {
                vatid = global::Program.Properties.Settings.Default.vatMaterialwUsluge;
            }
            // For each marked line the user can choose to update it: Yes keeps its name, hidden
            // description and VAT id and removes the old line so a new one replaces it. No cancels
            // the whole action.
            foreach (DataGridViewRow r in dgvTowary.Rows)
            {
                if (r.Cells["Opis ukryty"].Value.ToString().Contains("(Materiały)"))
                {
                    if (MessageBox.Show("Wypisano już usługę z materiałów: " + r.Cells["nazwa"].Value.ToString() + "\r\nCzy zaktualizować?", "Uwaga",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        nazwa = r.Cells["nazwa"].Value.ToString();
                        opisUkryty = r.Cells["Opis ukryty"].Value.ToString();
                        vatid = r.Cells["vatid"].Value.ToString();
                        dgvTowary.Rows.RemoveAt(r.Index);
                    }
                    else return;
                }
            }
            TowarWstaw towarWstaw = new TowarWstaw();
            towarWstaw.textTwId.Text = "0";
            towarWstaw.textRodzaj.Text = "J";
            towarWstaw.textTwSymbol.Text = "Usługa jednorazowa";
            towarWstaw.vat.Value = Convert.ToDecimal("1,23");
            towarWstaw.textTwVatId.Text = vatid;
            // Price and cost come from the material total labels, parsed with the current culture;
            // for example, a gross total label of 246,00 gives a price of 246.00 when the culture
            // uses a comma for decimals.
            towarWstaw.cenaBezRabatu.Value = Convert.ToDecimal(lRazemBruttoMaterial.Text);
            towarWstaw.textTwNazwa.Text = nazwa;
            towarWstaw.textOpisUkryty.Text = opisUkryty;
            towarWstaw.Kalkulacyjna.Value = Convert.ToDecimal(lKosztNettoMaterial.Text);
            towarWstaw.textTwOpis.ReadOnly = false;
            towarWstaw.textTwNazwa.ReadOnly = false;
            towarWstaw.ShowDialog();

            if (towarWstaw.DialogResult == DialogResult.OK || towarWstaw.DialogResult == DialogResult.Yes) 
            {
                //ewidencja do listy towarów
                string nr = (dgvTowary.Rows.Count + 1).ToString();
                string id = DateTime.Now.ToString("yyMMddHHmmssfff");
                string dok = dok_id;
                string get_tw_id = towarWstaw.textTwId.Text;
                string get_rodzaj = towarWstaw.textRodzaj.Text;
                // ma is left empty here, while the material handlers in this class pass "M".
                string get_ma = "";
                string get_symbol = towarWstaw.textTwSymbol.Text;
                string get_nazwa = towarWstaw.textTwNazwa.Text;
                string get_vat = towarWstaw.vat.Value.ToString("n2");
                string get_ilosc = towarWstaw.ilosc.Value.ToString("n3");
                string get_cenajedn_netto = (towarWstaw.cenaBezRabatu.Value / towarWstaw.vat.Value).ToString("n2");
                string get_cenajedn_brutto = towarWstaw.cenaBezRabatu.Value.ToString("n2");
                string get_rabat = towarWstaw.rabat.Value.ToString("n2");
                string get_doRabatu_netto = (towarWstaw.cenaPoRabacie.Value / towarWstaw.vat.Value).ToString("n2");
                string get_doRabatu_brutto = towarWstaw.cenaPoRabacie.Value.ToString("n2");
                string get_cbMechanik = towarWstaw.cbmechanik.Text;
                string get_opisnasz = towarWstaw.textTwOpisNasz.Text;
                string get_opisUkryty = towarWstaw.textOpisUkryty.Text;
                string get_opis = towarWstaw.textTwOpis.Text;
                string get_wartoscNetto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value / towarWstaw.vat.Value).ToString("n2");
                string get_wartoscBrutto = (Convert.ToDecimal(get_doRabatu_brutto) * towarWstaw.ilosc.Value).ToString("n2");
                string get_kalkulacyjna = towarWstaw.Kalkulacyjna.Value.ToString("n2");
                string get_tw_vatid = towarWstaw.textTwVatId.Text.ToString();
                string get_cbVat = towarWstaw.cbVat.Text;
                
                Boolean czyPowtorzenie = true;
                // The repeat check here scans dgvTowary, the grid this line goes into, not
                // dgvMaterialy.
                foreach (DataGridViewRow r in dgvTowary.Rows)
                {
                    if (r.Cells["Symbol"].Value.ToString() == get_symbol && get_rodzaj != "J")
                    {
                        DialogResult dialogResult2 = MessageBox.Show("Towar istnieje w dokumencie, czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dialogResult2 == DialogResult.No) czyPowtorzenie = false;
                    }
                }
                if (czyPowtorzenie)
                {
                    dodajTowarRowsAdd(nr, id, dok, get_tw_id, get_rodzaj, get_ma, get_symbol, get_nazwa, get_ilosc, get_cenajedn_netto, get_vat, get_cbVat, get_cenajedn_brutto, get_rabat, get_doRabatu_netto, get_doRabatu_brutto, get_cbMechanik, get_opisnasz, get_opisUkryty, get_opis, get_wartoscNetto, get_wartoscBrutto, get_kalkulacyjna, get_tw_vatid, "0");

                    // Selects the quantity cell of the newly added last row, opens it for editing
                    // with its text selected, and then runs the CellClick handler for that cell.
                    dgvTowary.Select();
                    dgvTowary.CurrentCell = null;
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    dgvTowary.BeginEdit(true);
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));

                }
                // A Yes answer opens the regular goods-add handler for dgvTowary next, not the
                // material picker.
                if (towarWstaw.DialogResult == DialogResult.Yes) 
                {
                    btTowarDodaj_Click(null, null);
                }
            };
            podsumowanie();
        }

        /// <summary>
        /// Needs a selected customer id. After the discount dialog closes, the customer's discounts
        /// are reloaded whatever the dialog result was, so any edits made in it take effect.
        /// </summary>
        private void btRabatKlient_Click(object sender, EventArgs e)
        {
            if (textKhId.Text != "")
            {
                kontrahenciRabat kontrahenciRabat = new kontrahenciRabat();
                kontrahenciRabat.khid = textKhId.Text;
                kontrahenciRabat.ShowDialog();
                wczytajRabaty(textKhId.Text);
            }
            else MessageBox.Show("Nie wybrano kontrahenta");
        }

        /// <summary>
        /// Switches between paired mnemonics: FZ and FZk, or FZkr and FZkkr, following the
        /// checkbox. For any other mnemonic the box is unchecked and hidden. Unchecking it there
        /// raises this handler again, and that second pass takes the same branch and changes
        /// nothing more.
        /// </summary>
        private void chFZk_CheckedChanged(object sender, EventArgs e)
        {
            if (typMnemonik == "FZ" || typMnemonik == "FZk")
            {
                if (chFZk.Checked == true) typMnemonik = "FZk";
                else typMnemonik = "FZ";
            }
            else if (typMnemonik == "FZkr" || typMnemonik == "FZkkr")
            {
                if (chFZk.Checked == true) typMnemonik = "FZkkr";
                else typMnemonik = "FZkr";
            }
            else
            {
                chFZk.Checked = false;
                chFZk.Visible = false;
            }
        }
    
        /// <summary>
        /// Rebuilds the express grid from scratch each time. It clears rows and columns, places the
        /// grid over the right half of dgvTowary and applies the saved express font. For example,
        /// dgvTowary at X 10 with width 800 gives a grid 400 wide at X 405, 5 pixels lower and 25
        /// pixels shorter than dgvTowary.
        /// </summary>
        private void towaryExpress()
        {
            dgvTowaryExpress.Rows.Clear();
            dgvTowaryExpress.Columns.Clear();

            dgvTowaryExpress.Visible = true;
            dgvTowaryExpress.Width = dgvTowary.Width / 2;
            dgvTowaryExpress.Height = dgvTowary.Height - 25;
            dgvTowaryExpress.Location = new Point(dgvTowary.Location.X - 5 + (dgvTowary.Width / 2), dgvTowary.Location.Y + 5);
            dgvTowaryExpress.Refresh();
            dgvTowaryExpress.RowsDefaultCellStyle.Font = global::Program.Properties.Settings.Default.TabelaSprzedazExpressCzcionka;
            
            if (dgvTowaryExpress.Columns.Count  == 0)
            {
                // Przyciski w komórkach
                DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
                dgvTowaryExpress.Columns.Add(buttonColumn);
                buttonColumn = new DataGridViewButtonColumn();
                dgvTowaryExpress.Columns.Add(buttonColumn);
                buttonColumn = new DataGridViewButtonColumn();
                dgvTowaryExpress.Columns.Add(buttonColumn);

                dgvTowaryExpress.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvTowaryExpress.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvTowaryExpress.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                SqlConnection sqlConnection1 = new SqlConnection(polacz);
                sqlConnection1.Open();
                SqlDataAdapter cmd = new SqlDataAdapter("", sqlConnection1);
                // The query depends on the mode text in laTrybExpress. Express lists active
                // express items with no or zero tw_marza, ordered by priority and then symbol.
                // Grupy lists each active group once, leaving out names that contain "(x)". Grupy
                // towary lists a back entry followed by the symbols of the group named on
                // btTowaryGrupa.
                if (laTrybExpress.Text == "Express")
                {
                    cmd = new SqlDataAdapter("select tw_symbol from zenvodor_wyp__towary where tw_express=1 and tw_aktywny=1 and isnull(tw_marza,0) = 0  order by tw_expressPriorytet,tw_symbol ", sqlConnection1);
                }
                else if (laTrybExpress.Text == "Grupy")
                {
                    cmd = new SqlDataAdapter("select tw_grupa from zenvodor_wyp__towary where tw_aktywny=1 and tw_grupa not like '%(x)%'  group by tw_grupa  order by tw_grupa  ", sqlConnection1);
                }
                else if (laTrybExpress.Text == "Grupy towary")
                {
                    // The back entry's text, including its leading space, must match the string
                    // the click handler compares against to return to the group list.
                    cmd = new SqlDataAdapter("select ' << Powrót >>' nazwa union all  select tw_symbol from zenvodor_wyp__towary where tw_grupa =@grupa and tw_aktywny=1  and isnull(tw_marza,0) = 0 order by nazwa   ", sqlConnection1);
                    cmd.SelectCommand.Parameters.AddWithValue("@grupa", btTowaryGrupa.Text);
                }
                DataTable dt = new DataTable();
                cmd.Fill(dt);
                sqlConnection1.Close();
                // Packs the query's single column into grid rows of three. p is the next column (1
                // to 3) and n the index of the current value. A full row is added after every
                // third value, and the last value closes a partial row. Seven values give the rows
                // (1,2,3), (4,5,6) and (7).
                int n = 0;
                int p = 1;
                string k1 = "";
                string k2 = "";
                string k3 = "";
                foreach (DataRow r in dt.Rows)
                {
                    if (p == 1)
                    {
                        k1 = dt.Rows[n][0].ToString();
                        p += 1;
                        if (n + 1 == dt.Rows.Count)
                        {
                            dgvTowaryExpress.Rows.Add(k1);
                        }
                    }
                    else if (p == 2)
                    {
                        k2 = dt.Rows[n][0].ToString();
                        p += 1;
                        if (n + 1 == dt.Rows.Count)
                        {
                            dgvTowaryExpress.Rows.Add(k1, k2);
                        }
                    }
                    else if (p == 3)
                    {
                        k3 = dt.Rows[n][0].ToString();
                        p += 1;
                        dgvTowaryExpress.Rows.Add(k1, k2, k3);
                        p = 1;
                    }
                    else
                    {
                        p = 1;
                    }
                    n++;
                }
                dgvTowaryExpress.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvTowaryExpress.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvTowaryExpress.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
        }
        /// <summary>
        /// In the standard program mode, unless programWybrany names one specific variant, a click
        /// only shows a notice. Otherwise an item click searches for the item, the back entry
        /// returns to the group list, and in Grupy mode a group click opens that group's items.
        /// </summary>
        private void dgvTowaryExpress_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (global::Program.Properties.Settings.Default.programStandard == true && global::Program.Properties.Settings.Default.programWybrany != "RestoZENVODOR")
            {
                MessageBox.Show("Opcje: \r\nTowary Expresowe\r\ndostępne w wersji PRO modułu Sprzedaż.");
            }
            else 
            {
                if (laTrybExpress.Text == "Express" || laTrybExpress.Text == "Grupy towary")
                {
                    try
                    {
                        // Every exception in this block is silently ignored. That covers clicking
                        // an empty cell, whose Value is null, and a symbol with no matching row,
                        // where Rows[0] throws.
                        if (dgvTowaryExpress.CurrentCell.Value.ToString() == " << Powrót >>")
                        {
                            btTowaryGrupa.Text = "Grupy";
                            laTrybExpress.Text = "Grupy";
                            towaryExpress();
                        }
                        else
                        {
                            SqlConnection sqlConnection1 = new SqlConnection(polacz);
                            sqlConnection1.Open();
                            // The search key is the item's first barcode when it is non-empty.
                            // Otherwise it is the rightmost 13 characters of a fixed digit prefix
                            // followed by tw_id, so the key is always 13 characters long.
                            SqlDataAdapter cmd = new SqlDataAdapter("select case when isnull(tw_kodkreskowy1,'')!='' then tw_kodkreskowy1 else right('54678235943500000'+REPLACE(STR(tw_id),' ',''),13) end from zenvodor_wyp__towary where tw_symbol=@symbol", sqlConnection1);
                            cmd.SelectCommand.Parameters.AddWithValue("@symbol", dgvTowaryExpress.CurrentCell.Value.ToString());
                            DataTable dt = new DataTable();
                            cmd.Fill(dt);
                            sqlConnection1.Close();
                            if (dt.Rows[0][0].ToString() == "")
                            {
                                MessageBox.Show("Wypełnij w katrotece kod kreskowy");
                            }
                            else
                            {
                                // Puts the code into the search box, focuses it and sends Enter,
                                // so the box's own Enter handling adds the item just as a scanned
                                // code would.
                                textSzukaj.Text = dt.Rows[0][0].ToString();
                                textSzukaj.Focus();
                                SendKeys.Send("{ENTER}");
                            }
                        }
                    }
                    catch { };
                }
                else if (laTrybExpress.Text == "Grupy")
                {
                    // The clicked group name is stored as btTowaryGrupa's caption, which the Grupy
                    // towary query then reads as its @grupa parameter.
                    laTrybExpress.Text = "Grupy towary";
                    btTowaryGrupa.Text = dgvTowaryExpress.CurrentCell.Value.ToString();
                    towaryExpress();
                }
            }
        }
        /// <summary>
        /// Sets the mode to Grupy even when it only hides the grid. When the grid is hidden it
        /// matches the grid background to the button color and rebuilds the grid.
        /// </summary>
        private void btTowaryGrupa_Click(object sender, EventArgs e)
        {
            laTrybExpress.Text = "Grupy";
            if (dgvTowaryExpress.Visible == true)
            {
                dgvTowaryExpress.Visible = false;
                btTowaryGrupa.Text = "Grupy";
            }
            else
            {
                dgvTowaryExpress.BackgroundColor = btTowaryGrupa.BackColor;
                towaryExpress();
            }
        }
        /// <summary>
        /// Same toggle in Express mode. Hiding the grid also resets the group button caption to
        /// Grupy.
        /// </summary>
        private void btTowaryExpress_Click(object sender, EventArgs e)
        {
            laTrybExpress.Text = "Express";
            if (dgvTowaryExpress.Visible == true)
            {
                dgvTowaryExpress.Visible = false;
                btTowaryGrupa.Text = "Grupy";
            }
            else
            {
                dgvTowaryExpress.BackgroundColor = btTowaryExpress.BackColor;
                towaryExpress();
            }
        }
        private void dgvTowaryExpress_MouseLeave(object sender, EventArgs e)
        {
            // With the grid visible, this hides it when the mouse leaves, and the mode label is
            // left at Express.
            btTowaryExpress_Click(null, null);
        }

        /// <summary>
        /// The dialog result is not checked. On Cancel the dialog keeps the font assigned before it
        /// opened, so the current table font is saved again unchanged. The tooltip appears even
        /// after an error message.
        /// </summary>
        private void laCzcionkaTabeli_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog1.Font = dgvTowary.DefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                global::Program.Properties.Settings.Default.TabelaSprzedazTwCzcionka = fontDialog1.Font;
                global::Program.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            toolTip1.ToolTipTitle = "Zmieniono czcionkę tabeli";
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.Show("\r\nZapisz zlecenie i ponownie je otwórz", laCzcionkaTabeli, laCzcionkaTabeli.Width, 0, 10000);
        }
        /// <summary>
        /// The saved express font takes effect the next time towaryExpress runs, because that
        /// method applies the setting to RowsDefaultCellStyle.
        /// </summary>
        private void laCzcionkaExpress_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog1.Font = global::Program.Properties.Settings.Default.TabelaSprzedazExpressCzcionka;
                fontDialog1.ShowDialog();
                global::Program.Properties.Settings.Default.TabelaSprzedazExpressCzcionka = fontDialog1.Font;
                global::Program.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            toolTip1.ToolTipTitle = "Zmieniono czcionkę Express";
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.Show("\r\n", laCzcionkaExpress, laCzcionkaExpress.Width, 0, 10000);
        }
       
        private void btInfo_Click(object sender, EventArgs e)
        {
            lbSymbol_Click(null, null);
        }

        private void label7_Click(object sender, EventArgs e)
        {
            vip();
        }

        /// <summary>
        /// Shows the materials-update option currently stored in the programAktualizajaMaterialow
        /// setting; the setting itself is changed elsewhere in the settings.
        /// </summary>
        private void laMaterialySpytaj_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Wybrana opcja aktualizacji materiałów: " + global::Program.Properties.Settings.Default.programAktualizajaMaterialow + "\r\nInne opcje dostępne w ustawieniach.", "Aktualizacja materiałów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
        }    
     
    }
}
