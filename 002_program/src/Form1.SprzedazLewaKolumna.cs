/*
 * Builds and handles the left-hand side column of the sales view. A combo box chooses what the
 * column shows: a web start page, a fixed list of document types, or one of four SQL-driven lists
 * of overdue or unfulfilled documents, all loaded into the dgvSprzedazLewa2 grid. The remaining
 * handlers collapse or expand that column and print its grid. They also send SMS or e-mail for the
 * selected document, edit its contractor, set the date-range text, and start a new copy of the
 * program. The selection handler stores the last choice in lewaSprzedazWybrane, which the expand
 * handler writes back into the combo box to rebuild the column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the left column for the text now in cbLewaSprzedaz. Panels are hidden first,
        /// then the matching branch shows one panel and fills it. Text that matches no branch, or
        /// the start page without internet, leaves both panels hidden. Every exception inside is
        /// swallowed by the outer catch, so a failed query or layout step just leaves the column
        /// partly built.
        /// </summary>
        private void cbLewaSprzedaz_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // An empty text is not stored, so the last real choice survives a cleared combo box.
            if(cbLewaSprzedaz.Text!="")
            {
                // Stored before the wczytuje and program checks below, so the choice is kept even
                // when nothing is rebuilt now; minLewoSprzedaz_Click later reuses it.
                lewaSprzedazWybrane = cbLewaSprzedaz.Text;
            }


            try {
                // While wczytuje is set, the handler does nothing beyond remembering the choice.
                if(wczytuje){return;}
                // The column is only built when the selected program setting is exactly
                // "Sprzedaż".
                if (Properties.Settings.Default.programWybrany != "Sprzedaż") { return; }
                
                // Both panels start hidden, and each branch makes its own panel visible again. The
                // print button starts visible and is hidden only for the start page.
                panelLewaSprzedaz1.Visible = false;
                panelLewaSprzedaz2.Visible = false;
                minSprzedazLewoDrukuj.Visible = true; 

                // Remembers the selected grid row so the same position can be selected again after
                // the grid is rebound; stays 0 when there is no current row.
                Int32 wierszgr = 0;
                try
                {
                    // CurrentRow is null when the grid has no selection, which throws here and
                    // leaves wierszgr at 0.
                    wierszgr = dgvSprzedazLewa2.CurrentRow.Index; 
                }
                catch
                {

                }


                // The start page is only shown when czyJestInternet() returns true; otherwise no
                // branch matches and the column stays empty.
                if (cbLewaSprzedaz.Text == "Strona główna" && czyJestInternet())
                {
                    minSprzedazLewoDrukuj.Visible = false;
                    panelLewaSprzedaz1.Dock = DockStyle.Fill;
                    panelLewaSprzedaz1.Visible = true;
                   
                    
                    try
                    {
                        // If the browser already holds a document whose text form is non-empty,
                        // the handler returns so the page is not loaded again. A null Document
                        // throws into the empty catch and loading continues.
                        if (wbLewaSprzedaz.Document.ToString() != "") { return; }
                    }
                    catch 
                    {
                    }

                    // First tries a page named after the SubiektNIP setting. A HEAD request checks
                    // that it exists without downloading it, and any failure falls back to a
                    // generic page.
                    try 
	                {
                       System.Net.WebRequest req2 = System.Net.WebRequest.Create("http://www.program-updates.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
                       // Allows 1.5 seconds (1500 ms) before the check gives up and the fallback
                       // page is used.
                       req2.Timeout = 1500;
                       req2.Proxy = null;
                       req2.Method = "HEAD";

                       // GetResponse throws for a timeout, a failed connection or an HTTP error
                       // status such as 404, and that is what sends control to the catch. The
                       // response object itself is not used.
                       object oo = req2.GetResponse() as System.Net.HttpWebResponse;

                        // Reached only when the HEAD check succeeded, so the settings-specific
                        // page is known to answer.
                        wbLewaSprzedaz.Navigate("http://www.program-updates.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
	                }
	                catch
	                {

                        // The fallback page depends on programWybranyPrzeznaczenie. Any value
                        // other than "Samochody" or "Urządzenia" leaves the browser without a new
                        // page.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            wbLewaSprzedaz.Navigate("http://www.program-updates.example/!ustawienia/multiprogram/stronaglowna/" + "1111111111" + "s.html");
                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            wbLewaSprzedaz.Navigate("http://www.program-updates.example/!ustawienia/multiprogram/stronaglowna/" + "1111111111" + "u.html");
                        }
	                }

                    
                    
                }
                else if (cbLewaSprzedaz.Text == "Pasek modułów")
                {

                    // Full list of document types as key/value pairs. The numeric keys only give
                    // each entry a unique key, and entries indented with two spaces sit under the
                    // group line above them.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    // Unbinding first drops the columns of the previous list so the new source
                    // builds its own.
                    dgvSprzedazLewa2.DataSource = null;


                    dgvSprzedazLewa2.RowTemplate.Height = 25;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    System.Collections.Generic.Dictionary<string, string> dic;
                    dic = new System.Collections.Generic.Dictionary<string, string>();

                    dic.Add("1", "Sprzedaż wszystkie");
                    dic.Add("2", "  FV - Faktury");
                    dic.Add("3", "  PA - Paragony");
                    dic.Add("4", "  SI - Inne");
                    dic.Add("5", "FVp - Faktury do paragonów");
                    dic.Add("6", "Zakupy wszystkie");
                    dic.Add("7", "  FZ - Zakup towaru");
                    dic.Add("8", "  FZk - Zakup kosztu");
                    dic.Add("9", "Zamówienia wszystkie");
                    dic.Add("10", "  ZK - Zamówienia od klienta");
                    dic.Add("11", "  ZD - Zamówienia do dostawcy");
                    dic.Add("12", "Dokumenty magazynowe zewnętrzne");
                    dic.Add("13", "  WZv - Wydanie zewnętrzne z VAT");
                    dic.Add("14", "  PZv - Przyjęcie zewnętrzne z VAT");
                    dic.Add("15", "Dokumenty magazynowe wewnętrzne");
                    dic.Add("16", "  RW - Rozchód wewnętrzny");
                    dic.Add("17", "  PW - Przychód wewnętrzny");
                    dic.Add("18", "  MMw - Wydania międzymagazynowe");
                    dic.Add("19", "  MMp - Przyjęcia międzymagazynowe");

                    // A BindingSource over the dictionary yields one row per pair with columns Key
                    // (index 0) and Value (index 1). Column 0 is hidden so only the label is
                    // shown.
                    dgvSprzedazLewa2.DataSource = new System.Windows.Forms.BindingSource(dic, null);
                    dgvSprzedazLewa2.Columns[0].Visible = false;

                    
                    
                    // Labels wrap inside a column set to the grid width less 20 pixels.
                    dgvSprzedazLewa2.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[1].Width = dgvSprzedazLewa2.Width - 20;
                    dgvSprzedazLewa2.Columns[1].HeaderText = "Typy dokumentów";

                    
                    try
                    {
                        // Restores the previously selected row index. If that index is beyond this
                        // list, the exception is swallowed and the default selection stays.
                        if (dgvSprzedazLewa2.Rows.Count > 0)
                        {
                            dgvSprzedazLewa2.CurrentCell = dgvSprzedazLewa2.Rows[wierszgr].Cells[1];
                        }
                        
                    }
                    catch 
                    {

                    }
                }
                else if (cbLewaSprzedaz.Text == "Pasek modułów - główne")
                {

                    // Shorter list holding only the group entries; its keys match the same entries
                    // in the full list.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    dgvSprzedazLewa2.DataSource = null;


                    dgvSprzedazLewa2.RowTemplate.Height = 25;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    System.Collections.Generic.Dictionary<string, string> dic;
                    dic = new System.Collections.Generic.Dictionary<string, string>();

                    // This key set is a subset of the full list, so a row index carried over from
                    // the full list may point to a different entry here.
                    dic.Add("1", "Sprzedaż wszystkie");
                    dic.Add("5", "FVp - Faktury do paragonów");
                    dic.Add("6", "Zakupy wszystkie");
                    dic.Add("9", "Zamówienia wszystkie");
                    dic.Add("12", "Dokumenty magazynowe zewnętrzne");
                    dic.Add("15", "Dokumenty magazynowe wewnętrzne");

                    dgvSprzedazLewa2.DataSource = new System.Windows.Forms.BindingSource(dic, null);
                    dgvSprzedazLewa2.Columns[0].Visible = false;

                    dgvSprzedazLewa2.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[1].Width = dgvSprzedazLewa2.Width - 20;
                    dgvSprzedazLewa2.Columns[1].HeaderText = "Typy dokumentów";


                    try
                    {
                        if (dgvSprzedazLewa2.Rows.Count > 0)
                        {
                            // Same row restore as in the full list; an out-of-range index is
                            // ignored by the empty catch.
                            dgvSprzedazLewa2.CurrentCell = dgvSprzedazLewa2.Rows[wierszgr].Cells[1];
                        }

                    }
                    catch
                    {

                    }
                }
                else if (cbLewaSprzedaz.Text == "Należności przeterminowane")
                {
                    // Overdue receivables. Rows are 80 pixels high to fit the several lines packed
                    // into one cell.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    dgvSprzedazLewa2.DataSource = null;

                    dgvSprzedazLewa2.RowTemplate.Height = 80;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    // The query returns two columns. The first is one multi-line cell: due date, "
                    // kwota: " and the unpaid amount, then the document mnemonic and number,
                    // phone, e-mail and client name. The second column is dok_id.
                    string sqlSelect = "";

                    // The unpaid amount is gross value minus the five paid fields; for example,
                    // gross 1000 with 200 cash and 300 transfer gives 500. Rows are kept only for
                    // dok_typ 10, 15 or 19 in the branch from textSprzedazOddzial, with a non-zero
                    // balance and a due date of today or earlier. Single quotes in the branch text
                    // are doubled so it stays inside the SQL literal.
                    sqlSelect +=
                @"
select  CONVERT(char(10), dok_zaplaconoPrzelewTermin,126)
+' kwota: '+convert(varchar(30), (dok_wartoscBrutto)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew), 1)
+ CHAR(13) + CHAR(10)+
dok_mnem+' '+dok_nrpelny 

+ CHAR(13) + CHAR(10)+dok_telefon   + CHAR(13) + CHAR(10)+dok_email 
 + CHAR(13) + CHAR(10)+
Klient  [Należności przeterminowane] 
,dok_id 
 from
(
select 
 
kh_Nazwa Klient   
,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd


,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna]
,kh_kod+' '+kh_miasto Miejscowosc
,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica
,*
from zenvodor_wyp_dokumenty 
inner join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid
left join zenvodor_wyp_pojazdy on dok_pojid = poj_id
left join v_pzkiDoFv fv on dok_id=fv.FvId
left join v_fvDoPz pz on dok_id=pz.pzId
left join v_dodokid on dok_id=dodokid
where dok_id <> 0  
 and [dok_dataWystawienia] between '19990101' and '21991231'  and [dok_typ] in (10,15,19)  and dok_nrroz = '{@mag@}' and (dok_wartoscBrutto) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo) and dok_zaplaconoprzelewtermin<=DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))
)  as zlecenia 


where dok_id <>0  

order by dok_dataWystawienia desc, dok_typ,  dok_nr desc 
  
".Replace("{@mag@}",textSprzedazOddzial.Text.Replace("'", "''"));


                    // dgvWyliczLewaSerwis gets the query, the saved row index and the target grid.
                    // If the call throws, it is run once more with row 0.
                    try
                    {
                        dgvWyliczLewaSerwis(sqlSelect, wierszgr, dgvSprzedazLewa2);
                    }
                    catch 
                    {
                        dgvWyliczLewaSerwis(sqlSelect, 0, dgvSprzedazLewa2);
                    }

                    // Column 0 is the multi-line text cell, wrapped and sized to the grid width
                    // less 20 pixels.
                    dgvSprzedazLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[0].Width = dgvSprzedazLewa2.Width - 20;
                    
                    // Adds the row count to the header, for example "Należności przeterminowane
                    // (3)" when three rows came back.
                    dgvSprzedazLewa2.Columns[0].HeaderText = dgvSprzedazLewa2.Columns[0].HeaderText + " (" + dgvSprzedazLewa2.Rows.Count.ToString() + ")";
                    // Column 1 holds dok_id, kept in the grid but not shown.
                    dgvSprzedazLewa2.Columns[1].Visible = false;



                }
                else if (cbLewaSprzedaz.Text == "Zobowiązania przeterminowane")
                {
                    // Overdue payables. Same layout, query shape and filters as the receivables
                    // branch, but only dok_typ 1010 is selected.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    dgvSprzedazLewa2.DataSource = null;

                    dgvSprzedazLewa2.RowTemplate.Height = 80;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    // The first column is built like the receivables query: due date, unpaid
                    // amount, document number, phone, e-mail and client name in one cell.
                    string sqlSelect = "";

                    // Like the receivables query except for the dok_typ filter; the branch value
                    // has its quotes doubled before being put in the SQL.
                    sqlSelect +=
                @"
select  CONVERT(char(10), dok_zaplaconoPrzelewTermin,126)
+' kwota: '+convert(varchar(30), (dok_wartoscBrutto)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew), 1)
+ CHAR(13) + CHAR(10)+
dok_mnem+' '+dok_nrpelny 

+ CHAR(13) + CHAR(10)+dok_telefon   + CHAR(13) + CHAR(10)+dok_email 
 + CHAR(13) + CHAR(10)+
Klient  [Zobowiązania przeterminowane] 
,dok_id 
 from
(
select 
 
kh_Nazwa Klient   
,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd


,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna]
,kh_kod+' '+kh_miasto Miejscowosc
,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica
,*
from zenvodor_wyp_dokumenty 
inner join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid
left join zenvodor_wyp_pojazdy on dok_pojid = poj_id
left join v_pzkiDoFv fv on dok_id=fv.FvId
left join v_fvDoPz pz on dok_id=pz.pzId
left join v_dodokid on dok_id=dodokid
where dok_id <> 0  
 and [dok_dataWystawienia] between '19990101' and '21991231'  and [dok_typ] in (1010)  and dok_nrroz = '{@mag@}' and (dok_wartoscBrutto) <> (dok_zaplaconoGotowka+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew+dok_zaplaconoGotowkaPo) and dok_zaplaconoprzelewtermin<=DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))
)  as zlecenia 


where dok_id <>0  

order by dok_dataWystawienia desc, dok_typ,  dok_nr desc 
  
".Replace("{@mag@}",textSprzedazOddzial.Text.Replace("'", "''"));


                    // Runs with the saved row index first and with row 0 if that call throws.
                    try
                    {
                        dgvWyliczLewaSerwis(sqlSelect, wierszgr, dgvSprzedazLewa2);
                    }
                    catch
                    {
                        dgvWyliczLewaSerwis(sqlSelect, 0, dgvSprzedazLewa2);
                    }

                    dgvSprzedazLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[0].Width = dgvSprzedazLewa2.Width - 20;
                    
                    // Header gets the row count in parentheses, then dok_id in column 1 is hidden.
                    dgvSprzedazLewa2.Columns[0].HeaderText = dgvSprzedazLewa2.Columns[0].HeaderText + " (" + dgvSprzedazLewa2.Rows.Count.ToString() + ")";
                    dgvSprzedazLewa2.Columns[1].Visible = false;
                    
                }
                else if (cbLewaSprzedaz.Text == "ZK Zamówienia niezrealizowane")
                {
                    // Unfulfilled orders of dok_typ 2010. Unlike the overdue lists, there is no
                    // balance or due-date filter.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    dgvSprzedazLewa2.DataSource = null;

                    dgvSprzedazLewa2.RowTemplate.Height = 80;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    // Here the first line of each cell starts with the issue date instead of the
                    // due date.
                    string sqlSelect = "";
                    


                    // The outer where keeps only rows with dodoki null and a dok_ojciecid of 0, -1
                    // or null (isnull maps null to -1). Rows are sorted oldest first, the reverse
                    // of the overdue lists.
                    sqlSelect +=

@"
select  CONVERT(char(10), dok_dataWystawienia,126)
+' kwota: '+convert(varchar(30), (dok_wartoscBrutto)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew), 1)
+ CHAR(13) + CHAR(10)+
dok_mnem+' '+dok_nrpelny 

+ CHAR(13) + CHAR(10)+dok_telefon   + CHAR(13) + CHAR(10)+dok_email 
 + CHAR(13) + CHAR(10)+
Klient  [ZK niezrealizowane] 
,dok_id 
 from
(
select 
 
kh_Nazwa Klient   
,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd


,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna]
,kh_kod+' '+kh_miasto Miejscowosc
,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica
,*
from zenvodor_wyp_dokumenty 
inner join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid
left join zenvodor_wyp_pojazdy on dok_pojid = poj_id
left join v_pzkiDoFv fv on dok_id=fv.FvId
left join v_fvDoPz pz on dok_id=pz.pzId
left join v_dodokid on dok_id=dodokid
where dok_id <> 0  
 and [dok_dataWystawienia] between '19990101' and '21991231'  and [dok_typ] in (2010)  and dok_nrroz = '{@mag@}'
)  as zlecenia 


where dok_id <>0  
 and (dodoki is null and isnull(dok_ojciecid,-1) in (0,-1)) 

order by dok_dataWystawienia, dok_typ,  dok_nr 
  
".Replace("{@mag@}", textSprzedazOddzial.Text.Replace("'", "''"));


                    // Same fill with retry at row 0 as the other query branches.
                    try
                    {
                        dgvWyliczLewaSerwis(sqlSelect, wierszgr, dgvSprzedazLewa2);
                    }
                    catch
                    {
                        dgvWyliczLewaSerwis(sqlSelect, 0, dgvSprzedazLewa2);
                    }

                    dgvSprzedazLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[0].Width = dgvSprzedazLewa2.Width - 20;
                    
                    // Header shows the row count, and dok_id in column 1 is hidden.
                    dgvSprzedazLewa2.Columns[0].HeaderText = dgvSprzedazLewa2.Columns[0].HeaderText + " (" + dgvSprzedazLewa2.Rows.Count.ToString() + ")";
                    dgvSprzedazLewa2.Columns[1].Visible = false;
                    
                }
                else if (cbLewaSprzedaz.Text == "ZD Zamówienia niezrealizowane")
                {
                    // Unfulfilled orders of dok_typ 2510, built the same way as the ZK branch.
                    panelLewaSprzedaz2.Dock = DockStyle.Fill; 
                    panelLewaSprzedaz2.Visible = true;
                    dgvSprzedazLewa2.DataSource = null;

                    dgvSprzedazLewa2.RowTemplate.Height = 80;
                    dgvSprzedazLewa2.RowHeadersVisible = false;

                    // The cell again starts with the issue date, followed by amount, number,
                    // phone, e-mail and client.
                    string sqlSelect = "";

                    
                    // Same dodoki and dok_ojciecid filter and oldest-first order as the ZK branch;
                    // only the dok_typ value differs.
                    sqlSelect +=


@"
select  CONVERT(char(10), dok_dataWystawienia,126)
+' kwota: '+convert(varchar(30), (dok_wartoscBrutto)-(dok_zaplaconoGotowka+dok_zaplaconoGotowkaPo+dok_zaplaconoKarta+dok_zaplaconoKartaPo+dok_zaplaconoPrzelew), 1)
+ CHAR(13) + CHAR(10)+
dok_mnem+' '+dok_nrpelny 

+ CHAR(13) + CHAR(10)+dok_telefon   + CHAR(13) + CHAR(10)+dok_email 
 + CHAR(13) + CHAR(10)+
Klient  [ZD niezrealizowane] 
,dok_id 
 from
(
select 
 
kh_Nazwa Klient   
,poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd


,kh_NazwaPelna+ CHAR(13)+CHAR(10) +kh_kod+' '+kh_miasto+ ', ' +kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end + CHAR(13)+CHAR(10) +kh_Telefon as [Nazwa Pełna]
,kh_kod+' '+kh_miasto Miejscowosc
,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica
,*
from zenvodor_wyp_dokumenty 
inner join  zenvodor_wyp__kontrahenci on kh_Id=dok_khid
left join zenvodor_wyp_pojazdy on dok_pojid = poj_id
left join v_pzkiDoFv fv on dok_id=fv.FvId
left join v_fvDoPz pz on dok_id=pz.pzId
left join v_dodokid on dok_id=dodokid
where dok_id <> 0  
 and [dok_dataWystawienia] between '19990101' and '21991231'  and [dok_typ] in (2510)  and dok_nrroz = '{@mag@}'
)  as zlecenia 


where dok_id <>0  
 and (dodoki is null and isnull(dok_ojciecid,-1) in (0,-1)) 

order by dok_dataWystawienia, dok_typ,  dok_nr 
  
".Replace("{@mag@}", textSprzedazOddzial.Text.Replace("'", "''"));


                    // Same fill with retry at row 0 as the other query branches.
                    try
                    {
                        dgvWyliczLewaSerwis(sqlSelect, wierszgr, dgvSprzedazLewa2);
                    }
                    catch
                    {
                        dgvWyliczLewaSerwis(sqlSelect, 0, dgvSprzedazLewa2);
                    }

                    dgvSprzedazLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvSprzedazLewa2.Columns[0].Width = dgvSprzedazLewa2.Width - 20;
                    
                    // Header shows the row count, and dok_id in column 1 is hidden.
                    dgvSprzedazLewa2.Columns[0].HeaderText = dgvSprzedazLewa2.Columns[0].HeaderText + " (" + dgvSprzedazLewa2.Rows.Count.ToString() + ")";
                    dgvSprzedazLewa2.Columns[1].Visible = false;
                    
                }

                // When programStandard is set, every choice except the start page is undone after
                // it was built: the panel is hidden and the grid unbound. Even so, the query
                // branches have already run against the database.
                if (Properties.Settings.Default.programStandard && cbLewaSprzedaz.Text != "Strona główna")
                {
                    panelLewaSprzedaz2.Visible = false;
                    dgvSprzedazLewa2.DataSource = null;

                    toolTip11.ToolTipTitle = "Program w wersji standard";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    // Shows the warning for 6000 ms at offset 50,50 relative to label26.
                    toolTip11.Show("\r\nOpcja dostępna w wersji PRO", label26, 50, 50, 6000);
                }


            
            }
            catch
            {
            }
        }

        /// <summary>
        /// In both module-bar modes, a click copies the clicked row's label (column 1, the
        /// dictionary Value) into cbSprzedazRodzaj. Leading spaces of indented entries are copied
        /// too. In the query lists nothing happens.
        /// </summary>
        private void dgvSprzedazLewa2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (cbLewaSprzedaz.Text.Contains("Pasek modułów"))
            {
                cbSprzedazRodzaj.Text = dgvSprzedazLewa2.CurrentRow.Cells[1].Value.ToString();
            }


            
        }

        /// <summary>
        /// Expands the left column to its saved width, saves the expanded state, and rebuilds the
        /// column's content.
        /// </summary>
        private void minLewoSprzedaz_Click(object sender, EventArgs e)
        {
            tableLayoutPanel16.ColumnStyles[0].Width = Properties.Settings.Default.tabelaSprzedazDokumentyLewa1Szerokosc;

            minLewoSprzedaz.Visible = false;
            minPrawoSprzedaz.Visible = true;

            Properties.Settings.Default.tabelaSprzedazDokumentyLewa1 = true;
            Properties.Settings.Default.Save();

            panelLewaSprzedaz0.Visible = true;

            // For this one SubiektNIP value, the module-bar list is always chosen instead of the
            // remembered choice.
            if (Properties.Settings.Default.SubiektNIP == "8521727358")
            {
                lewaSprzedazWybrane = "Pasek modułów - główne";
            }

            
            
            // Writing the remembered text back into the combo box lets the selection handler
            // rebuild the column when this changes the selected item.
            cbLewaSprzedaz.Text = lewaSprzedazWybrane;
        }

        /// <summary>
        /// Collapses the left column to 11 pixels, swaps which arrow button is visible, saves the
        /// collapsed state and hides the column's panel.
        /// </summary>
        private void minPrawoSprzedaz_Click(object sender, EventArgs e)
        {
            tableLayoutPanel16.ColumnStyles[0].Width = 11;

            minLewoSprzedaz.Visible = true;
            minPrawoSprzedaz.Visible = false;

            Properties.Settings.Default.tabelaSprzedazDokumentyLewa1 = false;
            Properties.Settings.Default.Save();

            panelLewaSprzedaz0.Visible = false;
        }

        private void minLewoSprzedazOdswiez_Click(object sender, EventArgs e)
        {
            
            
        }

        /// <summary>
        /// Copies the left grid into a Drukuj dialog of type "Tabela". Both grids bind the same
        /// data source, so columns are matched by index. Each print column takes over visibility,
        /// header, format, alignment, wrapping and width.
        /// </summary>
        private void minSprzedazLewoDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";
            drukuj.dgvNaglowek.DataSource = dgvSprzedazLewa2.DataSource;

            foreach (DataGridViewColumn col in dgvSprzedazLewa2.Columns)
            {
                drukuj.dgvNaglowek.Columns[col.Index].Visible = col.Visible;
                drukuj.dgvNaglowek.Columns[col.Index].HeaderCell.Style.Alignment = col.HeaderCell.Style.Alignment;

                drukuj.dgvNaglowek.Columns[col.Index].HeaderText = col.HeaderText;
                drukuj.dgvNaglowek.Columns[col.Index].DefaultCellStyle.Format = col.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[col.Index].DefaultCellStyle.Alignment = col.DefaultCellStyle.Alignment;
                drukuj.dgvNaglowek.Columns[col.Index].DefaultCellStyle.WrapMode = col.DefaultCellStyle.WrapMode;
                drukuj.dgvNaglowek.Columns[col.Index].Width = col.Width;
                
                // Columns narrower than 10 pixels are left out of the printout even when visible
                // on screen.
                if(col.Width<10)
                {
                    drukuj.dgvNaglowek.Columns[col.Index].Visible = false;
                }
            }
            // Modal, so the handler returns only after the print dialog closes.
            drukuj.ShowDialog();
        }

        /// <summary>
        /// A single click sets the date range text to "Dowolny".
        /// </summary>
        private void laZakresyDatSprzedaz_Click(object sender, EventArgs e)
        {
            cbZakresyDat.Text = "Dowolny";
        }

        /// <summary>
        /// A double click also raises Click first, so the text passes through "Dowolny" before
        /// ending at "Bieżący miesiąc".
        /// </summary>
        private void laZakresyDatSprzedaz_DoubleClick(object sender, EventArgs e)
        {
            cbZakresyDat.Text = "Bieżący miesiąc";
        }
        /// <summary>
        /// Opens the SMS window for the first phone number of the selected document, but only with
        /// permission "91300065". The number is stripped of spaces and dashes, so " 600-123 456 "
        /// becomes "600123456".
        /// </summary>
        private void sprzSzczSmsSend_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300065"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string telefon = "";
                string zlecenieId = "";

                try
                {
                    telefon = sprzSzczTelefon.Text.Trim().Replace(" ", "").Replace("-", "");
                    zlecenieId = sprzSzczDokId.Text;
                    
                }
                catch 
                {

                }

                SMSokno sMSokno = new SMSokno();
                sMSokno.textTelefon.Text = telefon;
                sMSokno.zlecenieId = zlecenieId;

                // The message starts with an empty line followed by the user's name. Placing the
                // caret at position 0 and focusing the box lets the user type above that
                // signature.
                sMSokno.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
                sMSokno.textWiadomosc.Select(0, 0);
                sMSokno.textWiadomosc.Select();
                sMSokno.ShowDialog();

                
            }
        }
        /// <summary>
        /// Same as the first SMS handler, but it reads the second phone field sprzSzczTelefon2; the
        /// permission check is the same.
        /// </summary>
        private void sprzSzczSms2Send_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300065"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                string telefon = "";
                string zlecenieId = "";

                try
                {
                    telefon = sprzSzczTelefon2.Text.Trim().Replace(" ", "").Replace("-", "");
                    zlecenieId = sprzSzczDokId.Text;
                    
                }
                catch 
                {

                }

                SMSokno sMSokno = new SMSokno();
                sMSokno.textTelefon.Text = telefon;
                sMSokno.zlecenieId = zlecenieId;

                sMSokno.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
                sMSokno.textWiadomosc.Select(0, 0);
                sMSokno.textWiadomosc.Select();
                sMSokno.ShowDialog();

            }
        }

        /// <summary>
        /// With permission "91300066", opens the system's default mail handler through a mailto
        /// link. The link is addressed to the first e-mail field, with subject "Dokument Nr: "
        /// followed by the document number.
        /// </summary>
        private void sprzSzczEmailSend_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300066"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            { 
                string szczAdresEmail = "";
                string szczNrDok = "";
                string szczId = "";

               
                try
                {
                    szczAdresEmail = sprzSzczEmail.Text;
                    szczNrDok = sprzSzczNrDok.Text;
                    szczId = sprzSzczDokId.Text;
                }
                catch
                {

                }

                System.Diagnostics.Process.Start("mailto:" + szczAdresEmail + "?subject=Dokument Nr: " + szczNrDok);
            }
            
        }

        /// <summary>
        /// Same as the mailto handler above, but it reads the second e-mail field sprzSzczEmail2.
        /// </summary>
        private void sprzSzczEmail2Send_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91300066"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {    
                string szczAdresEmail = "";
                string szczNrDok = "";
                string szczId = "";

               
                try
                {
                    szczAdresEmail = sprzSzczEmail2.Text;
                    szczNrDok = sprzSzczNrDok.Text;
                    szczId = sprzSzczDokId.Text;
                }
                catch
                {

                }

                System.Diagnostics.Process.Start("mailto:" + szczAdresEmail + "?subject=Dokument Nr: " + szczNrDok);
            }
            
        }

        /// <summary>
        /// Opens the contractor editor for the selected document's contractor. An empty or
        /// non-numeric sprzSzczKhId makes Convert.ToInt64 throw, and the handler returns without
        /// doing anything.
        /// </summary>
        private void szczKhEdit_Click(object sender, EventArgs e)
        {
            
            try
            {
                //coś musi być w khid jak nie to wychodzimy z procedury
                Int64 i =Convert.ToInt64(sprzSzczKhId.Text);

            }
            catch
            {
                return;
            }

            // Editing is only offered in the "Tryb samodzielny ValraNex" cooperation mode; in any
            // other mode the click does nothing.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd klientAdd = new klientAdd();
                klientAdd.edycja = true;
                klientAdd.khid = sprzSzczKhId.Text;
                klientAdd.ShowDialog();

                // After a confirmed edit, the sales search is run again so the list shows the
                // changed contractor data.
                if (klientAdd.DialogResult == DialogResult.OK)
                {
                    btSprzedazSzukaj_Click(null, null);

                }
            }
            
        }

        /// <summary>
        /// Sends a short e-mail from inside the program to the first e-mail field. Both permissions
        /// "91200025" and "91300067" are required; each failed check shows the same message and
        /// stops.
        /// </summary>
        private void sprzSzczEmailZenvodorSend_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200025"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!uprawnieniaOdczt("91300067"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                string tekst = "wiadomość";

                wyslijEmail w = new wyslijEmail();
                // The subject is "Dokument Nr: " plus the document number, and the body is the
                // fixed text in tekst.
                w.wyslijemailKrotki(sprzSzczEmail.Text, "", "", "Dokument Nr: " + sprzSzczNrDok.Text, tekst, false, true, true);
            }
        }

        /// <summary>
        /// Same as the handler above, but it sends to the second e-mail field sprzSzczEmail2.
        /// </summary>
        private void sprzSzczEmail2ZenvodorSend_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200025"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!uprawnieniaOdczt("91300067"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                string tekst = "wiadomość";

                wyslijEmail w = new wyslijEmail();
                w.wyslijemailKrotki(sprzSzczEmail2.Text, "", "", "Dokument Nr: " + sprzSzczNrDok.Text, tekst, false, true, true);
            }
        }

        /// <summary>
        /// Starts Program.exe from the application's startup folder, with that folder as working
        /// directory. The running instance is not closed here.
        /// </summary>
        private void uruchomPonownieProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string pathBazujacy = Application.StartupPath + @"\Program.exe";
            System.Diagnostics.Process proces = new System.Diagnostics.Process()
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = pathBazujacy,
                    WorkingDirectory = Application.StartupPath
                }
            };
            proces.Start();
        }

    }
}
