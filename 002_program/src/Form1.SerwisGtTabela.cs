/*
 * Refreshes the service-order grid dgvSerwisGt. TabelaSerwisZlecenia collects the filter controls
 * into a parameterized WHERE fragment, places it in the SQL template for the configured
 * integration mode, and fills the grid. It then reapplies column widths, order, font, frozen
 * column, sort and selection from saved settings and previous grid state, and runs the colouring
 * helpers. ListaParametrow turns quoted multi-select lists into parameter names for IN clauses,
 * and zamrozenie freezes a column band. The nieWykonuj flag is set for the duration of a refresh.
 * kolorowanie_sprzedaz colours the visible rows of a sales-document grid by document type and due
 * date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the grid for the current filters; zlecid selects the order to focus afterwards,
        /// and "0" means focus the first row. Grid state is read before the DataSource is replaced
        /// because rebinding discards the current row, sort and scroll position.
        /// </summary>
        private void TabelaSerwisZlecenia(string zlecid)
        {
            #region uprawnienia

            // Without this permission the "issued by" filter is locked to the logged-in user, so
            // such users only ever query their own orders.
            if (!uprawnieniaOdczt("91200096")) //brak uprawnien 
            {
                cbZlecWystawil.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                cbZlecWystawil.Enabled = false;
            }
            else
            {
                cbZlecWystawil.Enabled = true;
            }

            #endregion

            // Raised for the whole refresh and cleared at the end, so grid event handlers can tell
            // that the grid is being repopulated.
            nieWykonuj = true;

            // Scroll position, sort column, direction and current row index are saved here and
            // restored after the rebind.
            int firstRow = dgvSerwisGt.FirstDisplayedScrollingRowIndex;
            int rowId = 0;
            DataGridViewColumn columnGet = new DataGridViewColumn();
            System.ComponentModel.ListSortDirection sortD = ListSortDirection.Ascending;
            try
            {
                // SortedColumn is null when the grid is unsorted; columnGet then stays null and
                // the later re-sort throws and is silently skipped.
                columnGet = dgvSerwisGt.SortedColumn;
                if (dgvSerwisGt.SortOrder == System.Windows.Forms.SortOrder.Descending)
                {
                    sortD = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    sortD = System.ComponentModel.ListSortDirection.Ascending;
                }
                
            }
            catch
            {
            }

            try
            {
                // CurrentRow is null on an empty grid; the exception is swallowed and rowId stays
                // 0.
                rowId = dgvSerwisGt.CurrentRow.Index;
            }
            catch
            {
            }

            this.AktualizujPowiazaniaMale();

            // textPolaczenie collects " and ..." conditions that replace <where> in the template,
            // and parametry holds the matching SqlParameters; every user value goes through a
            // parameter rather than the SQL text.
            string textPolaczenie = "";
            List<SqlParameter> parametry = new List<SqlParameter>();
            
            textPolaczenie = textPolaczenie + " and zl_dataOtwarcia between @fDataOd and @fDataDo ";
            // Removing the dashes turns yyyy-MM-dd picker text into yyyyMMdd, the same compact
            // form the free-tier check further down uses for date literals.
            parametry.Add(new SqlParameter("@fDataOd", dtZlecOd.Text.Replace("-", "")));
            parametry.Add(new SqlParameter("@fDataDo", dtZlecDo.Text.Replace("-", "")));
            // The leading-space texts are the combo's "all" and "selected" entries, not real
            // status names; a real status is matched as a prefix with LIKE 'name%'.
            if (cbZlecStatus.Text != " Wszystkie")
            {
                if (cbZlecStatus.Text != " * Wybrane")
                {
                    textPolaczenie = textPolaczenie + " and s.zlecs_nazwa like @fStatus";
                    parametry.Add(new SqlParameter("@fStatus", cbZlecStatus.Text + "%"));
                }
                else
                {
                    // The selected statuses come from the text box as a quoted list after the
                    // "Wybrane: " label, and each value becomes its own @fStatusW0, @fStatusW1 ...
                    // parameter.
                    textPolaczenie = textPolaczenie + " and s.zlecs_nazwa in (" + ListaParametrow(tZlecStatusWybrane.Text.Replace("Wybrane: ", ""), "@fStatusW", parametry) + ")";
                }
            }
            
            if (cbZlecRodzaj.Text != " Wszystkie")
            {
                textPolaczenie = textPolaczenie + " and r.zlecr_nazwa = @fRodzaj";
                parametry.Add(new SqlParameter("@fRodzaj", cbZlecRodzaj.Text));
            }

            if (cbZlecPodTyp.Text != " Podtyp - Wszystkie")
            {
                textPolaczenie = textPolaczenie + " and pt.zlecrp_nazwa = @fPodTyp";
                parametry.Add(new SqlParameter("@fPodTyp", cbZlecPodTyp.Text));
            }

            // Simple mode matches the customer symbol exactly, on the column that fits the
            // configured integration mode.
            if (tZlecKlient.Text.Trim() != "" && !chZlecKlientZaawansowany.Checked)
            {
                parametry.Add(new SqlParameter("@fKlient", tZlecKlient.Text.Trim()));
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    textPolaczenie = textPolaczenie + " and kh_Symbol = @fKlient";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    textPolaczenie = textPolaczenie + " and podm.Sygnatura_PelnaSygnatura = @fKlient";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    textPolaczenie = textPolaczenie + " and kh_Symbol = @fKlient ";
                }
            }
            else if (tZlecKlient.Text.Trim() != "" && chZlecKlientZaawansowany.Checked)
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // Advanced mode concatenates the customer fields and matches with LIKE. Spaces
                    // become % so the words must appear in that order, and dashes are removed to
                    // match the dash-free NIP. Example: "ab 12-3" becomes "%ab%123%".
                    textPolaczenie = textPolaczenie + " and kh_Symbol+replace(adr_nip,'-','')+adr_Nazwa+adr_NazwaPelna+adr_kod+adr_Miejscowosc+adr_Ulica+kh_Symbol+replace(adr_nip,'-','')+adr_Nazwa+adr_NazwaPelna+adr_kod+adr_Miejscowosc+adr_Ulica like @fKlient ";
                    parametry.Add(new SqlParameter("@fKlient", "%" + tZlecKlient.Text.Trim().Replace(" ", "%").Replace("-", "") + "%"));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    textPolaczenie = textPolaczenie + " and podm.Sygnatura_PelnaSygnatura+podm.NazwaSkrocona+podm.NIP+podm.NIPSformatowany like @fKlient ";
                    parametry.Add(new SqlParameter("@fKlient", "%" + tZlecKlient.Text.Trim().Replace(" ", "%") + "%"));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    textPolaczenie = textPolaczenie + " and kh_Symbol+replace(kh_nip,'-','')+kh_nazwapelna+kh_ulica+kh_email+kh_telefon+kh_miasto+kh_Symbol+replace(kh_nip,'-','')+kh_nazwapelna+kh_ulica+kh_email+kh_telefon+kh_miasto like @fKlient ";
                    parametry.Add(new SqlParameter("@fKlient", "%" + tZlecKlient.Text.Trim().Replace(" ", "%").Replace("-", "") + "%"));
                }
            }

            if (tZlecPojazd.Text.Trim() != "")
            {
                // A leading "*" forces the broad vehicle search even when the advanced box is
                // unchecked. All asterisks are removed, but spaces are kept as typed here, unlike
                // the advanced branch.
                if (tZlecPojazd.Text.StartsWith("*"))
                {
                    textPolaczenie = textPolaczenie + " and poj_id in (select poj_id from zenvodor_wyp_pojazdy where poj_symbol+' '+replace(poj_nrrej,' ','')+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin + ' '+ poj_moc+' '+poj_symbol+' '+poj_nrrej+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin+ ' '+ poj_moc+' '+poj_symbol+' '+poj_nrrej+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin+ ' '+ poj_moc+ ' '+ poj_w1+ ' '+ poj_w2+ ' '+ poj_w3+ ' '+ poj_w4   like @fPojazd)";
                    parametry.Add(new SqlParameter("@fPojazd", "%" + tZlecPojazd.Text.Trim().Replace("*", "") + "%"));
                }
                else
                {
                    if (chZlecPojZaawansowany.Checked)
                    {
                        textPolaczenie = textPolaczenie + " and poj_id in (select poj_id from zenvodor_wyp_pojazdy where poj_symbol+' '+replace(poj_nrrej,' ','')+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin + ' '+ poj_moc+' '+poj_symbol+' '+poj_nrrej+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin+ ' '+ poj_moc+' '+poj_symbol+' '+poj_nrrej+' '+poj_marka+' '+poj_model+' '+poj_pojemnosc+' '+poj_nadwozie+' '+poj_vin+ ' '+ poj_moc+ ' '+ poj_w1+ ' '+ poj_w2+ ' '+ poj_w3+ ' '+ poj_w4   like @fPojazd)";
                        parametry.Add(new SqlParameter("@fPojazd", "%" + tZlecPojazd.Text.Trim().Replace(" ", "%") + "%"));
                    }
                    else
                    {
                        // Default vehicle filter is an exact match on the vehicle symbol.
                        textPolaczenie = textPolaczenie + " and poj_symbol = @fPojazd";
                        parametry.Add(new SqlParameter("@fPojazd", tZlecPojazd.Text.Trim()));
                    }
                }
            }

            
            // The four placeholder entries mean "no single value". The "* Brak" entries are mapped
            // to an empty string, so they match vehicles whose type is blank.
            if (cbZlecPojRodzaj.Text != " Rodzaj - Wszystkie" && cbZlecPojRodzaj.Text != " Grupa - Wszystkie" && cbZlecPojRodzaj.Text != " Rodzaj * Wybrane" && cbZlecPojRodzaj.Text != " Grupa * Wybrane")
            {
                textPolaczenie = textPolaczenie + " and poj_rodzaj = @fPojRodzaj";
                parametry.Add(new SqlParameter("@fPojRodzaj", cbZlecPojRodzaj.Text.Replace(" Grupa * Brak", "").Replace(" Rodzaj * Brak", "")));
            }
            // The multi-select type list is applied independently of the combo, so both conditions
            // can be active at once.
            if (tZlecRodzajWybrane.Text.Replace("Wybrane: ", "") != "")
            {
                // Distinct prefixes per list (@fStatusW, @fRodzajW, @fNadwozieW) keep the
                // generated parameter names unique within one command.
                textPolaczenie = textPolaczenie + " and poj_rodzaj in (" + ListaParametrow(tZlecRodzajWybrane.Text.Replace("Wybrane: ", ""), "@fRodzajW", parametry) + ") "; //rodzaje dla filtra
            }
            if (cbZlecPojNadwozie.Text != " Nadwozie - Wszystkie" && cbZlecPojNadwozie.Text != " Rodzaj - Wszystkie" && cbZlecPojNadwozie.Text != " Nadwozie * Wybrane" && cbZlecPojNadwozie.Text != " Rodzaj * Wybrane")
            {
                textPolaczenie = textPolaczenie + " and poj_nadwozie = @fPojNadwozie";
                parametry.Add(new SqlParameter("@fPojNadwozie", cbZlecPojNadwozie.Text.Replace(" Nadwozie * Brak", "").Replace(" Rodzaj * Brak", "")));
            }
            if (tZlecNadwozieWybrane.Text.Replace("Wybrane: ", "") != "")
            {
                textPolaczenie = textPolaczenie + " and poj_nadwozie in (" + ListaParametrow(tZlecNadwozieWybrane.Text.Replace("Wybrane: ", ""), "@fNadwozieW", parametry) + ") "; //rodzaje dla filtra
            }

            if (tZlecOddzial.Text.Trim() != "")
            {
                textPolaczenie = textPolaczenie + " and zl_nrroz = @fOddzial";
                parametry.Add(new SqlParameter("@fOddzial", tZlecOddzial.Text.Trim()));
            }

            if (tZlecNumer.Text.Trim() != "")
            {
                textPolaczenie = textPolaczenie + " and zl_nr = @fNumer";
                parametry.Add(new SqlParameter("@fNumer", tZlecNumer.Text.Trim()));
            }

            // "Without document" keeps orders with no linked document number. isnull maps a
            // missing zl_dokid to '-2' so such rows pass, while orders marked '-1' are excluded.
            if (chBezDok.Checked)
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    textPolaczenie = textPolaczenie + " and (dok_NrPelny is null  and isnull(zl_dokid,'-2') <>'-1')";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    textPolaczenie = textPolaczenie + " and (NumerWewnetrzny_PelnaSygnatura is null  and  isnull(zl_dokid,'-2') <>'-1') ";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // When any external warehouse link is configured, orders marked '-3' are also
                    // excluded; the template change below labels those same '-3' rows.
                    if ((Properties.Settings.Default.optimaPodmiot != "" && Properties.Settings.Default.optimaMagazynId > 0) || (Properties.Settings.Default.enovaPodmiot != "" && Properties.Settings.Default.enovaMagazynId > 0) || Properties.Settings.Default.wfmagPodmiot > 0)
                    {
                        textPolaczenie = textPolaczenie + " and (dok_NrPelny is null and isnull(zl_dokid,'-2') <>'-1' and isnull(zl_dokid,'-2') <>'-3' ) ";
                    }
                    else
                    {
                        textPolaczenie = textPolaczenie + " and (dok_NrPelny is null and isnull(zl_dokid,'-2') <>'-1') ";
                    }
                }
            }
            
            
            

            if (cbZlecWystawil.Text != " Wystawił - dowolny")
            {
                textPolaczenie = textPolaczenie + " and zl_handlowiec = @fWystawil";
                parametry.Add(new SqlParameter("@fWystawil", cbZlecWystawil.Text));
            }

            // This placeholder starts with two spaces. The value is trimmed and double spaces are
            // collapsed once, to match how names are stored.
            if (cbZlecProwadzacy.Text != "  Prowadzący - dowolny")
            {
                textPolaczenie = textPolaczenie + " and zl_mechanik = @fProwadzacy";
                parametry.Add(new SqlParameter("@fProwadzacy", cbZlecProwadzacy.Text.Trim().Replace("  ", " ")));
            }

            // The hint text shown in the empty box is ignored, so it is never searched as a value.
            if (tZlecInstynkt.Text.Trim() != "" && tZlecInstynkt.Text.Trim() != "zgłoszenie, opis, uwagi, pola własne")
            {
                textPolaczenie = textPolaczenie + " and zl_zgloszenieklienta+' '+zl_opisserwisu+' '+zl_telefon+' '+zl_Email+' '+zl_wlasne1+' '+zl_wlasne2+' '+zl_wlasne3+' '+zl_wlasne4+' '+zl_wlasne5+' '+zl_wlasne6+' '+zl_uwagi+' '+zl_uwagiukryte+' '+zl_nrpelny like @fInstynkt";
                parametry.Add(new SqlParameter("@fInstynkt", "%" + tZlecInstynkt.Text.Replace(" ", "%") + "%"));
            }

            if (textSerwisFiltrTowar.Text.Trim() != "")
            {
                // The "S#: " prefix means an exact item symbol: an order matches if any service or
                // material line carries that symbol.
                if (textSerwisFiltrTowar.Text.Trim().StartsWith("S#: "))
                {
                    textPolaczenie = textPolaczenie + " and zl_id in (select distinct * from (\r\nselect distinct zlp_zlid from zenvodor_wyp_SerZleceniaPozycje  where isnull(zlp_Symbol,'')=@fTowar\r\nunion all\r\nselect distinct zlp_zlid from zenvodor_wyp_SerZleceniaPozycjeMaterial  where isnull(zlp_Symbol,'')=@fTowar\r\n)aa) ";
                    parametry.Add(new SqlParameter("@fTowar", textSerwisFiltrTowar.Text.Trim().Replace("S#: ", "")));
                }
                else
                {
                    // Otherwise, a free-text LIKE over symbol, name and descriptions of both line
                    // tables, with isnull so a null field does not blank out the whole
                    // concatenation.
                    textPolaczenie = textPolaczenie + " and zl_id in (select distinct * from (\r\nselect zlp_zlid from zenvodor_wyp_SerZleceniaPozycje where isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'') like @fTowar\r\nunion all\r\nselect zlp_zlid from zenvodor_wyp_SerZleceniaPozycjeMaterial where isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'') like @fTowar\r\n)aa ) ";
                    parametry.Add(new SqlParameter("@fTowar", "%" + textSerwisFiltrTowar.Text.Trim().Replace(" ", "%") + "%"));
                }
            }
            dgvSerwisGt.RowTemplate.Height = Properties.Settings.Default.oknoZleceniaSerwisWysokoscWierszy;

            using (SqlConnection koncontTabela = new SqlConnection(polacz))
            {
                koncontTabela.Open();

                // The query template is taken from a different text control for each integration
                // mode; the first assignment is the default.
                string szukana1 = rZleceniaSerwisGT.Text;
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    szukana1 = rZleceniaSerwisNEXO.Text;
                }
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    szukana1 = rZleceniaSerwisValraNex.Text;
                    if (Properties.Settings.Default.optimaPodmiot != "" && Properties.Settings.Default.optimaMagazynId > 0)
                    {
                        // Swaps a marker comment in the template for an extra CASE branch that
                        // labels orders with zl_dokid '-3' in the output text.
                        szukana1 = rZleceniaSerwisValraNex.Text.Replace("-- wypisano w optimie", "when zl_dokid ='-3' then +CHAR(13) + CHAR(10)+'***** Wypisano w Optimie' ");
                    }
                }
                
                // The inserted text closes a quote, adds a zl_program comparison and reopens a
                // quote, so the <przeznaczenie> placeholder must sit inside a quoted literal in
                // the template.
                szukana1 = szukana1.Replace("<przeznaczenie>", Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + " ").Replace("<where>", textPolaczenie);
                if (chZlecDataZamkniecia.Checked)
                {
                    // Applied to the whole query text, so it also retargets the date condition
                    // built at the top of this method onto the closing date.
                    szukana1 = szukana1.Replace("zl_dataOtwarcia between", "zl_dataZamkniecia between");
                }
                try
                {
                    try
                    {
                        // Freezes column 0 of the previous binding before the rebind; this throws
                        // harmlessly when the grid has no columns yet.
                        zamrozenie(dgvSerwisGt.Columns[0]);
                        dgvSerwisGt.Refresh();
                    }
                    catch
                    {
                    }
                    SqlDataAdapter tabelaSDA = new SqlDataAdapter(szukana1, koncontTabela);
                    tabelaSDA.SelectCommand.Parameters.AddRange(parametry.ToArray());
                    DataTable dataTablaTowar = new DataTable();
                    tabelaSDA.Fill(dataTablaTowar);
                    dgvSerwisGt.DataSource = dataTablaTowar;
                }
                catch (Exception prz)
                {
                    // On a query error the method returns before layout, selection and nieWykonuj
                    // are restored.
                    MessageBox.Show("blad tabeli zleceń f875b \r\n"+prz.Message);
                    return;
                }
                    
                // Widths are stored as a ';' list indexed by column Index. A width below 7 hides
                // the column, except "Numer". The first missing or unparsable entry stops the
                // loop, and the remaining columns keep their defaults.
                string[] wyszerkosc = Properties.Settings.Default.tabelaZleceniaSerwis.Split(';');
                foreach (DataGridViewColumn columnSZ in dgvSerwisGt.Columns)
                {
                    try
                    {
                        columnSZ.Width = Convert.ToInt16(wyszerkosc[columnSZ.Index]);
                        if (Convert.ToInt16(wyszerkosc[columnSZ.Index]) < 7 && columnSZ.Name != "Numer")
                        {
                            columnSZ.Visible = false;
                        }
                    }
                    catch
                    {
                        break;
                    }
                } 

                // Display order is restored the same way, and stops at the first bad entry.
                string[] wysindex = Properties.Settings.Default.tabelaZleceniaSerwisKolejnosc.Split(';');
                foreach (DataGridViewColumn columnSZ in dgvSerwisGt.Columns)
                {
                    try
                    {
                        columnSZ.DisplayIndex = Convert.ToInt16(wysindex[columnSZ.Index]);
                    }
                    catch
                    {
                        break;
                    }
                }
                
                try
                {
                    dgvSerwisGt.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaZleceniaSerwisCzcionka;
                    dgvSerwisGt.DefaultCellStyle.Font = Properties.Settings.Default.tabelaZleceniaSerwisCzcionka;
                }
                catch
                {
                }

                try
                {
                    // The frozen column index comes from settings. Freezing a grid column also
                    // freezes every column displayed to its left.
                    zamrozenie(dgvSerwisGt.Columns[Properties.Settings.Default.oknoZleceniaSerwisKolumnaZamrozona]);
                }
                catch
                {
                }
                koncontTabela.Close();
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    dgvSerwisGt.Columns["pojazd"].HeaderText = "Urządzenie";
                    dgvSerwisGt.Columns["Zgłoszenie"].HeaderText = "Zgłoszenie klienta";
                }
                
                foreach (DataGridViewColumn columnFormatDGV in dgvSerwisGt.Columns)
                {
                    columnFormatDGV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    columnFormatDGV.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;

                    // Helper columns that carry ids, colour keys and raw numbers for other code
                    // stay in the table but are hidden.
                    if (columnFormatDGV.Name == "zl_id" || columnFormatDGV.Name == "Koszt" || columnFormatDGV.Name == "Telefon" || columnFormatDGV.Name == "E-mail" || columnFormatDGV.Name == "KolorZamow" || columnFormatDGV.Name == "kolorTermin" || columnFormatDGV.Name == "zl_nr" || columnFormatDGV.Name == "zl_szpieg" || columnFormatDGV.Name == "nr")
                    {
                        columnFormatDGV.Visible = false;
                    }
                    
                    if (columnFormatDGV.Name == "Usługi Brutto" || columnFormatDGV.Name == "Towary Brutto" || columnFormatDGV.Name == "Razem Brutto")
                    {
                        columnFormatDGV.DefaultCellStyle.BackColor = Color.GhostWhite;
                    }
                    
                    if (columnFormatDGV.Name == "Numer")
                    {
                        columnFormatDGV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }

                    if (columnFormatDGV.Name == "Usługi Netto" || columnFormatDGV.Name == "Towary Netto" || columnFormatDGV.Name == "Razem Netto" || columnFormatDGV.Name == "Usługi Brutto" || columnFormatDGV.Name == "Towary Brutto" || columnFormatDGV.Name == "Razem Brutto")
                    {
                        columnFormatDGV.DefaultCellStyle.Format = "n2";
                        columnFormatDGV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        // Money columns get totals from suma only when visible and when column
                        // summing is enabled.
                        if (columnFormatDGV.Visible && Properties.Settings.Default.filtrySumowanieKolumn)
                        {
                            suma(false, columnFormatDGV, dgvSerwisGt, false, true);
                        }
                        columnFormatDGV.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                    }

                    if (columnFormatDGV.Name == "Stan")
                    {
                        columnFormatDGV.DefaultCellStyle.Format = "n3";
                        columnFormatDGV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (columnFormatDGV.Name == "Klient" || columnFormatDGV.Name == "Pojazd" || columnFormatDGV.Name == "Telefon E-mail" || columnFormatDGV.Name == "Uwagi" || columnFormatDGV.Name == "Prowadzący" || columnFormatDGV.Name == "Zgłoszenie")
                    {
                        columnFormatDGV.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }
                }

                try
                {
                    // The rebind created new column objects, so the saved sort is reapplied by
                    // looking up the old column's name.
                    dgvSerwisGt.Sort(dgvSerwisGt.Columns[columnGet.Name], sortD);
                }
                catch
                {
                }
                if (zlecid != "0")
                {
                    bool zaznaczSie = false;
                    foreach (DataGridViewRow rw in dgvSerwisGt.Rows)
                    {
                        // Looks for the requested order by its hidden zl_id and makes its Numer
                        // cell current, which also scrolls it into view and loads its details.
                        if (rw.Cells["zl_id"].Value.ToString() == zlecid)
                        {
                            try
                            {
                                dgvSerwisGt.FirstDisplayedScrollingRowIndex = firstRow;
                            }
                            catch
                            {
                            }
                            
                            dgvSerwisGt.CurrentCell = rw.Cells["Numer"];
                            szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                            zaznaczSie = true;
                            break;
                        }
                    }
                    if (zaznaczSie==false)
                    {
   
                        try
                        {
                            try
                            {
                                dgvSerwisGt.FirstDisplayedScrollingRowIndex = firstRow;
                            }
                            catch
                            {
                            }
                            // Falls back to the previous row position. When rowId is not below the
                            // last index, it steps one row back; for example, with 10 rows and
                            // rowId 9 it selects row 8. Any failure leaves no details loaded.
                            if (dgvSerwisGt.Rows.Count - 1 > rowId)
                            {
                                dgvSerwisGt.CurrentCell = dgvSerwisGt.Rows[rowId].Cells["Numer"];
                            }
                            else
                            {
                                dgvSerwisGt.CurrentCell = dgvSerwisGt.Rows[rowId - 1].Cells["Numer"];
                            }
                            szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else if(dgvSerwisGt.Rows.Count>0) //else z ifa
                {
                    dgvSerwisGt.CurrentCell = dgvSerwisGt.Rows[0].Cells["Numer"];
                    szczegolyZlecenia(dgvSerwisGt.CurrentRow.Cells["zl_id"].Value.ToString());
                }

                // Colouring passes run in this order, so a later pass can override colours set by
                // an earlier one.
                if (Properties.Settings.Default.tabelaZleceniaSerwisKolor)
                {
                    kolorowanie_zlecenia(dgvSerwisGt);
                }

                if (Properties.Settings.Default.filtryKolorPoTerminie)
                {
                    kolorTermin(dgvSerwisGt);
                }

                if (Properties.Settings.Default.filtryKolorTyp)
                {
                    kolorTyp(dgvSerwisGt, "T", zlecKolorTypDT);
                }

                if (Properties.Settings.Default.filtryKolorTypPod)
                {
                    kolorTyp(dgvSerwisGt, "pT", zlecKolorTypPodDT);
                }
                

                dgvSerwisGt.Refresh();

                //licznik rekordow
                laLicznik.Text = "Ilość:\r\n"+dgvSerwisGt.Rows.Count.ToString();

                if (Properties.Settings.Default.tabelaZleceniaSerwisLewa1)
                {
                    // Re-runs the left-panel handler directly with null sender and args, so that
                    // panel follows the new grid contents.
                    cbLewaSerwis_SelectedIndexChanged(null, null);
                }
                // Restores the saved height of the lower panel row only when it differs.
                if (Properties.Settings.Default.oknoSerwisDolnaWysokosc != tableLayoutPanel2.RowStyles[3].Height)
                {
                    tableLayoutPanel2.RowStyles[3].Height = Properties.Settings.Default.oknoSerwisDolnaWysokosc;
                }
                // In the "free" mode, counts orders opened in the current calendar month. More
                // than 50 blocks the program once, with the blokada flag preventing a repeated
                // message. Errors are ignored.
                if (blokadaInternet == "free")
                {
                    try
                    {
                        DateTime nowMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        // Last day of the month is the first day of the next month minus one day,
                        // e.g. day 1 to day 30 for a 30-day month, compared as yyyyMMdd text.
                        DateTime nowMonth_koniec = nowMonth.AddMonths(1).AddDays(-1);
                        koncontTabela.Open();
                        SqlDataAdapter tabelaSDA = new SqlDataAdapter("select * from zenvodor_wyp_SerZlecenia where zl_dataOtwarcia between '" + nowMonth.ToString("yyyyMMdd") + "' and '" + nowMonth_koniec.ToString("yyyyMMdd") + "'", koncontTabela);
                        DataTable dataTablaTowar = new DataTable();
                        tabelaSDA.Fill(dataTablaTowar);
                        if (dataTablaTowar.Rows.Count > 50 && blokada == false)
                        {
                            blokada = true;
                            MessageBox.Show("Niestety przekroczono ilość wystawionych dokumentów w jednym miesiącu.\r\nIlość dokumentów dla wersji Free wynosi 50 szt.");
                            blokadaProgram();
                            demoKoniec = true;
                        }
                    }
                    catch
                    { }

                }
                
            }
            nieWykonuj = false;
        }

        private static string ListaParametrow(string lista, string prefiks, List<SqlParameter> parametry)
        {
            List<string> nazwy = new List<string>();
            int i = 0;
            while (i < lista.Length)
            {
                if (lista[i] != '\'')
                {
                    i++;
                    continue;
                }
                System.Text.StringBuilder wartosc = new System.Text.StringBuilder();
                i++;
                while (i < lista.Length)
                {
                    if (lista[i] == '\'')
                    {
                        if (i + 1 < lista.Length && lista[i + 1] == '\'')
                        {
                            wartosc.Append('\'');
                            i += 2;
                            continue;
                        }
                        i++;
                        break;
                    }
                    wartosc.Append(lista[i]);
                    i++;
                }
                // Names are numbered by position in this call only, so callers must pass different
                // prefixes when several lists share one command.
                string nazwa = prefiks + nazwy.Count;
                nazwy.Add(nazwa);
                parametry.Add(new SqlParameter(nazwa, wartosc.ToString()));
            }
            return string.Join(",", nazwy);
        }

        /// <summary>
        /// Marks a row or column as frozen and replaces its whole default cell style with one whose
        /// only setting is a WhiteSmoke background.
        /// </summary>
        private void zamrozenie(System.Windows.Forms.DataGridViewBand dgvZamroz)
        {
            dgvZamroz.Frozen = true;
            DataGridViewCellStyle dgvStyleColumnZamroz = new DataGridViewCellStyle();
            dgvStyleColumnZamroz.BackColor = Color.WhiteSmoke;
            dgvZamroz.DefaultCellStyle = dgvStyleColumnZamroz;
        }

        /// <summary>
        /// Only rows currently on screen are coloured, from the first displayed row through
        /// firstRow + visibleRows inclusive. Any exception in the type checks ends the whole pass
        /// through the outer catch.
        /// </summary>
        private void kolorowanie_sprzedaz(DataGridView dgv)
        {
            System.Drawing.Color FVcolor = System.Drawing.ColorTranslator.FromHtml("#CCFFFF");
            System.Drawing.Color PAcolor = System.Drawing.ColorTranslator.FromHtml("#99FF99");
            System.Drawing.Color SIcolor = System.Drawing.ColorTranslator.FromHtml("#FF6666");
            try
            {
                int firstRow = dgv.FirstDisplayedScrollingRowIndex;
                int visibleRows = dgv.DisplayedRowCount(true);

                for (int i = firstRow; i <= firstRow + visibleRows; i++)
                {
                    // The Typ cell gets one of three backgrounds by document type. Types
                    // containing "kr" instead turn the whole row's text red, but only when none of
                    // the listed types matched.
                    if (dgv.Rows[i].Cells["Typ"].Value.ToString() == "FV" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "ZK" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "RW" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "MMw")
                    {
                        dgv.Rows[i].Cells["Typ"].Style.BackColor = FVcolor;
                    }
                    else if (dgv.Rows[i].Cells["Typ"].Value.ToString() == "PA" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "FZ" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "ZD" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "PW" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "MMp")
                    {
                        dgv.Rows[i].Cells["Typ"].Style.BackColor = PAcolor;
                    }
                    else if (dgv.Rows[i].Cells["Typ"].Value.ToString() == "SI" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "FZk")
                    {
                        dgv.Rows[i].Cells["Typ"].Style.BackColor = SIcolor;
                    }
                    else if (dgv.Rows[i].Cells["Typ"].Value.ToString().Contains("kr"))
                    {
                        dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }

                    try
                    {
                        if (dgv.Rows[i].Cells["Typ"].Value.ToString() == "ZK")
                        {
                            if (dgv.Rows[i].Cells["Klient"].Value.ToString().Contains("  Cykliczna:"))
                            {
                                dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Blue;
                            }
                            // Dates are compared as yyyyMMdd integers after removing dashes from
                            // the formatted cell. An issue date later than today greys the row.
                            if (Convert.ToInt64(dgv.Rows[i].Cells["Data wystawienia"].FormattedValue.ToString().Replace("-", "")) > Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
                            {
                                dgv.Rows[i].DefaultCellStyle.BackColor = Color.Gainsboro;
                            }
                            else if (dgv.Rows[i].Cells["Termin"].FormattedValue.ToString() != "" && dgv.Rows[i].Cells["Nr oryginału"].FormattedValue.ToString() == "")
                            {
                                if (Convert.ToInt64(dgv.Rows[i].Cells["Termin"].FormattedValue.ToString().Replace("-", "")) <= Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
                                {
                                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                                }
                            }
                            else if (dgv.Rows[i].Cells["Termin"].FormattedValue.ToString() == "" && dgv.Rows[i].Cells["Nr oryginału"].FormattedValue.ToString() == "")
                            {
                                dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                            }
                        }
                    }
                    catch
                    {
                    }


                    try
                    {
                        if (dgv.Rows[i].Cells["Typ"].Value.ToString() == "FV" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "PA" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "SI" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "FZ" || dgv.Rows[i].Cells["Typ"].Value.ToString() == "FZk")
                        {
                            // Invoice-type rows turn pink when the due date has passed and the
                            // amount due is non-zero. The minus sign is removed first, so negative
                            // balances also count as unpaid.
                            if (dgv.Rows[i].Cells["Termin"].FormattedValue.ToString() != "" && Convert.ToDecimal(dgv.Rows[i].Cells["Do zapłaty"].FormattedValue.ToString().Replace("-", "")) != 0)
                            {
                                if (Convert.ToInt64(dgv.Rows[i].Cells["Termin"].FormattedValue.ToString().Replace("-", "")) <= Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")) )
                                {
                                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }

            }
            catch
            {

            }

        }



    }
}
