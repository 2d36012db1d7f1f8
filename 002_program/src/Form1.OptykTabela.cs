/*
 * Rebuilds the orders grid dgvOptyk from the database. TabelaOptykZlecenia turns the filter
 * controls into a WHERE fragment and a parameter list, and inserts them into an SQL template held
 * in a text control chosen by the programWspolpraca setting. It then binds the result and
 * reapplies saved widths, column order, fonts, formats, sort, selection and colouring.
 * wybraneStatusy parses the quoted status list that the multi-status picker writes into
 * tOptStatusWybrane. kolorTermin and kolorTyp only colour rows currently on screen, so the scroll
 * handlers run them again after each scroll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Refreshes the grid, then selects the order whose zl_id equals zlecid; "0" selects the
        /// first row instead. The sentinel texts compared below, leading spaces included, must
        /// match the filter combo items exactly, or a "no filter" choice is sent to SQL as a
        /// literal value.
        /// </summary>
        void TabelaOptykZlecenia(string zlecid)
        {
            //uprawnienia        
            #region uprawnienia

            if (uprawnieniaOdczt("91200096") == false)
            {
                // Without this permission the issuer filter is locked to the logged-in user's
                // name, so that user only lists orders they issued.
                cbOptWystawil.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                cbOptWystawil.Enabled = false;
            }
            else
            {
                cbOptWystawil.Enabled = true;
            }
            #endregion
            // Raised while the grid is rebuilt and cleared once the refresh and all follow-up work
            // are done.
            nieWykonuj = true;

            //Zapamiętanie sortowania i wybranego zlecenia
            #region
            DataGridViewColumn k = new DataGridViewColumn();
            // The sorted column and direction are captured before the data source is replaced,
            // because rebinding drops the sort; they are reapplied by column name near the end.
            // With no sorted column, k becomes null and the later Sort call throws into its empty
            // catch.
            ListSortDirection d = ListSortDirection.Ascending;
            try
            {
                k = this.dgvOptyk.SortedColumn;
                if (dgvOptyk.SortOrder == System.Windows.Forms.SortOrder.Descending)
                {
                    d = ListSortDirection.Descending;
                }
                else
                {
                    d = ListSortDirection.Ascending;
                }
            }
            catch { }

            // Row index of the current row before the refresh, used as the fallback selection when
            // zlecid is not found; it stays 0 when there is no current row.
            int dgvOptykWiersz = 0;
            try
            {
                dgvOptykWiersz = dgvOptyk.CurrentRow.Index;
            }
            catch { }
            #endregion

            AktualizujPowiazaniaMale();


            //filtry
            string filtr = "";
            // Every user value goes through a named parameter collected here and attached to the
            // select command at fill time. Each filter piece starts with " and ", so the pieces
            // can be appended in any order to the template's WHERE clause.
            List<SqlParameter> parametry = new List<SqlParameter>();
            // This exact phrase is rewritten later to filter on the closing date when
            // chOptDataZamkniecia is ticked, so its wording must stay in step with that Replace.
            filtr = filtr + " and zl_dataOtwarcia between @optDataOd and @optDataDo ";
            // Dashes are stripped from the picker text, so a date shown as YYYY-MM-DD is compared
            // as YYYYMMDD.
            parametry.Add(new SqlParameter("@optDataOd", this.dtOptOd.Text.Replace("-", "")));
            parametry.Add(new SqlParameter("@optDataDo", this.dtOptDo.Text.Replace("-", "")));
            if (this.cbOptStatus.Text != " Wszystkie")
            {
                if (this.cbOptStatus.Text != " * Wybrane")
                {
                    filtr = filtr + " and s.zlecs_nazwa like @optStatus";
                    // Prefix match on the selected status text plus "%". The word "SKŁADANE" is
                    // first swapped for "na serwisie", so that combo entry matches the stored
                    // status name.
                    parametry.Add(new SqlParameter("@optStatus", this.cbOptStatus.Text.Replace("SKŁADANE", "na serwisie") + "%"));
                }
                else
                {
                    // The text box holds "Wybrane: 'a','b'". The label is stripped and each quoted
                    // name becomes its own parameter (@optStatusW0, @optStatusW1, ...).
                    List<string> statusy = wybraneStatusy(this.tOptStatusWybrane.Text.Replace("Wybrane: ", ""));
                    List<string> nazwyStatusow = new List<string>();
                    for (int i = 0; i < statusy.Count; i++)
                    {
                        nazwyStatusow.Add("@optStatusW" + i);
                        parametry.Add(new SqlParameter("@optStatusW" + i, statusy[i]));
                    }
                    // With no names parsed the clause becomes "in (null)", which is true for no
                    // row in SQL, so the list comes back empty rather than unfiltered.
                    filtr = filtr + " and s.zlecs_nazwa in (" + (nazwyStatusow.Count > 0 ? string.Join(", ", nazwyStatusow) : "null") + ")";
                }
            }
            if (this.cbOptTyp.Text != " Wszystkie")
            {
                filtr = filtr + " and r.zlecr_nazwa = @optTyp";
                parametry.Add(new SqlParameter("@optTyp", this.cbOptTyp.Text));
            }
            if (this.cbOptTypPod.Text != " Podtyp - Wszystkie")
            {
                filtr = filtr + " and pt.zlecrp_nazwa = @optTypPod";
                parametry.Add(new SqlParameter("@optTypPod", this.cbOptTypPod.Text));
            }
            // Plain mode compares the typed symbol exactly. The column used depends on which of
            // the three integration modes is configured, and any other mode adds no client filter.
            if (this.tOptKlient.Text.Trim() != "" && this.chOptKlientZaawansowany.Checked == false)
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    filtr = filtr + " and kh_Symbol = @optKlient";
                    parametry.Add(new SqlParameter("@optKlient", this.tOptKlient.Text.Trim()));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    filtr = filtr + " and podm.Sygnatura_PelnaSygnatura = @optKlient";
                    parametry.Add(new SqlParameter("@optKlient", this.tOptKlient.Text.Trim()));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    filtr = filtr + " and kh_Symbol = @optKlient ";
                    parametry.Add(new SqlParameter("@optKlient", this.tOptKlient.Text.Trim()));
                }
            }
            else if (this.tOptKlient.Text.Trim() != "" && this.chOptKlientZaawansowany.Checked == true)
            {
                // Advanced mode joins the client's symbol, tax number without dashes, names and
                // address into one string and runs LIKE on it. The typed text is wrapped in %,
                // with spaces turned into % and dashes removed. For example, "ab 12-3" becomes
                // "%ab%123%", so the words match in that order anywhere in the string.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    filtr = filtr + " and kh_Symbol+replace(adr_nip,'-','')+adr_Nazwa+adr_NazwaPelna+adr_kod+adr_Miejscowosc+adr_Ulica" +
                        "+kh_Symbol+replace(adr_nip,'-','')+adr_Nazwa+adr_NazwaPelna+adr_kod+adr_Miejscowosc+adr_Ulica"
                        + " like @optKlient ";
                    parametry.Add(new SqlParameter("@optKlient", "%" + this.tOptKlient.Text.Trim().Replace(" ", "%").Replace("-", "") + "%"));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    filtr = filtr + " and podm.Sygnatura_PelnaSygnatura+podm.NazwaSkrocona+podm.NIP+podm.NIPSformatowany"
                        + " like @optKlient ";
                    // In this mode dashes in the typed text are kept.
                    parametry.Add(new SqlParameter("@optKlient", "%" + this.tOptKlient.Text.Trim().Replace(" ", "%") + "%"));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    filtr = filtr + " and kh_Symbol+replace(kh_nip,'-','')+kh_nazwapelna+kh_ulica+kh_email+kh_telefon+kh_miasto" +
                        "+kh_Symbol+replace(kh_nip,'-','')+kh_nazwapelna+kh_ulica+kh_email+kh_telefon+kh_miasto "
                        + " like  @optKlient ";
                    parametry.Add(new SqlParameter("@optKlient", "%" + this.tOptKlient.Text.Trim().Replace(" ", "%").Replace("-", "") + "%"));
                }
            }
            // Branch and number filters compare the trimmed text exactly.
            if (this.tOptOddzial.Text.Trim() != "")
            {
                filtr = filtr + " and zl_nrroz = @optOddzial";
                parametry.Add(new SqlParameter("@optOddzial", this.tOptOddzial.Text.Trim()));
            }
            if (this.tOptNumer.Text.Trim() != "")
            {
                filtr = filtr + " and zl_nr = @optNumer";
                parametry.Add(new SqlParameter("@optNumer", this.tOptNumer.Text.Trim()));
            }
            // Keeps orders with no linked document number whose zl_dokid is not the marker '-1'. A
            // null zl_dokid counts as '-2' and so passes.
            if (chOptBezDokumentu.Checked == true)
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    filtr += " and (dok_NrPelny is null  and isnull(zl_dokid,'-2') <>'-1')";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    filtr += @" and (NumerWewnetrzny_PelnaSygnatura is null  and  isnull(zl_dokid,'-2') <>'-1') ";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // When either subject/warehouse setting pair is filled (non-empty subject,
                    // warehouse id above 0), orders marked '-3' are also excluded.
                    if (Properties.Settings.Default.optimaPodmiot != "" && Properties.Settings.Default.optimaMagazynId > 0
                        || Properties.Settings.Default.enovaPodmiot != "" && Properties.Settings.Default.enovaMagazynId > 0)
                    {
                        filtr += " and (dok_NrPelny is null and isnull(zl_dokid,'-2') <>'-1' and isnull(zl_dokid,'-2') <>'-3' ) ";
                    }
                    else
                    {
                        filtr += " and (dok_NrPelny is null and isnull(zl_dokid,'-2') <>'-1') ";
                    }
                }
            }
            if (this.cbOptWystawil.Text != " Wystawił - dowolny")
            {
                filtr = filtr + " and zl_handlowiec = @optWystawil";
                parametry.Add(new SqlParameter("@optWystawil", this.cbOptWystawil.Text));
            }
            if (this.cbOptProwadzacy.Text != "  Prowadzący - dowolny")
            {
                filtr = filtr + " and zl_mechanik = @optProwadzacy";
                // Double spaces in the combo text are collapsed to one before the comparison with
                // zl_mechanik.
                parametry.Add(new SqlParameter("@optProwadzacy", this.cbOptProwadzacy.Text.Trim().Replace("  ", " ")));
            }
            // The placeholder text counts as empty. The search runs LIKE over the order's text
            // fields joined by spaces, with typed spaces turned into %.
            if (this.tOptInstynkt.Text.Trim() != "" && this.tOptInstynkt.Text.Trim() != "zgłoszenie, opis, uwagi, pola własne")
            {
                filtr = filtr + @" and zl_zgloszenieklienta+' '+zl_opisserwisu+' '+zl_telefon+' '+zl_Email+' '+zl_wlasne1+' '+zl_wlasne2+' '+zl_wlasne3+' '+zl_wlasne4+' '+zl_wlasne5+' '+zl_wlasne6+' '+zl_uwagi+' '+zl_uwagiukryte+' '+zl_nrpelny like @optInstynkt";
                parametry.Add(new SqlParameter("@optInstynkt", "%" + this.tOptInstynkt.Text.Replace(" ", "%") + "%"));
            }
            if (this.tOptykTowar.Text.Trim() != "")
            {
                // A "S#: " prefix means an exact item symbol: an order matches when any of its
                // service or material lines carries that symbol.
                if (this.tOptykTowar.Text.Trim().StartsWith("S#: ") == true)
                {
                    filtr += @" and zl_id in (select distinct * from (
select distinct zlp_zlid from zenvodor_wyp_SerZleceniaPozycje  where isnull(zlp_Symbol,'')=@optTowar
union all
select distinct zlp_zlid from zenvodor_wyp_SerZleceniaPozycjeMaterial  where isnull(zlp_Symbol,'')=@optTowar
)aa) ";
                    parametry.Add(new SqlParameter("@optTowar", this.tOptykTowar.Text.Trim().Replace("S#: ", "")));
                }
                else
                {
                    // Otherwise the typed words are matched with LIKE against the symbol, name and
                    // descriptions of every service and material line of the order.
                    filtr += @" and zl_id in (select distinct * from (
select zlp_zlid from zenvodor_wyp_SerZleceniaPozycje where isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'') like @optTowar
union all
select zlp_zlid from zenvodor_wyp_SerZleceniaPozycjeMaterial where isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'')+' '+isnull(zlp_Symbol,'')+' '+isnull(zlp_Nazwa,'')+' '+isnull(zlp_Opis,'')+' '+isnull(zlp_opisUkryty,'')+' '+isnull(zlp_opisNasz,'') like @optTowar
)aa ) ";
                    parametry.Add(new SqlParameter("@optTowar", "%" + this.tOptykTowar.Text.Trim().Replace(" ", "%") + "%"));
                }
            }
            // Both bounds are added whenever either value is non-zero. The decimal's comma
            // separator becomes a dot and non-breaking spaces are removed so SQL reads a number;
            // for example, 12,50 becomes 12.50.
            if (this.nrOptykOd.Value != 0 || this.nrOptykDo.Value != 0)
            {
                filtr = filtr + " and zl_wartoscBrutto>= " + (this.nrOptykOd.Value.ToString().Replace(",", "." ).Replace("\u00A0", "")) + " ";
                filtr = filtr + " and zl_wartoscBrutto<= " + this.nrOptykDo.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " ";
            }

            //tabela
            #region tabela
            dgvOptyk.RowTemplate.Height = Properties.Settings.Default.oknoZleceniaOptykWysokoscWierszy;
            // The connection stays open through the column setup and is closed after it; it is
            // opened again later for the monthly count.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The base SQL is kept in a text control chosen by integration mode; the last matching
            // mode branch wins.
            string sql = this.rZleceniaSerwisGT.Text;
            if(Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                sql = this.rZleceniaSerwisNEXO.Text;
            }
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                sql= this.rZleceniaSerwisValraNex.Text;

                if (Properties.Settings.Default.optimaPodmiot != "" && Properties.Settings.Default.optimaMagazynId > 0)
                {
                    // When the first subject/warehouse pair is filled, a commented marker line in
                    // the template is replaced by an extra CASE branch that labels orders whose
                    // zl_dokid is '-3'. This works only while the template still contains that
                    // exact marker.
                    sql = this.rZleceniaSerwisValraNex.Text.Replace("-- wypisano w optimie", "when zl_dokid ='-3' then +CHAR(13) + CHAR(10)" +
                       "+'***** Wypisano w Optimie' ");
                }
            }

            // The inserted text closes one quoted value and opens another, so it forms valid SQL
            // only when <przeznaczenie> sits inside quotes in the template. Purpose X and program
            // Y yield X' and zl_program='Y followed by a space. <where> then receives the whole
            // filter string.
            sql = sql.Replace("<przeznaczenie>", Properties.Settings.Default.programWybranyPrzeznaczenie +
                "' and zl_program='" + Properties.Settings.Default.programWybrany + " ").Replace("<where>", filtr);

            if (chOptDataZamkniecia.Checked == true)
            {
                // Runs after the filter has been inserted, so it rewrites the date condition built
                // above.
                sql= sql.Replace("zl_dataOtwarcia between", "zl_dataZamkniecia between");
            }
            try
            {
                
                try
                {
                    // zamrozenie is called here with the first column before rebinding, and again
                    // afterwards with the configured column.
                    this.zamrozenie(dgvOptyk.Columns[0]);
                    dgvOptyk.Refresh();
                }
                catch { }
                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                da.SelectCommand.Parameters.AddRange(parametry.ToArray());
                DataTable dt = new DataTable();
                // A failed query shows the message and leaves the method before any layout,
                // selection or colouring.
                da.Fill(dt);
                dgvOptyk.DataSource = dt;
                
            }
            catch (Exception exs)
            {
                MessageBox.Show("blad tabeli zleceń f875a \r\n" + exs.Message);
                return;
            }
            //dopasowanie tabeli
            string[] wymiar = Properties.Settings.Default.tabelaZleceniaOptyk.Split(';');
            // Saved widths are a ';'-separated list indexed by column position. A width under 7
            // hides the column, except Numer. The first missing or unparsable entry ends the loop,
            // so later columns keep their default width.
            foreach (DataGridViewColumn kolumna in dgvOptyk.Columns)
            {
                try
                {
                    kolumna.Width = Convert.ToInt16(wymiar[kolumna.Index]);
                    if (Convert.ToInt16(wymiar[kolumna.Index]) < 7 && kolumna.Name != "Numer")
                    {
                        kolumna.Visible = false;
                    }
                }
                catch { break; }
            }
            //pozicja tabeli
            string[] ukladTabeli = Properties.Settings.Default.tabelaZleceniaOptykKolejnosc.Split(';');
            foreach (DataGridViewColumn kolumna in dgvOptyk.Columns)
            {
                try
                {
                    // Display order comes from a second ';' list indexed the same way, with the
                    // same stop-at-first-failure rule.
                    kolumna.DisplayIndex = Convert.ToInt16(ukladTabeli[kolumna.Index]);
                }
                catch { break; }
            }
            //czcionki tabeli
            try
            {
                this.dgvOptyk.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaZleceniaOptykCzcionka;
                this.dgvOptyk.DefaultCellStyle.Font = Properties.Settings.Default.tabelaZleceniaOptykCzcionka;
            }
            catch { }

            try
            {
                this.zamrozenie(dgvOptyk.Columns[Properties.Settings.Default.oknoZleceniaOptykKolumnaZamrozona]);
            }
            catch { }

            // The name-based visibility rules below run after this, so they override the saved
            // widths.
            conn.Close();
            #endregion

            //dopasowanie zawartości tabeli
            #region
            if (Properties.Settings.Default.programWybrany == "Optyk"
               || Properties.Settings.Default.programWybrany == "Produkcja")
            {
                // Requires the query to return a column named pojazd (and Zgłoszenie below);
                // looking up a missing name throws.
                this.dgvOptyk.Columns["pojazd"].Visible = false;
            }
            if(Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                this.dgvOptyk.Columns["pojazd"].HeaderText = "Urządzenie";
                this.dgvOptyk.Columns["Zgłoszenie"].HeaderText = "Uwagi klienta";
            }

            foreach (DataGridViewColumn kolumna in dgvOptyk.Columns)
            {
                kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                kolumna.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                // Helper columns (ids, colour keys, the sort number nr) stay in the data for
                // colouring, sorting and selection but are never shown.
                if ( kolumna.Name == "zl_id" || kolumna.Name == "Koszt" || kolumna.Name == "Telefon" || kolumna.Name == "E-mail" ||
                    kolumna.Name == "KolorZamow" || kolumna.Name == "kolorTermin" || kolumna.Name == "zl_nr"
                    || kolumna.Name == "zl_szpieg" || kolumna.Name == "nr")
                {
                    kolumna.Visible = false;
                }
                if (kolumna.Name == "Usługi Brutto" || kolumna.Name == "Towary Brutto" || kolumna.Name == "Razem Brutto")
                {
                    kolumna.DefaultCellStyle.BackColor = Color.GhostWhite;
                }
                if(kolumna.Name == "Numer")
                {
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                if (kolumna.Name == "Usługi Netto" || kolumna.Name == "Towary Netto" || kolumna.Name == "Razem Netto"
                    || kolumna.Name == "Usługi Brutto" || kolumna.Name == "Towary Brutto" || kolumna.Name == "Razem Brutto")
                {
                    kolumna.DefaultCellStyle.Format = "n2";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    // Totals are computed only for visible money columns and only when the summing
                    // setting is on.
                    if (kolumna.Visible && Properties.Settings.Default.filtrySumowanieKolumn)
                    {
                        suma(false, kolumna, dgvOptyk, false, true);
                    }
                    kolumna.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight; 
                }
                if (kolumna.Name == "Stan")
                {
                    kolumna.DefaultCellStyle.Format = "n3";
                    kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kolumna.Name == "Klient" || kolumna.Name == "Pojazd" || kolumna.Name == "Telefon E-mail" || kolumna.Name == "Uwagi" ||
                    kolumna.Name == "Prowadzący" || kolumna.Name == "Zgłoszenie")
                {
                    kolumna.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
            }

            //sortowanie
            try
            {
                // Restores the sort by the remembered column's name; a missing column leaves the
                // order as returned.
                this.dgvOptyk.Sort(this.dgvOptyk.Columns[k.Name], d);
            }
            catch { }
            #endregion
            //wybór z tabeli
            #region 
            if (zlecid != "0")
            {
                // Tracks whether zlecid was found among the new rows.
                bool zm = false;
           
                foreach (DataGridViewRow row in this.dgvOptyk.Rows)
                {
                    // Assigning CurrentCell moves the selection to that row, and the details pane
                    // is then loaded for that order.
                    if (row.Cells["zl_id"].Value.ToString() == zlecid)
                    {
                        this.dgvOptyk.CurrentCell = row.Cells["Numer"];
                        szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                        zm = true;
                        break;
                    }
                }
                if (zm == false)
                {
                    try
                    {
                        // Falls back to the old row index. When that index is not below Rows.Count
                        // - 1, the row above is used: 10 rows and old index 9 give row 8. Any
                        // failure, such as an empty grid, leaves no selection.
                        if (this.dgvOptyk.Rows.Count - 1 > dgvOptykWiersz)
                        {
                            this.dgvOptyk.CurrentCell = this.dgvOptyk.Rows[dgvOptykWiersz].Cells["Numer"];
                        }
                        else
                        {
                            this.dgvOptyk.CurrentCell = this.dgvOptyk.Rows[dgvOptykWiersz - 1].Cells["Numer"];
                        }
                        szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch { }

                }
            }
            else if (this.dgvOptyk.Rows.Count > 0)
            {
                this.dgvOptyk.CurrentCell = this.dgvOptyk.Rows[0].Cells["Numer"];
                szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            #endregion

            //kolorowanie
            #region 
            if (Properties.Settings.Default.tabelaZleceniaOptykKolor == true)
            {
                // Colouring runs after selection and sort because it only reaches rows on screen
                // at this moment.
                kolorowanie_zlecenia(dgvOptyk);
            }

            if (Properties.Settings.Default.filtryKolorPoTerminie == true)
            {
                kolorTermin(dgvOptyk);
            }
            if (Properties.Settings.Default.filtryKolorTyp == true)
            {
                kolorTyp(dgvOptyk, "T", zlecKolorTypDT);
            }
            if (Properties.Settings.Default.filtryKolorTypPod == true)
            {
                kolorTyp(dgvOptyk, "pT", zlecKolorTypPodDT);
            }
            #endregion
            dgvOptyk.Refresh();
            // The count shown under the grid is the number of grid rows after filtering.
            this.laIloscOptyk.Text = "Ilość:\r\n" + dgvOptyk.Rows.Count.ToString();

            //czynności do wykonanie jak zmiena się zlecenie
            if (Properties.Settings.Default.tabelaZleceniaOptykLewa1 == true)
            {
                // Refreshes the left-hand panel for the new selection when that panel is enabled.
                this.cbLewaOptyk_SelectedIndexChanged(null, null);
            }

            if(Properties.Settings.Default.oknoOptykDolnaWysokosc != tableLayoutPanel4.RowStyles[3].Height)
            {
                tableLayoutPanel4.RowStyles[3].Height = Properties.Settings.Default.oknoOptykDolnaWysokosc;
            }
            // Edition limit check. It counts every order opened from the first to the last day of
            // the current month; the month's first day plus one month minus one day gives the last
            // day. Above 50 the program is blocked; the blokada flag keeps the message from
            // repeating on later refreshes.
            if (blokadaInternet == "free")
            {
                try
                {
                    //ustal daty
                    DateTime dzis = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    DateTime nastepnyDzien = dzis.AddMonths(1).AddDays(-1);
                    //sprawdź ilość dokumentów w tym mieiącu 
                    conn.Open();
                    SqlDataAdapter daSzukaj9 = new SqlDataAdapter("select * from zenvodor_wyp_SerZlecenia where zl_dataOtwarcia between '"
                        + dzis.ToString("yyyyMMdd") + "' and '" + nastepnyDzien.ToString("yyyyMMdd") + "'", conn);
                    DataTable dtSzukaj9 = new DataTable();
                    daSzukaj9.Fill(dtSzukaj9);
                    if (dtSzukaj9.Rows.Count > 50 && blokada == false)
                    {
                        blokada = true;
                        MessageBox.Show("Niestety przekroczono ilość wystawionych dokumentów w jednym miesiącu.\r\nIlość dokumentów dla wersji Free wynosi 50 szt.");
                        blokadaProgram();
                        demoKoniec = true;
                    }
                }
                catch { }
             }

            nieWykonuj = false;
        }

        /// <summary>
        /// Splits a list such as 'Nowe','Na ''b''' into its quoted items, so the example yields
        /// "Nowe" and "Na 'b'". Characters outside quotes, commas included, are skipped, and a
        /// doubled quote inside an item stands for one quote. An unterminated item takes the rest
        /// of the string, and empty input yields an empty list.
        /// </summary>
        private static List<string> wybraneStatusy(string lista)
        {
            List<string> wynik = new List<string>();
            int i = 0;
            while (i < lista.Length)
            {
                if (lista[i] != '\'')
                {
                    i++;
                    continue;
                }
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                i++;
                while (i < lista.Length)
                {
                    if (lista[i] == '\'')
                    {
                        // Two quotes in a row are an escaped quote: both are consumed and one is
                        // kept. A single quote ends the item.
                        if (i + 1 < lista.Length && lista[i + 1] == '\'')
                        {
                            sb.Append('\'');
                            i += 2;
                            continue;
                        }
                        i++;
                        break;
                    }
                    sb.Append(lista[i]);
                    i++;
                }
                // An item written as '' is added as an empty string.
                wynik.Add(sb.ToString());
            }
            return wynik;
        }

        /// <summary>
        /// Paints Numer and Data zamknięcia red on rows whose hidden kolorTermin cell says "Po".
        /// Only rows from the first displayed row through the displayed count are visited, so the
        /// scroll and sort handlers call it again. The loop runs one index past the displayed
        /// count, and the first row that throws, for example past the end or with a missing cell,
        /// ends it.
        /// </summary>
        void kolorTermin(DataGridView dgv)
        {
            try
            {
                int firstIndex = dgv.FirstDisplayedScrollingRowIndex;
                int ilosc = dgv.DisplayedRowCount(true);
                for (int a = firstIndex; a <= firstIndex + ilosc; a++)
                {
                    try
                    {
                        if (dgv.Rows[a].Cells["kolorTermin"].Value.ToString()=="Po")
                        {
                            dgv.Rows[a].Cells["Data zamknięcia"].Style.ForeColor = Color.Red;
                            dgv.Rows[a].Cells["Numer"].Style.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The colouring methods only reach rows on screen, so each scroll reapplies them to the
        /// rows just shown; due-date colouring runs last.
        /// </summary>
        private void dgvOptyk_Scroll(object sender, ScrollEventArgs e)
        {
            if (Properties.Settings.Default.tabelaZleceniaSerwisKolor == true)
            {
                kolorowanie_zlecenia(dgvOptyk);
            }
            if (Properties.Settings.Default.filtryKolorTyp == true)
            {
                kolorTyp(dgvOptyk, "T", zlecKolorTypDT);
            }
            if (Properties.Settings.Default.filtryKolorTypPod == true)
            {
                kolorTyp(dgvOptyk, "pT", zlecKolorTypPodDT);
            }
            if (Properties.Settings.Default.filtryKolorPoTerminie == true)
            {
                kolorTermin(dgvOptyk);
            }
        }

        /// <summary>
        /// Same reapplication for the service orders grid.
        /// </summary>
        private void dgvSerwisGt_Scroll(object sender, ScrollEventArgs e)
        {
            if (Properties.Settings.Default.tabelaZleceniaSerwisKolor == true)
            {
                kolorowanie_zlecenia(dgvSerwisGt);
            }
            if (Properties.Settings.Default.filtryKolorTyp == true)
            {
                kolorTyp(dgvSerwisGt, "T", zlecKolorTypDT);
            }
            if (Properties.Settings.Default.filtryKolorTypPod == true)
            {
                kolorTyp(dgvSerwisGt, "pT", zlecKolorTypPodDT);
            }
            if (Properties.Settings.Default.filtryKolorPoTerminie == true)
            {
                kolorTermin(dgvSerwisGt);
            }
        }

        /// <summary>
        /// Colours cells of column columna on displayed rows from colour rows (symbol, R, G, B),
        /// taken in table order. White entries are skipped, and a hidden column ends the method at
        /// once. After the first colour row, a colour is tried only if its symbol appeared in a
        /// non-matching cell, recorded in nie. Example: shown values A, B, A with colours A, B, C.
        /// A colours two cells and records "B; ". B is tried and colours one. C is in nie nowhere
        /// and is skipped.
        /// </summary>
        void kolorTyp(DataGridView dgv, string columna, DataTable kolory)
        {
            try
            {
                if (dgv.Columns[columna].Visible == false)
                {
                    return;
                }
                // liczba counts colour rows already processed, and ile counts coloured cells;
                // scanning stops once ile equals the grid's row count.
                int liczba = 0;
                int ile = 0;
                string nie = "";
                foreach (DataRow item in kolory.Rows)
                {
                    Color kolor = new Color();
                    kolor = System.Drawing.Color.FromArgb(Convert.ToInt16(item[1].ToString()), Convert.ToInt16(item[2].ToString()), Convert.ToInt16(item[3].ToString()));
                    // FromArgb with three components gives full alpha, so pure white has the name
                    // "ffffffff".
                    if (kolor.Name == "ffffffff")
                    {
                        continue;
                    }
                    // The symbol must appear in nie followed by "; ", the separator appended
                    // below.
                    if (liczba > 0 && !nie.Contains(item[0].ToString() + "; "))
                    {
                        continue;
                    }
                    //sprawdzenie po dostętnych kolorach
                    if (ile == dgv.Rows.Count)
                    {
                        break;
                    }
                    //sprzawdzenei po wyświetlonych liniach
                    int firstIndex = dgv.FirstDisplayedScrollingRowIndex;
                    int ilosc = dgv.DisplayedRowCount(true);
                    for (int a = firstIndex; a <= firstIndex + ilosc; a++)
                    {
                        try
                        {
                            if (dgv.Rows[a].Cells[columna].Value.ToString() == item[0].ToString())
                            {
                                dgv.Rows[a].Cells[columna].Style.BackColor = kolor;
                                ile++;
                            }
                            else
                            {
                                // Every non-matching value is appended on each pass, so nie keeps
                                // growing across colour rows.
                                nie = nie + dgv.Rows[a].Cells[columna].Value.ToString() + "; ";
                            }
                        }
                        catch
                        {
                            // An index past the last row or a null cell ends this pass.
                            break;
                        }
                    }
                    liczba++;
                }
            }
            catch
            {
            }
        }
      


    }
}
