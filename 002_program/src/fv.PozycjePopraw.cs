/*
 * Handles row-level work on the invoice form's item grids (dgvTowary for goods and dgvMaterialy
 * for materials): editing a row through the TowarWstaw dialog, deleting it, applying a bulk
 * discount, and recomputing the materials totals. When a row is added, RowsAddedFifo may ask fifo
 * to fill dgvFifo and copy its first delivery price into the row's unit cost. It also inserts a
 * disposition record into SQL Server. The shared flag wczytuje suppresses recalculation during
 * loading and bulk edits, and zmianyGridTowary marks the grids as changed. Most paths end by
 * calling podsumowanie. Smaller handlers save checkbox settings, open the SMS dialog and start a
 * mailto link.
 */
using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Microsoft.Win32;

namespace Program
{
    public partial class fv : Form
    {
        /// <summary>
        /// Recomputes every materials row and the summary labels. Gross value = post-discount gross
        /// price × quantity, and net value = gross value ÷ the Vat factor. For example, Cena Brutto
        /// Po 12.30 and ilość 2 give 24.60, and with Vat 1.23 the net is 20.00. Rows with R equal
        /// to "T" add to the goods totals; every other R value, such as "U" or "J", adds to the
        /// services totals.
        /// </summary>
        private void podsumowanieMaterialy()
        {
            // Skipped while wczytuje is set, so loading or bulk edits do not recompute once per
            // row.
            if (wczytuje)
                return;

            decimal ToWSumaN = 0;
            decimal ToWSumaB = 0;
            decimal UsWSumaN = 0;
            decimal UsWSumaB = 0;
            decimal RazemSumaN = 0;
            decimal RazemSumaB = 0;
            decimal KosztN = 0;
            decimal ToWRabat = 0;
            decimal UsWRabat = 0;

            // Cell text is parsed with Convert.ToDecimal in the current culture, so every numeric
            // cell must hold a parsable number. An empty cell throws, and this method has no
            // handler for that.
            foreach (DataGridViewRow row in dgvMaterialy.Rows)
            {
                row.Cells["Wartość Brutto"].Value = Convert.ToDecimal(row.Cells["Cena Brutto Po"].FormattedValue.ToString()) * Convert.ToDecimal(row.Cells["ilość"].FormattedValue.ToString());
                row.Cells["Wartość Netto"].Value = Convert.ToDecimal(row.Cells["Wartość Brutto"].FormattedValue.ToString()) / Convert.ToDecimal(row.Cells["Vat"].FormattedValue.ToString());
                // Cost accumulates for all rows whatever their R value, as unit cost × quantity.
                KosztN = KosztN + Convert.ToDecimal(row.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(row.Cells["ilość"].FormattedValue.ToString());

                // The R cell's Value must be non-null here, because ToString is called on it
                // directly.
                if (row.Cells["R"].Value.ToString() == "T")
                {
                    // "Wartość netto" and "Wartość Netto" are the same column, because
                    // DataGridView looks up column names without regard to case.
                    ToWSumaN += Convert.ToDecimal(row.Cells["Wartość netto"].FormattedValue.ToString());
                    ToWSumaB += Convert.ToDecimal(row.Cells["Wartość brutto"].FormattedValue.ToString());
                    ToWRabat += Convert.ToDecimal(row.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(row.Cells["ilość"].FormattedValue.ToString());
                }
                else
                {
                    UsWSumaN += Convert.ToDecimal(row.Cells["Wartość netto"].FormattedValue.ToString());
                    UsWSumaB += Convert.ToDecimal(row.Cells["Wartość brutto"].FormattedValue.ToString());
                    UsWRabat += Convert.ToDecimal(row.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(row.Cells["ilość"].FormattedValue.ToString());
                }
            }

            RazemSumaN = ToWSumaN + UsWSumaN;
            RazemSumaB = ToWSumaB + UsWSumaB;

            lTowaryNettoMaterial.Text = ToWSumaN.ToString("n2");
            lTowaryBruttoMaterial.Text = ToWSumaB.ToString("n2");

            lUslugiNettoMaterial.Text = UsWSumaN.ToString("n2");
            lUslugiBruttoMaterial.Text = UsWSumaB.ToString("n2");

            lRazemNettoMaterial.Text = RazemSumaN.ToString("n2");
            lRazemBruttoMaterial.Text = RazemSumaB.ToString("n2");
            lKosztNettoMaterial.Text = KosztN.ToString("n2");
            // Net profit is total net minus total cost. For example, net 20.00 and cost 15.00
            // display as 5,00 or 5.00, depending on the culture's "n2" format.
            lZyskNettoMaterial.Text = (RazemSumaN - KosztN).ToString("n2");
        }         

        // TOWARY - POPRAW
        private void btTowarPopraw_Click(object sender, EventArgs e)
        {
            // With no row selected, CurrentRow is null, so reading Index throws and the catch
            // shows the "select an item" prompt.
            try
            {
                if (dgvTowary.CurrentRow.Index < 0)
                {
                    return;
                }

                towarPopraw();
            }
            catch
            {
                MessageBox.Show("Wybierz towar do poprawy");
            }
        }

        // TOWARY - USUŃ
        private void btTowarUsun_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvTowary.CurrentRow.Index < 0)
                {
                    return;
                }
                // The confirmation defaults to No (Button2), so pressing Enter does not delete the
                // row.
                DialogResult result1 = MessageBox.Show("Usunąć: " + dgvTowary.CurrentRow.Cells["Symbol"].FormattedValue.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result1 == DialogResult.Yes)
                {
                    // usunDyspozycje runs before RemoveAt, while CurrentRow.Index still points at
                    // the row being deleted. After removal, the index would refer to a different
                    // row.
                    usunDyspozycje(dgvTowary.CurrentRow.Index, dgvTowary);
                    dgvTowary.Rows.RemoveAt(dgvTowary.CurrentRow.Index);
                }
            }
            catch
            {
                MessageBox.Show("Wybierz towar do usunięcia");
            }
            // Runs on every outcome, including No, an empty selection, or an error.
            podsumowanie();
        }     

