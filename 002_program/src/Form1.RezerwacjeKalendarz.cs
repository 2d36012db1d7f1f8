/*
 * Builds the reservation calendar. The date range to load comes from the chosen view mode and the
 * date pickers. One SQL Server query reads the filtered items, and they become the calendar's
 * owner rows. A second query reads the reservations for those items in that range, and each one is
 * added as a locked appointment through dodajWizyteKalendarz. The method shares form state between
 * calls: budujTabelaRezerwacjaKalendarz (full rebuild, cleared only at the end),
 * dobudowanychOvners (count of padding rows) and scrollStart. After loading, it restores the
 * scroll position, reselects the previously selected reservation and refreshes its details.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Net.NetworkInformation;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
namespace Program
{
    public partial class Form1
    {
        /// <summary>
        /// dataStart and dataStop are yyyyMMdd strings. Each matching view-mode branch below
        /// overwrites them, so the caller's values are used only when the setting matches none of
        /// the five modes.
        /// </summary>
        private void tabela_rezerwacjeKalendarz(string dataStart, string dataStop)
        {
            // A hidden calendar returns before any query. The rebuild flag stays set, so the next
            // visible refresh does the full rebuild.
            if (calendarView1.Visible == false) { return; }
            // The selected reservation id is read now, before owners and appointments are cleared,
            // so that the same reservation can be reselected after the reload.
            string wybraneRezId; wybraneRezId = wybraneID("0");
            // If reading the timeline scroll date throws, scrollStart keeps the value from the
            // previous refresh.
            try { scrollStart = calendarView1.TimeLineViewScrollStartDate; } catch { }

            if (chWypGodzRobocze.Checked)
            { calendarView1.ShowOnlyWorkDayHours = true; } else { calendarView1.ShowOnlyWorkDayHours = false; }

            // The "Linia czasu" mode loads a wider window than the pickers show: extra months
            // before and after, taken from the Doczytuj settings.
            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Linia czasu")
            {
                // The checkbox handler is invoked directly with null sender and args. It runs here
                // as a plain call, not as a UI event.
                chWypSkokMiesiaca_CheckedChanged(null, null);

                if (budujTabelaRezerwacjaKalendarz)
                {
                    if (!chWypSkokMiesiaca.Checked)
                    {
                        // Only on a full rebuild, the scroll start moves to the day's opening hour
                        // (oknoWypozyczalniaCzynneOd). For example, a setting of 8 gives 08:00 on
                        // the start picker's day.
                        if (dtRezOd.Value.Date == DateTime.Now.Date)
                        { scrollStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Properties.Settings.Default.oknoWypozyczalniaCzynneOd, 0, 0); }
                        else
                        { scrollStart = new DateTime(dtRezOd.Value.Year, dtRezOd.Value.Month, dtRezOd.Value.Day, Properties.Settings.Default.oknoWypozyczalniaCzynneOd, 0, 0); }

                    }
                    else
                    {
                        // With the month-jump option on, the timeline scrolls to 1 January of the
                        // start picker's year.
                        scrollStart = new DateTime(dtRezOd.Value.Year, 1, 1, 0, 0, 0);
                    }
                }

                // A start picked on the 10th of May with tabelaRezerwacjeDoczytujTyl = 2 loads
                // from the 10th of March. The value is formatted yyyyMMdd.
                dataStart = dtRezOd.Value.AddMonths(Properties.Settings.Default.tabelaRezerwacjeDoczytujTyl * -1).ToString("yyyyMMdd");
                dataStop = dtRezDo.Value.AddMonths(Properties.Settings.Default.tabelaRezerwacjeDoczytujPrzod).ToString("yyyyMMdd");
            }

            // In Day mode the range is the single displayed day. The padding count is reset
            // because padding rows are only added in timeline mode.
            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Dzień")
            {
                dobudowanychOvners = 0;
                // Only a rebuild moves the control to the picker's date. On other refreshes, the
                // day the user navigated to inside the control is kept.
                if (budujTabelaRezerwacjaKalendarz) { calendarView1.DayViewDate = dtRezOd.Value; }
                dataStart = calendarView1.DayViewDate.ToString("yyyyMMdd");
                dataStop = calendarView1.DayViewDate.ToString("yyyyMMdd");
            }

            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tydzień")
            {
                dobudowanychOvners = 0;
                if (budujTabelaRezerwacjaKalendarz)
                {
                    calendarView1.WeekViewStartDate = dtRezOd.Value;
                    // The end is six days after the start, so the range covers seven days with
                    // both ends included.
                    calendarView1.WeekViewEndDate = calendarView1.WeekViewStartDate.AddDays(6);
                }
                dataStart = calendarView1.WeekViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.WeekViewEndDate.ToString("yyyyMMdd");
            }

            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Miesiąc")
            {
                dobudowanychOvners = 0;
                if (budujTabelaRezerwacjaKalendarz)
                {
                    // The month view starts on the first of the picked month and ends on the first
                    // of the next month. That next-month day is also the query's dataStop.
                    calendarView1.MonthViewStartDate = new DateTime(dtRezOd.Value.Year, dtRezOd.Value.Month, 1);
                    calendarView1.MonthViewEndDate = calendarView1.MonthViewStartDate.AddMonths(1);
                }
                dataStart = calendarView1.MonthViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.MonthViewEndDate.ToString("yyyyMMdd");
            }

            // The year bounds below are applied on every refresh, not only on a rebuild.
            if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Rok")
            {
                dobudowanychOvners = 0;
                {
                    // A picker in March gives a range from 1 March to the last day of February of
                    // the following year (AddYears(1).AddDays(-1)).
                    calendarView1.YearViewStartDate = new DateTime(dtRezOd.Value.Year, dtRezOd.Value.Month, 1);
                    calendarView1.YearViewEndDate = calendarView1.YearViewStartDate.AddYears(1).AddDays(-1); ;
                }
                dataStart = calendarView1.YearViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.YearViewEndDate.ToString("yyyyMMdd");
            }





            // This connection serves both item queries. It is closed after them and reopened for
            // the reservation query.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();

            #region sql pojazdy

            // szukajkh collects the extra AND clauses for the item query. Filter values go into
            // parametryPoj and are bound later.
            string szukajkh;
            szukajkh = " ";
            Dictionary<string, object> parametryPoj = new Dictionary<string, object>();


            // The entry " Wszystkie", with its leading space, means no filter. Any other text adds
            // an equality clause.
            if (cbRodzaj.Text != " Wszystkie") { szukajkh = szukajkh + " and poj_rodzaj=@rodzaj "; parametryPoj["@rodzaj"] = cbRodzaj.Text; }
            if (cbNadwozie.Text != " Wszystkie") { szukajkh = szukajkh + " and poj_nadwozie=@nadwozie "; parametryPoj["@nadwozie"] = cbNadwozie.Text; }
            if (cbPaliwo.Text != " Wszystkie") { szukajkh = szukajkh + " and poj_paliwo=@paliwo "; parametryPoj["@paliwo"] = cbPaliwo.Text; }
            if (cbWypGrCenowa.Text != " Wszystkie gr.cenowe") { szukajkh = szukajkh + " and poj_grupacenowa=@grupaCenowa "; parametryPoj["@grupaCenowa"] = cbWypGrCenowa.Text; }
            // A branch filter also lets through items whose poj_oddzial is 'Dowolny'.
            if (cbWypOddzial.Text != " Wszystkie oddziały") { szukajkh = szukajkh + " and (poj_oddzial=@oddzial or poj_oddzial='Dowolny') "; parametryPoj["@oddzial"] = cbWypOddzial.Text; }
            // A "S#: " prefix asks for an exact symbol match. Otherwise spaces become % wildcards,
            // so "ab cd" becomes "%ab%cd%". Symbol, make, model and plate are concatenated three
            // times over, so words typed in a different order than the columns (plate before make,
            // for example) still match across the repeated copies.
            if (textSymbolPoj.Text.Trim() != "") { if (textSymbolPoj.Text.Trim().StartsWith("S#: ")) { szukajkh = szukajkh + " and poj_symbol=@symbolPoj "; parametryPoj["@symbolPoj"] = textSymbolPoj.Text.Trim().Replace("S#: ", ""); } else { szukajkh = szukajkh + " and poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'') like @symbolPoj "; parametryPoj["@symbolPoj"] = "%" + textSymbolPoj.Text.Trim().Replace(" ", "%") + "%"; } }

            szukajkh = szukajkh + " and poj_przeznaczenie = '" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' ";
            // Unless chWypWyposazenie is checked, items flagged poj_aktywnyWyposazenie are left
            // out. A NULL flag counts as 0, so those items are kept.
            if (!chWypWyposazenie.Checked) { szukajkh += " and isnull(poj_aktywnyWyposazenie,0) = 0 "; }




            string sql4;
            // This template has a <where> placeholder for szukajkh. TOP is capped by
            // tabelaRezerwacjePojazdyMax. The second column is the row label "make model", a line
            // break, then the plate.
            sql4 = "select top(" + Properties.Settings.Default.tabelaRezerwacjePojazdyMax.ToString() + ")  poj_id,poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej from zenvodor_wyp_pojazdy where poj_Aktywny=1 and poj_marka+ poj_model+ poj_nrrej<>'' <where> order by poj_priorytet, poj_marka+ poj_model+ poj_nrrej ";
            // The Replace works only while the ORDER BY text matches exactly. Within each priority
            // it then sorts by plate.
            if (Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie) { sql4 = sql4.Replace("order by poj_priorytet, poj_marka+ poj_model+ poj_nrrej", "order by poj_priorytet, poj_nrrej"); }
            // For "Urządzenia" the template is replaced with one whose label starts with the
            // symbol. The sort swap is repeated because the earlier Replace acted on the discarded
            // template.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia") { sql4 = "select top(" + Properties.Settings.Default.tabelaRezerwacjePojazdyMax.ToString() + ")  poj_id,poj_symbol+' '+poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej from zenvodor_wyp_pojazdy where poj_Aktywny=1 and poj_symbol+poj_marka+ poj_model+ poj_nrrej<>'' <where> order by poj_priorytet, poj_symbol+poj_marka+ poj_model+ poj_nrrej"; if (Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie) { sql4 = sql4.Replace("order by poj_priorytet, poj_symbol+poj_marka+ poj_model+ poj_nrrej", "order by poj_priorytet, poj_nrrej"); } }

            

            // The availability filter drops items with any reservation overlapping the picker
            // range. Dashes are removed from the picker text, then "0000" or "9999" is appended.
            // These compare against stored yyyyMMddHHmm values, so the range runs from the start
            // of the first day to beyond any time on the last day.
            if (chWypDostepne.Checked) { szukajkh = szukajkh + " and poj_id not in (SELECT [rez_pojazd] FROM [zenvodor_wyp__rezerwacje] where rez_start < '" + dtRezDo.Text.Replace("-", "") + "9999' and  rez_stop > '" + dtRezOd.Text.Replace("-", "") + "0000' ) "; }

            // Every filter clause is merged in here, so both queries below share the same WHERE.
            sql4 = sql4.Replace("<where>", szukajkh);

            // licznik
            SqlDataAdapter da4a = new SqlDataAdapter(sql4.Replace("top(" + Properties.Settings.Default.tabelaRezerwacjePojazdyMax.ToString() + ")", ""), conn);
            foreach (KeyValuePair<string, object> para in parametryPoj) { da4a.SelectCommand.Parameters.AddWithValue(para.Key, para.Value); }
            // The count query is the same SQL without TOP. Only its row count is used, as the
            // total in the ribbon label.
            DataTable dt4a = new DataTable();
            da4a.Fill(dt4a);
            string pojazdIloscWszystkich;
            pojazdIloscWszystkich = dt4a.Rows.Count.ToString();

            // The TOP-limited result (dt4) supplies the owner rows and the id list for the
            // reservation query.
            SqlDataAdapter da4 = new SqlDataAdapter(sql4, conn);
            foreach (KeyValuePair<string, object> para in parametryPoj) { da4.SelectCommand.Parameters.AddWithValue(para.Key, para.Value); }
            DataTable dt4 = new DataTable();
            da4.Fill(dt4);

            conn.Close();

            #endregion

            string szukajPojazdu;
            // The list starts with -99, so the IN clause is never empty. With no items it becomes
            // "poj_id in (-99)".
            szukajPojazdu = "-99";
            foreach (DataRow row in dt4.Rows)
            {
                szukajPojazdu = szukajPojazdu
                    + ","
                    + row["poj_id"].ToString()
                ;
            }
            szukajPojazdu = " and poj_id in (" + szukajPojazdu + ") ";

            #region kalendarz topOwner
            // Owners are rebuilt when the flag is set, or when the number of real rows (owners
            // minus padding) no longer matches the item count. Otherwise the existing rows are
            // kept.
            if (budujTabelaRezerwacjaKalendarz || ((ICollection<string>)calendarView1.DisplayedOwners).Count - dobudowanychOvners != dt4.Rows.Count)
            {
                dobudowanychOvners = 0;
                // Appointments are cleared together with the owners because each appointment
                // refers to an owner key.
                calendarView1.CalendarModel.Appointments.Clear();
                calendarView1.DisplayedOwners.Clear();
                foreach (DataRow row in dt4.Rows)
                {
                    // The owner key is a line break, the label, a run of line breaks, then "
                    // *[id]". Appointment keys in the reservation loop are built from the same
                    // parts so that they land on this row.
                    calendarView1.DisplayedOwners.Add("\r\n"
                         + row[1].ToString() + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[" + row[0].ToString() + "]"
                    );
                }
            }

            calendarView1.Enabled = true;
            // With no owners the calendar is disabled and emptied, and a message is shown. No
            // reservations are queried, and the rebuild flag stays set.
            if (((ICollection<string>)calendarView1.DisplayedOwners).Count == 0)
            {
                calendarView1.Enabled = false;
                calendarView1.CalendarModel.Appointments.Clear();

                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                { MessageBox.Show("Brak pojazdów do wyświetlenia. "); }
                else
                { MessageBox.Show("Brak urządzeń do wyświetlenia. "); }


            }
            else
            {
                // The label shows real rows over the untruncated total. For example, 50 shown out
                // of 120 matching items reads "Kartoteki: 50/120".
                ribbonPanel4.Text = "Kartoteki: " + (((ICollection<string>)calendarView1.DisplayedOwners).Count - dobudowanychOvners).ToString() + "/" + pojazdIloscWszystkich;
                // The panel turns reddish when the control holds fewer rows than dt4 returned.
                // Otherwise it uses the normal blue.
                if (((ICollection<string>)calendarView1.DisplayedOwners).Count < dt4.Rows.Count)
                {
                    panelWypozyczalnia.BackColor = Color.FromArgb(255, 192, 192);
                }
                else
                {
                    panelWypozyczalnia.BackColor = Color.FromArgb(217, 231, 247);
                }
                #endregion


                #region sql rezerwacje

                string szukajRez;
                // Reservations are limited to the listed items, and rows with rez_pojazd 0 are
                // excluded.
                szukajRez = " and rez_pojazd<>0 " + szukajPojazdu;
                Dictionary<string, object> parametryRez = new Dictionary<string, object>();

                // The status and kind filters compare the displayed text with " Wszystkie" but
                // bind the combo's SelectedValue.
                if (cbRezStatus.Text != " Wszystkie") { szukajRez = szukajRez + " and rez_status=@rezStatus "; parametryRez["@rezStatus"] = cbRezStatus.SelectedValue.ToString(); }
                if (cbRezRodzaj.Text != " Wszystkie") { szukajRez = szukajRez + " and rez_rodzaj=@rezRodzaj "; parametryRez["@rezRodzaj"] = cbRezRodzaj.SelectedValue.ToString(); }

                // The client column depends on the sqlProgram setting. "S#: " asks for an exact
                // symbol, otherwise a wildcard name search is used. With an unlisted setting
                // value, no clause is added.
                if (textSymbolKH.Text.Trim() != "")
                {
                    if (textSymbolKH.Text.Trim().StartsWith("S#: "))
                    {
                        parametryRez["@symbolKH"] = textSymbolKH.Text.Trim().Replace("S#: ", "");

                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                        { szukajRez = szukajRez + " and kh_symbol=@symbolKH "; }

                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        { szukajRez = szukajRez + " and kh_symbol=@symbolKH "; }
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                        { szukajRez = szukajRez + " and podm.Sygnatura_PelnaSygnatura=@symbolKH "; }

                    }
                    else
                    {
                        parametryRez["@nazwaKH"] = "%" + textSymbolKH.Text.Trim().Replace(" ", "%") + "%";

                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                        { szukajRez = szukajRez + " and adr_Nazwa like @nazwaKH "; }


                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        { szukajRez = szukajRez + " and kh_nazwa like @nazwaKH "; }

                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                        { szukajRez = szukajRez + " and NazwaSkrocona like @nazwaKH "; }

                    }
                }

                // Any error while reopening the connection is swallowed. The Fill call reports
                // problems with the connection.
                try { conn.Open(); } catch { }

                string sql;
                // A reservation is dropped only when its start and rez_stopOdbior both fall before
                // the range start (dataStart+"0000"), or both fall after the range end
                // (dataStop+"9999"). rezRodzaj is '(D)' when rez_idOjca is nonzero, else '(G)'.
                // rezIdnO takes the parent id when there is one. The inner join keeps only
                // unblocked clients with address type 1.
                sql = " "
                + "  select poj_symbol+' '+poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [urzadzenieNazwa], poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [pojazdNazwa], case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO, * "
                + " from zenvodor_wyp__rezerwacje "
                + " left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id "
                + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "
                + " left join kh__Kontrahent on kh_Id=rez_platnikid "
                + " inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' "
                + " where rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dataStart.Replace("-", "") + "0000 and rez_stopOdbior<" + dataStart.Replace("-", "") + "0000) or (rez_start>" + dataStop.Replace("-", "") + "9999 and rez_stopOdbior>" + dataStop.Replace("-", "") + "9999)) " + szukajRez
                + " ";


                // This variant joins a different client schema. It aliases NazwaSkrocona as
                // adr_Nazwa so that the row["adr_nazwa"] lookup below still finds a name, and it
                // keeps the main address, or rows with no address type.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    sql
                    = " "
                    + " select poj_symbol+' '+poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [urzadzenieNazwa], poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [pojazdNazwa], case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO,  NazwaSkrocona adr_Nazwa,* "
                        + " from zenvodor_wyp__rezerwacje rez "
                        + " left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id "
                        + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "

                        // nexo
                        + " inner join [ModelDanychContainer].[Podmioty] podm on rez.rez_platnikid=podm.id "
                        + " left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id "
                        + " left join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id "
                        
                        + " left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id "
                        + " left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id "
                        + " left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id "
                        + " left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id "

                        + " left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id "
                        + " left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id "
                        + " left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id "
                        
                         + " where (typadresu.Nazwa='główny' or typadresu.Nazwa is null) and rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dataStart.Replace("-", "") + "0000 and rez_stopOdbior<" + dataStart.Replace("-", "") + "0000) or (rez_start>" + dataStop.Replace("-", "") + "9999 and rez_stopOdbior>" + dataStop.Replace("-", "") + "9999)) " + szukajRez
                    + " ";
                }

                // The standalone mode reads clients from zenvodor_wyp__kontrahenci and exposes
                // kh_nazwa as adr_nazwa for the subject line.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    sql
                    = " "
                    + " select poj_symbol+' '+poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [urzadzenieNazwa], poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej [pojazdNazwa], case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO, kh_nazwa adr_nazwa, * "
                    + " from zenvodor_wyp__rezerwacje "
                    + " left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id "
                    + " left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id "

                    + " left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid "

                     + "  where  rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dataStart.Replace("-", "") + "0000 and rez_stopOdbior<" + dataStart.Replace("-", "") + "0000) or (rez_start>" + dataStop.Replace("-", "") + "9999 and rez_stopOdbior>" + dataStop.Replace("-", "") + "9999)) " + szukajRez
                    + " ";
                }

                // For "WF-MAG" the query becomes a lookup of NIP in FIRMA, by the WfMagFirma
                // setting.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    sql = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=" + AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }



                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                // Each collected filter parameter is bound by name. With no reservation filters,
                // nothing is added.
                foreach (KeyValuePair<string, object> para in parametryRez) { da.SelectCommand.Parameters.AddWithValue(para.Key, para.Value); }
                DataTable dt = new DataTable();
                da.Fill(dt);
                conn.Close();

                // The volume warning applies only to a timeline rebuild. For example, 300 rows
                // plus 800 reservations gives 1100, which prompts. No is the default button, and
                // answering No returns with the old appointments and the rebuild flag still set.
                if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Linia czasu" && budujTabelaRezerwacjaKalendarz)
                { 
                    if ((((ICollection<string>)calendarView1.DisplayedOwners).Count + dt.Rows.Count) > 1000 )
                    {
                        if ( MessageBox.Show("Suma wpisów przekracza 1000\r\nIlość " + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("Samochody", "pojazdów").Replace("Urządzenia", "urządzeń") + ": " + ((ICollection<string>)calendarView1.DisplayedOwners).Count.ToString() + "\r\nIlość rezerwacji: " + dt.Rows.Count.ToString()+ "\r\n\r\nCzy kontynuować", "Duża ilość danych",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        { return; }
                    }
                }


                #endregion





                #region kalendarz

                // Appointments are cleared again, so rows kept without a rebuild do not show
                // duplicates.
                calendarView1.CalendarModel.Appointments.Clear();
                try
                {

                    // A row that fails to parse or add shows a message with its number, and the
                    // loop moves on to the next row.
                    foreach (DataRow row in dt.Rows)
                    {
                        string dd = "yyyyMMddHHmm";
                        string rez_start = row["rez_start"].ToString();
                        string rez_stop = row["rez_stopOdbior"].ToString();
                        string user = row["pojazdNazwa"].ToString();
                        // For "Urządzenia" the owner name uses the symbol-prefixed label, matching
                        // the owner rows built from that template.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia") { user = row["urzadzenieNazwa"].ToString(); }
                        try
                        {
                            // Stored times are 12-digit yyyyMMddHHmm strings. A value ending in
                            // 1430 parses to 14:30, and any other length throws into the per-row
                            // catch.
                            DateTime dataStartRez = DateTime.ParseExact(rez_start, dd, null);
                            DateTime dataStopRez = DateTime.ParseExact(rez_stop, dd, null);
                            string temat;
                            // The subject is "(number) (G|D) client name", then a line, then the
                            // person who collected it and their phone. The period is appended
                            // later in dodajWizyteKalendarz.
                            temat = "(" + row["rezIdnO"].ToString() + ") " + row["rezRodzaj"].ToString() + " " + row["adr_nazwa"].ToString() + "\r\n" + row["rez_odebral"].ToString() + ", tel.: " + row["rez_tel"].ToString();

                            // rez_status is passed as the category colour. rezIdnO becomes the
                            // appointment id, so a child reservation carries its parent's number.
                            dodajWizyteKalendarz(dataStartRez, dataStopRez, temat, "\r\n" + user + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[" + row["rez_pojazd"].ToString() + "]", row["rez_status"].ToString(), Convert.ToInt32(row["rezIdnO"].ToString()));
                        }
                        catch (Exception ee) { MessageBox.Show("Błąd wyświetlenia rezerwacji" + row["rezIdnO"].ToString() + " " + ee.Message); }
                    }


                    // The status label shows the loaded range and the number of reservation rows
                    // returned.
                    Operacje.Text = "Rezerwacje: " + dataStart + "-" + dataStop + "/" + dt.Rows.Count.ToString();

                }
                catch { }


                // dobuduj pusty wiersz
                try { for (int i = 0; i < 10; i++)
                    {
                        // Timeline only. Empty rows with id -99 are added (at most ten) while the
                        // control is taller than the row height times (owners + 1). For example,
                        // height 600 and row height 50 with 8 owners gives three additions,
                        // stopping at 11 because 600 > 600 is false.
                        if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Linia czasu" && ((Control)calendarView1).Height > (Properties.Settings.Default.oknoWypozyczalniaWysokoscWierszy * (((ICollection<string>)calendarView1.DisplayedOwners).Count + 1)))
                        {
                            ((ICollection<string>)calendarView1.DisplayedOwners).Add("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[-99]");
                            // Padding is counted so that the owner check and the ribbon label can
                            // subtract it from the real rows.
                            dobudowanychOvners++;
                        }
                        else { break; }
                    }
                }
                catch { }


                // zaznacz zaznaczoną
                try
                {
                    // The scroll position captured or computed earlier is restored after the
                    // owners and appointments are replaced.
                    calendarView1.TimeLineViewScrollStartDate = scrollStart;

                    DateTime koniecWidoku = calendarView1.TimeLineViewEndDate;
                    // Each day of the timeline span is scanned for an appointment with the saved
                    // id. Setting i to koniecWidoku ends the outer loop after its increment.
                    for (DateTime i = calendarView1.TimeLineViewStartDate; i <= koniecWidoku; i = i.AddDays(1))
                    {
                        DevComponents.Schedule.Model.Day day = calendarView1.CalendarModel.GetDay(i);


                        foreach (var q in day.Appointments)
                        {

                            // If the saved id does not convert to an integer, the exception goes
                            // to the empty catch and szczegolyRezerwacja is skipped.
                            if (q.Id == Convert.ToInt32(wybraneRezId))
                            {
                                // Selecting the owner row is attempted separately, so a failure
                                // there still lets the appointment be marked as selected.
                                try { calendarView1.SelectedOwner = q.OwnerKey; } catch { }
                                q.IsSelected = true;
                                i = koniecWidoku;
                                scrollBarCalendarz(3, "Zaznacz");
                                break;
                            }
                        }
                    }

                    // Details are refreshed after the reselection attempt, whether or not a match
                    // was found.
                    szczegolyRezerwacja();

                }
                catch
                {
                }

                #endregion






                // The rebuild flag is cleared only here, after a full pass. Every early return
                // leaves it set.
                budujTabelaRezerwacjaKalendarz = false;
            }
        }

        /// <summary>
        /// Adds one locked appointment to the calendar model. The subject gets the period appended
        /// in "yyyy-MM-dd HH:mm - yyyy-MM-dd HH:mm" form, the tooltip repeats the subject, and
        /// kolorCategory (the reservation status) becomes the category colour.
        /// </summary>
        private void dodajWizyteKalendarz(DateTime dataStart, DateTime dataStop, string temat, string user, string kolorCategory, int id)
        {

            var appointment = new DevComponents.Schedule.Model.Appointment();
            appointment.Id = id;
            // The appointment shows on a row only when this key equals one of the DisplayedOwners
            // strings.
            appointment.OwnerKey = user;
            appointment.Subject = temat+"\r\n"+dataStart.ToString("yyyy-MM-dd HH:mm") + " - "+  dataStop.ToString("yyyy-MM-dd HH:mm");
            appointment.StartTime = dataStart;
            appointment.EndTime = dataStop;
            appointment.CategoryColor = kolorCategory;
            appointment.TimeMarkedAs = DevComponents.Schedule.Model.Appointment.CategoryBlue;
            appointment.Tooltip = appointment.Subject;
            appointment.Locked = true;
            calendarView1.CalendarModel.Appointments.Add(appointment);

        }
    }
}
