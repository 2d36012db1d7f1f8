/*
 * Fills the rental list grid dgvZleceniaLista from SQL Server in one of two shapes, chosen by the
 * tabelaRezerwacjeTypLista setting: a list of vehicles or devices, or a list of reservations.
 * tabela_rezerwacjeLista first remembers the selected row and scroll position. It then builds a
 * WHERE fragment and a matching SqlParameter list from the filter controls, and picks or patches a
 * query text for the configured programWspolpraca mode. The result goes into a DataView with a
 * second, in-memory RowFilter. Columns are then formatted and laid out from saved settings and
 * sorted, and the previously selected row is selected again, with szczegolyRezerwacja called for
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using SMSApi.Api;
using SMSApi.Api.Response;
using System.Net.Mail;
using System.Drawing;
using System.ServiceModel;
using System.Media;
using System.Security.Cryptography;
using System.Data.Odbc;
namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the grid on each call by replacing its DataSource, so the column set always
        /// comes from the latest result. The work runs with nieWykonuj set to true, and the last
        /// statement sets it back to false.
        /// </summary>
        private void tabela_rezerwacjeLista(string idSzukaj)
        {
            // Raised before any grid change is made and lowered by the final statement of the
            // method.
            nieWykonuj = true;
            try
            {
                // Header and cell fonts both come from the same saved setting. If it can't be
                // applied, the grid keeps its current font and loading continues.
                dgvZleceniaLista.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaRezListaKolumnaCzcionka;
                dgvZleceniaLista.DefaultCellStyle.Font = Properties.Settings.Default.tabelaRezListaKolumnaCzcionka; 
            }
            catch
            {

            }
            
            //dla pojazdów urządzeń co było zaznaczone
            int wiersz = dgvZleceniaLista.FirstDisplayedScrollingRowIndex;
            // Both scroll offsets are captured before rebinding, so the view can be returned to
            // the same place once the remembered row is found again.
            int kolumna = dgvZleceniaLista.FirstDisplayedScrollingColumnIndex;
            try
            {
                // The key to reselect is read from the current row: poj_id in the vehicle/device
                // shape, rez_id in the reservation shape. The reservation queries also return
                // rez_pojazd under the alias poj_id, so the first read succeeds in both shapes.
                idSzukaj = dgvZleceniaLista.CurrentRow.Cells["poj_id"].Value.ToString();
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji" )
                {
                    idSzukaj = dgvZleceniaLista.CurrentRow.Cells["rez_id"].Value.ToString();
                }
            }
            catch
            {
                // With no current row, or a missing column, the reads throw and the key becomes
                // "0". The search at the end then selects a row only if some id equals 0.
                idSzukaj = "0";
            }
            // One connection serves the single fill below. It is closed on the error path and
            // again after a successful fill.
            SqlConnection myConnection = new SqlConnection(polacz);
            myConnection.Open();
            // The default query text is read from a form control, with its <przeznaczenie> token
            // swapped for the selected purpose setting. In the reservation shape this text is
            // replaced entirely further down.
            string zapytanie = rWypListaValranex.Text.Replace("<przeznaczenie>", Properties.Settings.Default.programWybranyPrzeznaczenie);

            // Filters build up in two parallel pieces: WHERE text and SqlParameter objects
            // carrying the values. Every fragment starts with " and ", so the query must already
            // have a WHERE condition in front of the <where> token it is inserted into.
            List<SqlParameter> parametry = new List<SqlParameter>();
            string where = " ";
            // A combo counts as unfiltered only when its text equals the all-items entry exactly,
            // including the leading space. Any other text, even an empty one, adds an equality
            // filter on that text.
            if (cbRodzaj.Text != " Wszystkie") { where = where + " and poj_rodzaj=@rodzaj "; parametry.Add(new SqlParameter("@rodzaj", cbRodzaj.Text)); }
            if (cbNadwozie.Text != " Wszystkie") { where = where + " and poj_nadwozie=@nadwozie "; parametry.Add(new SqlParameter("@nadwozie", cbNadwozie.Text)); }
            if (cbPaliwo.Text != " Wszystkie") { where = where + " and poj_paliwo=@paliwo "; parametry.Add(new SqlParameter("@paliwo", cbPaliwo.Text)); }
            if (cbWypGrCenowa.Text != " Wszystkie gr.cenowe") { where = where + " and poj_grupacenowa=@grupacenowa "; parametry.Add(new SqlParameter("@grupacenowa", cbWypGrCenowa.Text)); }
            // The branch filter also keeps rows whose poj_oddzial is 'Dowolny', so such items
            // appear under every branch.
            if (cbWypOddzial.Text != " Wszystkie oddziały") { where = where + " and (poj_oddzial=@oddzial or poj_oddzial='Dowolny') "; parametry.Add(new SqlParameter("@oddzial", cbWypOddzial.Text)); } 
            if (textSymbolPoj.Text.Trim() != "") {
                // Text that starts with "S#: " is an exact symbol lookup. The prefix is stripped
                // and poj_symbol must equal the rest.
                if (textSymbolPoj.Text.Trim().StartsWith("S#: "))
                {
                    where = where + " and poj_symbol=@symbolPoj ";
                    parametry.Add(new SqlParameter("@symbolPoj", textSymbolPoj.Text.Trim().Replace("S#: ", "")));
                }
                else
                {
                    where = where + " and poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'') like @symbolPoj ";
                    // Free text becomes a LIKE pattern with spaces turned into wildcards: "abc 12"
                    // gives "%abc%12%", so the words must appear in that order. The searched
                    // string repeats symbol, make, model and registration three times. The words
                    // can therefore match in any rotation of those fields, such as registration
                    // typed before make.
                    parametry.Add(new SqlParameter("@symbolPoj", "%" + textSymbolPoj.Text.Trim().Replace(" ", "%") + "%"));
                }
            }
            where = where + " and poj_przeznaczenie = @przeznaczenie ";
            // Purpose is always filtered, so one list never mixes vehicles and devices.
            parametry.Add(new SqlParameter("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie));
            // @rezOdCzas is the chosen moment as a 12-character string: the date as yyyyMMdd
            // followed by the hour text with its dot removed, so an hour of "06.00" appends
            // "0600". It is compared with rez_start and rez_stopOdbior, which the queries treat as
            // numbers in the same yyyyMMddHHmm layout.
            parametry.Add(new SqlParameter("@rezOdCzas", dtRezOd.Value.ToString("yyyyMMdd") + dtWypGodzOd.Text.Replace(".", "")));
            // Unless chWypWyposazenie is ticked, rows flagged as equipment are left out. A NULL
            // flag counts as 0, so those rows are kept.
            if (!chWypWyposazenie.Checked) { where += " and isnull(poj_aktywnyWyposazenie,0) = 0 "; }

            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji") {
                // In the reservation shape, status and kind compare rez columns directly, using
                // the combo's SelectedValue rather than its display text. The text is used only to
                // detect the all-items entry.
                if (cbRezStatus.Text != " Wszystkie") { where = where + " and rez_status = @rezStatus "; parametry.Add(new SqlParameter("@rezStatus", cbRezStatus.SelectedValue.ToString())); }
                if (cbRezRodzaj.Text != " Wszystkie") { where = where + " and rez_rodzaj = @rezRodzaj "; parametry.Add(new SqlParameter("@rezRodzaj", cbRezRodzaj.SelectedValue.ToString())); }
            }
            else
            {
                // In the vehicle/device shape, an item stays only if a reservation for it covers
                // @rezOdCzas with the chosen status. The upper bound rez_stopOdbior-1 makes the
                // end exclusive. For example, a reservation stopping at ...0600 gives a bound of
                // ...0599, so with @rezOdCzas at ...0600 it no longer counts.
                if (cbRezStatus.Text != " Wszystkie") { where = where + " and poj_id in (select rez_pojazd from zenvodor_wyp__rezerwacje inner join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id  where @rezOdCzas between rez_start and rez_stopOdbior-1  and rezs_id =@rezStatus) "; parametry.Add(new SqlParameter("@rezStatus", cbRezStatus.SelectedValue.ToString())); }
                if (cbRezRodzaj.Text != " Wszystkie") { where = where + " and poj_id in (select rez_pojazd from zenvodor_wyp__rezerwacje inner join zenvodor_wyp__sl_rezrodzaj on rez_rodzaj=rezr_id  where @rezOdCzas between rez_start and rez_stopOdbior-1   and rezr_id =@rezRodzaj) "; parametry.Add(new SqlParameter("@rezRodzaj", cbRezRodzaj.SelectedValue.ToString())); }
            }
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                // When the base query contains the --klient marker, a correlated subquery is
                // spliced in that adds a Klient column. Klient is the payer of the reservation
                // covering @rezOdCzas for that item. The three modes differ only in which tables
                // supply the name. In any other mode the marker is left as written.
                zapytanie = zapytanie.Replace("--klient", ",( select adr_NazwaPelna from zenvodor_wyp__rezerwacje left join  kh__Kontrahent on rez_platnikid=kh_id inner join  adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1  where @rezOdCzas between rez_start and rez_stopOdbior-1 and poj_id=rez_pojazd  ) Klient ");
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // Here the name is the company name, or surname plus first name when no company
                // row joins.
                zapytanie = zapytanie.Replace("--klient", " ,(select isnull(firmy.Nazwa,osoby.Nazwisko+' '+osoby.Imie)  from zenvodor_wyp__rezerwacje \r\n inner join [ModelDanychContainer].[Podmioty] podm on rez_platnikid=podm.id \r\nleft join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id\r\nleft join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id  \r\nleft join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id\r\nleft join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id\r\nleft join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id\r\nleft join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id and (typadresu.Nazwa='główny' or typadresu.Nazwa is null)\r\nleft join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id\r\nleft join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id\r\nleft join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id   \r\n   where @rezOdCzas between rez_start and rez_stopOdbior-1 and poj_id=rez_pojazd ) Klient ");
            }
            else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // This mode reads the name from the program's own kontrahenci table.
                zapytanie = zapytanie.Replace("--klient", ",( select kh_nazwapelna from zenvodor_wyp__rezerwacje left join zenvodor_wyp__kontrahenci on rez_platnikid=kh_id where @rezOdCzas between rez_start and rez_stopOdbior-1 and poj_id=rez_pojazd  ) Klient ");
            }

            // The reservation shape discards the query text prepared above and uses one of three
            // complete queries, one per programWspolpraca mode. Only the WHERE fragment and the
            // parameters carry over.
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
            {
                string dodatkowo = "";
                // dodatkowo caps rez_start with a string bound. For the month option the bound is
                // year and month followed by 319999 (day 31, hour 99, minute 99), which lies above
                // every real start in that month, shorter months included. The year option uses
                // month 12 the same way. Any other choice adds no cap.
                if (dtRezListaDoData.Text == "do końca m-ca")
                {
                    dodatkowo = " and rez_start <='" + dtRezOd.Value.ToString("yyyyMM") + "319999' ";
                }
                else if (dtRezListaDoData.Text == "do końca roku")
                {
                    dodatkowo = " and rez_start <='" + dtRezOd.Value.ToString("yyyy") + "12319999' ";
                }

                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // One row per reservation. rez_id is rez_nr, or the parent id for an
                    // additional reservation, which is labelled 'Dodatkowa do: ' plus that id.
                    // Start and return are rebuilt from yyyyMMddHHmm numbers into datetimes via
                    // style 120. Jm maps rez_godziny 0 to days, 1 to hours and anything else to
                    // months. Koszt sums net cost × quantity × time × VAT factor over the
                    // reservation's lines, or 0 if it has none, and Zysk is the gross total minus
                    // Koszt. Inner joins drop reservations whose client is blocked or has no
                    // type-1 address.
                    zapytanie = @" select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id
 , adr_NazwaPelna Klient
 , rez_tel Telefon
  ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'
 ,rezs_nazwa 'Rez. status'
 ,umo_nrpelny Umowa
 ,rez_dodanie Wystawiono
 ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie
 ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór

 ,rez_dni Ilość,case when rez_godziny=0 then 'dni' when rez_godziny=1 then 'godz.' else 'm-c' end Jm 
 ,rez_wartoscBruttoPoRazem Wartość
 ,rez_zadatek Zadatek, rez_kaucja Kaucja

,poj_nrrej 'Nr rej.',poj_marka Marka,poj_model Model


,poj_ubezpieczenie 'Ubezpieczenie'
,poj_kolejnyprzegladtechniczny 'Przegląd techniczny'
,poj_kolejnyprzegladokresowy 'Przegląd okresowy'
,poj_kolejnyprzegladokresowylicznik 'Przegląd licznik' 
,poj_przebieg 'Stan licznika' 

,rezs_kR  
,rezs_kG 
,rezs_kB 
,poj_kolor
 
,isnull(koszt,0) Koszt 
,rez_wartoscBruttoPoRazem - isnull(koszt,0) Zysk 
 
   from zenvodor_wyp__rezerwacje  
left join zenvodor_wyp_umowy on rez_id=umo_idrez 
left join  kh__Kontrahent on rez_platnikid=kh_id 
inner join  adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 
inner join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id
inner join zenvodor_wyp_pojazdy on poj_id=rez_pojazd
left join (select [rezp_rezid], sum(rezp_kosztNetto*rezp_ilosc*rezp_czas*rezp_vat) koszt from zenvodor_wyp__rezerwacjePozycje group by [rezp_rezid]) as poz on rezp_rezid=rez_id

where rez_start >='201709040000' " + dodatkowo + @" and rez_pojazd > -1 <where> order by rez_start";

                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Same columns as the other variants; the client name comes from this mode's
                    // entity tables. The inner join on the entity drops reservations whose payer
                    // id has no entity row.
                    zapytanie = @" select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id
 , isnull(firmy.Nazwa,osoby.Nazwisko+' '+osoby.Imie) Klient
 , rez_tel Telefon
  ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'
 ,rezs_nazwa 'Rez. status'
 ,umo_nrpelny Umowa
 ,rez_dodanie Wystawiono
 ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie
 ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór
 
 ,rez_dni Ilość,case when rez_godziny=0 then 'dni' when rez_godziny=1 then 'godz.' else 'm-c' end Jm 
 ,rez_wartoscBruttoPoRazem Wartość
 ,rez_zadatek Zadatek, rez_kaucja Kaucja

,poj_nrrej 'Nr rej.',poj_marka Marka,poj_model Model

,poj_ubezpieczenie 'Ubezpieczenie'
,poj_kolejnyprzegladtechniczny 'Przegląd techniczny'
,poj_kolejnyprzegladokresowy 'Przegląd okresowy'
,poj_kolejnyprzegladokresowylicznik 'Przegląd licznik' 
,poj_przebieg 'Stan licznika' 

,rezs_kR  
,rezs_kG 
,rezs_kB 
,poj_kolor
 
,isnull(koszt,0) Koszt 
,rez_wartoscBruttoPoRazem - isnull(koszt,0) Zysk 

   from zenvodor_wyp__rezerwacje 
 inner join [ModelDanychContainer].[Podmioty] podm on rez_platnikid=podm.id 
left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id
left join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id  
left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id
left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id
left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id
left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id and (typadresu.Nazwa='główny' or typadresu.Nazwa is null)
left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id
left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id
left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id 
left join zenvodor_wyp_umowy on rez_id=umo_idrez
inner join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id
inner join zenvodor_wyp_pojazdy on poj_id=rez_pojazd 
left join (select [rezp_rezid], sum(rezp_kosztNetto*rezp_ilosc*rezp_czas*rezp_vat) koszt from zenvodor_wyp__rezerwacjePozycje group by [rezp_rezid]) as poz on rezp_rezid=rez_id

where rez_start >='201709040000' " + dodatkowo + @" and rez_pojazd > -1 <where> order by rez_start";
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    // Same columns again, with the client taken from the program's own contractor
                    // table through a left join. Reservations without a matching contractor still
                    // appear, with an empty Klient.
                    zapytanie = @" select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id
 , kh_nazwapelna Klient
 , rez_tel Telefon
  ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'
 ,rezs_nazwa 'Rez. status'
 ,umo_nrpelny Umowa
 ,rez_dodanie Wystawiono
 ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie
 ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór
 
 ,rez_dni Ilość,case when rez_godziny=0 then 'dni' when rez_godziny=1 then 'godz.' else 'm-c' end Jm 
 ,rez_wartoscBruttoPoRazem Wartość
 ,rez_zadatek Zadatek, rez_kaucja Kaucja

,poj_nrrej 'Nr rej.',poj_marka Marka,poj_model Model

 
,poj_ubezpieczenie 'Ubezpieczenie'
,poj_kolejnyprzegladtechniczny 'Przegląd techniczny'
,poj_kolejnyprzegladokresowy 'Przegląd okresowy'
,poj_kolejnyprzegladokresowylicznik 'Przegląd licznik' 
,poj_przebieg 'Stan licznika' 

,rezs_kR  
,rezs_kG 
,rezs_kB 
,poj_kolor

,isnull(koszt,0) Koszt 
,rez_wartoscBruttoPoRazem - isnull(koszt,0) Zysk 
 
   from zenvodor_wyp__rezerwacje  
left join zenvodor_wyp_umowy on rez_id=umo_idrez 
left join  zenvodor_wyp__kontrahenci on kh_id=rez_platnikid 
inner join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id
inner join zenvodor_wyp_pojazdy on poj_id=rez_pojazd
left join (select [rezp_rezid], sum(rezp_kosztNetto*rezp_ilosc*rezp_czas*rezp_vat) koszt from zenvodor_wyp__rezerwacjePozycje group by [rezp_rezid]) as poz on rezp_rezid=rez_id

where rez_start >='201709040000' " + dodatkowo + @" and rez_pojazd > -1 <where> order by rez_start";

                }

            }
            

            where = where.Replace("201709040800", dtRezOd.Value.ToString("yyyyMMdd") + dtWypGodzOd.Text.Replace(".", "")).Replace("201709040000", dtRezOd.Value.ToString("yyyyMMdd") + "0000"); ;
             
            
            // Substitutions run in a fixed order. The quoted form of 201709040800 is replaced
            // first, so its quotes vanish and it becomes the @rezOdCzas parameter; the unquoted
            // form is replaced next. 201709040000 becomes the chosen date plus 0000, the start of
            // that day, which is the lower bound on rez_start in the reservation queries. <where>
            // is inserted last, so its text is not touched by the earlier replacements.
            zapytanie = zapytanie.Replace("'201709040800'", "@rezOdCzas")
            .Replace("201709040800", "@rezOdCzas")
            .Replace("201709040000", dtRezOd.Value.ToString("yyyyMMdd") + "0000")
            .Replace("<przeznaczenie>", Properties.Settings.Default.programWybranyPrzeznaczenie)
            .Replace("<where>", where);

            try
            {
                
                // Every collected parameter is attached to the adapter's select command, including
                // ones no fragment refers to.
                SqlDataAdapter dataadapter = new SqlDataAdapter(zapytanie, myConnection);
                dataadapter.SelectCommand.Parameters.AddRange(parametry.ToArray());
                DataTable datatable = new DataTable();
                dataadapter.Fill(datatable);            
                DataView dataview = new DataView(datatable);
                // A second filter runs in memory on the DataView, against the result's column
                // aliases. poj_id > -1 is the base condition, so every later part can start with "
                // and ".
                string filtr = "poj_id > -1 ";
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                {
                    // DataView LIKE follows the table's case sensitivity, which is off by default,
                    // so this pattern also removes rows labelled 'Dodatkowa do: …'.
                    if (!chWypDodatkoweRezerwacje.Checked) { filtr += " and Rezerwacja not LIKE '%dodatkowa%' "; }
                    if (cbWypUmowyDoRez.Text == "z umową") { filtr += " and Umowa is not null "; }
                    if (cbWypUmowyDoRez.Text == "bez umowy") { filtr += " and Umowa is null "; }
                }
                if (textSymbolKH.Text.Trim() == "") { } else
                {
                    // The client text is embedded in the filter expression with its apostrophes
                    // doubled, so a name containing an apostrophe stays a valid literal.
                    filtr = filtr + " and Klient LIKE '%" + textSymbolKH.Text.Trim().Replace("'", "''") + "%' ";
                }
                if (chWypDostepne.Checked && (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów"))
                {
                    // With chWypDostepne ticked in the vehicle/device shape, only rows without a
                    // rez_id value remain.
                    filtr += " and rez_id is null ";
                }
                dataview.RowFilter = filtr;
                // Clearing DataSource before assigning the new view drops the old columns, so
                // switching between shapes regenerates the column set.
                dgvZleceniaLista.DataSource = null;
                dgvZleceniaLista.DataSource = dataview;
            }
            catch (Exception ex1)
            {
                // A failure in the query, fill or filter closes the connection, shows the message
                // and leaves the method before any column formatting.
                myConnection.Close();
                MessageBox.Show("blad tabeli rezerwacji f925b \r\n" + ex1.Message);
                return;
            }


            myConnection.Close();


            // Devices reuse the vehicle columns under other headers. Rodzaj and Nadwozie are
            // renamed inside a try because the reservation queries don't return those columns.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                dgvZleceniaLista.Columns["Nr rej."].HeaderText = "Nazwa";
                try
                {
                    dgvZleceniaLista.Columns["Rodzaj"].HeaderText = "Grupa";
                    dgvZleceniaLista.Columns["Nadwozie"].HeaderText = "Rodzaj";
                }
                catch
                {
                }
            }
            else
            {
                dgvZleceniaLista.Columns["Nr rej."].HeaderText = "Nr rej.";
            }

            // Each column is first made visible; the rules below then hide keys and colour helpers
            // and set formats by column name. Saved widths can hide further columns afterwards.
            foreach (DataGridViewColumn kzlkol in dgvZleceniaLista.Columns)
            {
                kzlkol.Visible = true;
                // Keys and the colour parts stay in the bound data, where the reselect loop reads
                // the ids, but are never shown.
                if (kzlkol.Name == "poj_id" || kzlkol.Name == "rez_id" || kzlkol.Name == "rezs_kR" || kzlkol.Name == "rezs_kG" || kzlkol.Name == "rezs_kB" || kzlkol.Name == "poj_kolor")
                {
                    kzlkol.Visible = false;
                }
                if (kzlkol.Name == "Wystawiono")
                {
                    kzlkol.DefaultCellStyle.Format = "yyyy-MM-dd";
                }

                // Money and rate columns get two decimals and right alignment. Doba and Godz. are
                // matched by substring, so any column whose name contains them qualifies.
                if (kzlkol.Name.Contains("Doba") || kzlkol.Name.Contains("Godz.") || kzlkol.Name == "Kaucja" || kzlkol.Name == "Wartość" || kzlkol.Name == "Zadatek" || kzlkol.Name == "Koszt" || kzlkol.Name == "Zysk")
                {
                    kzlkol.DefaultCellStyle.Format = "n2";
                    kzlkol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (kzlkol.Name == "Wartość" || kzlkol.Name == "Zadatek" || kzlkol.Name == "Koszt" || kzlkol.Name == "Zysk")
                    {
                        // suma is called for the four money columns only, and their headers are
                        // right-aligned to match.
                        suma(false, kzlkol, dgvZleceniaLista, false, true);
                        kzlkol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                // Counts and odometer values are shown as whole numbers with thousands separators.
                if (kzlkol.Name == "Przegląd licznik" || kzlkol.Name == "poj_zbiornik" || kzlkol.Name == "Ilość")
                {
                    kzlkol.DefaultCellStyle.Format = "n0";
                    kzlkol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (kzlkol.Name == "Stan licznika" || kzlkol.Name == "Rezerwacja" || kzlkol.Name == "Umowa")
                {
                    kzlkol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

            }
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
            {
                // The row count goes to a ribbon caption; the reservation shape writes its count
                // to a different panel.
                ribbonPanel4.Text = "Kartoteki: " + dgvZleceniaLista.Rows.Count.ToString();
                // Saved layout is two ';'-separated lists indexed by a column's position in the
                // data: display positions and widths. For example, "0;1;2" and "0;80;120" give the
                // third column position 2 and width 120. Each shape has its own pair of settings.
                string[] szerokosciKolumn = Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSzerokosc.Split(';');
                string[] kolejnoscKolumn = Properties.Settings.Default.tabelaRezListaPojazdowKolumnaKolejnosc.Split(';');
                foreach (DataGridViewColumn kzlkol in dgvZleceniaLista.Columns)
                {
                    try
                    {
                        // A missing entry, or one that isn't a number in Int16 range, ends the
                        // loop. That column and all later ones keep their default order and width.
                        kzlkol.DisplayIndex = Convert.ToInt16(kolejnoscKolumn[kzlkol.Index]);
                    }
                    catch
                    {
                        break;
                    }
                    try
                    {
                        kzlkol.Width = Convert.ToInt16(szerokosciKolumn[kzlkol.Index]);
                    }
                    catch { break; }
                    // A saved width under 10 pixels hides the column. Marka is exempt, so it can
                    // serve as the fallback current cell during reselection; the grid rejects a
                    // cell in a hidden column as current.
                    if (kzlkol.Width < 10 && kzlkol.Name != "Marka")
                    {
                        kzlkol.Visible = false;
                    }
                    else
                    {
                    }
                }
                try
                {
                    // Sorts by the saved column name and direction. If that name is not a column
                    // here, kolorowanieRezerwaceLista is called in the catch instead.
                    dgvZleceniaLista.Sort(dgvZleceniaLista.Columns[Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSort], Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSortKierunek);
                }
                catch
                {
                    kolorowanieRezerwaceLista();
                }
            }
            else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
            {
                // Same layout steps as the vehicle/device branch, read from the reservation-list
                // settings.
                Operacje.Text = "Rezerwacje: " + dgvZleceniaLista.Rows.Count.ToString();
                string[] szerokosciKolumn = Properties.Settings.Default.tabelaRezListaRezerwKolumnaSzerokosc.Split(';');
                string[] kolejnoscKolumn = Properties.Settings.Default.tabelaRezListaRezerwKolumnaKolejnosc.Split(';');
                foreach (DataGridViewColumn kzlkol in dgvZleceniaLista.Columns)
                {
                    try
                    {
                        kzlkol.DisplayIndex = Convert.ToInt16(kolejnoscKolumn[kzlkol.Index]);
                    }
                    catch
                    {
                        break;
                    }
                    try
                    {
                        kzlkol.Width = Convert.ToInt16(szerokosciKolumn[kzlkol.Index]);
                    }
                    catch { break; }
                    if (kzlkol.Width < 10 && kzlkol.Name != "Marka")
                    {
                        kzlkol.Visible = false;
                    }
                    else
                    {
                    }
                }
                try
                {
                    dgvZleceniaLista.Sort(dgvZleceniaLista.Columns[Properties.Settings.Default.tabelaRezListaRezerwKolumnaSort], Properties.Settings.Default.tabelaRezListaRezerwKolumnaSortKierunek);
                }
                catch
                {
                    kolorowanieRezerwaceLista();
                }
            }
            // Focus moves to the grid before the remembered row is searched for.
            dgvZleceniaLista.Select();
            if (idSzukaj != "")
            {
                // Walks the rows and stops at the first whose key, rez_id or poj_id depending on
                // the shape, equals the remembered id.
                foreach (DataGridViewRow row in dgvZleceniaLista.Rows)
                {
                    if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                    {
                        if (row.Cells["rez_id"].Value.ToString() == idSzukaj)
                        {
                            try
                            {
                                // The column of the previous current cell is kept; if that fails,
                                // the Marka cell is used.
                                dgvZleceniaLista.CurrentCell = row.Cells[dgvZleceniaLista.CurrentCell.ColumnIndex];
                            }
                            catch
                            {
                                dgvZleceniaLista.CurrentCell = row.Cells["Marka"];
                            }
                            // The scroll offsets captured at the start are restored. Either may be
                            // out of range for the new row set, so each is tried on its own.
                            try
                            { dgvZleceniaLista.FirstDisplayedScrollingRowIndex = wiersz; }
                            catch
                            { }
                            try
                            { dgvZleceniaLista.FirstDisplayedScrollingColumnIndex = kolumna; }

                            catch { }
                            // Details are refreshed only when the remembered row was found.
                            szczegolyRezerwacja();
                            break;
                        }
                    }
                    else
                    {
                        if (row.Cells["poj_id"].Value.ToString() == idSzukaj)
                        {
                            try
                            {
                                dgvZleceniaLista.CurrentCell = row.Cells[dgvZleceniaLista.CurrentCell.ColumnIndex];
                            }
                            catch
                            {
                                dgvZleceniaLista.CurrentCell = row.Cells["Marka"];
                            }
                            try
                            { dgvZleceniaLista.FirstDisplayedScrollingRowIndex = wiersz; }
                            catch
                            { }
                            try
                            { dgvZleceniaLista.FirstDisplayedScrollingColumnIndex = kolumna; }

                            catch { }
                            szczegolyRezerwacja();
                            break;
                        }
                    }
                }
            }
            // Lowers the flag raised at the top.
            nieWykonuj = false;
        }

    }
}
