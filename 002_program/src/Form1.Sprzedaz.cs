/*
 * Reloads the document grid dgvSprzedazFV from SQL Server using the filter controls on the form.
 * TabelaSprzedazDokumenty first saves the grid's sort, current row and scroll position. It then
 * turns each filter control into SQL fragments and SqlParameters, and puts them into a query
 * template chosen by the programWspolpraca setting. After the query runs, it reapplies the saved
 * column widths, order, font and frozen column from Settings, formats the columns, and restores
 * the sort and the selection. It also calls szczegolySprzedaz for the selected row. The nieWykonuj
 * flag is true while the grid is rebuilt and is cleared at the end of a normal run.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net.Mime;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Linq;
using System.ServiceModel;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// dokid is the dok_id of the document to select after the reload, and "0" means select the
        /// first row. The result is written to the grid and labels; nothing is returned.
        /// </summary>
        private void TabelaSprzedazDokumenty(string dokid)
        {
            // Stops the search timer so a pending delayed search does not start a second reload.
            // While wczytuje is set, the method does nothing.
            timerSzukajSprzedaz.Stop();
            if (wczytuje)
                return;

            // Stays true until the last line of the method. The early return after a query error
            // leaves it set.
            nieWykonuj = true;
            // The sort is read before DataSource is replaced, because binding a new DataTable
            // regenerates the columns and drops the sort. If nothing is sorted, SortedColumn is
            // null, and the later Sort call fails inside its try.
            DataGridViewColumn sortedColumn = new DataGridViewColumn();
            var sortDirection = ListSortDirection.Ascending;
            try
            {
                sortedColumn = dgvSprzedazFV.SortedColumn;
                if (dgvSprzedazFV.SortOrder == System.Windows.Forms.SortOrder.Descending)
                    sortDirection = ListSortDirection.Descending;
                else
                    sortDirection = ListSortDirection.Ascending;
            }
            catch { }
            int index = 0;
            try
            {
                // CurrentRow is null on an empty grid. The exception is swallowed and index stays
                // 0.
                index = dgvSprzedazFV.CurrentRow.Index;
            }
            catch
            {
            }

            // Saved so the view can be scrolled back to the same place after rebinding.
            int scr1 = dgvSprzedazFV.FirstDisplayedScrollingRowIndex;

            // where replaces the <where> placeholder and where2 replaces <where2>. Every fragment
            // starts with " and ", so the template must already have a WHERE condition for them to
            // attach to.
            string where = "";
            string where2 = "";
            // User-typed text goes into these parameters rather than into the SQL string.
            List<SqlParameter> parametry = new List<SqlParameter>();
            // Used only for order or external-warehouse kinds when the checkbox is set. It keeps
            // rows where dodoki is null and dok_ojciecid is null, 0 or -1.
            if (chZamNiezrealizowane.Checked && (cbSprzedazRodzaj.Text.Contains("Zamów") || cbSprzedazRodzaj.Text.Contains("zewnętrz")))
                where2 = " and (dodoki is null and isnull(dok_ojciecid,-1) in (0,-1)) ";
            where += " and [dok_dataWystawienia] between '" + dtSprzedazOd.Text.Replace("-", "") + "' and '" + dtSprzedazDo.Text.Replace("-", "") + "' ";

            // Labels are matched exactly, including the two leading spaces of sub-items. Text that
            // matches no label adds no type condition.
            if (cbSprzedazRodzaj.Text != "")
            {
                // Each "wszystkie" or group label lists the codes of its indented sub-items. For
                // example, "Dokumenty magazynowe wewnętrzne" gives 501,1501,502,1502, which is the
                // RW, PW, MMw and MMp codes together.
                if (cbSprzedazRodzaj.Text == "Sprzedaż wszystkie")
                { where += " and [dok_typ] in (10,15,19,14) "; }
                else if (cbSprzedazRodzaj.Text == "  FV - Faktury")
                { where += " and [dok_typ] in (10,14) "; }
                else if (cbSprzedazRodzaj.Text == "  PA - Paragony")
                { where += " and [dok_typ] = 15 "; }
                else if (cbSprzedazRodzaj.Text == "  SI - Inne")
                { where += " and [dok_typ] = 19 "; }
                else if (cbSprzedazRodzaj.Text == "FVp - Faktury do paragonów")
                { where += " and [dok_typ] = 2015 "; }
                else if (cbSprzedazRodzaj.Text == "Zakupy wszystkie")
                { where += " and [dok_typ] in (1010)"; }
                else if (cbSprzedazRodzaj.Text == "  FZ - Zakup towaru")
                { where += " and [dok_typ]  in (1010) and dok_podtyp=0 "; }
                else if (cbSprzedazRodzaj.Text == "  FZk - Zakup kosztu")
                { where += " and [dok_typ]  in (1010) and dok_podtyp=1 "; }
                else if (cbSprzedazRodzaj.Text == "Zamówienia wszystkie")
                {
                    where += " and [dok_typ] in (2010,2510) ";
                    // The recurrence combo is matched by its prefix text. isnull maps a missing
                    // dok_cykliczna to 'Nigdy', so such rows count as 'Nigdy'. "CW  " keeps every
                    // value other than 'Nigdy'.
                    if (cbSprzedazCykliczne.Text.Contains("NC  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'Nigdy' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CW  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') <> 'Nigdy' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CM  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co miesiąc' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CK  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co kwartał' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CP  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co pół roku' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CR  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co rok' ";
                }
                else if (cbSprzedazRodzaj.Text == "  ZK - Zamówienia od klienta")
                {
                    where += " and [dok_typ] in (2010) ";
                    // Same recurrence filter as above, applied to type 2010 only.
                    if (cbSprzedazCykliczne.Text.Contains("NC  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'Nigdy' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CW  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') <> 'Nigdy' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CM  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co miesiąc' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CK  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co kwartał' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CP  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co pół roku' ";
                    else if (cbSprzedazCykliczne.Text.Contains("CR  "))
                        where += " and isnull(dok_cykliczna,'Nigdy') = 'co rok' ";
                }
                else if (cbSprzedazRodzaj.Text == "  ZD - Zamówienia do dostawcy")
                { where += " and [dok_typ] in (2510)"; }

                else if (cbSprzedazRodzaj.Text == "Dokumenty magazynowe zewnętrzne")
                { where += " and [dok_typ] in (20,1020)"; }
                else if (cbSprzedazRodzaj.Text == "  WZv - Wydanie zewnętrzne z VAT")
                { where += " and [dok_typ] in (20)"; }
                else if (cbSprzedazRodzaj.Text == "  PZv - Przyjęcie zewnętrzne z VAT")
                { where += " and [dok_typ] in (1020)"; }

                else if (cbSprzedazRodzaj.Text == "Dokumenty magazynowe wewnętrzne")
                { where += " and [dok_typ] in (501,1501,502,1502)"; }
                else if (cbSprzedazRodzaj.Text == "  RW - Rozchód wewnętrzny")
                { where += " and [dok_typ] in (501)"; }
                else if (cbSprzedazRodzaj.Text == "  PW - Przychód wewnętrzny")
                { where += " and [dok_typ] in (1501)"; }
                else if (cbSprzedazRodzaj.Text == "  MMw - Wydania międzymagazynowe")
                { where += " and [dok_typ] in (502)"; }
                else if (cbSprzedazRodzaj.Text == "  MMp - Przyjęcia międzymagazynowe")
                { where += " and [dok_typ] in (1502)"; }
            }

            // Simple customer search. The column compared depends on the integration mode. In
            // standalone mode LIKE is used without added wildcards, so only % or _ typed by the
            // user widen the match.
            if (textSprzedazKlient.Text.Trim() != "" && chSprzedazKlientZaawansowany.Checked == false)
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    where += " and kh_Symbol = @klient";
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    where += " and podm.Sygnatura_PelnaSygnatura = @klient";
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    where += " and kh_Symbol like @klient";
                // The text is trimmed and passed as @klient.
                parametry.Add(new SqlParameter("@klient", textSprzedazKlient.Text.Trim()));

            }
            else if (textSprzedazKlient.Text.Trim() != "" && chSprzedazKlientZaawansowany.Checked == true)
            {
                // Advanced search differs from simple search only in standalone mode.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    where += " and kh_Symbol = @klient";
                    parametry.Add(new SqlParameter("@klient", textSprzedazKlient.Text.Trim()));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    where += " and podm.Sygnatura_PelnaSygnatura = @klient";
                    parametry.Add(new SqlParameter("@klient", textSprzedazKlient.Text.Trim()));
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    where += " and kh_Symbol+kh_nazwapelna+kh_ulica+kh_email+kh_telefon+kh_miasto+replace(kh_nip,'-','') like @klient";
                    // Spaces become %, so "jan kow" becomes "%jan%kow%". The words must appear in
                    // that order, with anything between them.
                    parametry.Add(new SqlParameter("@klient", "%" + textSprzedazKlient.Text.Trim().Replace(" ", "%") + "%"));
                }
            }
            if (textSprzedazOddzial.Text.Trim() != "")
            {
                where += " and isnull(dok_nrroz,'') = @oddzial";
                parametry.Add(new SqlParameter("@oddzial", textSprzedazOddzial.Text.Trim()));
            }

            if (textSprzedazUwagi.Text.Trim() != "")
            {
                where += " and dok_uwagi+' '+dok_uwagiukryte+' '+dok_uwagizlecenie+' '+dok_email+' '+dok_telefon like @uwagi ";
                parametry.Add(new SqlParameter("@uwagi", "%" + textSprzedazUwagi.Text.Trim().Replace(" ", "%") + "%"));
            }

            if (textSprzedazNr.Text.Trim() != "")
            {
                where += " and (dok_nr = @nr or dok_nrOryginalu like @nrOryginalu)";
                parametry.Add(new SqlParameter("@nr", textSprzedazNr.Text.Trim()));
                parametry.Add(new SqlParameter("@nrOryginalu", "%" + textSprzedazNr.Text.Trim().Replace(" ", "%") + "%"));
            }

            if (cbNierozliczone.Text != "Wszystkie")
            {
                // The settlement filter applies only in standalone mode. "Nierozliczone" means the
                // gross value differs from the sum of the five paid columns.
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    if (cbNierozliczone.Text == "N - Nierozliczone")
                        where += " and (dok_wartoscBrutto) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo) ";
                    else if (cbNierozliczone.Text == "P - Po terminie")
                        where += " and (dok_wartoscBrutto) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo) and dok_zaplaconoprzelewtermin<=DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))";
                }
            }
            try
            {
                // A SelectedValue of "-1" means no filter. If nothing is selected, SelectedValue
                // is null and ToString throws; the catch then skips the filter.
                if (cbSprzedazWystawil.SelectedValue.ToString() != "-1")
                {
                    where += " and dok_handlowiec=@handlowiec ";
                    // Compares dok_handlowiec with the combo's displayed Text, not its value.
                    parametry.Add(new SqlParameter("@handlowiec", cbSprzedazWystawil.Text));
                }
            }
            catch
            {
            }
            try
            {
                if (cbSprzedazKategoria.SelectedValue.ToString() != "-1")
                {
                    where += " and dok_katid=@katid ";
                    // Unlike the issuer filter, the category filter compares dok_katid with the
                    // selected value.
                    parametry.Add(new SqlParameter("@katid", cbSprzedazKategoria.SelectedValue.ToString()));
                }
            }
            catch
            {
            }
            try
            {
                // The link filter checks for marker text inside dok_uwagiZlecenie. A missing value
                // counts as empty.
                if (cbSprzedazPowiazanie.Text == "Ze zleceń")
                {
                    where += " and isnull(dok_uwagiZlecenie,'') like '%Nr Zlec.:%' ";
                }
                else if (cbSprzedazPowiazanie.Text == "Z umów/rezerwacji")
                {
                    where += " and isnull(dok_uwagiZlecenie,'') like '%Dot. umowowy Nr:%' ";
                }
                else if (cbSprzedazPowiazanie.Text == "Bez powiązań")
                {
                    where += " and isnull(dok_uwagiZlecenie,'') = '' ";
                }
            }
            catch
            {
            }
            if (cbSprzedazPlatnosc.Text != "Wszystkie")
            {
                // Cash and transfer compare only the first 7 characters, so forms that start with
                // those words and have more text still match. The card option needs an exact
                // match.
                if (cbSprzedazPlatnosc.Text == "Gotówka")
                    where += " and left([dok_zaplaconoforma],7) = 'Gotówka' ";
                else if (cbSprzedazPlatnosc.Text == "Przelew")
                    where += " and left([dok_zaplaconoforma],7) = 'Przelew' ";
                else if (cbSprzedazPlatnosc.Text == "Karta płatnicza")
                    where += " and [dok_zaplaconoforma] = 'Karta płatnicza' ";
            }
            if (cbSprzedazStatus.Text != "Wszystkie")
            {
                // Each status label maps to fixed dok_status codes. The "Częściowy" option covers
                // three codes.
                if (cbSprzedazStatus.Text == "Wywołany skutek magazynowy")
                    where += " and dok_status=1 ";
                else if (cbSprzedazStatus.Text == "Odłóżony skutek magazynowy")
                    where += " and dok_status=0 ";
                else if (cbSprzedazStatus.Text == "Częściowy (MM, WZv/PZv)")
                    where += " and dok_status in (10,-10,-20) ";
            }
            if (textSprzedazTowar.Text.Trim() != "")
            {
                // A "S#: " prefix asks for an exact product symbol. Replace removes every
                // occurrence of the prefix, not only the first.
                if (textSprzedazTowar.Text.Trim().StartsWith("S#: "))
                {
                    where += " and dok_id in (select distinct dokp_dokid from zenvodor_wyp_dokumentyPozycje inner join zenvodor_wyp__towary on tw_id=dokp_twid where tw_symbol =@towar) ";
                    parametry.Add(new SqlParameter("@towar", textSprzedazTowar.Text.Trim().Replace("S#: ", "")));
                }
                else
                {
                    where += " and dok_id in (select distinct dokp_dokid from zenvodor_wyp_dokumentyPozycje inner join zenvodor_wyp__towary on tw_id=dokp_twid left join zenvodor_wyp__towaryParametry on tw_id=twp_twid \r\nwhere isnull(tw_kodkreskowy1,'')+tw_symbol+tw_nazwa+isnull(tw_opis,'')+isnull(twp_pole1,'')+isnull(twp_pole2,'')+isnull(twp_pole3,'')+isnull(twp_pole4,'')+isnull(twp_pole5,'')+isnull(twp_pole6,'')\r\n+tw_symbol+tw_nazwa+isnull(tw_opis,'')+tw_symbol+tw_nazwa+isnull(tw_opis,'')+isnull(twp_pole1,'')+isnull(twp_pole2,'')+isnull(twp_pole3,'')+isnull(twp_pole4,'')+isnull(twp_pole5,'')+isnull(twp_pole6,'')\r\n like @towar ) ";
                    parametry.Add(new SqlParameter("@towar", "%" + textSprzedazTowar.Text.Trim().Replace(" ", "%") + "%"));
                }
            }
            // Both bounds are added whenever either is nonzero. The decimals are formatted in the
            // current culture and turned into SQL literals, so "1234,50" becomes "1234.50", with
            // non-breaking spaces removed.
            if (nrSprzedazOd.Value != 0 || nrSprzedazDo.Value != 0)
            {
                where += " and dok_wartoscBrutto>= " + nrSprzedazOd.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " ";
                where += " and dok_wartoscBrutto<= " + nrSprzedazDo.Value.ToString().Replace(",", ".").Replace("\u00A0", "") + " ";
            }

            // Set before binding so the new rows take this height.
            dgvSprzedazFV.RowTemplate.Height = Properties.Settings.Default.oknoSprzedazDokumentyWysokoscWierszy;
            // The connection stays open through binding and formatting. It is closed further down
            // and opened again for the monthly count.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The query templates are held in the Text of two form controls. The standalone
            // template is the default, and the second integration mode uses the other template.
            string sqlp = rSprzedazValranex.Text;
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") sqlp = rSprzedazNEXO.Text;
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") sqlp = rSprzedazValranex.Text;
            // Each placeholder is replaced by its collected fragments. Empty fragments leave the
            // template's own conditions as they are.
            sqlp = sqlp.Replace("<where>", where).Replace("<where2>", where2);
            try
            {
                try
                {
                    // zamrozenie is applied to the first column before the data source changes.
                    zamrozenie(dgvSprzedazFV.Columns[0]);
                }
                catch { }
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlp, conn);
                sqlda.SelectCommand.Parameters.AddRange(parametry.ToArray());
                DataTable dt = new DataTable();
                // The grid generates its columns from the query's column aliases. Later code finds
                // columns by these names, such as "Numer" and "dok_id".
                sqlda.Fill(dt);
                dgvSprzedazFV.DataSource = dt;
            }
            catch (Exception ex)
            {
                // The grid keeps its previous data, and the method leaves without restoring layout
                // or selection.
                MessageBox.Show("błąd tabeli dokumentów f1000 \r\nZresetuj ustawienia tabeli \r\n" + ex.Message);
                return;
            }
            // Widths are stored semicolon-separated by column index. A width below 7 hides the
            // column, except for Numer.
            string[] set = Properties.Settings.Default.tabelaSprzedazDokumenty.Split(';');
            foreach (DataGridViewColumn col in dgvSprzedazFV.Columns)
            {
                try
                {
                    col.Width = Convert.ToInt16(set[col.Index]);
                    if (Convert.ToInt16(set[col.Index]) < 7 && col.Name != "Numer")
                        col.Visible = false;
                }
                catch
                {
                    // The first missing or non-numeric entry stops the loop, so all later columns
                    // keep their generated widths.
                    break;
                }
            }
            // Display order uses the same index-based scheme and stops at the first bad entry.
            string[] setKolejnosc = Properties.Settings.Default.tabelaSprzedazDokumentyKolejnosc.Split(';');
            foreach (DataGridViewColumn col in dgvSprzedazFV.Columns)
            {
                try
                {
                    col.DisplayIndex = Convert.ToInt16(setKolejnosc[col.Index]);
                }
                catch
                {
                    break;
                }
            }
            try
            {
                dgvSprzedazFV.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaSprzedazDokumentyCzcionka;
                dgvSprzedazFV.DefaultCellStyle.Font = Properties.Settings.Default.tabelaSprzedazDokumentyCzcionka;
            }
            catch { }
            try
            {
                // The frozen column index comes from Settings. A bad index is ignored.
                zamrozenie(dgvSprzedazFV.Columns[Properties.Settings.Default.oknoSprzedazDokumentyKolumnaZamrozona]);
            }
            catch { }

            conn.Close();

            // Only the header text changes; the column is still found by its name "pojazd".
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                dgvSprzedazFV.Columns["pojazd"].HeaderText = "Urządzenie";

            // Sales kinds show the "Na podstawie" column. All other kinds show "Nr oryginału"
            // instead.
            if (cbSprzedazRodzaj.Text == "Sprzedaż wszystkie" || cbSprzedazRodzaj.Text == "  FV - Faktury" || cbSprzedazRodzaj.Text == "  PA - Paragony" || cbSprzedazRodzaj.Text == "  SI - Inne" || cbSprzedazRodzaj.Text == "FVp - Faktury do paragonów")
            {
                dgvSprzedazFV.Columns["Nr oryginału"].Visible = false;
                dgvSprzedazFV.Columns["Na podstawie"].Visible = true;

            }
            else
            {
                dgvSprzedazFV.Columns["Nr oryginału"].Visible = true;
                dgvSprzedazFV.Columns["Na podstawie"].Visible = false;
            }
            // These rules run after the saved widths, so they can override visibility set by
            // width.
            foreach (DataGridViewColumn d in dgvSprzedazFV.Columns)
            {
                d.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                // Hides technical columns, including any whose name contains "szcze".
                if (d.Name == "dok_id" || d.Name == "dok_cykliczna" || d.Name == "dok_typ" || d.Name == "Urządzenie" || d.Name == "Pojazd" || d.Name == "Telefon" || d.Name == "E-mail" || d.Name == "nr" || d.Name.Contains("szcze"))
                {
                    d.Visible = false;
                }
                if (d.Name == "ST")
                {
                    d.DefaultCellStyle.Font = new Font(Properties.Settings.Default.tabelaSprzedazDokumentyCzcionka.FontFamily, Properties.Settings.Default.tabelaSprzedazDokumentyCzcionka.Size - 3, FontStyle.Regular);
                    d.DefaultCellStyle.ForeColor = Color.Blue;
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
                }
                // Koszt and Zysk are shown or hidden by the result of uprawnieniaOdczt for the
                // given code, whatever their saved width.
                if ((d.Name == "Koszt" || d.Name == "Zysk") && uprawnieniaOdczt("91300250") == false)
                    d.Visible = false;
                else if ((d.Name == "Koszt" || d.Name == "Zysk") && uprawnieniaOdczt("91300250"))
                    d.Visible = true;
                if (d.Name == "Usługi Brutto" || d.Name == "Towary Brutto" || d.Name == "Razem Brutto")
                    d.DefaultCellStyle.BackColor = Color.GhostWhite;
                if (d.Name == "Numer")
                {
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                // Money columns get two decimals and right alignment. suma runs only for visible
                // columns and only when column summing is turned on.
                if ((d.Name == "Koszt" || d.Name == "Zapłacono" || d.Name == "Zysk" || d.Name == "Do zapłaty" || d.Name == "Usługi Netto" || d.Name == "Towary Netto" || d.Name == "Razem Netto" || d.Name == "Usługi Brutto" || d.Name == "Towary Brutto" || d.Name == "Razem Brutto") && d.Visible)
                {
                    d.DefaultCellStyle.Format = "n2";
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    if (d.Visible && Properties.Settings.Default.filtrySumowanieKolumn)
                        suma(false, d, dgvSprzedazFV, false, true);
                    d.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                }
                if (d.Name == "Stan")
                {
                    d.DefaultCellStyle.Format = "n3";
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if(d.Name == "Klient" || d.Name == "Wydruk" || d.Name == "Pojazd" || d.Name == "Telefon E-mail" || d.Name == "Uwagi" || d.Name == "Forma płatności" || d.Name== "Nr oryginału" || d.Name=="Na podstawie")
                    d.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            //sortowanie
            try
            {
                // The sort is restored by column name because the column objects were regenerated.
                dgvSprzedazFV.Sort(dgvSprzedazFV.Columns[sortedColumn.Name], sortDirection);
            }
            catch { }
            // After the sort, the grid looks for the requested document by dok_id.
            if (dokid != "0")
            {
                bool jest = false;
                foreach (DataGridViewRow row in dgvSprzedazFV.Rows)//szukanie faktury
                {
                    if (row.Cells["dok_id"].Value.ToString() == dokid)
                    {
                        try
                        {
                            // The old scroll offset is restored before CurrentCell is set, so the
                            // grid scrolls only if the row is out of view.
                            dgvSprzedazFV.FirstDisplayedScrollingRowIndex = scr1;
                        }
                        catch { }
                        dgvSprzedazFV.CurrentCell = row.Cells["Numer"];
                        try
                        {
                            // Loads the detail view for the document just selected.
                            szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                        }
                        catch
                        {
                        }
                        jest = true;
                        break;
                    }
                }
                // If the document is no longer in the results, the old position is reused instead.
                if (jest == false)//jeżeli nie odświerzony wiersz)
                {
                    try
                    {
                        try
                        {
                            dgvSprzedazFV.FirstDisplayedScrollingRowIndex = scr1;
                        }
                        catch { }
                        // Row index is used only if at least one row follows it; otherwise index-1
                        // is used. With 5 rows, index 2 selects row 2 and index 4 selects row 3.
                        // On an empty grid, Rows[-1] throws and the catch skips selection.
                        if (dgvSprzedazFV.Rows.Count - 1 > index)
                            dgvSprzedazFV.CurrentCell = dgvSprzedazFV.Rows[index].Cells["Numer"];
                        else
                            dgvSprzedazFV.CurrentCell = dgvSprzedazFV.Rows[index - 1].Cells["Numer"];
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // With dokid "0", the first row is selected if there is one.
                if (dgvSprzedazFV.Rows.Count > 0)
                {
                    dgvSprzedazFV.CurrentCell = dgvSprzedazFV.Rows[0].Cells["Numer"];
                    try
                    {
                        szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
                    }
                    catch
                    {
                    }
                }
            }
            if (Properties.Settings.Default.tabelaSprzedazKolor)
                kolorowanie_sprzedaz(dgvSprzedazFV);

            // Restores the saved height of the lower panel row.
            if (Properties.Settings.Default.oknoSprzedazDolnaWysokosc != tableLayoutPanel3.RowStyles[3].Height)
                tableLayoutPanel3.RowStyles[3].Height = (float)Properties.Settings.Default.oknoSprzedazDolnaWysokosc;
            else
            { }
            dgvSprzedazFV.Refresh();
            // Shows the number of rows that survived the filters.
            laLicznikDokumenty.Text = "Ilość:\r\n" + dgvSprzedazFV.Rows.Count.ToString();

            if (Properties.Settings.Default.tabelaSprzedazDokumentyLewa1)
            {
                // The handler is called directly with null sender and args.
                cbLewaSprzedaz_SelectedIndexChanged(null, null);
            }
            // In "free" mode, counts the documents issued in the current calendar month, from day
            // 1 to the day before the next month's first day.
            if (blokadaInternet == "free")
            {
                try
                {
                    var currDate = DateTime.Now;
                    currDate = new DateTime(currDate.Year, currDate.Month, 1);
                    var endDate = currDate.AddMonths(1).AddDays(-1);

                    conn.Open();
                    SqlDataAdapter sqlDAl = new SqlDataAdapter("select * from zenvodor_wyp_dokumenty where dok_dataWystawienia between '" + currDate.ToString("yyyyMMdd") + "' and '" + endDate.ToString("yyyyMMdd") + "'", conn);
                    DataTable dtl = new DataTable();
                    sqlDAl.Fill(dtl);
                    // More than 300 documents triggers the block once. blokada stops the message
                    // and blokadaProgram from repeating on later reloads. Any error in the count
                    // is ignored.
                    if (dtl.Rows.Count > 300 & blokada == false)
                    {
                        blokada = true;
                        MessageBox.Show("Niestety przekroczono ilość wystawionych dokumentów w jednym miesiącu.\r\nIlość dokumentów dla wersji Free wynosi 300 szt.");
                        blokadaProgram();
                        demoKoniec = true;
                    }
                }
                catch
                {
                    
                }
            }
            // Cleared only at the end of a normal run.
            nieWykonuj = false;

        }
    


    }


}