        // WYŚLIJ SMS SZYBKI OD RAZU Z WYBRANEGO TELEFONU
        private void pcSMSszybki_Click(object sender, EventArgs e)
        {            
            // The SMS dialog is prepared before it is shown: ukryty is set, the order id is
            // passed, the phone comes from the order's phone field, and the message starts with a
            // blank line followed by the user name.
            SMSokno smsSzybkiOkno = new SMSokno();
            smsSzybkiOkno.ukryty = true;
            smsSzybkiOkno.zlecenieId = zl_id;
            smsSzybkiOkno.textTelefon.Text = textZlTelefon.Text;
            smsSzybkiOkno.textWiadomosc.Text = "\r\n" + cbUzytkownik.Text;
            // Putting the caret at position 0 and focusing the box means typing goes above the
            // user-name line.
            smsSzybkiOkno.textWiadomosc.Select(0,0);
            smsSzybkiOkno.textWiadomosc.Select();
            smsSzybkiOkno.ShowDialog();

            // The confirmation tooltip appears only when the dialog returns OK, and stays for 5000
            // ms.
            if (smsSzybkiOkno.DialogResult == DialogResult.OK)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", pcSMSszybki, pcSMSszybki.Width, 0, 5000);
            }
        }

        // ANULUJ
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        // BIERZ Z KARTOTEKI
        // TELEFON
        private void pcTelKartoteka_Click(object sender, EventArgs e)
        {
            // Copies the phone number from the card-file field into the order's phone field,
            // overwriting what was there.
            textZlTelefon.Text = textTelefon.Text;
        }

