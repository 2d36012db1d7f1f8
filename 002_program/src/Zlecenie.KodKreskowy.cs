/*
 * Adds a product line to the order's goods grid, either from a scanned barcode or from a product
 * id. The product is looked up with one of three SQL query variants, chosen by the configured
 * cooperating system. KodKreskowyWstaw builds and runs the query, then refuses zero matches,
 * several matches and the STANDARD edition. Otherwise it appends a row to the shared towary table,
 * may swap the cost for the first FIFO row's price, applies client-specific prices and discounts,
 * and recalculates the totals. textKodKreskowy_KeyDown drives the scan path and calls
 * btCzytnik_Click afterwards to reset the input; the other handlers open a client discount dialog
 * and reset saved grid layouts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar.Controls;

namespace Program
{
    public partial class Zlecenie : Form
    {
        /// <summary>
        /// Looks up one product either by id (towId) or by barcode (ean) and adds it as a new row.
        /// Pass an empty string for the unused key. When towId is non-empty it decides the query
        /// even if ean is also set. Messages for the id path are anchored to pcInstynkt and for the
        /// barcode path to textKodKreskowy. Any exception from the lookup or from filling the row
        /// ends in a single "Błąd ean" message box.
        /// </summary>
        private void KodKreskowyWstaw(string ean, string towId)
        {
            // Set before any lookup, so the goods grid stays marked as changed even when the
            // lookup finds nothing and the method returns early.
            zmianyGridTowary = true;
            try
            {
                //sprawdzam czy istnieje 
                SqlConnection polaczenie = new SqlConnection(polacz);
                // The connection stays open only for the single Fill below and is closed right
                // after it, before any UI work.
                polaczenie.Open();
                string selectt = "";
                // Id lookup. The Subiekt GT and NEXO variants also filter by the configured
                // warehouse, and NEXO also by price list. The standalone/WF-MAG variant filters by
                // id alone.
                if (towId != "")
                {
                    // The SubiektCeny setting is spliced in as the gross price column expression.
                    // The net column is derived from it with a case-sensitive replace of "brutto"
                    // by "netto". Stock text example: st_Stan 12 and st_StanRez 2 give a padded
                    // "12.000" followed by "/(10.000)". A null reservation counts as 0, and only
                    // the available part has its spaces removed.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                        selectt = "select distinct  case when tw_rodzaj=2 then 'U' else 'T' end R , tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id,  str([st_Stan] , 10, 3) +' /('+Replace(str([st_Stan] - case when [st_StanRez] is null then 0 else [st_StanRez] end , 10, 3),' ','')+')' [Stan/(Dostępne)],tw__Towar.tw_JednMiary JM, " + Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto") + " as [Netto], " + Properties.Settings.Default.SubiektCeny + " as [Brutto] ,tc_CenaNetto0 Kalkulacyjna ,(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid ,vat_Symbol  [VAT ]"
                                + "from tw__towar inner join sl_StawkaVAT on tw_IdVatSp=vat_Id " +
                                " inner join tw_cena on tw_id=tc_idtowar " +
                                " left join tw_CechaTw on cht_IdTowar=tw_id" +
                                " left join sl_CechaTw on cht_IdCecha=ctw_Id " +
                                " left join sl_grupatw on tw_idgrupa=grt_id " +
                                " inner join tw_stan on tw_id=st_towid " +
                                " inner join sl_magazyn on mag_id=st_magid " +
                                "where tw_Zablokowany = 0 and mag_symbol= @magSymbol and tw_id=@towId";
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        selectt = " SELECT distinct   case when Rodzaj_Id=1 then 'U' when Rodzaj_Id=2 then 'T' when Rodzaj_Id=3 then 'T' when Rodzaj_Id=4 then 'T' else '?' end R   " +
                    ",Asortyment.Symbol,Asortyment.Nazwa,Asortyment.Opis,Asortyment.Id tw_id  " +
                    ",REPLACE( str(isnull(stan.IloscDostepna ,0)+isnull(stan.IloscZarezerwowanaIlosciowo ,0), 10, 3) +' /('+str(isnull(stan.IloscDostepna,0),10,3)+')',' ','') [Stan/(Dostępne)]  " +
                    ",jmOpis.Symbol JM  " +
                    ",ceny.CenaNetto Netto,ceny.CenaBrutto Brutto  " +
                    ", isnull(grupy.Nazwa,'Brak grupy') Grupa " +
                    ",cast(round(vatSt.Stawka+1 ,2) as numeric(36,2)) vat   " +
                    ", magazyny.Symbol MAG  " +
                    ",ceny.CenaBazowa Bazowa,ceny.CenaKalkulacyjna Kalkulacyjna  " +
                    ",Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id )) tw_vatid  " +
                    ",vatSt.Symbol [VAT ]   " +
                    "FROM [ModelDanychContainer].[Asortymenty] Asortyment   " +
                    "inner join [ModelDanychContainer].[JednostkiMiarAsortymentow] jm on Asortyment.Id=jm.Asortyment_Id  " +
                    "  left join [ModelDanychContainer].[PrzelicznikiJednostekMiarAsortymentu] jmPrzelicznik  " +
                    "on jmprzelicznik.JednostkaPodrzedna_Id=jm.id  " +
                    "  inner join .[ModelDanychContainer].[JednostkiMiar] jmOpis on jm.JednostkaMiary_Id=jmOpis.Id " +
                    "  left join [ModelDanychContainer].[StanyMagazynowe] stan on stan.Asortyment_Id=Asortyment.Id  " +
                    "  left join [ModelDanychContainer].[Magazyny] magazyny on magazyny.Id=stan.Magazyn_Id " +
                    "  left join [ModelDanychContainer].[GrupyAsortymentu] grupy on grupy.Id=Asortyment.Grupa_Id " +
                    "  left join [ModelDanychContainer].[PozycjeCennika] ceny on Asortyment.Id=ceny.Asortyment_Id " +
                    "  left join [ModelDanychContainer].[CechyAsortymentuAsortyment] cechyAsortyment on cechyAsortyment.Asortymenty_Id=Asortyment.Id " +
                    "  left join [ModelDanychContainer].[CechyAsortymentu] cechyNazwa on cechyAsortyment.Cechy_Id=cechyNazwa.Id " +
                    "  left join [ModelDanychContainer].[StawkiVat] vatSt on Convert(int, Convert(varbinary(36), vatSt.Id))" +
                    "=Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id ))  " +

                    "  left join [ModelDanychContainer].KodyKreskowe ean on ean.JednostkaMiaryAsortymentuZKodemPodstawowym_Id =jm.id  " +
                    "  where  " +
                    "  jm.AsortymentPodstawowej_Id is not null " +
                    "  and (magazyny.Id= @magazyn or magazyny.Id is null) " +
                    "  and ceny.Cennik_Id=@cennik " +
                    "  and Asortyment.Rodzaj_Id in (1,2,3,4,8) " +
                    "   and Asortyment.id=@towId";
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") // towary WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
                        selectt = "select case when tw_rodzaj=2 then 'U' else 'T' end R,tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id, " +
                        "0 dostepne,tw_jm JM, " +
                        "tw_cenaNetto as [Netto], " +
                        "tw_cenaBrutto as [Brutto] ," +
                        "tw_cenaNettoEwidencyjna Kalkulacyjna " +
                        ",(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid " +
                        ",vat_symbol  [VAT ] " +

                        "from zenvodor_wyp__towary " +
                        "inner join zenvodor_wyp__sl_vat on tw_vatid=vat_id " +
                        "where  tw_id=@towId";
                }
                else if (ean != "")
                {
                    // The "--kodkreskowy--" marker is replaced by a condition that matches the
                    // barcode against either the product's main code or any extra code listed in
                    // tw_KodKreskowy.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                        selectt = "select distinct  case when tw_rodzaj=2 then 'U' else 'T' end R , tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id,  str([st_Stan] , 10, 3) +' /('+Replace(str([st_Stan] - case when [st_StanRez] is null then 0 else [st_StanRez] end , 10, 3),' ','')+')' [Stan/(Dostępne)],tw__Towar.tw_JednMiary JM, " + Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto") + " as [Netto], " + Properties.Settings.Default.SubiektCeny + " as [Brutto] ,tc_CenaNetto0 Kalkulacyjna ,(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid ,vat_Symbol  [VAT ]"
                            + "from tw__towar inner join sl_StawkaVAT on tw_IdVatSp=vat_Id " +
                            " inner join tw_cena on tw_id=tc_idtowar " +
                            " left join tw_CechaTw on cht_IdTowar=tw_id" +
                            " left join sl_CechaTw on cht_IdCecha=ctw_Id " +
                            " left join sl_grupatw on tw_idgrupa=grt_id " +
                            " inner join tw_stan on tw_id=st_towid " +
                            " inner join sl_magazyn on mag_id=st_magid " +
                            "where tw_Zablokowany = 0 and mag_symbol= @magSymbol --kodkreskowy--".ToString().Replace("--kodkreskowy--", " and  (tw_PodstKodKresk=@ean or tw_Id in (select kk_IdTowar from tw_KodKreskowy where kk_Kod=@ean)) ");
                    else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        selectt = " SELECT distinct   case when Rodzaj_Id=1 then 'U' when Rodzaj_Id=2 then 'T' when Rodzaj_Id=3 then 'T' when Rodzaj_Id=4 then 'T' else '?' end R   " +
                     ",Asortyment.Symbol,Asortyment.Nazwa,Asortyment.Opis,Asortyment.Id tw_id  " +
                     ",REPLACE( str(isnull(stan.IloscDostepna ,0)+isnull(stan.IloscZarezerwowanaIlosciowo ,0), 10, 3) +' /('+str(isnull(stan.IloscDostepna,0),10,3)+')',' ','') [Stan/(Dostępne)]  " +
                     ",jmOpis.Symbol JM  " +
                     ",ceny.CenaNetto Netto,ceny.CenaBrutto Brutto  " +
                     ", isnull(grupy.Nazwa,'Brak grupy') Grupa " +
                     ",cast(round(vatSt.Stawka+1 ,2) as numeric(36,2)) vat   " +
                     ", magazyny.Symbol MAG  " +
                     ",ceny.CenaBazowa Bazowa,ceny.CenaKalkulacyjna Kalkulacyjna  " +
                     ",Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id )) tw_vatid  " +
                     ",vatSt.Symbol [VAT ]   " +
                     "FROM [ModelDanychContainer].[Asortymenty] Asortyment   " +
                     "inner join [ModelDanychContainer].[JednostkiMiarAsortymentow] jm on Asortyment.Id=jm.Asortyment_Id  " +
                     "  left join [ModelDanychContainer].[PrzelicznikiJednostekMiarAsortymentu] jmPrzelicznik  " +
                     "on jmprzelicznik.JednostkaPodrzedna_Id=jm.id  " +
                     "  inner join .[ModelDanychContainer].[JednostkiMiar] jmOpis on jm.JednostkaMiary_Id=jmOpis.Id " +
                     "  left join [ModelDanychContainer].[StanyMagazynowe] stan on stan.Asortyment_Id=Asortyment.Id  " +
                     "  left join [ModelDanychContainer].[Magazyny] magazyny on magazyny.Id=stan.Magazyn_Id " +
                     "  left join [ModelDanychContainer].[GrupyAsortymentu] grupy on grupy.Id=Asortyment.Grupa_Id " +
                     "  left join [ModelDanychContainer].[PozycjeCennika] ceny on Asortyment.Id=ceny.Asortyment_Id " +
                     "  left join [ModelDanychContainer].[CechyAsortymentuAsortyment] cechyAsortyment on cechyAsortyment.Asortymenty_Id=Asortyment.Id " +
                     "  left join [ModelDanychContainer].[CechyAsortymentu] cechyNazwa on cechyAsortyment.Cechy_Id=cechyNazwa.Id " +
                     "  left join [ModelDanychContainer].[StawkiVat] vatSt on Convert(int, Convert(varbinary(36), vatSt.Id))" +
                     "=Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id ))  " +

                     "  left join [ModelDanychContainer].KodyKreskowe ean on ean.JednostkaMiaryAsortymentuZKodemPodstawowym_Id =jm.id  " +
                     "  where  " +
                     "  jm.AsortymentPodstawowej_Id is not null " +
                     "  and (magazyny.Id= @magazyn or magazyny.Id is null) " +
                     "  and ceny.Cennik_Id=@cennik " +
                     "  and Asortyment.Rodzaj_Id in (1,2,3,4,8) " +
                     "   and ean.kod=@ean";
                    else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") // towary WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
                        selectt = "select case when tw_rodzaj=2 then 'U' else 'T' end R,tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id, " +
                        "0 dostepne,tw_jm JM, " +
                        "tw_cenaNetto as [Netto], " +
                        "tw_cenaBrutto as [Brutto] ," +
                        "tw_cenaNettoEwidencyjna Kalkulacyjna " +
                        ",(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid " +
                        ",vat_symbol  [VAT ] " +

                        "from zenvodor_wyp__towary " +
                        "inner join zenvodor_wyp__sl_vat on tw_vatid=vat_id " +
                        "where  tw_kodKreskowy1=@ean";
                }
                // All six parameters are added whatever query was chosen, so each variant finds
                // the names it uses. A null value is sent as DBNull rather than omitted.
                SqlDataAdapter polecenie_sql = new SqlDataAdapter(selectt, polaczenie);
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@towId", (object)towId ?? DBNull.Value);
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@ean", (object)ean ?? DBNull.Value);
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@zlId", (object)zl_id ?? DBNull.Value);
                // The GT queries match @magSymbol (warehouse symbol), while the NEXO queries use
                // @magazyn (warehouse id) and @cennik.
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@magSymbol", (object)Properties.Settings.Default.SubiektMagazynSymbol ?? DBNull.Value);
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@magazyn", (object)Properties.Settings.Default.SubiektMagazyn ?? DBNull.Value);
                polecenie_sql.SelectCommand.Parameters.AddWithValue("@cennik", (object)Properties.Settings.Default.SubiektCeny ?? DBNull.Value);
                DataTable dt2 = new DataTable();
                polecenie_sql.Fill(dt2);
                polaczenie.Close();
                // Id path: exactly one row must come back. The STANDARD edition check runs only
                // after the query, so the lookup happens but nothing is added.
                if (towId != "")
                {
                    if (dt2.Rows.Count == 0)
                    {
                        toolTip1.ToolTipTitle = "FindZENVODOR";
                        toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip1.Show("Nie znaleziono towaru o podanym kodzie.", pcInstynkt, 0, 24, 5000);
                        return;
                    }
                    else if (dt2.Rows.Count > 1)
                    {
                        toolTip1.ToolTipTitle = "FindZENVODOR";
                        toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip1.Show("Więcej niż jeden towar zawiera ten kod kreskowy.\r\nSprawdź w bazie towarowej.", pcInstynkt, 0, 24, 5000);
                        return;
                    }

                    if (Properties.Settings.Default.programStandard)
                    {
                        toolTip1.ToolTipTitle = "Program w wersji STANDARD";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Opcja FindZENVODOR dostępna w wersji PRO", pcInstynkt, 0, 24, 5000);
                        return;
                    }
                }
                // Barcode path: the same rules as the id path, with the messages anchored to the
                // barcode box instead.
                if (ean != "")
                {
                    if (dt2.Rows.Count == 0)
                    {
                        toolTip1.ToolTipTitle = "Wczytanie towaru z czytnika";
                        toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip1.Show("Nie znaleziono towaru o podanym kodzie.", textKodKreskowy, 0, 24, 5000);
                        return;
                    }
                    else if (dt2.Rows.Count > 1)
                    {
                        toolTip1.ToolTipTitle = "Wczytanie towaru z czytnika";
                        toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                        toolTip1.Show("Więcej niż jeden towar zawiera ten kod kreskowy.\r\nSprawdź w bazie towarowej.", textKodKreskowy, 0, 24, 5000);
                        return;
                    }

                    if (Properties.Settings.Default.programStandard)
                    {
                        toolTip1.ToolTipTitle = "Program w wersji STANDARD";
                        toolTip1.ToolTipIcon = ToolTipIcon.Info;
                        toolTip1.Show("Opcja dostępna w wersji PRO", textKodKreskowy, 0, 24, 5000);
                        return;
                    }
                }
                // After the count checks exactly one row remains, so this body runs once and every
                // Rows[0] read refers to that row.
                foreach (DataRow row in dt2.Rows)
                {

                    // p0 is the next ordinal, one more than the rows already in the grid. For
                    // example, with 4 rows present the new row gets "5". p1 is a 15-character
                    // timestamp string down to milliseconds.
                    string p0 = (dgvTowary.Rows.Count + 1).ToString();
                    string p1 = DateTime.Now.ToString("yyMMddHHmmssfff");
                    string p2 = zl_id;
                    string p3 = dt2.Rows[0]["tw_id"].ToString();
                    string p4 = dt2.Rows[0]["R"].ToString();
                    string p5 = dt2.Rows[0]["Symbol"].ToString();
                    string p6 = dt2.Rows[0]["Nazwa"].ToString();
                    string p9 = dt2.Rows[0]["VAT"].ToString();
                    // The default quantity comes from the scan quantity box with three decimals.
                    // The dialogs below may replace it only on the id path.
                    string p7 = nrKodKreskowyIlosc.Value.ToString("n3");
                    if (towId != "")
                    {
                        // With chInstynktIlosc checked, a quantity dialog always opens, preset to
                        // the default and labelled with the unit from the current dgvInstynkt row.
                        // Cancelling keeps the default.
                        if (chInstynktIlosc.Checked)
                        {
                            fvIlosc fvIloscNowe = new fvIlosc();
                            fvIloscNowe.nrIlosc.Value = nrKodKreskowyIlosc.Value;
                            fvIloscNowe.lbJm.Text = dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString();
                            fvIloscNowe.ShowDialog();
                            if (fvIloscNowe.DialogResult == DialogResult.OK)
                            {
                                p7 = fvIloscNowe.nrIlosc.Value.ToString("n3");
                            }
                        }
                        else
                        {
                            // Otherwise, with chInstynktIloscInnaSzt checked, the dialog opens
                            // only for units other than these four spellings of pieces. Piece
                            // items keep the default quantity.
                            if (chInstynktIloscInnaSzt.Checked)
                            {
                                if (dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "Szt." && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "szt." && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "szt" && dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString() != "Szt")
                                {
                                    fvIlosc fvIloscNowe = new fvIlosc();
                                    fvIloscNowe.nrIlosc.Value = nrKodKreskowyIlosc.Value;
                                    fvIloscNowe.lbJm.Text = dgvInstynkt.CurrentRow.Cells["jm"].FormattedValue.ToString();
                                    fvIloscNowe.ShowDialog();
                                    if (fvIloscNowe.DialogResult == DialogResult.OK)
                                    {
                                        p7 = fvIloscNowe.nrIlosc.Value.ToString("n3");
                                    }
                                }
                            }
                        }
                    }
                    // Net and gross prices each fill two positions, p8/p12 and p10/p13. DataTable
                    // column lookup falls back to a case-insensitive match, so "netto" finds the
                    // Netto column. p20 starts as the catalogue cost and may be replaced by FIFO
                    // below.
                    string p8 = dt2.Rows[0]["netto"].ToString();
                    string p24 = dt2.Rows[0]["tw_vatid"].ToString();
                    string p10 = dt2.Rows[0]["brutto"].ToString();
                    string p11 = "0";
                    string p12 = dt2.Rows[0]["netto"].ToString();
                    string p13 = dt2.Rows[0]["brutto"].ToString();
                    string p14 = ".......... ..........";
                    string p15 = "";
                    string p16 = "";
                    string p17 = dt2.Rows[0]["Opis"].ToString();
                    string p18 = "0";
                    string p19 = "0";
                    string p20 = dt2.Rows[0]["Kalkulacyjna"].ToString();

                    // The FIFO grid is emptied first, so the check below can only read rows that
                    // this call's fifo run produced.
                    dgvFifo.DataSource = null;
                    dgvFifo.Refresh();

                    // The FIFO cost applies only in the PRO edition, with liczFifo on, for goods
                    // ('T') and in standalone mode. fifo is called with a quantity of 1, the
                    // catalogue cost and the product id.
                    if (!(Properties.Settings.Default.programStandard) && liczFifo && p4 == "T" && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    {
                        try
                        {
                            fifo(new decimal(1), Convert.ToDecimal(dt2.Rows[0]["Kalkulacyjna"].ToString()), p3);
                            // Any failure reading the first FIFO row, such as an empty grid, is
                            // ignored here and p20 keeps the catalogue cost. Example: ewidencyjna
                            // 10.00 and cena 9.50 differ, so a tooltip reports both and p20
                            // becomes 9.50.
                            try
                            {
                                if (Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString()) != Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString()))
                                {
                                    toolTip1.ToolTipTitle = "Zmiana kosztu";
                                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                    toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy\r\nByło (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString() + "\r\nZmieniono na: " + dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(), btTowarDodaj, btTowarDodaj.Width, 0, 5000);
                                    p20 = dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString();
                                }
                            }
                            catch (Exception exc) { }
                        }
                        catch (Exception exc) { MessageBox.Show("Błąd fifo: " + exc.Message); }
                    }
                    string p23 = "0";
                    // The array order must match the towary table's column order. The VAT id (p24)
                    // and the constant "0" (p23) go after p20, while p15 and p16 stay empty.
                    towary.Rows.Add(new object[] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20, p24, p23 });
                    dgvTowary.Select();
                    // Clearing and then resetting CurrentCell to the new last row's quantity cell
                    // makes dgvTowary.CurrentRow the new row. All the price and discount code
                    // below depends on that. Column names are found case-insensitively, so "ilość"
                    // matches "Ilość".
                    dgvTowary.CurrentCell = null;                                       //po dodaniu kolejnego towaru dostosowuję grida do dodawanych kolumn
                    if (dgvTowary.Columns["Ilość"].Visible == false)
                    {
                        dgvTowary.Columns["Ilość"].Visible = true;
                        dgvTowary.Columns["Ilość"].Width = 50;
                    }
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    // cenaSpecjalnaKlient: 0 means no client price was found, 1 a client gross
                    // price without discount, and 2 a client price with discount.
                    int cenaSpecjalnaKlient = 0;
                    if (dgvCenyKh.Rows.Count > 0)
                    {
                        // Every client price row is checked with no break, so when several rows
                        // share the tw_id the last match sets the price and discount.
                        foreach (DataGridViewRow wierszCena in dgvCenyKh.Rows)
                        {
                            if (wierszCena.Cells["tw_id"].Value.ToString() == dgvTowary.CurrentRow.Cells["tw_id"].Value.ToString()) // znaleziona cena
                            {
                                if (dgvTowary.Columns["Cena Brutto"].Visible == false)
                                {
                                    dgvTowary.Columns["Cena Brutto"].Visible = true;
                                    dgvTowary.Columns["Cena Brutto"].Width = 60;
                                }
                                dgvTowary.CurrentRow.Cells["Cena brutto"].Value = Convert.ToDecimal(wierszCena.Cells["Cena brutto"].FormattedValue.ToString());
                                cenaSpecjalnaKlient = 1;                                        //ceny określone w bazie zlecenia dla klienta bez rabatów
                                dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Cena brutto"];   //dostosowanie za pomocą edycji komórki, żeby zmieniła verticalscroll i wszystko zostało dostosowane
                                dgvTowary.BeginEdit(true);
                                dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                                // When the client price row has its discount flag set, goods get
                                // the nrTowary discount and services the nrUslugi discount.
                                if (wierszCena.Cells["Rab."].FormattedValue.ToString() == "True")    // wstaw rabat jesli opcja rabat dla klienta zaznaczona
                                {
                                    if (dgvTowary.CurrentRow.Cells["R"].Value.ToString() == "T")
                                    {
                                        dgvTowary.CurrentRow.Cells["Rabat"].Value = nrTowary.Value.ToString("n2");
                                    }
                                    else
                                    {
                                        dgvTowary.CurrentRow.Cells["Rabat"].Value = nrUslugi.Value.ToString("n2");
                                    }
                                    cenaSpecjalnaKlient = 2;                                        //ceny określone w bazie zlecenia dla klienta z rabatami
                                }
                            }
                        }
                    }
                    // Only products without a client price get the default discount by kind. A
                    // client price without the discount flag (state 1) leaves Rabat untouched.
                    if (cenaSpecjalnaKlient == 0)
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
                    if (dgvTowary.Columns["Rabat"].Visible == false)
                    {
                        dgvTowary.Columns["Rabat"].Visible = true;
                        dgvTowary.Columns["Rabat"].Width = 50;
                    }
                    // Editing Rabat and then the quantity cell repeats the scroll adjustment noted
                    // above. The simulated click then runs dgvTowary_CellClick for the new row's
                    // quantity cell, as a real user click would.
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Rabat"];     //dostosowanie za pomocą edycji komórki, żeby zmieniła verticalscroll i wszystko zostało dostosowane
                    dgvTowary.BeginEdit(true);
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    dgvTowary.BeginEdit(true);
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));
                }
                // Reached only after a row was added, because every rejection returns earlier.
                // Totals are recomputed from net or from gross, following chLiczOdNetto, each as a
                // Zmiana call followed by its PoZmiana call.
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
            catch (Exception exe)
            {
                MessageBox.Show("Błąd ean: " + exe.Message);
            }
        }
        /// <summary>
        /// Enter with more than 3 non-space characters starts a barcode lookup. For example, "1234"
        /// is looked up, while "123" or an empty box gets the warning. EndEdit commits the cell
        /// edit left open by the insert. btCzytnik_Click then clears the box and resets the
        /// quantity for the next scan.
        /// </summary>
        private void textKodKreskowy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && textKodKreskowy.Text.Trim().Length > 3)
            {
                KodKreskowyWstaw(textKodKreskowy.Text.Trim(), "");
                dgvTowary.EndEdit();
                e.Handled = true;
                btCzytnik_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                toolTip1.ToolTipTitle = "Wczytanie towaru z czytnika";
                toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                toolTip1.Show("Podaj kod kreskowy towaru.", textKodKreskowy, 0, 24, 5000);
                textKodKreskowy.Select();
            }
        }
        /// <summary>
        /// Restores the scan quantity to 1 and empties and focuses the barcode box, so the next
        /// scan starts clean.
        /// </summary>
        private void btCzytnik_Click(object sender, EventArgs e)
        {
            nrKodKreskowyIlosc.Value = 1;
            textKodKreskowy.Text = "";
            textKodKreskowy.Select();
            textKodKreskowy.Focus();
            toolTip1.ToolTipTitle = "Czytnik kodów kreskowych";
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.Show("Wczytaj kod z czytnika.", textKodKreskowy, 0, -48, 5000);
        }
        /// <summary>
        /// Needs a selected client id. The dialog is modal, so wczytajRabaty reloads the client's
        /// discounts only after it closes.
        /// </summary>
        private void btRabatKlient_Click(object sender, EventArgs e)
        {
            if (textKhId.Text == "")
            {
                MessageBox.Show("Nie wybrano kontrahenta");
            }
            else
            {
                kontrahenciRabat kontrRabat = new kontrahenciRabat();
                kontrRabat.khid = textKhId.Text;
                kontrRabat.ShowDialog();

                wczytajRabaty(textKhId.Text);
            }
        }
        /// <summary>
        /// Clears the three saved layout settings and saves them, then makes every column of the
        /// three grids visible at width 100 and closes the form without saving the order. Each
        /// column is changed in its own try, so a failure on one column does not stop the rest.
        /// </summary>
        private void label78_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Przywrócenie kolumn zamknie zlecenie bez zapisywania.\r\nCzy kontynuować??", "Przywracanie ukrytych kolumn.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                Properties.Settings.Default.TabelaZlecenieTw = "";
                Properties.Settings.Default.TabelaZlecenieSk = "";
                Properties.Settings.Default.TabelaZlecenieOknoSk = "";
                Properties.Settings.Default.Save();

                foreach (DataGridViewColumn kolumna in dgvTowary.Columns)
                {
                    try { kolumna.Visible = true; kolumna.Width = 100; }
                    catch { }
                }
                foreach (DataGridViewColumn kolumna in dgvMaterialy.Columns)
                {
                    try { kolumna.Visible = true; kolumna.Width = 100; }
                    catch { }
                }
                foreach (DataGridViewColumn kolumna in dgvMaterialyPodglad.Columns)
                {
                    try { kolumna.Visible = true; kolumna.Width = 100; }
                    catch { }
                }
                dgvTowary.Refresh();
                dgvMaterialy.Refresh();
                dgvMaterialyPodglad.Refresh();

                this.Close();
            }
        }
    }
}
