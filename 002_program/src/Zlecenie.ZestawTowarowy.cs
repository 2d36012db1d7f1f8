/*
 * Adds one line to the order's item grid from a single product looked up by id, as part of a
 * product set. The programWspolpraca setting picks one of three SQL texts, each returning one
 * product row with its symbol, name, price, VAT and a 'T'/'U' kind letter. The method stops with a
 * tooltip at cbZestawyTowarowe if the lookup finds zero rows or several, or if the standard
 * edition flag is set. Otherwise it appends a row to the towary table bound to dgvTowary, sets the
 * row's discount and runs the price recalculation chosen by chLiczOdNetto.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class Zlecenie : Form
    {
        private void zestawTowarowy(string idTowaruZ, string iloscZ, string cenaBruttoZ, string rabatZ, string opisNaszZ)
        {
            // The grid is flagged as changed before the lookup, so the flag stays set even when
            // the method returns early or fails.
            zmianyGridTowary = true;
            try
            {

                SqlConnection polaczenieInsert = new SqlConnection(polacz);
                polaczenieInsert.Open();

                // If the setting matches none of the three branches, the command text stays empty,
                // and Fill then throws and ends in the catch block's message.
                string zapytanieSQLTowar = "";

                // Subiekt GT
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // The price column is built from the SubiektCeny setting, with "brutto"
                    // replaced by "netto" to get the net counterpart. The stock column reads
                    // "stock /(stock minus reservation)", for example stock 10 and reservation 2
                    // give "    10.000 /(8.000)", because str pads to width 10 and only the second
                    // part has its spaces removed. The placeholder Replace adds the tw_id filter.
                    zapytanieSQLTowar = "select distinct  case when tw_rodzaj=2 then 'U' else 'T' end R , tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id,  str([st_Stan] , 10, 3) +' /('+Replace(str([st_Stan] - case when [st_StanRez] is null then 0 else [st_StanRez] end , 10, 3),' ','')+')' [Stan/(Dostępne)],tw__Towar.tw_JednMiary JM, " +
                                        Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto") + " as [Netto], " +
                                        Properties.Settings.Default.SubiektCeny + " as [Brutto] ,tc_CenaNetto0 Kalkulacyjna ,(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid ,vat_Symbol  [VAT ]from tw__towar inner join sl_StawkaVAT on tw_IdVatSp=vat_Id  inner join tw_cena on tw_id=tc_idtowar left join tw_CechaTw on cht_IdTowar=tw_id left join sl_CechaTw on cht_IdCecha=ctw_Id left join sl_grupatw on tw_idgrupa=grt_id  inner join tw_stan on tw_id=st_towid inner join sl_magazyn on mag_id=st_magid where tw_Zablokowany = 0 and mag_symbol= @magazynSymbol" + " --kodkreskowy--".ToString().Replace("--kodkreskowy--", " and  tw_id=@idTowaru").ToString();
                }

                // Subiekt Nexo
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Kind 1 maps to 'U', kinds 2 to 4 map to 'T', and kind 8 passes the filter
                    // but gets '?'. The stock text is "available plus reserved /(available)" with
                    // all spaces removed, so available 5 and reserved 1 give "6.000/(5.000)". A
                    // product with no stock row still matches through "magazyny.Id is null".
                    zapytanieSQLTowar = @" SELECT distinct   case when Rodzaj_Id=1 then 'U' when Rodzaj_Id=2 then 'T' when Rodzaj_Id=3 then 'T' when Rodzaj_Id=4 then 'T' else '?' end R   ,Asortyment.Symbol,Asortyment.Nazwa,Asortyment.Opis,Asortyment.Id tw_id  ,REPLACE( str(isnull(stan.IloscDostepna ,0)+isnull(stan.IloscZarezerwowanaIlosciowo ,0), 10, 3) +' /('+str(isnull(stan.IloscDostepna,0),10,3)+')',' ','') [Stan/(Dostępne)]  ,jmOpis.Symbol JM  ,ceny.CenaNetto Netto,ceny.CenaBrutto Brutto  , isnull(grupy.Nazwa,'Brak grupy') Grupa ,cast(round(vatSt.Stawka+1 ,2) as numeric(36,2)) vat   , magazyny.Symbol MAG  ,ceny.CenaBazowa Bazowa,ceny.CenaKalkulacyjna Kalkulacyjna  ,Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id )) tw_vatid  ,vatSt.Symbol [VAT ]   FROM [ModelDanychContainer].[Asortymenty] Asortyment   inner join [ModelDanychContainer].[JednostkiMiarAsortymentow] jm on Asortyment.Id=jm.Asortyment_Id    left join [ModelDanychContainer].[PrzelicznikiJednostekMiarAsortymentu] jmPrzelicznik  " + "\t" +
                        @"on jmprzelicznik.JednostkaPodrzedna_Id=jm.id    inner join .[ModelDanychContainer].[JednostkiMiar] jmOpis on jm.JednostkaMiary_Id=jmOpis.Id   left join [ModelDanychContainer].[StanyMagazynowe] stan on stan.Asortyment_Id=Asortyment.Id    left join [ModelDanychContainer].[Magazyny] magazyny on magazyny.Id=stan.Magazyn_Id   left join [ModelDanychContainer].[GrupyAsortymentu] grupy on grupy.Id=Asortyment.Grupa_Id   left join [ModelDanychContainer].[PozycjeCennika] ceny on Asortyment.Id=ceny.Asortyment_Id   left join [ModelDanychContainer].[CechyAsortymentuAsortyment] cechyAsortyment on cechyAsortyment.Asortymenty_Id=Asortyment.Id   left join [ModelDanychContainer].[CechyAsortymentu] cechyNazwa on cechyAsortyment.Cechy_Id=cechyNazwa.Id   left join [ModelDanychContainer].[StawkiVat] vatSt on Convert(int, Convert(varbinary(36), vatSt.Id))  =Convert(int, Convert(varbinary(36), Asortyment.StawkaVatSprzedaz_Id ))    left join [ModelDanychContainer].KodyKreskowe ean on ean.JednostkaMiaryAsortymentuZKodemPodstawowym_Id =jm.id    where    jm.AsortymentPodstawowej_Id is not null   and (magazyny.Id= @magazyn or magazyny.Id is null)   and ceny.Cennik_Id=@cennik    and Asortyment.Rodzaj_Id in (1,2,3,4,8)     and Asortyment.Id=@idTowaru";
                }

                //TRYB SAMODZIELNY ValraNex
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex" || AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG") // towary WF-Mag są w programie pod ujemnym id (wfmagSynchronizacja)
                {
                    // This branch reports no stock figure: it returns a constant 0 named dostepne
                    // in place of the stock text.
                    zapytanieSQLTowar = "select case when tw_rodzaj=2 then 'U' else 'T' end R,tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id, 0 dostepne,tw_jm JM, tw_cenaNetto as [Netto], tw_cenaBrutto as [Brutto] ,tw_cenaNettoEwidencyjna Kalkulacyjna ,(vat_Stawka+100)/100 vat  ,vat_id  tw_vatid ,vat_symbol  [VAT ] from zenvodor_wyp__towary inner join zenvodor_wyp__sl_vat on tw_vatid=vat_id where  tw_id=@idTowaru";

                }


                // Every parameter is bound whatever the query text is; each text uses only its own
                // subset. Null settings are sent as DBNull.
                SqlDataAdapter adapter = new SqlDataAdapter(zapytanieSQLTowar, polaczenieInsert);
                adapter.SelectCommand.Parameters.AddWithValue("@idTowaru", (object)idTowaruZ ?? DBNull.Value);
                adapter.SelectCommand.Parameters.AddWithValue("@zlId", (object)zl_id ?? DBNull.Value);
                adapter.SelectCommand.Parameters.AddWithValue("@magazynSymbol", (object)Properties.Settings.Default.SubiektMagazynSymbol ?? DBNull.Value);
                adapter.SelectCommand.Parameters.AddWithValue("@magazyn", (object)Properties.Settings.Default.SubiektMagazyn ?? DBNull.Value);
                adapter.SelectCommand.Parameters.AddWithValue("@cennik", (object)Properties.Settings.Default.SubiektCeny ?? DBNull.Value);
                DataTable tdatatable = new DataTable();

                adapter.Fill(tdatatable);
                polaczenieInsert.Close();

                // Zero rows means the id matched nothing under the current warehouse, price-list
                // and blocking filters.
                if (tdatatable.Rows.Count == 0)
                {
                    toolTip1.ToolTipTitle = "Zestaw towarowy";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Nie znaleziono towaru o podanym kodzie.", cbZestawyTowarowe, 00, 24, 5000);
                    return;
                }
                // More than one row can come from the joins, for example several price or stock
                // rows for one product, and the method refuses to guess.
                if (tdatatable.Rows.Count > 1)
                {
                    toolTip1.ToolTipTitle = "Zestaw towarowy";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Więcej niż jeden towar spełnia warunek.\r\nSprawdź w bazie towarowej.", cbZestawyTowarowe, 00, 24, 5000);
                    return;
                }
                // The edition check comes after the query, so a standard edition still runs the
                // lookup but never adds a row.
                if (Properties.Settings.Default.programStandard == true)
                {
                    toolTip1.ToolTipTitle = "Program w wersji STANDARD";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Zestawy towarowe dostępne w wersji PRO", cbZestawyTowarowe, 00, 24, 5000);
                    return;

                }


                // Only the single-row case gets here, so the loop body runs once and Rows[0] is
                // the same row as t.
                foreach (DataRow t in tdatatable.Rows)
                {
                    // Line number is the grid's row count plus one, for example 3 existing rows
                    // give "4".
                    string zlp_lp = (dgvTowary.Rows.Count + 1).ToString();
                    // New line id from the clock: 15 digits made of a two-digit year, month, day,
                    // hour, minute, second and milliseconds.
                    string zlp_ids = DateTime.Now.ToString("yyMMddHHmmssfff");
                    string zlp_zlid = zl_id;
                    // Values are kept as strings here; the DataTable converts each one to its
                    // column type (int or double) at Rows.Add, and a non-numeric text there
                    // throws.
                    string zlp_towid = tdatatable.Rows[0]["tw_id"].ToString();

                    string zlp_trodzaj = tdatatable.Rows[0]["R"].ToString();
                    string zlp_twsymbol = tdatatable.Rows[0]["Symbol"].ToString();
                    string zlp_twnazwa = tdatatable.Rows[0]["Nazwa"].ToString();
                    string zlp_stawka = tdatatable.Rows[0]["VAT"].ToString();
                    string zlp_ilosc = iloscZ;
                    string zlp_cenanetto = tdatatable.Rows[0]["netto"].ToString();
                    string zlp_twvatid = tdatatable.Rows[0]["tw_vatid"].ToString();
                    string zlp_cenabrutto = cenaBruttoZ;
                    string zlp_rabat = rabatZ;
                    string zlp_wrnetto = tdatatable.Rows[0]["netto"].ToString();
                    string zlp_wartbrutto = tdatatable.Rows[0]["brutto"].ToString();
                    // This placeholder lands in the Mechanik column, the fifteenth value passed to
                    // Rows.Add.
                    string zlp_nrserii = ".......... ..........";
                    string zlp_twspecyfnasz = opisNaszZ;
                    string zlp_twspecyf = "";
                    string zlp_twopisk = tdatatable.Rows[0]["Opis"].ToString();
                    string zlp_cenapobr = "0";
                    string zlp_cenaprzbr = "0";
                    string zlp_cenakalk = tdatatable.Rows[0]["Kalkulacyjna"].ToString();
                    string zlp_twkatalog = "0";

                    // Values are placed by position in the table's column order. The looked-up net
                    // and gross prices go into "Cena Netto Po" and "Cena Brutto Po", the two "0"
                    // strings into the two value columns, and the last value into
                    // MaterialDlaZlpId. Status, Termin and zlp_materialMag receive nothing and
                    // keep their defaults.
                    towary.Rows.Add(zlp_lp, zlp_ids, zlp_zlid, zlp_towid, zlp_trodzaj, zlp_twsymbol, zlp_twnazwa, zlp_ilosc, zlp_cenanetto, zlp_stawka, zlp_cenabrutto, zlp_rabat, zlp_wrnetto, zlp_wartbrutto, zlp_nrserii, zlp_twspecyfnasz, zlp_twspecyf, zlp_twopisk, zlp_cenapobr, zlp_cenaprzbr, zlp_cenakalk, zlp_twvatid, zlp_twkatalog);
                    dgvTowary.Select();
                    // The current cell is cleared first, so no cell is current while hidden
                    // columns are made visible.
                    dgvTowary.CurrentCell = null;

                    if (dgvTowary.Columns["Ilość"].Visible == false)
                    {
                        dgvTowary.Columns["Ilość"].Visible = true;
                        dgvTowary.Columns["Ilość"].Width = 50;
                    }


                    // The lowercase "ilość" still finds the "Ilość" column because the grid's
                    // column lookup by name ignores case.
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];

                    // This overwrites the rabatZ value stored by Rows.Add: goods ('T') take the
                    // nrTowary default and everything else takes nrUslugi, formatted with two
                    // decimals (5 becomes "5.00").
                    if (dgvTowary.CurrentRow.Cells["R"].Value.ToString() == "T")
                    {
                        dgvTowary.CurrentRow.Cells["Rabat"].Value = nrTowary.Value.ToString("n2");
                    }
                    else
                    {
                        dgvTowary.CurrentRow.Cells["Rabat"].Value = nrUslugi.Value.ToString("n2");
                    }

                    if (dgvTowary.Columns["Rabat"].Visible == false)
                    {
                        dgvTowary.Columns["Rabat"].Visible = true;
                        dgvTowary.Columns["Rabat"].Width = 50;
                    }


                    // The current cell passes through Rabat and then Cena Brutto, opening an edit
                    // on each, before it returns to Ilość.
                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Rabat"];
                    dgvTowary.BeginEdit(true);
                    if (dgvTowary.Columns["Cena Brutto"].Visible == false)
                    {
                        dgvTowary.Columns["Cena Brutto"].Visible = true;
                        dgvTowary.Columns["Cena Brutto"].Width = 50;
                    }

                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["cena brutto"];
                    dgvTowary.BeginEdit(true);

                    dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["ilość"];
                    // Whichever recalculation pair matches the net/gross mode runs on the current
                    // row, with Ilość as the current cell.
                    if (chLiczOdNetto.Checked == true)
                    {
                        fvCenaNettoZmiana();
                        fvCenaNettoPoZmiana();
                    }
                    else
                    {
                        fvCenaBruttoZmiana();
                        fvCenaBruttoPoZmiana();
                    }

                    dgvTowary.BeginEdit(true);


                    // The click handler is called directly so that its work runs for the new row
                    // as if the user had clicked the quantity cell.
                    dgvTowary_CellClick(dgvTowary, new DataGridViewCellEventArgs(dgvTowary.CurrentCell.ColumnIndex, dgvTowary.CurrentRow.Index));

                }

            
      }
            catch (Exception wyjatek)
            {
                // A failure after Rows.Add leaves the partly set up row in the grid; only the
                // message is shown.
                MessageBox.Show("Błąd zestaw towarowy: " + wyjatek.Message);
              
            }
        }
    }
}