        // FIFO
        private void RowsAddedFifo(DataGridViewRowsAddedEventArgs e, DataGridView dgvAdded)
        {
            // Any exception escaping the inner blocks is swallowed by the outer catch, and
            // podsumowanie is then skipped.
            try
            {
                // These three early returns skip both the FIFO work and podsumowanie.
                if (pierwszeTabControl3 == 1)
                {
                    return;
                }
                if (pierwszeTabControl3 == 0 && dok_rodzaj == "-1")
                {
                    return;
                }
                if (dok_typ == "14")
                {
                    return;
                }

                // Clearing dgvFifo ensures that Rows[0], read below, comes from this fifo call and
                // not from the previous row.
                dgvFifo.DataSource = null;
                dgvFifo.Refresh();
                // FIFO runs only when all of these hold: the setting is not standard mode,
                // liczFifo is set, the row is a goods row ("T"), dok_typ is not 1010, 1020 or
                // 1501, and the cooperation setting equals the stand-alone mode string.
                if (!Properties.Settings.Default.programStandard && liczFifo && dgvAdded.Rows[e.RowIndex].Cells["R"].FormattedValue.ToString() == "T" && dok_typ != "1010" && dok_typ != "1020" && dok_typ != "1501" && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    try
                    {
                        // Passes quantity, unit cost and tw_id, each parsed or read from the new
                        // row's formatted cells. The result is read back from dgvFifo.
                        fifo(Convert.ToDecimal(dgvAdded.Rows[e.RowIndex].Cells["ilość"].FormattedValue.ToString()), Convert.ToDecimal(dgvAdded.Rows[e.RowIndex].Cells["Koszt szt."].FormattedValue.ToString()), dgvAdded.Rows[e.RowIndex].Cells["tw_id"].FormattedValue.ToString());

                        try
                        {
                            // If fifo left dgvFifo empty, Rows[0] throws and the catch below
                            // treats the case as "no deliveries". The cost is changed only when
                            // the first delivery's cena differs from ewidencyjna.
                            if (Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString()) != Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString()))
                            {
                                toolTip1.ToolTipTitle = "Zmiana kosztu";
                                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy\r\nByło (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString() + "\r\nZmieniono na: " + dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(), this.btTowarDodaj, this.btTowarDodaj.Width, 0, 5000);

                                // For example, ewidencyjna 10.00 and first-delivery cena 8.50 make
                                // the row's Koszt szt. 8.50, and the tooltip shows both values.
                                dgvAdded.Rows[e.RowIndex].Cells["Koszt szt."].Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());
                                // For dok_typ 501 and 502, the net price is also set equal to the
                                // FIFO cost.
                                if (dok_typ == "501" || dok_typ == "502")
                                {
                                    dgvAdded.Rows[e.RowIndex].Cells["Cena netto"].Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());

                                    if (dgvAdded.Rows.Count > 0)
                                    {
                                        // The current cell is cleared, moved to the last row's
                                        // cena netto in edit mode, and then moved on to ilość.
                                        dgvAdded.CurrentCell = null;
                                        dgvAdded.CurrentCell = dgvAdded.Rows[dgvAdded.Rows.Count - 1].Cells["cena netto"];
                                        dgvAdded.BeginEdit(true);
                                        dgvAdded.CurrentCell = dgvAdded.Rows[dgvAdded.Rows.Count - 1].Cells["ilość"];
                                    }
                                }
                            }
                        }
                        catch (Exception fs)
                        {
                            // Statuses 0, -10 and -20 accept the row silently. Convert.ToInt16
                            // throws on a non-numeric dok_typ; that exception leaves this catch
                            // and reaches the "Błąd fifo" message below.
                            if (Convert.ToString(cbStatus.SelectedValue) == "0" || Convert.ToString(cbStatus.SelectedValue) == "-10" || Convert.ToString(cbStatus.SelectedValue) == "-20")
                            { }
                            else if (Properties.Settings.Default.programUzytkownikPilnujStan && Convert.ToInt16(dok_typ) < 2000)
                            {
                                // With stock checking enabled and dok_typ below 2000, a row with
                                // no deliveries is removed after this message.
                                MessageBox.Show("Brak ilości towaru na stanie pozycja zostanie usunięta (1)");
                                dgvAdded.CurrentCell = null;
                                dgvAdded.CurrentCell = dgvAdded.Rows[dgvAdded.Rows.Count - 1].Cells["ilość"];
                                dgvAdded.BeginEdit(true);
                                if (dgvAdded.Name == "dgvTowary")
                                {
                                    // The grid's own CellClick handler is invoked for the current
                                    // cell before removal, using whichever grid raised the event.
                                    dgvTowary_CellClick(dgvAdded, new DataGridViewCellEventArgs(dgvAdded.CurrentCell.ColumnIndex, dgvAdded.CurrentRow.Index));
                                }
                                if (dgvAdded.Name == "dgvMaterialy")
                                {
                                    dgvMaterialy_CellClick(dgvAdded, new DataGridViewCellEventArgs(dgvAdded.CurrentCell.ColumnIndex, dgvAdded.CurrentRow.Index));
                                }
                                // Dispositions are removed before the row, for the same index
                                // reason as in btTowarUsun_Click.
                                usunDyspozycje(dgvAdded.CurrentRow.Index, dgvAdded);
                                dgvAdded.Rows.RemoveAt(dgvAdded.CurrentRow.Index);
                                dgvAdded.Refresh();
                                if (dgvAdded.Rows.Count > 0)
                                {
                                    dgvAdded.CurrentCell = null;
                                    dgvAdded.CurrentCell = dgvAdded.Rows[dgvAdded.Rows.Count - 1].Cells["ilość"];
                                    dgvAdded.BeginEdit(true);
                                    // Returning here skips the disposition insert and podsumowanie
                                    // whenever rows remain after the removal.
                                    return;
                                }
                            }
                            else
                            {
                                toolTip1.ToolTipTitle = "Błąd kolejki FIFO";
                                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                                toolTip1.Show("Nie istnieją dostawy", this.btTowarDodaj, this.btTowarDodaj.Width, 0, 5000);
                            }
                        }

