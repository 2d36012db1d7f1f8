/*
 * Saves the document edited on this form when its save button is clicked. The handler first runs
 * checks and dialogs on form fields: MPP, due date, target branch, forced per-product
 * descriptions, percentage split, original number, customer, deposits, payment form and change. It
 * returns without writing when one of them fails or is cancelled. It then opens one connection and
 * transaction, rewrites the position rows from the goods and materials grids and checks their
 * count. Header, cash and card settlements, parent links and VAT rows are built from text
 * templates held in form controls and committed together. Follow-up updates, prompts and dialogs
 * run after the commit, and the form closes with DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;

namespace Program {			
	public partial class fv : System.Windows.Forms.Form {		
        /// <summary>
        /// Each failed check or cancelled dialog either returns or drops through an else branch
        /// before anything reaches the database. The fields it reads and sets are shared with the
        /// rest of the form: dok_id, dok_typ, dok_rodzaj, dodawanie, zl_id, zl_idy, polacz and the
        /// two status strings. Only the success path at the end sets DialogResult to OK and closes
        /// the form.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {            
            // The chFZk checked-changed handler is called directly with null sender and arguments,
            // ahead of every check, so whatever it sets is current before chFZk.Checked is read
            // later for the <dok_podtyp> value.
            chFZk_CheckedChanged(null, null); // sprawdza zamiana czy na koszty
            // The MPP check runs only for a new document with manual MPP switched off and at least
            // one goods row. Only a Cancel answer from sprawdzMpp stops the save; any other result
            // lets the method carry on.
            if ( dodawanie && !reczneMpp && dgvTowary.Rows.Count > 0 )
            {
                if (sprawdzMpp() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            // dok_status1 fills <dok_status> of the main header, and dok_status2 fills it in the
            // mirrored header written for type 502. For a selected value of "10" the mirror gets
            // "0". For any other value, for example "20", both headers get the same value.
            if (cbStatus.SelectedValue.ToString() == "10") // jeżeli status dokumenty wystawiony
            {
                dok_status1 = cbStatus.SelectedValue.ToString(); // w dokumencie
                dok_status2 = "0"; // w dokumencieMPK
            }
            else
            {
                dok_status1 = cbStatus.SelectedValue.ToString(); // w dokumencie
                dok_status2 = cbStatus.SelectedValue.ToString(); // w dokumencieMPK
            }

            // Only the date parts are compared, so a due date on the same day passes whatever its
            // time. A due date on the 10th against an issue date on the 15th is moved to the 15th
            // and a tooltip explains the change, but the save is not stopped.
            if (dtPlatnoscTermin.Value.Date < dtFvWystawienia.Value.Date)
            {
                dtPlatnoscTermin.Value = dtFvWystawienia.Value;
                toolTip1.ToolTipTitle = "Zmieniono termin płatności";
                toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error; toolTip1.Show("Termin zapłaty musi być równy lub większy od daty wystawienia", dtPlatnoscTermin, dtPlatnoscTermin.Width, 0, 5000); 
            }

            // Collects extra SQL produced before the write phase, such as the deposit-settlement
            // update. It is appended to the positions batch so it runs inside the same
            // transaction, and it stays empty when no deposits are settled.
            string zapytanie = "";
            
            dgvTowary.EndEdit();//zakonczono edycję ostatniej pozycji, bo nie zapisywalo sie gdy edytowano komórke i zapisywano bez opuszczenia ze zmiana pola
            // The flag is raised and podsumowanie is called only after EndEdit, so anything it
            // derives from the goods grid sees the cell that was still being edited. The total
            // labels read later for the header are therefore taken after this point.
            zmianyGridTowary = true;
            podsumowanie();

            // jeżeli po kliknięciu odbiór gotowy dopalnia wszystkie pozycje wartość 1
            if (chMenNalProw.Checked)
            {
                // The akord select-all handler runs with null arguments before validation, so its
                // changes become part of what is saved. Focus is then put back on the save button.
                btAkordZaznaczAll_Click(null, null);
                btZapisz.Select();
            }

            // For type 502 the target branch in cbMmDoOdzialu must differ from the
            // ProgramSymbolZlec setting and must not be the dashed placeholder entry. Its text
            // later becomes the mirrored document's numbering series and the main header's link
            // number.
            if (dok_typ == "502" ) { if (Properties.Settings.Default.ProgramSymbolZlec == cbMmDoOdzialu.Text || cbMmDoOdzialu.Text == "---------" ){ toolTip1.ToolTipTitle = "Błąd:"; toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error; toolTip1.Show("Oddział docelowy musi być inny niż źródłowy", cbMmDoOdzialu, cbMmDoOdzialu.Width, 0, 5000); return; } }

            // sprawdza czy wymuszony opis nasz itd.
            if (dgvTowary.Rows.Count > 0 && (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "2010" || dok_typ == "501" || dok_typ == "20"))
            {
                // Per-product parameters can make the two description cells mandatory. The check
                // applies only when the goods grid has rows and dok_typ is one of the six listed
                // types. An exception anywhere inside it ends the check, and the save continues.
                try
                {
                    string id = "";
                    foreach (DataGridViewRow row in dgvTowary.Rows)
                    {
                        // Only rows of kind T or U are checked. Their tw_id values are gathered
                        // into a comma list; ids 5 and 9 give "5,9,", and the trailing comma is
                        // trimmed before the list is used in the IN clause.
                        if (row.Cells["R"].Value.ToString() == "T" || row.Cells["R"].Value.ToString() == "U")
                        {
                            id += row.Cells["tw_id"].Value.ToString() + ",";
                        }
                    }
                    // With no T or U rows the list is empty after trimming, and no query is made.
                    if (id.TrimEnd(',') != "")
                    {
                        using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(polacz))
                        {
                            sqlCon.Open();
                            System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select * from [zenvodor_wyp__towaryParametry] where twp_twid in (" + id.TrimEnd(',') + ")", sqlCon);
                            DataTable dt = new DataTable();
                            sda.Fill(dt);
                            sqlCon.Close();
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    foreach (DataGridViewRow row2 in dgvTowary.Rows)
                                    {
                                        // Rows are matched by comparing ids as text, so several
                                        // grid rows for the same product are each checked against
                                        // that product's parameters.
                                        if (row["twp_twid"].ToString() == row2.Cells["tw_id"].Value.ToString())
                                        {
                                            // A parameter value of "1" together with a blank or
                                            // whitespace-only cell shows the 1-based position,
                                            // symbol and name, then returns from the whole
                                            // handler. Only the first offending row is therefore
                                            // reported per click.
                                            if (row["twp_opis"].ToString() == "1" && row2.Cells["Opis nasz"].Value.ToString().Trim() == "")
                                            {
                                                MessageBox.Show("Wymuszony \"Opis nasz\" do pozycji:\r\n\r\nPoz.: " + (row2.Index + 1) + ". " + row2.Cells["Symbol"].Value.ToString() + " | " + row2.Cells["Nazwa"].Value.ToString() + "\r\n\r\nUzupełnij pole - Opis nasz.", "Pole: Opis nasz - wymuszone", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                                            }
                                            if (row["twp_opisukryty"].ToString() == "1" && row2.Cells["Opis ukryty"].Value.ToString().Trim() == "")
                                            {
                                                MessageBox.Show("Wymuszony \"Opis ukryty\" do pozycji:\r\n\r\nPoz.: " + (row2.Index + 1) + ". " + row2.Cells["Symbol"].Value.ToString() + " | " + row2.Cells["Nazwa"].Value.ToString() + "\r\n\r\nUzupełnij pole - Opis ukryty.", "Pole: Opis ukryty - wymuszone", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                catch { }

            }

            // The checks in this if/else-if chain exclude each other: only the first failing one
            // is shown, and the save runs only in the final else. A split of 60 and 30 gives 90
            // and blocks saving, while an empty split of 0 is accepted.
            if (sumProc != 100 && sumProc != 0) 
            {
                toolTip1.ToolTipTitle = "Błąd:"; 
                toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;toolTip1.Show("Suma procentów w zakładce \"Wykonali zlecenie\" \r\nmusi równać się 100% lub 0%\r\nWypełnij poprawnie zakładkę \"Wykonali zlecenie\"", btZapisz, btZapisz.Width, 0, 5000);
            
            }
            else if (textNrOryginalu.Visible && textNrOryginalu.Text.Trim() == "")
            {
                // Reached only when the original-number box is visible and holds nothing but
                // whitespace. Focus moves to the box and nothing is saved.
                toolTip1.ToolTipTitle = "Błąd:"; 
                toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;toolTip1.Show("Podaj nr oryginału", textNrOryginalu, textNrOryginalu.Width, 0, 5000);
                textNrOryginalu.Select();
            
            }
            else
            {
                // wersja standard - opcje dostępne tylko w wersji PRO
                if (Convert.ToInt16(dok_typ) > 999 && Properties.Settings.Default.programStandard == true)
                {
                    // In the standard edition, adding a document whose type is numerically above
                    // 999, for example 1010, is refused unless programWybrany holds the one exempt
                    // value. Editing an existing document of such a type is not blocked.
                    if (dodawanie && Properties.Settings.Default.programWybrany != "RestoZENVODOR")
                    {
                        MessageBox.Show("Opcje: \r\nZamówienia, Zakupy, Stany magazynowe\r\ndostępne w wersji PRO modułu Sprzedaż.");
                        return;
                    }
                }
                                
                if (Convert.ToDecimal(lRazemBrutto.Text.ToString()) < nrPlatnoscZaplaconoZadatek.Value)
                {
                    
                }

                // A blank customer symbol shows a message and opens the customer picker. The
                // document is not saved in this click even after a customer is chosen, so the user
                // has to click save again.
                if (lbSymbol.Text.Trim() == "")
                {
                    MessageBox.Show("Wybierz Klienta");
                    btOdbiorca_Click(null, null);
                }
                // wiele form płatności
                else if(wieleFormPlatnosci && typMnemonik.Contains("kr"))
                {
                    // The multiple-payment mode combined with a mnemonic containing "kr" is
                    // refused, and nothing is saved.
                    MessageBox.Show("Zmień formę płatności na inną niż: Wiele form płatności");
                }
                else
                {
                // jezeli zadatki -> automatyczne rozliczenie
                // toAktualizacja zapytać, jeżeli anuluj nie zapisuj dokumentu
                if (dok_typ == "10" || dok_typ == "15" || dok_typ == "19")
                {
                    // Open deposits for the customer are rows marked as deposits, with direction
                    // 1, whose ro_dokid points at no existing document. A database error in this
                    // lookup is swallowed, and the save goes on without offering settlement.
                    try
                    {
                        using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(polacz))
                        {
                            sqlCon.Open();                            
                            System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select * from zenvodor_wyp_rozliczenia where ro_zadatek=1 and ro_kierunek=1 and ro_dokid not in (select dok_id from zenvodor_wyp_dokumenty)" +                                                                                            "and ro_khid=" + textKhId.Text + " ", sqlCon);
                            DataTable dt = new DataTable();
                            sda.Fill(dt);
                            sqlCon.Close();
                            if (dt.Rows.Count > 0)
                            {
                                // Answering No saves without settling. Answering Yes and then
                                // cancelling the deposit dialog aborts the whole save.
                                if (MessageBox.Show("Uwaga!!!\r\nIstnieją nierozliczone zadatki czy rozliczyć?", "Zadatki", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    fvZadatki zadatki = new fvZadatki();
                                    zadatki.khid = textKhId.Text;
                                    // The dialog may settle at most the gross total less the
                                    // deposit already entered; a total of 1000.00 with 200.00
                                    // entered allows 800.00. lRazemBrutto is parsed with the
                                    // current culture's number format.
                                    zadatki.maxKwota = Convert.ToDecimal(lRazemBrutto.Text.ToString()) - nrPlatnoscZaplaconoZadatek.Value;
                                    zadatki.Size = Properties.Settings.Default.OknoRaportKasowyZadatki;
                                    zadatki.ShowDialog();
                                    if (zadatki.DialogResult == DialogResult.OK)
                                    {
                                        // The settled amount is added to the deposit field, and
                                        // the chosen row ids, passed as a comma list in laID, are
                                        // queued to point at dok_id. The update only runs later
                                        // inside the positions batch, so a later abort, such as a
                                        // cancelled change dialog, leaves those deposits open.
                                        nrPlatnoscZaplaconoZadatek.Value += Convert.ToDecimal(zadatki.laZadatkiRozlicz.Text);
                                        zapytanie += "\r\n update zenvodor_wyp_rozliczenia set ro_dokid=" + dok_id + "  where ro_id in(" + zadatki.laID.Text + ") \r\n"; 
                                    }
                                    else
                                    { return; }
                                }

                            }

                        }

                    }
                    catch { }
                    // ustawianie cnktrolek 
                    decimal gotnow = 0;
                    decimal karnow = 0;
                    decimal przenow = 0;

                    // odejmuje zadatki z zaplaczono
                    if (cbPlatnosc.Text.Contains("Gotówka"))
                    {
                        // The deposit is taken from the field that matches the payment form. Forms
                        // are matched by substring, in this order: cash reduces the cash paid,
                        // transfer or multiple forms reduce the remaining amount, and card reduces
                        // the card paid. For cash of 1000.00 with a 200.00 deposit, 800.00
                        // remains, and that figure is what the cash settlement row records.
                        nrPlatnoscZaplacono.Value = nrPlatnoscZaplacono.Value - nrPlatnoscZaplaconoZadatek.Value;
                        gotnow = nrPlatnoscZaplacono.Value;
                    }
                    else if (cbPlatnosc.Text.Contains("Przelew") || cbPlatnosc.Text.Contains("Wiele"))
                    {
                        nrPlatnoscPozostaje.Value = nrPlatnoscPozostaje.Value - nrPlatnoscZaplaconoZadatek.Value;
                        przenow = nrPlatnoscZaplacono.Value;
                    }
                    else if (cbPlatnosc.Text.Contains("Karta"))
                    {
                        nrPlatnoscZaplaconoKarta.Value = nrPlatnoscZaplaconoKarta.Value - nrPlatnoscZaplaconoZadatek.Value;
                        karnow = nrPlatnoscZaplacono.Value;
                    }

                    #region // wiele form płatności
                    // The payment-choice dialog appears only for a new document with
                    // chPlatnoscWybor ticked and a form that is exactly cash, exactly card, or any
                    // text containing "Wiele". OK copies the chosen form back. Any other result
                    // keeps the current form, and the save continues.
                    if (dodawanie && chPlatnoscWybor.Checked == true && (cbPlatnosc.Text == "Gotówka" || cbPlatnosc.Text == "Karta płatnicza" ||  cbPlatnosc.Text.Contains("Wiele")))
                    {
                        
                        fvPlatnosc platnosc = new fvPlatnosc();
                        platnosc.cbPlatnosc.Text = cbPlatnosc.Text;
                        platnosc.ShowDialog();
                        if (platnosc.DialogResult == DialogResult.OK)
                        { cbPlatnosc.Text = platnosc.cbPlatnosc.Text; }
                    }
                    #endregion
                    #region // reszta mała
                    // The change dialog shows only for a new cash document with chResztaMala
                    // ticked and dok_rodzaj other than "-1". It is seeded with the cash amount
                    // left after the deposit was subtracted. Closing it without OK aborts the
                    // save.
                    if (cbPlatnosc.Text == "Gotówka" && chResztaMala.Checked == true && dodawanie && dok_rodzaj != "-1")
                    {
                        fvResztaMala reszta = new fvResztaMala();
                        reszta.nrGotowka.Value = nrPlatnoscZaplacono.Value;
                        // Selects the first nine characters of the quantity box's text and then
                        // focuses it, so typing replaces the value shown.
                        reszta.nrIlosc.Select(0, 9);
                        reszta.nrIlosc.Select();
                        reszta.ShowDialog();
                        if (reszta.DialogResult != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    #endregion
                }

                // The positions batch is opened with a T-SQL TRY block that is closed further
                // down, so an error in any of its statements goes to the CATCH branch.
                string dodaj = "begin try ";

                using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(polacz)) 
                {
                    sqlCon.Open(); 
                    // weryfikacja numeru oryginału
                    try
                    {
                        // Duplicate original numbers are checked only for types 1010, 1020 and
                        // 1501 when adding. Spaces are removed on both sides, so "AB 12" and
                        // "AB12" count as the same, and the current dok_id is excluded. The dialog
                        // defaults to No, which closes the connection and aborts. A query error
                        // skips the check.
                        if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501")
                        {
                            if (textNrOryginalu.Text != "" && dodawanie == true)
                            {
                                System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select dok_nrOryginalu from zenvodor_wyp_dokumenty where REPLACE(dok_nrOryginalu,' ','')=@nrOryginalu and dok_id<>" + dok_id, sqlCon);
                                sda.SelectCommand.Parameters.AddWithValue("@nrOryginalu", textNrOryginalu.Text.Replace(" ",""));
                                DataTable dt = new DataTable();
                                sda.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    if (MessageBox.Show("Istnieje dokumnet o takim nr: " + textNrOryginalu.Text + "\r\n Czy dodać ponownie?", "Sprawdzenie nr oryginału", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                                    {
                                        sqlCon.Close(); return;
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // Every exception from here to the end of the save lands in the outer catch.
                    // It shows the message and leaves the form open, without setting DialogResult,
                    // so the user can try again.
                    try
                    {
                        // dodaj/usun > towary
                        dodaj = dodaj + " delete from [zenvodor_wyp_dokumentyPozycje] where [dokp_dokid]=" + dok_id;
                        // Positions are rewritten, not merged. All rows of dok_id are deleted
                        // first, then one filled copy of the rPozycjeDodaj template is appended
                        // per goods row, with dokp_lp set to the 1-based grid index.
                        foreach (DataGridViewRow row in dgvTowary.Rows)
                        {                            
                            // Text placeholders are wrapped in quotes with single quotes doubled,
                            // so it's becomes 'it''s'. Numbers come from FormattedValue with
                            // commas turned into dots and non-breaking spaces removed. For
                            // example, "1 234,50" with a non-breaking group separator becomes
                            // 1234.50. The Vat cell is read from Value rather than FormattedValue.
                            dodaj = dodaj + " " + rPozycjeDodaj.Text.Replace("<dokp_lp>", (row.Index + 1).ToString()).Replace("<dokp_id>", row.Cells["id"].Value.ToString()).Replace("<dokp_dokid>", dok_id).Replace("<dokp_twid>", row.Cells["tw_id"].Value.ToString()).Replace("<dokp_rodzaj>", "'" + row.Cells["R"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_material>", "'" + row.Cells["Mat."].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_ilosc>", row.Cells["Ilość"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNetto>", row.Cells["Cena Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_vat>", row.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBrutto>", row.Cells["Cena Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_rabat>", row.Cells["Rabat"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNettoPo>", row.Cells["Cena Netto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBruttoPo>", row.Cells["Cena Brutto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_mechanik>", "'" + row.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisNasz>", "'" + row.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisUkryty>", "'" + row.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_wartoscNetto>", row.Cells["Wartość Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_wartoscBrutto>", row.Cells["Wartość Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_kosztNetto>", row.Cells["Koszt szt."].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_Nazwa>", "'" + row.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_Opis>", "'" + row.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_vatid>", "'" + row.Cells["vatid"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_materialDlaZlpId>", "'" + row.Cells["dokp_materialDlaZlpId"].Value.ToString().Replace("'", "''") + "'");
                        }

                        // dodaj dodatkowo dokument do MMp
                        if (dok_typ == "502")
                        {
                            // For type 502 the same goods rows are written a second time for the
                            // mirrored document. Its rows are deleted under the negated id, then
                            // inserted with negated document and position ids, so dok_id 57 with
                            // position id 12 gives document -57 and position -12.
                            dodaj = dodaj + " delete from [zenvodor_wyp_dokumentyPozycje] where [dokp_dokid]=-" + dok_id;
                            foreach (DataGridViewRow row in dgvTowary.Rows)
                            {
                                // Apart from the minus signs on <dokp_id> and <dokp_dokid>, each
                                // row is filled from the same goods cells as in the loop above.
                                dodaj = dodaj + " " + rPozycjeDodaj.Text.Replace("<dokp_lp>", (row.Index+1).ToString()).Replace("<dokp_id>", "-"+row.Cells["id"].Value.ToString()).Replace("<dokp_dokid>", "-" +dok_id).Replace("<dokp_twid>", row.Cells["tw_id"].Value.ToString()).Replace("<dokp_rodzaj>", "'" + row.Cells["R"].Value.ToString().Replace("'","''") + "'").Replace("<dokp_material>", "'" + row.Cells["Mat."].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_ilosc>", row.Cells["Ilość"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNetto>", row.Cells["Cena Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_vat>", row.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBrutto>", row.Cells["Cena Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_rabat>", row.Cells["Rabat"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNettoPo>", row.Cells["Cena Netto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBruttoPo>", row.Cells["Cena Brutto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_mechanik>", "'" + row.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisNasz>", "'" + row.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisUkryty>", "'" + row.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_wartoscNetto>", row.Cells["Wartość Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_wartoscBrutto>", row.Cells["Wartość Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_kosztNetto>", row.Cells["Koszt szt."].Value.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_Nazwa>", "'" + row.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_Opis>", "'" + row.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_vatid>", "'" + row.Cells["vatid"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_materialDlaZlpId>", "'" + row.Cells["dokp_materialDlaZlpId"].Value.ToString().Replace("'", "''") + "'");                                
                            }
                        }
                        

                        // dodaj > materialy
                        foreach (DataGridViewRow row in dgvMaterialy.Rows)
                        {
                            // Materials rows go under the same dok_id as the goods. Their dokp_lp
                            // restarts at 1 because it uses the materials grid index, so goods and
                            // materials can share lp values.
                            dodaj = dodaj + " " + rPozycjeDodaj.Text.Replace("<dokp_lp>", (row.Index+1).ToString()).Replace("<dokp_id>", row.Cells["id"].Value.ToString()).Replace("<dokp_dokid>", dok_id).Replace("<dokp_twid>", row.Cells["tw_id"].Value.ToString()).Replace("<dokp_rodzaj>", "'" + row.Cells["R"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_material>", "'" + row.Cells["Mat."].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_ilosc>", row.Cells["Ilość"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNetto>", row.Cells["Cena Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_vat>", row.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBrutto>", row.Cells["Cena Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_rabat>", row.Cells["Rabat"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaNettoPo>", row.Cells["Cena Netto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_cenaBruttoPo>", row.Cells["Cena Brutto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_mechanik>", "'" + row.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisNasz>", "'" + row.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_opisUkryty>", "'" + row.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_wartoscNetto>", row.Cells["Wartość Netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_wartoscBrutto>", row.Cells["Wartość Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_kosztNetto>", row.Cells["Koszt szt."].Value.ToString().Replace(",", ".").Replace("\u00A0", "")).Replace("<dokp_Nazwa>", "'" + row.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_Opis>", "'" + row.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_vatid>", "'" + row.Cells["vatid"].Value.ToString().Replace("'", "''") + "'").Replace("<dokp_materialDlaZlpId>", "'" + row.Cells["dokp_materialDlaZlpId"].Value.ToString().Replace("'", "''") + "'"); 
                        }
                        // transakcję zatwierdza dopiero zapis nagłówka
                        dodaj += zapytanie;
                        // Closes the TRY opened at the start. On an error the CATCH rolls back,
                        // re-raises the original message at severity 16 and returns.
                        // ExecuteNonQuery then throws a SqlException that reaches the outer catch,
                        // so the header batch never runs.
                        dodaj += " end try " +
                                "    begin catch " +
                                "    rollback transaction " +
                                "   declare @bladPozycji nvarchar(4000) set @bladPozycji = ERROR_MESSAGE() raiserror('%s', 16, 1, @bladPozycji) " +
                                "   return " +
                                "    end catch ";

                        // The transaction starts only once the batch text is complete. The
                        // positions batch and the later header batch both run under it, and
                        // nothing is committed until both have succeeded.
                        SqlTransaction transakcja = sqlCon.BeginTransaction();
                        using (SqlCommand cmd = new SqlCommand(dodaj, sqlCon, transakcja))
                        {
                            cmd.ExecuteNonQuery();
                        // weryfikacja
                            try
                            {
                                // The count query runs on the same connection and must carry the
                                // open transaction, because SqlClient refuses commands without it
                                // while one is pending. The stored count for dok_id must equal
                                // goods rows plus materials rows, so 3 goods and 2 materials need
                                // 5. The negated mirror rows are not counted.
                                System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter("select COUNT(dokp_id) ile from [zenvodor_wyp_dokumentyPozycje] where dokp_dokid=" + dok_id, sqlCon);
                                sda.SelectCommand.Transaction = transakcja;
                                DataTable dt = new DataTable();
                                sda.Fill(dt);
                                // On a mismatch the method returns before Commit, and disposing
                                // the connection at the end of the using rolls the pending
                                // transaction back. button8 is disabled and the control box hidden
                                // before returning. A failure of this check itself is swallowed,
                                // and saving continues.
                                if (Convert.ToInt64(dt.Rows[0][0].ToString()) != (dgvTowary.Rows.Count + dgvMaterialy.Rows.Count))
                                {
                                    MessageBox.Show("Uwaga!!!\r\nPonów zapis dokumentu\r\n\r\nPoważny błąd zapisu pozycji zlecenia - Towary i materiały\r\nPozycje nie zostały zapisane!!!\r\nZgłoś sytuację serwisowi programu.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    button8.Enabled = false;
                                    this.ControlBox = false;
                                    return;
                                }
                            }
                            catch { }
                        }                        

                        // These three checkbox states become the literal text 0 or 1 that fills
                        // <dok_odNetto>, <dok_MPP> and <dok_podtyp> in both headers.
                        string liczOdNetto = "0";// odwrócone chLiczOdNetto dla kasy
                        if (chLiczOdNetto.Checked == true)
                        {  liczOdNetto = "1";}
                        
                        string reczneMpp_db = "0"; // MPP -> FK -> reczneMpp <- chMpp
                        if (chMpp.Checked == true)
                        { reczneMpp_db = "1"; }
                        
                        string fkzamianaNaKoszt = "0"; // true Koszt, fałsz - INVOICE FK -> cHFZKoszt <- chFZk
                        if(chFZk.Checked)
                        { fkzamianaNaKoszt = "1"; }

                        // automatyczna pochodzeniem
                        if (dok_typ == "502")
                        {
                            // For type 502 the main header's link fields point at the mirror:
                            // zl_id becomes the negated id, for example "-57", and zl_numer
                            // becomes the target branch. The mirror links back with dok_id and
                            // textSymbolZlec.
                            zl_id = "-" + dok_id;
                            zl_numer = cbMmDoOdzialu.Text;
                        }

                        // The insert template is used for a new document and the update template
                        // otherwise. Both are filled by the same Replace chains, so a placeholder
                        // that one template lacks simply leaves that call without effect.
                        dodaj = rNaglowekDodaj.Text;

                        // jeżeli dok nie dodany
                        if (dodawanie == false)
                        {
                            dodaj = rNaglowekPopraw.Text;
                        }
                        // Dates are written as quoted yyyyMMdd, which SQL Server reads the same
                        // way under any language setting. <dok_id>, <dok_typ>, <dok_rodzaj>,
                        // <dok_podtyp> and the status go in unquoted, so they must hold numeric
                        // text.
                        dodaj = dodaj
                            #region // dla wszystkich
                        .Replace("<dok_id>", dok_id)
                        .Replace("<dok_mnem>", "'" + typMnemonik + "'")
                        .Replace("<dok_typ>", dok_typ)
                        .Replace("<dok_podtyp>", fkzamianaNaKoszt)
                        .Replace("<dok_status>", dok_status1)
                        .Replace("<dok_rodzaj>", dok_rodzaj)
                        .Replace("<dok_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                        .Replace("<dok_dataWystawienia>", "'" + dtFvWystawienia.Value.ToString("yyyyMMdd") + "'")
                        .Replace("<dok_dataOtrzymania>", "'" + dtFvZakonczenia.Value.ToString("yyyyMMdd") + "'"); 
                            #endregion
                        // Document numbers are computed by SQL when the batch runs. The number is
                        // MAX(dok_nr)+1 within the same year, series, type and kind, or 1 when
                        // none exist, so a highest number of 41 gives 42. The full number repeats
                        // that subquery, converts it to text and appends lbZlecNrPelny with "Nr:
                        // (AUTO)" removed.
                        dodaj = dodaj
                            .Replace("<dok_nr>", "(select ISNULL( MAX(dok_nr),0)+1 from [zenvodor_wyp_dokumenty] where dok_rok='" + lbRok.Text + "' and dok_nrroz='" + textSymbolZlec.Text + "' and dok_typ=" + dok_typ + " and dok_rodzaj=" + dok_rodzaj + ")")
                            .Replace("<dok_nrroz>", "'" + textSymbolZlec.Text + "'")
                            .Replace("<dok_mc>", "'" + lbMc.Text + "'")
                            .Replace("<dok_rok>", "'" + lbRok.Text + "'")
                            .Replace("<dok_nrpelny>", "(select CONVERT(varchar(10), (select ISNULL( MAX(dok_nr),0)+1 from [zenvodor_wyp_dokumenty] where dok_rok='" + lbRok.Text + "' and dok_nrroz='" + textSymbolZlec.Text + "' and dok_typ=" + dok_typ + " and dok_rodzaj=" + dok_rodzaj + ")) +'" + lbZlecNrPelny.Text.Replace("Nr: (AUTO)", "") + "')");                              
                        // Text fields are quoted with single quotes doubled. <dok_pojid>,
                        // <dok_stolik>, <dok_katid>, <dok_doDokId> and <dok_OdbiorcaKhId> go in
                        // unquoted. Money labels get the same comma-to-dot and non-breaking-space
                        // conversion as the positions. The customer-report and service-description
                        // fields are always written as empty strings.
                        dodaj = dodaj
                                .Replace("<dok_khid>", "'" + textKhId.Text + "'")
                                .Replace("<dok_pojid>", textPojId.Text)
                                .Replace("<dok_zgloszenieklienta>", "''")
                                .Replace("<dok_opisserwisu>", "''")
                                .Replace("<dok_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'")
                                .Replace("<dok_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'")
                                .Replace("<dok_handlowiec>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                                .Replace("<dok_mechanik>", "'" + cbMechanik.Text.Replace("'", "''") + "'")
                                .Replace("<dok_telefon>", "'" + textZlTelefon.Text.Replace("'", "''") + "'")
                                .Replace("<dok_email>", "'" + textEmail.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne1>", "'" + textZlPw1.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne2>", "'" + textZlPw2.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne3>", "'" + textZlPw3.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne4>", "'" + textZlPw4.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne5>", "'" + textZlPw5.Text.Replace("'", "''") + "'")
                                .Replace("<dok_wlasne6>", "'" + textZlPw6.Text.Replace("'", "''") + "'")
                                .Replace("<dok_doDokId>", zl_id)
                                .Replace("<dok_doDokNrPelny>", "'" + zl_numer + "'")
                                .Replace("<dok_wartoscUslugiN>", lUslugiNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscUslugiB>", lUslugiBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscTowaryN>", lTowaryNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscTowaryB>", lTowaryBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscKosztN>", lKosztNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscKosztNtowary>", lKosztNettoTowar.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscKosztNuslugi>", lKosztNettoUslugi.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_zaplaconoForma>", "'" + cbPlatnosc.Text.ToString() + "'")
                                .Replace("<dok_zaplaconoGotowka>", nrPlatnoscZaplacono.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_zaplaconoGotowkaPo>", nrPlatnoscZaplaconoGotowkaPo.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_zaplaconoKarta>", nrPlatnoscZaplaconoKarta.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_zaplaconoPrzelew>", nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_zaplaconoPrzelewTermin>", "'" + dtPlatnoscTermin.Value.ToString("yyyyMMdd") + "'")                            
                                .Replace("<dok_odebral>", "'" + cbOdebral.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<dok_uwagiZlecenie>", "'" + textUwagiZlecenie.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<dok_nrOryginalu>", "'" + textNrOryginalu.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<dok_odNetto>", liczOdNetto)
                                .Replace("<dok_stolik>", stolik)
                                .Replace("<dok_katid>", cbKategoria.SelectedValue.ToString())
                                .Replace("<dok_wartoscNetto>", lRazemNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_wartoscBrutto>", lRazemBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<dok_cykliczna>", "'"+cbCykliczna.Text.Trim().Replace("'","''")+"'")
                                .Replace("<dok_OdbiorcaNazwa>", "'" + textOdbiorca2.Text.Trim().Replace("'", "''") + "'")
                                .Replace("<dok_OdbiorcaKhId>", textKhId2.Text.Trim().Replace("'", "''"))
                                .Replace("<dok_MPP>", reczneMpp_db);

                                // dokument dodatkowy bo dokument do Wewnetznego/Zewnetrzego
                                if (dok_typ == "502")
                                {
                                    // The mirror header is appended to the same string, and the
                                    // Replace chain runs over the whole text. This works because
                                    // every placeholder of the first header was already replaced,
                                    // so only the appended template's placeholders remain.
                                    dodaj = dodaj + " \r\n";
                                    if (dodawanie == true) {dodaj = dodaj + rNaglowekDodaj.Text; }
                                    if (dodawanie == false) { dodaj = dodaj + rNaglowekPopraw.Text; }
                                    // The mirror differs from the main header in its negated id,
                                    // mnemonic MMp, type 1502 and dok_status2. Its numbering
                                    // series is taken from cbMmDoOdzialu, and its full number has
                                    // the source series swapped for the target one. It links back
                                    // to dok_id and uses a fixed recurrence value.
                                    dodaj = dodaj
                                    .Replace("<dok_id>", "-" + dok_id)
                                    .Replace("<dok_mnem>", "'MMp'")
                                    .Replace("<dok_typ>", "1502")
                                    .Replace("<dok_podtyp>", fkzamianaNaKoszt)
                                    .Replace("<dok_status>", dok_status2)
                                    .Replace("<dok_rodzaj>", dok_rodzaj)
                                    .Replace("<dok_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                                    .Replace("<dok_dataWystawienia>", "'" + dtFvWystawienia.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<dok_dataOtrzymania>", "'" + dtFvZakonczenia.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<dok_nr>", "(select ISNULL( MAX(dok_nr),0)+1 from [zenvodor_wyp_dokumenty] where dok_rok='" + lbRok.Text + "' and dok_nrroz='" + cbMmDoOdzialu.Text + "' and dok_typ= 1502 and dok_rodzaj=" + dok_rodzaj + ")")
                                    .Replace("<dok_nrroz>", "'" + cbMmDoOdzialu.Text + "'")
                                    .Replace("<dok_mc>", "'" + lbMc.Text + "'")
                                    .Replace("<dok_rok>", "'" + lbRok.Text + "'")
                                    .Replace("<dok_nrpelny>", "(select CONVERT(varchar(10), (select ISNULL( MAX(dok_nr),0)+1 from [zenvodor_wyp_dokumenty] where dok_rok='" + lbRok.Text + "' and dok_nrroz='" + cbMmDoOdzialu.Text + "' and dok_typ= 1502 and dok_rodzaj=" + dok_rodzaj + ")) +'" + lbZlecNrPelny.Text.Replace("Nr: (AUTO)", "").Replace(textSymbolZlec.Text,cbMmDoOdzialu.Text) + "')")
                                    .Replace("<dok_khid>", "'" + textKhId.Text + "'")
                                    .Replace("<dok_pojid>", textPojId.Text)
                                    .Replace("<dok_zgloszenieklienta>", "''")
                                    .Replace("<dok_opisserwisu>", "''")
                                    .Replace("<dok_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_handlowiec>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_mechanik>", "'" + cbMechanik.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_telefon>", "'" + textZlTelefon.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_email>", "'" + textEmail.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne1>", "'" + textZlPw1.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne2>", "'" + textZlPw2.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne3>", "'" + textZlPw3.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne4>", "'" + textZlPw4.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne5>", "'" + textZlPw5.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_wlasne6>", "'" + textZlPw6.Text.Replace("'", "''") + "'")
                                    .Replace("<dok_doDokId>", dok_id)
                                    .Replace("<dok_doDokNrPelny>", "'" + textSymbolZlec.Text + "'")
                                    .Replace("<dok_wartoscUslugiN>", lUslugiNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscUslugiB>", lUslugiBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscTowaryN>", lTowaryNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscTowaryB>", lTowaryBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscKosztN>", lKosztNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscKosztNtowary>", lKosztNettoTowar.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscKosztNuslugi>", lKosztNettoUslugi.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_zaplaconoForma>", "'" + cbPlatnosc.Text.ToString() + "'")
                                    .Replace("<dok_zaplaconoGotowka>", nrPlatnoscZaplacono.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_zaplaconoGotowkaPo>", nrPlatnoscZaplaconoGotowkaPo.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_zaplaconoKarta>", nrPlatnoscZaplaconoKarta.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_zaplaconoPrzelew>", nrPlatnoscZaplaconoPrzelew.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_zaplaconoPrzelewTermin>", "'" + dtPlatnoscTermin.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<dok_odebral>", "'" + cbOdebral.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<dok_uwagiZlecenie>", "'" + textUwagiZlecenie.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<dok_nrOryginalu>", "'" + textNrOryginalu.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<dok_odNetto>", liczOdNetto)
                                    .Replace("<dok_stolik>", stolik)
                                    .Replace("<dok_katid>", cbKategoria.SelectedValue.ToString())
                                    .Replace("<dok_wartoscNetto>", lRazemNetto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_wartoscBrutto>", lRazemBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<dok_cykliczna>", "'Nigdy'")
                                    .Replace("<dok_OdbiorcaNazwa>", "'" + textOdbiorca2.Text.Trim().Replace("'", "''") + "'")
                                    .Replace("<dok_OdbiorcaKhId>", textKhId2.Text.Trim().Replace("'", "''"))
                                    .Replace("<dok_MPP>", reczneMpp_db);
                                }

                        // rozliczenie na gotówkę                      
                        // usuwa rz. płat gotówka, dodaje jeżeli nie ma przeszkód śr.plat | tylko dla rodzaju dok.= (1010, 1501 ....?)
                        if (Convert.ToInt16(dok_typ) < 2000 && dok_typ != "1501" && dok_typ != "501" && dok_typ != "1502" && dok_typ != "502" && dok_typ != "20" && dok_typ != "1020")
                        {
                            // Cash and card settlement rows are rebuilt only for types below 2000
                            // that are outside the excluded list. rtyp starts at 0, becomes 100
                            // for a non-zero cash amount and 300 for a non-zero card amount. With
                            // both non-zero it ends as 300, so @nr serves the card row while @nrg
                            // serves the cash row.
                            string rtyp = "0";
                            if (nrPlatnoscZaplacono.Value != 0)
                            { rtyp = "100"; }
                            if (nrPlatnoscZaplaconoKarta.Value != 0)
                            { rtyp = "300"; }

                            // Both numbers are declared before the delete so that an existing
                            // row's number is reused; a cash row numbered 7 is reinserted as 7.
                            // Without such a row, the next number is MAX+1 among rows whose ro_typ
                            // plus ro_kierunek equals the target sum, for the issue year and the
                            // ProgramSymbolZlec series. The delete then removes this document's
                            // cash and card rows in every case.
                            dodaj = dodaj + " declare @nr int " +
                            " set @nr = isnull((select ro_nr from [zenvodor_wyp_rozliczenia] where ro_typ in (" + rtyp + ") and ro_typ2=1 and ro_kierunek=" + ro_kierunek + " and ro_dokid=" + dok_id + ")," +
                                                    "(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where  ro_typ+(ro_kierunek)=" + rtyp + "+(" + ro_kierunek + ")" + "  and ro_rok=" + dtFvWystawienia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "')) " +
                            " declare @nrg int " +
                            " set @nrg = isnull((select ro_nr from [zenvodor_wyp_rozliczenia] where ro_typ in (100) and ro_typ2=1 and ro_kierunek=" + ro_kierunek + " and ro_dokid=" + dok_id + ")," +
                                                    "(select ISNULL( MAX(ro_nr),0)+1 from zenvodor_wyp_rozliczenia where  ro_typ+(ro_kierunek)=100+(" + ro_kierunek + ")" + "  and ro_rok=" + dtFvWystawienia.Value.ToString("yyyy") + " and ro_nrRoz='" + Properties.Settings.Default.ProgramSymbolZlec + "')) " +
                            " delete from [zenvodor_wyp_rozliczenia] where ro_typ in (100,300) and ro_typ2=1 and ro_kierunek=" + ro_kierunek + " and ro_dokid=" + dok_id ;

                            dodaj = dodaj + " ";

                            // The cash row is added only for a non-zero cash amount. <ro_id> is
                            // MAX(ro_id)+1, evaluated by SQL. The full number is @nrg followed by
                            // the series, month and year of the issue date separated by slashes,
                            // for example 31/<series>/<MM>/<yyyy>.
                            if (nrPlatnoscZaplacono.Value != 0)
                            {
                                // ro_wartoscPierwotna holds the document's gross total, while
                                // ro_splata holds only the cash paid. The title is placeholder
                                // text that is rewritten after the commit. The final Replace
                                // removes every "koniec" from the filled row, including any inside
                                // inserted user text.
                                dodaj = dodaj + rZapiszRozliczenia.Text
                                    .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                    .Replace("<ro_nr>", " @nrg")
                                    .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                    .Replace("<ro_mc>", "'" + dtFvWystawienia.Value.ToString("MM") + "'")
                                    .Replace("<ro_rok>", "'" + dtFvWystawienia.Value.ToString("yyyy") + "'")
                                    .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),@nrg)+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtFvWystawienia.Value.ToString("MM") + "/" + dtFvWystawienia.Value.ToString("yyyy") + "' )")
                                    .Replace("<ro_khid>", textKhId.Text)
                                    .Replace("<ro_dokid>", dok_id)
                                    .Replace("<ro_uwagi>", "''")
                                    .Replace("<ro_data>", "'" + dtFvWystawienia.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<ro_terminPlatnosci>", "'" + dtPlatnoscTermin.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<ro_typ>", "100")
                                    .Replace("<ro_typNazwa>", "'Gotówka'")
                                    .Replace("<ro_wartoscPierwotna>", lRazemBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<ro_splata>", nrPlatnoscZaplacono.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<ro_kierunek>", ro_kierunek)
                                    .Replace("<ro_tytulem>", "'nie uaktualniono'")
                                    .Replace("<ro_typ2>", "1")
                                    .Replace("<ro_typ2Nazwa>", "''")
                                    .Replace("<ro_wystawil>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                                    .Replace("<ro_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'")
                                .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString()).Replace("koniec", "");                                    
                            }

                            // The card row follows the cash row, with type 300, the name Karta,
                            // the card amount as the payment and @nr as its number.
                            if (nrPlatnoscZaplaconoKarta.Value != 0)
                            {
                                dodaj = dodaj + rZapiszRozliczenia.Text
                                    .Replace("<ro_id>", " (select ISNULL( MAX(ro_id),0)+1 from zenvodor_wyp_rozliczenia) ")
                                    .Replace("<ro_nr>", " @nr")
                                    .Replace("<ro_nrRoz>", "'" + Properties.Settings.Default.ProgramSymbolZlec + "'")
                                    .Replace("<ro_mc>", "'" + dtFvWystawienia.Value.ToString("MM") + "'")
                                    .Replace("<ro_rok>", "'" + dtFvWystawienia.Value.ToString("yyyy") + "'")
                                    .Replace("<ro_nrpelny>", "( select ''+CONVERT(varchar(10),@nr)+'/" + Properties.Settings.Default.ProgramSymbolZlec + "/" + dtFvWystawienia.Value.ToString("MM") + "/" + dtFvWystawienia.Value.ToString("yyyy") + "' )")
                                    .Replace("<ro_khid>", textKhId.Text)
                                    .Replace("<ro_dokid>", dok_id)
                                    .Replace("<ro_uwagi>", "''")
                                    .Replace("<ro_data>", "'" + dtFvWystawienia.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<ro_terminPlatnosci>", "'" + dtPlatnoscTermin.Value.ToString("yyyyMMdd") + "'")
                                    .Replace("<ro_typ>", "300")
                                    .Replace("<ro_typNazwa>", "'Karta'")
                                    .Replace("<ro_wartoscPierwotna>", lRazemBrutto.Text.Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<ro_splata>", nrPlatnoscZaplaconoKarta.Value.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                    .Replace("<ro_kierunek>", ro_kierunek)
                                    .Replace("<ro_tytulem>", "'nie uaktualniono'")
                                    .Replace("<ro_typ2>", "1")
                                    .Replace("<ro_typ2Nazwa>", "''")
                                    .Replace("<ro_wystawil>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                                    .Replace("<ro_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'")
                                .Replace("<ro_katid>", cbKategoria.SelectedValue.ToString()).Replace("koniec", "");
                            }
                        }

                        // ustawienie dok_ojcieczlec -> w resto
                        dodaj = dodaj + "\r\n" + " update [zenvodor_wyp_dokumenty] set [dok_ojciecId] = " + dok_id + " where dok_id in(" + zl_idy + ")" ;                        
                        // After the documents listed in zl_idy are linked to this one, two
                        // table-wide updates run. Any dok_ojciecId that is null or points at a
                        // missing document becomes -1, and dok_ojciecNumer is cleared under the
                        // same kind of condition. They affect every document in the table, not
                        // just this one.
                        dodaj = dodaj + " update [zenvodor_wyp_dokumenty] set [dok_ojciecId] = -1  where  (dok_ojciecId is null or dok_ojciecId not in (select dok_id from zenvodor_wyp_dokumenty )) and dok_ojciecId<>-1 ";// zabezpici dokumnet poboczne po usunieciu rodzica
                        dodaj = dodaj + " update [zenvodor_wyp_dokumenty] set [dok_ojciecNumer]='' where  (dok_ojciecNumer is null  or dok_ojciecId not in (select dok_id from zenvodor_wyp_dokumenty )) and [dok_ojciecNumer]<>''";// zabezpici dokumnet poboczne po usunieciu rodzica

                        dodaj = dodaj + "\r\n";
                        // usuń istniejący vat z rejVat
                        dodaj = dodaj + " delete from zenvodor_wyp_rejVat where rvat_dokid=" + dok_id;
                        dodaj = dodaj + "\r\n";
                        // dodaj vat na podstawie dgvVat                    
                        foreach (DataGridViewRow row in dgvVat.Rows)
                        {
                            // The VAT register is rebuilt the same way as the positions: this
                            // document's rows are deleted, and one INSERT is added per dgvVat row.
                            // Every value, vatid included, is taken from FormattedValue and
                            // converted to dot decimals.
                            dodaj = dodaj +
                                ("INSERT INTO [dbo].[zenvodor_wyp_rejVat]\r\n           " +
                                "([rvat_dokId]\r\n           ,[rvat_vatId]\r\n           " +
                                ",[rvat_procent]\r\n           ,[rvat_netto]\r\n           ,[rvat_vat]\r\n           ,[rvat_brutto])" +
                                "\r\n     VALUES\r\n           (<rvat_dokId>\r\n           ,<rvat_vatId>\r\n           " +
                                ",<rvat_procent>\r\n           ,<rvat_netto>\r\n           ,<rvat_vat>\r\n           ,<rvat_brutto>)")
                                .Replace("<rvat_dokId>", dok_id)
                                .Replace("<rvat_vatId>", row.Cells["vatid"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<rvat_procent>", row.Cells["procent"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<rvat_netto>", row.Cells["netto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<rvat_vat>", row.Cells["vat"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""))
                                .Replace("<rvat_brutto>", row.Cells["brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\u00A0", ""));
                        }
                        // The header, settlements, parent links and VAT rows run as one batch
                        // under the same transaction. This batch has no T-SQL CATCH, so an error
                        // surfaces as a SqlException here, Commit is skipped, and the outer catch
                        // reports it.
                        using (SqlCommand cmd = new SqlCommand(dodaj, sqlCon, transakcja))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        // Everything after the commit runs outside the transaction. A failure from
                        // here on leaves the saved document in the database while the outer catch
                        // keeps the form open.
                        transakcja.Commit();
                                                                                                                                    

                        // udostępnij płatność w finansach - edycja
                        if (Convert.ToInt16(dok_typ) < 2000)
                        {
                            // The settlement title is rebuilt from the committed header, because
                            // its numbers were computed only inside SQL. It is the mnemonic, a
                            // space, the original number for type 1010 or the full number
                            // otherwise, then the payment amount in brackets, for example "FV 42/A
                            // (800.00)".
                            using (SqlCommand cmd = new SqlCommand("update zenvodor_wyp_rozliczenia set ro_tytulem = (select dok_mnem + ' ' + case when dok_typ=1010 then dok_nrOryginalu else dok_nrpelny end  from zenvodor_wyp_dokumenty where dok_id =" + dok_id + " )+ ' ('+CONVERT(varchar(20), ro_splata, 0) +')'  where ro_typ in (100,300) and ro_typ2=1 and ro_dokid =" + dok_id, sqlCon))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // serwis ustaw status zlecenia
                        if (zeZlecenia)
                        {
                            // The closing date is set to today only while the order is not yet in
                            // status W for the current przeznaczenie setting, so later saves keep
                            // the first closing date. This statement must come before the status
                            // update, which would otherwise make its condition false.
                            string zap = " update zenvodor_wyp_SerZlecenia set  zl_datazamkniecia=CONVERT(date, getdate())  where zl_status<> (select zlecs_id from zenvodor_wyp__sl_zlecStatus where  zlecs_symbol= 'W' and zlecs_przeznaczenie='"+Properties.Settings.Default.programWybranyPrzeznaczenie+"') and zl_id=" + zl_id;

                            zap = zap + " update zenvodor_wyp_SerZlecenia set zl_dokid='" + dok_id + "' , zl_status=(select zlecs_id from zenvodor_wyp__sl_zlecStatus where zlecs_symbol= 'W' and zlecs_przeznaczenie='" + Properties.Settings.Default.programWybranyPrzeznaczenie  + "')" +
                            "  where zl_id=" + zl_id;
                            using (SqlCommand cmd = new SqlCommand(zap, sqlCon))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // update ceny ewidencyjne
                        if (dok_typ == "1010" || dok_typ == "1020" || dok_typ == "1501")
                        { 
                            // The purchase-price prompt appears only for types 1010, 1020 and 1501
                            // of kind "0" whose zDokumentuTyp is not "PZv " (with its trailing
                            // space).
                            if (dok_rodzaj=="0")
                            {
                                if (zDokumentuTyp != "PZv ")
                                {
                                    DialogResult doEwid = MessageBox.Show("Zaktualizować ceny ewidencyjne (zakupu) na towarach?", "Aktualizacja ceny ewidencyjnej", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                    if (doEwid == DialogResult.Yes)
                                    {
                                        // Each product found in this document's positions gets the
                                        // highest net-after-discount price among its positions
                                        // here; a product at 10.00 and 12.50 ends with 12.50. The
                                        // update reads the positions committed above.
                                        string doEw = "update zenvodor_wyp__towary set tw_cenaNettoEwidencyjna = " +
                                                      "(select  MAX(dokp_cenaNettoPo)  from zenvodor_wyp_dokumenty " +
                                                      "inner join zenvodor_wyp_dokumentyPozycje on dokp_dokid=dok_id where tw_id=dokp_twid and dok_id=" + dok_id + " group by dokp_twid) " +
                                                      "where tw_id in (select dokp_twid from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dok_id + ") ";
                                        SqlCommand cmd = new SqlCommand(doEw, sqlCon);
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }

                        // zaktualizuj Materialy do zlecenia z towarów
                        if (dok_typ == "10" || dok_typ == "15" || dok_typ == "19" || dok_typ == "20")
                        {
                            // dyskryminujWyb decides whether materials are regenerated from the
                            // goods. A new document always regenerates. For an edited one it
                            // depends on the first marker found in the setting: (++) yes, (--) no,
                            // (+-) only when the issue date is today, and (+?) yes for today or a
                            // prompt defaulting to No otherwise. No marker means no.
                            bool dyskryminujWyb = false;
                            try
                            {
                                if (dodawanie == true) { dyskryminujWyb = true; }
                                else
                                {
                                    // nowe - wczoraj - dzisiaj
                                    if (Properties.Settings.Default.programAktualizajaMaterialow.Contains("(++)") == true) { dyskryminujWyb = true; }
                                    // uzyspodnienie - wczoraj
                                    else if (Properties.Settings.Default.programAktualizajaMaterialow.Contains("(--)") == true) { dyskryminujWyb = false; }
                                    // wczoraj
                                    else if (Properties.Settings.Default.programAktualizajaMaterialow.Contains("(+-)") == true)
                                    {
                                        if (dtFvWystawienia.Value.Date == DateTime.Now.Date) { dyskryminujWyb = true; }
                                        else { dyskryminujWyb = false; }
                                    }
                                    // wczoraj pytanie
                                    else if (Properties.Settings.Default.programAktualizajaMaterialow.Contains("(+?)") == true)
                                    {
                                        if (dtFvWystawienia.Value.Date == DateTime.Now.Date) { dyskryminujWyb = true; }
                                        else
                                        {
                                            if (MessageBox.Show("Wybrana opcja: " + Properties.Settings.Default.programAktualizajaMaterialow + "\r\n" + "\r\n" + "Dokument z dnia wcześniejszego.\r\nCzy zaktualizować rozchód materiałów w oparciu o towary?", "Aktualizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                            { dyskryminujWyb = true; }
                                            else { dyskryminujWyb = false; }
                                        }
                                    }
                                    
                                }
                                // When chMaterialyPytanie is ticked, the answer to this prompt
                                // replaces whatever was decided above, for new and edited
                                // documents alike.
                                if (chMaterialyPytanie.Checked) 
                                {
                                    if (MessageBox.Show("Wybrana opcja: " + Properties.Settings.Default.programAktualizajaMaterialow + "\r\n" + "\r\n" + "Czy zaktualizować rozchód materiałów w oparciu o towary?", "Aktualizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    { dyskryminujWyb = true; }
                                    else { dyskryminujWyb = false; }
                                }
                                if (dyskryminujWyb)
                                {
                                    // mat do zlp - usun poprzednie jeżeli takie były
                                    string matdozlp = ("delete from zenvodor_wyp_dokumentyPozycje where dokp_dokid= " + " {dok_id} " + " and dokp_opisUkryty like '%(z Towarów)%'").Replace("{dok_id}", dok_id);
                                    // Regeneration first deletes positions whose hidden
                                    // description contains "(z Towarów)", then runs the
                                    // rMaterialyDoTowarow template with {dok_id} filled in. Errors
                                    // here are shown but do not stop the save from finishing.
                                    SqlCommand cmd1 = new SqlCommand(matdozlp, sqlCon);
                                    cmd1.ExecuteNonQuery();

                                    // mat do zlecenia - dodaj nowe jeżeli takie istnieją
                                    matdozlp = rMaterialyDoTowarow.Text.Replace("{dok_id}", dok_id);
                                    SqlCommand cmd2 = new SqlCommand(matdozlp, sqlCon);
                                    cmd2.ExecuteNonQuery();
                                }



                            }
                            catch (Exception error) { MessageBox.Show("Błąd zapisu materiałów z tabeli towary" + error.Message); }
                        }

                        

                        sqlCon.Close();

                        // publikuj na wwww
                        if (dok_typ == "2010" && dgvTowary.Rows.Count > 0 && chPublikujWww.Checked == true)
                        {
                            // Publishing happens only for type 2010 with at least one goods row
                            // and chPublikujWww ticked, and only after the connection is closed.
                            publikujNaWwwPanelZlecen();
                        }
                        // From here on the caller sees OK, even if the settlement dialog below is
                        // cancelled.
                        DialogResult = DialogResult.OK;

                        if (wieleFormPlatnosci == true && dodawanie == true)
                        {
                            // The settlement dialog runs only for a new document in
                            // multiple-payment mode whose mnemonic is in the listed set. Any other
                            // mnemonic skips it.
                            if (typMnemonik != "FV" && typMnemonik != "PA" && typMnemonik != "SI" && typMnemonik != "FZ" && typMnemonik != "FZk" && typMnemonik != "FVkr" && typMnemonik != "PAkr" && typMnemonik != "SIkr" && typMnemonik != "FZkr" && typMnemonik != "FZkkr" && typMnemonik != "FVM")
                            {
                                // NIC
                            }
                            else
                            {
                                fvRozlicz rozlicz = new fvRozlicz();
                                rozlicz.dok_id = dok_id;
                                rozlicz.wieleForm = wieleFormPlatnosci;
                                rozlicz.Size = Properties.Settings.Default.OknoFvRozlicz;
                                rozlicz.ShowDialog();
                                // A non-OK result only shows a reminder; the document stays saved
                                // and the form still closes.
                                if (rozlicz.DialogResult != DialogResult.OK)
                                {
                                    MessageBox.Show("Nie rozliczono dokumentu, rozlicz dokument po zapisie");
                                }
                            }

                        }

                        this.Close();

                    }
                    catch (Exception error) { MessageBox.Show("Błąd: Dokument zapisz: \r\n" + error.Message+"\r\nZacznij od zresetowania ustawień regionalnych w Panelu sterowania:\r\nPanel Seterowania\\Region i język\\Ustawienia dodatkowe\\kliknij \"Resetuj\" na wszystkich kartach"); }
                }
                }
            }


        }	
	}
}