                        try
                        {
                            // Rows on statuses 0, -10 and -20 get no disposition record.
                            if (Convert.ToString(cbStatus.SelectedValue) == "0" || Convert.ToString(cbStatus.SelectedValue) == "-10" || Convert.ToString(cbStatus.SelectedValue) == "-20")
                            { }
                            else
                            {
                                // Inserts one disposition per added row: document id, row id,
                                // tw_id, quantity and the symbol from textSymbolZlec. Any failure
                                // in this block is ignored by the empty catch.
                                SqlConnection conn9 = new SqlConnection(polacz);
                                conn9.Open();
                                SqlCommand cmd9 = new SqlCommand(" INSERT INTO [zenvodor_wyp_dyspozycje] ([dy_dokid],[dy_dokpid],[dy_twid] ,[dy_ilosc],[dy_mag]) VALUES "
                                     + "(@dokid, @dokpid, @twid, @ilosc, @mag) ", conn9);
                                cmd9.Parameters.AddWithValue("@dokid", dok_id);
                                cmd9.Parameters.AddWithValue("@dokpid", dgvAdded.Rows[e.RowIndex].Cells["id"].FormattedValue.ToString());
                                cmd9.Parameters.AddWithValue("@twid", dgvAdded.Rows[e.RowIndex].Cells["tw_id"].FormattedValue.ToString());
                                // Math.Round(decimal, 3) rounds midpoints to even, so 1.2345 is
                                // stored as 1.234 and 1.2355 as 1.236.
                                cmd9.Parameters.AddWithValue("@ilosc", Math.Round(Convert.ToDecimal(dgvAdded.Rows[e.RowIndex].Cells["ilość"].FormattedValue.ToString()), 3));
                                cmd9.Parameters.AddWithValue("@mag", textSymbolZlec.Text);
                                cmd9.ExecuteNonQuery();
                                conn9.Close();
                            }
                        }
                        catch
                        { 
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd fifo: " + ex.Message);
                    }
                }
                // Reached both after FIFO and when the FIFO conditions are false, so the totals
                // refresh for every added row not stopped earlier.
                podsumowanie();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For a goods row added outside loading, this marks the grid changed and moves the current
        /// cell to the new row's Ilość. It then recalculates prices from net or gross, depending on
        /// chLiczOdNetto, except for dok_typ 14, and finally runs the FIFO step.
        /// </summary>
        private void dgvTowary_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {            
            if (wczytuje)
                return;
            
            zmianyGridTowary = true;
            // Clearing CurrentCell first ends any edit on the previous cell before the new row's
            // cell becomes current.
            dgvTowary.CurrentCell = null;
            dgvTowary.CurrentCell = dgvTowary.Rows[e.RowIndex].Cells["Ilość"];

            if (dok_typ != "14")
            {
                if (chLiczOdNetto.Checked)
                {
                    fvCenaNettoZmiana();
                    fvCenaNettoPoZmiana();
                }
                else
                {
                    fvCenaBruttoZmiana();
                    fvCenaBruttoPoZmiana();
                }
            }

            RowsAddedFifo(e, dgvTowary);
        }

        /// <summary>
        /// Unlike the goods handler, this has no wczytuje check and no price recalculation. Because
        /// RowsAddedFifo already calls podsumowanie on its main path, the totals can be computed
        /// twice.
        /// </summary>
        private void dgvMaterialy_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            RowsAddedFifo(e, dgvMaterialy);

            zmianyGridTowary = true;
            podsumowanie();
        }

        /// <summary>
        /// Any removal, including the one made by the FIFO stock check, marks the grid as changed
        /// and refreshes the totals.
        /// </summary>
        private void dgvTowary_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            zmianyGridTowary = true;
            podsumowanie();
        }

        /// <summary>
        /// Any selection other than the "Udziel rabatu" placeholder opens the Rabat dialog, placed
        /// 160 px left of and 110 px above the cursor and labelled with the chosen mode. Resetting
        /// the text to the placeholder at the end fires this handler again, but it then does
        /// nothing.
        /// </summary>
        private void cbRabatNanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRabatNanies.Text != "Udziel rabatu")
            {
                Rabat r = new Rabat();
                r.Location = new Point(Cursor.Position.X - 160, Cursor.Position.Y - 110);
                r.label1.Text = cbRabatNanies.Text;

                r.ShowDialog();

                decimal rabat;

                if (r.DialogResult == DialogResult.OK)
                {
                    // wczytuje stays true through the loop, so the handlers that check it
                    // (RowsAdded and podsumowanieMaterialy) skip their per-row work until the flag
                    // is cleared below.
                    wczytuje = true;
                    rabat = r.nrRabat.Value;

                    foreach (DataGridViewRow r4 in dgvTowary.Rows)
                    {
                        if (r.label1.Text == "Rabat na wszystko")
                        {
                            // Each matching row is made current, and an edit is begun and ended on
                            // its Rabat cell before fvRabatZmiana is called without a row
                            // argument.
                            dgvTowary.CurrentCell = null;
                            dgvTowary.CurrentCell = r4.Cells["Rabat"];
                            dgvTowary.BeginEdit(true);
                            dgvTowary.EndEdit();

                            // The discount is written as text: "n2" formatting, any '.' turned
                            // into ',', and non-breaking spaces removed. For example, 1234.5 under
                            // a culture that groups thousands with a non-breaking space becomes
                            // "1234,50".
                            r4.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                            fvRabatZmiana();
                        }
                        else if (r.label1.Text == "Rabat na usługi")
                        {
                            // This check runs inside the loop, so with an empty grid no message
                            // appears. On a standard-mode setting, the method resets the flag, the
                            // combo and the totals, then exits before any row changes.
                            if (Properties.Settings.Default.programStandard)
                            {
                                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                                wczytuje = false;
                                cbRabatNanies.Text = "Udziel rabatu";
                                podsumowanie();
                                return;
                            }

                            // Services mode changes only rows whose R is "U" or "J".
                            if (r4.Cells["R"].Value.ToString() == "U" || r4.Cells["R"].Value.ToString() == "J")
                            {
                                dgvTowary.CurrentCell = null;
                                dgvTowary.CurrentCell = r4.Cells["Rabat"];
                                dgvTowary.BeginEdit(true);
                                dgvTowary.EndEdit();

                                r4.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                                fvRabatZmiana();
                            }
                        }
                        else if (r.label1.Text == "Rabat na towary")
                        {
                            if (Properties.Settings.Default.programStandard)
                            {
                                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                                wczytuje = false;
                                cbRabatNanies.Text = "Udziel rabatu";
                                podsumowanie();
                                return;
                            }

                            // Goods mode changes only rows whose R is "T".
                            if (r4.Cells["R"].Value.ToString() == "T")
                            {
                                dgvTowary.CurrentCell = null;
                                dgvTowary.CurrentCell = r4.Cells["Rabat"];
                                dgvTowary.BeginEdit(true);
                                dgvTowary.EndEdit();

                                r4.Cells["Rabat"].Value = rabat.ToString("n2").Replace(".", ",").Replace("\u00A0", "");

                                fvRabatZmiana();
                            }
                        }
                    }
                }
                // Also reached when the Rabat dialog is cancelled, so the combo always returns to
                // the placeholder.
                wczytuje = false;
                cbRabatNanies.Text = "Udziel rabatu";
                podsumowanie();
            }
        }

        /// <summary>
        /// Loads the current materials row into the modal TowarWstaw dialog. On OK or Yes, it
        /// writes the edited values back with a new id and recomputes the net prices and values
        /// from gross ÷ vat.
        /// </summary>
        private void materialPopraw()
        {
            // With dok_rodzaj "-1", no editing takes place, matching the FIFO early return.
            if (dok_rodzaj == "-1")
                return;

            // Commits any pending cell edit so the FormattedValue reads below include it.
            dgvMaterialy.EndEdit();
            TowarWstaw towarWstaw = new TowarWstaw();

            towarWstaw.textTwSymbol.Text = dgvMaterialy.CurrentRow.Cells["Symbol"].FormattedValue.ToString();
            towarWstaw.textTwId.Text = dgvMaterialy.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
            towarWstaw.textRodzaj.Text = dgvMaterialy.CurrentRow.Cells["R"].FormattedValue.ToString();
            towarWstaw.textTwNazwa.Text = dgvMaterialy.CurrentRow.Cells["Nazwa"].FormattedValue.ToString();
            towarWstaw.textTwOpis.Text = dgvMaterialy.CurrentRow.Cells["Opis towaru"].FormattedValue.ToString();
            towarWstaw.textTwOpisNasz.Text = dgvMaterialy.CurrentRow.Cells["Opis nasz"].FormattedValue.ToString();
            towarWstaw.textOpisUkryty.Text = dgvMaterialy.CurrentRow.Cells["Opis ukryty"].FormattedValue.ToString();
            towarWstaw.mechanikWybor = dgvMaterialy.CurrentRow.Cells["Mechanik"].FormattedValue.ToString();

            towarWstaw.Kalkulacyjna.Text = dgvMaterialy.CurrentRow.Cells["Koszt szt."].FormattedValue.ToString();
            towarWstaw.vat.Text = dgvMaterialy.CurrentRow.Cells["vat"].FormattedValue.ToString();
            towarWstaw.textTwVatId.Text = dgvMaterialy.CurrentRow.Cells["vatid"].FormattedValue.ToString();
            towarWstaw.laVatSymbol.Text = dgvMaterialy.CurrentRow.Cells["VAT "].FormattedValue.ToString();
            towarWstaw.ilosc.Text = dgvMaterialy.CurrentRow.Cells["ilość"].FormattedValue.ToString();
            towarWstaw.cenaBezRabatu.Text = dgvMaterialy.CurrentRow.Cells["cena brutto"].FormattedValue.ToString();
            towarWstaw.rabat.Text = dgvMaterialy.CurrentRow.Cells["rabat"].FormattedValue.ToString();

            // Only "J" rows let the name and description be edited in the dialog.
            if (dgvMaterialy.CurrentRow.Cells["R"].Value.ToString() == "J")
            {
                towarWstaw.textTwNazwa.ReadOnly = false;
                towarWstaw.textTwOpis.ReadOnly = false;
            }

            // For these three document types, the cost field is locked. They are the same types
            // that RowsAddedFifo excludes.
            if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501")
            {
                towarWstaw.Kalkulacyjna.Enabled = false;
            }

            towarWstaw.ShowDialog();


            if (towarWstaw.DialogResult == DialogResult.OK || towarWstaw.DialogResult == DialogResult.Yes)
            {
                // A 15-digit timestamp: two-digit year, month, day, hour, minute, second and three
                // millisecond digits.
                string rtime = DateTime.Now.ToString("yyMMddHHmmssfff");
                string zlcID = zl_id;

                // The materials row receives this timestamp as its new id; towarPopraw does not
                // reassign the id.
                dgvMaterialy.CurrentRow.Cells["id"].Value = rtime;
                dgvMaterialy.CurrentRow.Cells["tw_id"].Value = towarWstaw.textTwId.Text;
                dgvMaterialy.CurrentRow.Cells["R"].Value = towarWstaw.textRodzaj.Text;
                dgvMaterialy.CurrentRow.Cells["Symbol"].Value = towarWstaw.textTwSymbol.Text;
                dgvMaterialy.CurrentRow.Cells["nazwa"].Value = towarWstaw.textTwNazwa.Text;

                dgvMaterialy.CurrentRow.Cells["ilość"].Value = towarWstaw.ilosc.Value.ToString("n3").Replace("\u00A0", "");
                // Net price = undiscounted gross ÷ vat factor; for example, 24.60 ÷ 1.23 gives
                // 20.00.
                dgvMaterialy.CurrentRow.Cells["cena netto"].Value = (towarWstaw.cenaBezRabatu.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["vat"].Value = towarWstaw.vat.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["vatid"].Value = towarWstaw.textTwVatId.Text;
                dgvMaterialy.CurrentRow.Cells["VAT "].Value = towarWstaw.laVatSymbol.Text;

                dgvMaterialy.CurrentRow.Cells["cena brutto"].Value = towarWstaw.cenaBezRabatu.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["rabat"].Value = towarWstaw.rabat.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena netto po"].Value = (towarWstaw.cenaPoRabacie.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena brutto po"].Value = towarWstaw.cenaPoRabacie.Value.ToString("n2").Replace("\u00A0", "");

                dgvMaterialy.CurrentRow.Cells["mechanik"].Value = towarWstaw.cbmechanik.Text;
                dgvMaterialy.CurrentRow.Cells["opis nasz"].Value = towarWstaw.textTwOpisNasz.Text;
                dgvMaterialy.CurrentRow.Cells["opis ukryty"].Value = towarWstaw.textOpisUkryty.Text;
                dgvMaterialy.CurrentRow.Cells["opis towaru"].Value = towarWstaw.textTwOpis.Text;

                // The discounted gross price is first rounded to 2 decimals through its "n2" text
                // and then multiplied. For example, 12.30 × 2 = 24.60 gross, and ÷ 1.23 gives
                // 20.00 net.
                dgvMaterialy.CurrentRow.Cells["wartość netto"].Value = (Convert.ToDecimal(towarWstaw.cenaPoRabacie.Value.ToString("n2")) * towarWstaw.ilosc.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["wartość brutto"].Value = (Convert.ToDecimal(towarWstaw.cenaPoRabacie.Value.ToString("n2")) * towarWstaw.ilosc.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["koszt szt."].Value = towarWstaw.Kalkulacyjna.Value.ToString("n2").Replace("\u00A0", "");
            }
            // Runs whether or not the dialog was confirmed.
            podsumowanie();
        }
        /// <summary>
        /// Works like materialPopraw but for dgvTowary. It adds a title suffix for dok_typ 14 and
        /// keeps the row id. After writing back, it either takes the net figures from the dialog
        /// (dok_typ 14) or reruns the net- or gross-based price recalculation.
        /// </summary>
        private void towarPopraw()
        {
            if (dok_rodzaj == "-1")
                return;

            dgvTowary.EndEdit();
            TowarWstaw towarWstaw = new TowarWstaw();
            if (dok_typ == "14")
            {
                towarWstaw.Text += " - VAT marża";
            }

            towarWstaw.textTwSymbol.Text = dgvTowary.CurrentRow.Cells["Symbol"].FormattedValue.ToString();
            towarWstaw.textTwId.Text = dgvTowary.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
            towarWstaw.textRodzaj.Text = dgvTowary.CurrentRow.Cells["R"].FormattedValue.ToString();
            towarWstaw.textTwNazwa.Text = dgvTowary.CurrentRow.Cells["Nazwa"].FormattedValue.ToString();
            towarWstaw.textTwOpis.Text = dgvTowary.CurrentRow.Cells["Opis towaru"].FormattedValue.ToString();
            towarWstaw.textTwOpisNasz.Text = dgvTowary.CurrentRow.Cells["Opis nasz"].FormattedValue.ToString();
            towarWstaw.textOpisUkryty.Text = dgvTowary.CurrentRow.Cells["Opis ukryty"].FormattedValue.ToString();
            towarWstaw.mechanikWybor = dgvTowary.CurrentRow.Cells["Mechanik"].FormattedValue.ToString();

            towarWstaw.Kalkulacyjna.Text = dgvTowary.CurrentRow.Cells["Koszt szt."].FormattedValue.ToString();
            towarWstaw.vat.Text = dgvTowary.CurrentRow.Cells["vat"].FormattedValue.ToString();
            towarWstaw.textTwVatId.Text = dgvTowary.CurrentRow.Cells["vatid"].FormattedValue.ToString();
            towarWstaw.laVatSymbol.Text = dgvTowary.CurrentRow.Cells["VAT "].FormattedValue.ToString();
            towarWstaw.ilosc.Text = dgvTowary.CurrentRow.Cells["ilość"].FormattedValue.ToString();
            towarWstaw.cenaBezRabatu.Text = dgvTowary.CurrentRow.Cells["cena brutto"].FormattedValue.ToString();
            towarWstaw.rabat.Text = dgvTowary.CurrentRow.Cells["rabat"].FormattedValue.ToString();

            if (dgvTowary.CurrentRow.Cells["R"].Value.ToString() == "J")
            {
                towarWstaw.textTwNazwa.ReadOnly = false;
                towarWstaw.textTwOpis.ReadOnly = false;
            }

            if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501")
            {
                towarWstaw.Kalkulacyjna.Enabled = false;
            }

            towarWstaw.ShowDialog();


            if (towarWstaw.DialogResult == DialogResult.OK || towarWstaw.DialogResult == DialogResult.Yes)
            {
                string rtime = DateTime.Now.ToString("yyMMddHHmmssfff");
                string zlcID = zl_id;

                dgvTowary.CurrentRow.Cells["tw_id"].Value = towarWstaw.textTwId.Text;
                dgvTowary.CurrentRow.Cells["R"].Value = towarWstaw.textRodzaj.Text;
                dgvTowary.CurrentRow.Cells["Symbol"].Value = towarWstaw.textTwSymbol.Text;
                dgvTowary.CurrentRow.Cells["nazwa"].Value = towarWstaw.textTwNazwa.Text;

                dgvTowary.CurrentRow.Cells["ilość"].Value = towarWstaw.ilosc.Value.ToString("n3").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["cena netto"].Value = (towarWstaw.cenaBezRabatu.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["vat"].Value = towarWstaw.vat.Value.ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["vatid"].Value = towarWstaw.textTwVatId.Text;
                dgvTowary.CurrentRow.Cells["VAT "].Value = towarWstaw.laVatSymbol.Text;

                dgvTowary.CurrentRow.Cells["cena brutto"].Value = towarWstaw.cenaBezRabatu.Value.ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["rabat"].Value = towarWstaw.rabat.Value.ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["cena netto po"].Value = (towarWstaw.cenaPoRabacie.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["cena brutto po"].Value = towarWstaw.cenaPoRabacie.Value.ToString("n2").Replace("\u00A0", "");

                dgvTowary.CurrentRow.Cells["mechanik"].Value = towarWstaw.cbmechanik.Text;
                dgvTowary.CurrentRow.Cells["opis nasz"].Value = towarWstaw.textTwOpisNasz.Text;
                dgvTowary.CurrentRow.Cells["opis ukryty"].Value = towarWstaw.textOpisUkryty.Text;
                dgvTowary.CurrentRow.Cells["opis towaru"].Value = towarWstaw.textTwOpis.Text;

                dgvTowary.CurrentRow.Cells["wartość netto"].Value = (Convert.ToDecimal(towarWstaw.cenaPoRabacie.Value.ToString("n2")) * towarWstaw.ilosc.Value / towarWstaw.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["wartość brutto"].Value = (Convert.ToDecimal(towarWstaw.cenaPoRabacie.Value.ToString("n2")) * towarWstaw.ilosc.Value).ToString("n2").Replace("\u00A0", "");
                dgvTowary.CurrentRow.Cells["koszt szt."].Value = towarWstaw.Kalkulacyjna.Value.ToString("n2").Replace("\u00A0", "");

                // For dok_typ 14, the net columns come from the dialog's cenaBezRabatuNetto and
                // not from gross ÷ vat. Net value is that price × quantity with no discount; for
                // example, 50.00 × 2 = 100.00.
                if (dok_typ == "14")
                {
                    dgvTowary.CurrentRow.Cells["cena netto"].Value = towarWstaw.cenaBezRabatuNetto.Value.ToString("n2").Replace("\u00A0", "");
                    dgvTowary.CurrentRow.Cells["cena netto po"].Value = towarWstaw.cenaBezRabatuNetto.Value.ToString("n2").Replace("\u00A0", "");
                    dgvTowary.CurrentRow.Cells["wartość netto"].Value = (towarWstaw.cenaBezRabatuNetto.Value * towarWstaw.ilosc.Value).ToString("n2").Replace("\u00A0", "");
                }
                else
                {
                    // Other types rerun the same recalculation pair as dgvTowary_RowsAdded, chosen
                    // by chLiczOdNetto.
                    if (chLiczOdNetto.Checked)
                    {
                        fvCenaNettoZmiana();
                        fvCenaNettoPoZmiana();
                    }
                    else
                    {
                        fvCenaBruttoZmiana();
                        fvCenaBruttoPoZmiana();
                    }
                }
            }
            podsumowanie();
        }
        
        // TOWARY POPRAW
        private void dgvTowary_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks have RowIndex -1, and a read-only grid blocks editing.
            if (e.RowIndex < 0 || dgvTowary.ReadOnly)
                return;

            towarPopraw();
        }

        // AUTO WYDRUK WYDRUKUJ PO ZAŁĄCZENIU
        private void chDrukujKlient_CheckedChanged(object sender, EventArgs e)
        {
            // Stores chDrukuj's state, not the sender's, and Save persists it for the next
            // session.
            Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie = chDrukuj.Checked;
            Properties.Settings.Default.Save();
        }
        // INSTYKT ILOŚĆ
        private void chInstynktIlosc_CheckedChanged(object sender, EventArgs e)
        {
            // Persisted immediately, so the choice survives closing the form.
            Properties.Settings.Default.OknoSprzedazFVInstynktIlosc = chInstynktIlosc.Checked;
            Properties.Settings.Default.Save();
        }

        // INSTYKT ILOŚĆ I INNA SZTUKA
        private void chInstynktIloscInnaSzt_CheckedChanged(object sender, EventArgs e)
        {
            // Persisted immediately, like the other checkbox settings.
            Properties.Settings.Default.OknoSprzedazFVInstynktIloscInnaSzt = chInstynktIloscInnaSzt.Checked;
            Properties.Settings.Default.Save();
        }

        // EMAIL KLIENTA DO PRZESYŁKI
        private void pcEmail_Click(object sender, EventArgs e)
        {
            // If reading either field throws, the empty defaults are used, so the link opens with
            // an empty recipient or subject.
            string email = "";
            string tytul = "";
            try
            {
                email = textEmail.Text;
                tytul = lbZlecNrPelny.Text;
            }
            catch { }
            // The address and subject are joined into the mailto link as-is, without encoding, and
            // passed to Process.Start.
            Process.Start("mailto:" + email + "?subject=" + tytul);
        }
    }
}
