/*
 * Reservation handlers of the main form. They fill grids with a reservation's positions and with
 * the earlier or later reservations of the selected vehicle, and they run the ribbon and menu
 * actions for vehicles, clients, dictionaries, contracts, new, edit, delete and print. They also
 * save and restore the date filter for each list type, drive the session timer and can lock the
 * whole window. Many handlers first check a permission code with uprawnieniaOdczt, then open a
 * modal form, and afterwards refresh with tabela_rezerwacje and szczegolyRezerwacja. The selected
 * reservation comes from wybraneID("0"), where "0" means none is selected, and the queries connect
 * through polacz.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using System.Runtime;
using System.Net.Mail;
using System.Net.Mime;
using DevComponents.Schedule.Model;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Schedule;
using Microsoft.Win32;
using System.Xml.Linq;
using Pechkin;
using System.Security;
namespace Program
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region rezerwacje synchro zwykla

        #region Komorki
        /// <summary>
        /// Fills dgvP with the positions of one reservation and shows the total in the tab caption.
        /// An id of "0" leaves the grid empty, and any failure clears the grid and resets the
        /// caption.
        /// </summary>
        void rezerwacjePozycje(string idRez, System.Windows.Forms.DataGridView dgvP)
        {
            try
            {
                dgvP.DataSource = null;
                                
                tabPage31.Text = "Pozycje";
                
                if (idRez == "0") { return; }

                // The first part of the union lists the reservation and its child rows
                // (rez_idOjca). Cena is rez_cenaBruttoPo when rez_nr>0; otherwise, when equipment
                // is billed 'osobno', it is the current hourly or daily price depending on
                // rez_godziny, and 0 in every other case. Suma is Cena times rez_dni; for example
                // rez_nr 0, 'osobno', rez_godziny 1, hourly price 20 and rez_dni 3 give Cena 20
                // and Suma 60. The second part adds item rows: type T shows as 'Towar' and
                // anything else as 'Usługa'. Time is shown only when rezp_licz=1, and the sum is
                // price times quantity times time. Each part numbers Lp from 1, and {id} becomes
                // the @id parameter.
                string komendaPage = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else ' Nr: '+poj_vin end [Nr rej./Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]"
+"\r\n\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow else rez_cenaBruttoDzienNow end else 0 end end [Cena] "
+"\r\n,rez_dni Czas,1 Ilość"
+"\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow else rez_cenaBruttoDzienNow end else 0 end end * rez_dni [Suma:]"
+"\r\n\r\nfrom zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  where rez_idOjca={id}  or rez_id={id} \r\n"+
                " union all select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, rezp_cenaBruttoPo,case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc,rezp_cenaBruttoPo* rezp_ilosc*rezp_czas from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}\r\n\r\n").Replace("{id}", "@id");

                // This variant differs only in the first column's header, which is Nazwa instead
                // of Nr rej./Nazwa.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    komendaPage = ("select ROW_NUMBER() OVER( ORDER BY rez_id ) AS Lp, poj_nrrej+case when poj_vin ='' then '' else ' Nr: '+poj_vin end [Nazwa]  ,poj_marka +' ' +poj_model [Marka/Model]" +
"\r\n\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow else rez_cenaBruttoDzienNow end else 0 end end [Cena] " +
"\r\n,rez_dni Czas,1 Ilość" +
"\r\n,case when rez_nr>0 then rez_cenaBruttoPo else case when rez_wyposazenieDolicz='osobno' then case when rez_godziny=1 then rez_cenaBruttoGodzinaNow else rez_cenaBruttoDzienNow end else 0 end end * rez_dni [Suma:]" +
"\r\n\r\nfrom zenvodor_wyp__rezerwacje left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id  where rez_idOjca={id} or rez_id={id}\r\n"+
                " union all select ROW_NUMBER() OVER( ORDER BY rezp_lp ) AS Lp, rezp_Nazwa, case when rezp_rodzaj='T' then 'Towar' else 'Usługa' end, rezp_cenaBruttoPo,case when rezp_licz=1 then rezp_czas else null end, rezp_ilosc,rezp_cenaBruttoPo* rezp_ilosc*rezp_czas from zenvodor_wyp__rezerwacjePozycje where rezp_rezid={id}\r\n").Replace("{id}", "@id");
                }
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(komendaPage, conn);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@id", idRez);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                conn.Close();
                dgvP.DataSource = dataTable;
                // Widths are set by index, which assumes the seven columns of the query in that
                // order. Column 2 takes the width that is left: 545 is the sum of the other fixed
                // widths (30+230+60+35+50+140), so a 900-pixel grid gives 900−20−545 = 335.
                dgvP.Columns[0].Width = 30;
                dgvP.Columns[1].Width = 230;
                dgvP.Columns[2].Width = dgvP.Width - 20 - 545;
                dgvP.Columns[3].Width = 60;
                dgvP.Columns[4].Width = 35;
                dgvP.Columns[5].Width = 50;
                dgvP.Columns[6].Width = 140;

                dgvP.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvP.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvP.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvP.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvP.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvP.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvP.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvP.Columns[0].DefaultCellStyle.Format = "n0";
                dgvP.Columns[3].DefaultCellStyle.Format = "n2";
                dgvP.Columns[4].DefaultCellStyle.Format = "n0";
                dgvP.Columns[5].DefaultCellStyle.Format = "n3";
                dgvP.Columns[6].DefaultCellStyle.Format = "n2";

                // The caption is built from column 6's header text as it reads after suma has run.
                suma(true, dgvP.Columns[6], dgvP, false, false);
                tabPage31.Text = "Pozycje - " + dgvP.Columns[6].HeaderText.ToString();
            }
            catch { dgvP.DataSource = null; tabPage31.Text = "Pozycje"; }
            
        }

        /// <summary>
        /// Lists the selected vehicle's reservations whose rez_start compares to dataStart by the
        /// operator znak, ordered by rez_start with the suffix desc. Both strings are inserted into
        /// the SQL text as they are, so they must be a comparison operator and an empty string or
        /// "desc". The vehicle id comes from the list grid's poj_id, from the calendar (a negative
        /// id returns without change) or from the grid's pojazdy cell.
        /// </summary>
        private void rezerwacjePrzyszleZakonczone(string znak, System.Windows.Forms.DataGridView dgvP, string desc, string dataStart)
        {
            try
            {
                string wybPojazd = "0";

                if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
                {
                    wybPojazd = dgvZleceniaLista.CurrentRow.Cells["poj_id"].Value.ToString();
                }
                else
                {
                    if (calendarView1.Visible) { if (Convert.ToInt32(idSanowiskoKalendarz("")) < 0) { return; } wybPojazd = idSanowiskoKalendarz(""); }
                    else { wybPojazd = dgvZlecenia.CurrentRow.Cells["pojazdy"].Value.ToString(); }
                }
                string komendaSql = "";

                // The client name comes from a different source for each of the three cooperation
                // modes in programWspolpraca. Any other value leaves the command text empty.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // rez_start and rez_stopOdbior are read as 12 characters: characters 1–8 are
                    // the date digits and 9–10 and 11–12 are hours and minutes, joined as
                    // "YYYYMMDD hh:mm" and converted with style 120. A row without rez_nr shows
                    // its parent id, and its Rezerwacja text starts with "Dodatkowa do: ", which
                    // ribbonButton9_Click checks.
                    komendaSql = " select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id\r\n"
        + " , adr_NazwaPelna Klient\r\n"
        + " ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+"
        + "substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie\r\n"
        + " ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+"
        + "substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór\r\n "
        + "\r\n ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'\r\n"
        + " ,umo_nrpelny Umowa\r\n "
        + "\r\n   from zenvodor_wyp__rezerwacje  \r\n"
        + "left join zenvodor_wyp_umowy on rez_id=umo_idrez \r\n"
        + "left join  kh__Kontrahent on rez_platnikid=kh_id inner join  adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 \r\n"
        + "where rez_pojazd=@pojazd  and rez_start " + znak + " @dataStart order by rez_start " + desc;
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    komendaSql = " select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id\r\n"
+ " , isnull(firmy.Nazwa,osoby.Nazwisko+' '+osoby.Imie) Klient\r\n"
+ " ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+"
+ "substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie\r\n"
+ " ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+"
+ "substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór\r\n "
+ "\r\n ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'\r\n"
+ " ,umo_nrpelny Umowa\r\n "
+ "\r\n   from zenvodor_wyp__rezerwacje \r\n"
+ " inner join [ModelDanychContainer].[Podmioty] podm on rez_platnikid=podm.id \r\n" +
"left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id\r\n" +
	"\tleft join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id  \r\n" +
"left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id\r\n" +
"left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id\r\n" +
"left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id\r\n" +
"left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id and (typadresu.Nazwa='główny' or typadresu.Nazwa is null)\r\n" +
"left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id\r\n" +
"left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id\r\n" +
"left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id \r\n" +
"left join zenvodor_wyp_umowy on rez_id=umo_idrez \r\n" +
"where rez_pojazd=@pojazd  and rez_start " + znak + " @dataStart  order by rez_start " + desc;

                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    komendaSql = " select  isnull(rez_nr,rez_idOjca) rez_id,rez_pojazd poj_id\r\n"
        + " , kh_nazwapelna Klient\r\n"
                + " ,convert(datetime, substring(convert(varchar(12),rez_start),1,8) +' '+substring(convert(varchar(12),rez_start),9,2)+':'+ substring(convert(varchar(12),rez_start),11,2),120) Wydanie\r\n"
                + " ,convert(datetime, substring(convert(varchar(12),rez_stopOdbior),1,8) +' '+substring(convert(varchar(12),rez_stopOdbior),9,2)+':'+ substring(convert(varchar(12),rez_stopOdbior),11,2),120)  Odbiór\r\n "
                + "\r\n ,isnull(rez_nrpelny,'Dodatkowa do: '+ convert(varchar(10),rez_idOjca)) 'Rezerwacja'\r\n"
                + " ,umo_nrpelny Umowa\r\n "
                + "\r\n   from zenvodor_wyp__rezerwacje  \r\n"
                + "left join zenvodor_wyp_umowy on rez_id=umo_idrez \r\n"
                + "left join  zenvodor_wyp__kontrahenci on kh_id=rez_platnikid \r\n"
                + "where rez_pojazd=@pojazd  and rez_start " + znak + " @dataStart order by rez_start " + desc;
                }
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(komendaSql, conn);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@pojazd", wybPojazd);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@dataStart", dataStart ?? "");
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                conn.Close();
                dgvP.DataSource = dataTable;
                // The two id columns stay in the data but are hidden. Klient takes the width left
                // after the four fixed columns: width − 20 − 440.
                dgvP.Columns["rez_id"].Visible = false;
                dgvP.Columns["poj_id"].Visible = false;
                dgvP.Columns["Klient"].Width = dgvP.Width - 20 - (100 + 100 + 120 + 120);
                dgvP.Columns["Wydanie"].Width = 100;
                dgvP.Columns["Odbiór"].Width = 100;
                dgvP.Columns["Rezerwacja"].Width = 120;
                dgvP.Columns["Umowa"].Width = 120;

            }
            catch { dgvP.DataSource = null; }
        }
        #endregion
        #region Kliknięcia
        /// <summary>
        /// Cell clicks and selection changes both refresh the details panel for the current
        /// reservation.
        /// </summary>
        private void dgvZlecenia_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            szczegolyRezerwacja();
        }
        private void dgvZlecenia_SelectionChanged(object sender, EventArgs e)
        {
            szczegolyRezerwacja();
        }
        #endregion
        #region Ribbon/menu

        /// <summary>
        /// After the vehicle dialog closes, filtryRez runs with wczytuje set to true, and then the
        /// reservation table is reloaded with argument true.
        /// </summary>
        private void ribbonButton15_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200008")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            pojazdy pojazdy = new pojazdy() { tryb = "pojazdy", Size = Program.Properties.Settings.Default.OknoPojazdy };
            pojazdy.ShowDialog();
            wczytuje = true; filtryRez();
            wczytuje = false;
            tabela_rezerwacje(true);
        }

        private void dgvZlecenia_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        #region Rysowanie komorek w widoku
        /// <summary>
        /// Paints cells col1 through col2 of one dgvZlecenia row as one rectangle filled with the
        /// default background. The joined cell values are drawn in red, and the width is the sum of
        /// the displayed cell widths. It draws straight onto the control's Graphics, so the next
        /// repaint of the grid covers it.
        /// </summary>
        private void MergeCellsInRow(int row, int col1, int col2)
        {
            Graphics g = dgvZlecenia.CreateGraphics();
            Pen pen = new Pen(dgvZlecenia.GridColor);

            Rectangle start = dgvZlecenia.GetCellDisplayRectangle(col1, row, true);
            Rectangle end = dgvZlecenia.GetCellDisplayRectangle(col2, row, true);

            int width = 0;
            string val = string.Empty;

            for (int i = col1; i <= col2; i++)
            {
                width += dgvZlecenia.GetCellDisplayRectangle(i, row, true).Width;
                if (dgvZlecenia[i, row].Value != null)
                    val += dgvZlecenia[i, row].Value.ToString() + " ";
            }

            Rectangle area = new Rectangle(start.X, start.Y, width, start.Height);

            g.FillRectangle(new SolidBrush(dgvZlecenia.DefaultCellStyle.BackColor), area);
            g.DrawRectangle(pen, area);
            g.DrawString(val.ToString(), dgvZlecenia.DefaultCellStyle.Font,
                new SolidBrush(Color.Red), area.X + 3, area.Y + 3);
        }
        #endregion
        #endregion

        #region Oznacz jako dodatkowe

        private void ribbonButton17_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Slowniki
        private void ribbonButton18_Click(object sender, EventArgs e)
        {
            // Opens the dictionaries dialog only when permission 10000104 is not denied.
            if (!uprawnieniaOdczt("10000104")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            Slowniki sl = new Slowniki();
            sl.ShowDialog();
        }
        #endregion


        #region Klik obs Klienci

        private void textSymbolKH_MouseClick(object sender, MouseEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Restores the "from" date for the current list type: the vehicle and device lists share
        /// one setting, and the reservation list has another. Any other type restores both "from"
        /// and "to". If a stored value cannot be cast, "from" falls back to today and "to" to
        /// "from" plus 30 days.
        /// </summary>
        private void datyWypozyczalniaWgListyOdczyt()
        {
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" ||
                Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
            {
                try { dtRezOd.Value = (DateTime)Program.Properties.Settings.Default.RezerwacjeODListaPojazdow; }
                catch { dtRezOd.Value = DateTime.Now.Date; }
            }
            else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
            {
                try { dtRezOd.Value = (DateTime)Program.Properties.Settings.Default.RezerwacjeODListaRezerwacji; }
                catch { dtRezOd.Value = DateTime.Now.Date; }
            }
            else
            {
                try
                {
                    dtRezOd.Value = (DateTime)Program.Properties.Settings.Default.RezerwacjeOdListaKalendarz;
                }
                catch { dtRezOd.Value = DateTime.Now.Date; }
                try
                {
                    dtRezDo.Value = (DateTime)Program.Properties.Settings.Default.RezerwacjeDoListaKalendarz;
                }
                catch { dtRezDo.Value = dtRezOd.Value.AddDays(30); }
            }
            
        }
        /// <summary>
        /// Mirrors datyWypozyczalniaWgListyOdczyt using the same type strings, so each list type
        /// reads back what it saved. Every branch ends with Save.
        /// </summary>
        private void datyWypozyczalniaWgListyZapis()
        {
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" ||
                Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
            {
                Program.Properties.Settings.Default.RezerwacjeODListaPojazdow = dtRezOd.Value;
            }
            else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
            {
                Program.Properties.Settings.Default.RezerwacjeODListaRezerwacji = dtRezOd.Value;
            }
            else
            {
                Program.Properties.Settings.Default.RezerwacjeOdListaKalendarz = dtRezOd.Value;
                Program.Properties.Settings.Default.RezerwacjeDoListaKalendarz = dtRezDo.Value;
            }
            Program.Properties.Settings.Default.Save();
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            // The dates are saved before reloading, so the filter used for this search is the one
            // restored next time.
            datyWypozyczalniaWgListyZapis();
            tabela_rezerwacje(true);
        }

        private void btCzysc_Click(object sender, EventArgs e)
        {
            // Both symbol filters are cleared, and the search then runs with the saved dates.
            wczytuje = true;
            textSymbolKH.Text = "";
            textSymbolPoj.Text = "";
            filtryRez();
            wczytuje = false;
            btSzukaj_Click(null, null);
        }
        #region Nowa/edytuj rezerwacja
        /// <summary>
        /// Starts timer1, then opens the reservation form in edit mode for the selected id; with no
        /// selection cmdNew1_Click runs instead. In that case the edit form is never shown, its
        /// DialogResult stays None, and the refresh below is skipped.
        /// </summary>
        private void ribbonButton8_Click(object sender, EventArgs e)
        {
            timer1.Start();
            Rezerwacja rezerwacja = new Rezerwacja();
            rezerwacja.Size = Program.Properties.Settings.Default.OknoRezerwacje;
            rezerwacja.dodawanie = false; rezerwacja.rez_nr = wybraneID("0");
            if (Convert.ToInt32(wybraneID("0")) > 0)
            {
                rezerwacja.ShowDialog(); szczegolyRezerwacja();
            }
            else { cmdNew1_Click(null, null); }

            if (rezerwacja.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                tabela_rezerwacje(false);
                szczegolyRezerwacja();
            }
        }
        #endregion
        #region Usun rezerwacje
        /// <summary>
        /// Deletes the selected reservation after a confirmation that defaults to No. Only main (G)
        /// reservations without a contract can be deleted.
        /// </summary>
        private void ribbonButton9_Click(object sender, EventArgs e)
        {
            if (wybraneID("0") == "0")
            {
                return;
            }

            DialogResult dialogResult =
                  MessageBox.Show("Usunąć rezerwację: " + wybraneID("0") + "?", "Usuń rezerwację", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dialogResult == DialogResult.Yes)
            {
                // List views recognise child rows by the "Dodatkowa" text that the query
                // generates; the calendar and the grid use the " (G) " marker in the appointment
                // subject or the cell text.
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
                {
                    //listy 
                    if (dgvZleceniaLista.CurrentRow.Cells["Rezerwacja"].Value.ToString().Contains("Dodatkowa"))
                    { MessageBox.Show("To nie jest rezerwacja Główna (G), nie można jej usunąć.\r\nUsuń ją z poziomu edycji rezerwacji.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                }
                else
                {
                    // calendar

                    if (calendarView1.Visible)
                    {
                        AppointmentView appointmentView = calendarView1.SelectedAppointments.First();
                        if (appointmentView != null)
                        {
                            Appointment a = appointmentView.Appointment;

                            if (!a.Subject.ToString().Contains(" (G) "))
                            { MessageBox.Show("To nie jest rezerwacja Główna (G), nie można jej usunąć.\r\nUsuń ją z poziomu edycji rezerwacji.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                        }
                    }
                    else
                    {
                        // grid
                        if (!dgvZlecenia.CurrentCell.Value.ToString().Contains(" (G) "))
                        { MessageBox.Show("To nie jest rezerwacja Główna (G), nie można jej usunąć.\r\nUsuń ją z poziomu edycji rezerwacji.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                    }
                }

                SqlConnection conn = new SqlConnection(polacz);
                // The contract check runs before any delete, so a reservation that already has a
                // contract is left untouched.
                if (zlecenieClass.czyUmowaDoRezerwacji(wybraneID("0")))
                {
                    MessageBox.Show("Istnieje wypisana umowa do rezerwacji.\r\nNie mozna jej usunąć"
                    , "Usuń rezerwację", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    conn.Open();
                    try
                    {
                        // One batch deletes the reservation, its child reservations and its
                        // positions, all with the same @id. Any error is swallowed, and the table
                        // is refreshed either way.
                        string delCommand = " delete from zenvodor_wyp__rezerwacje where rez_id=@id";
                        delCommand = delCommand + " delete from zenvodor_wyp__rezerwacje where rez_idOjca=@id";
                        delCommand = delCommand + " delete from zenvodor_wyp__rezerwacjePozycje where rezp_rezid=@id";

                        SqlCommand myCommand = new SqlCommand(delCommand, conn);
                        myCommand.Parameters.AddWithValue("@id", wybraneID("0"));
                        myCommand.ExecuteNonQuery();
                    }
                    catch { }
                    conn.Close(); tabela_rezerwacje(false);
                }

            }
            else if (dialogResult == DialogResult.No)
            {
            }
        }
        #endregion

        #region Menu Drukuj
        /// <summary>
        /// Prints the selected reservation; with no selection it shows a warning tooltip at label20
        /// for 3 seconds.
        /// </summary>
        private void ribbonButton20_Click(object sender, EventArgs e)
        {
            Drukuj wydruk = new Drukuj();
            wydruk.rodzajWydruku = "Rezerwacja"; wydruk.id = wybraneID("0");
            if (Convert.ToInt32(wybraneID("0")) > 0)
            {
                wydruk.ShowDialog();
            }
            else
            {
                toolTip11.ToolTipTitle = "Zaznacz rezerwację";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć rezerwację", label20, 50, 50, 3000);
            }
        }


        private void ribbonButton23_Click(object sender, EventArgs e)
        {
            drukujUmoweDoRezerwacji(wybraneID("0"));
        }

        /// <summary>
        /// Looks up contracts joined to the reservation through rez_nr. With no rows it shows a
        /// tooltip and returns; otherwise it prints the rental contract for a positive id.
        /// </summary>
        void drukujUmoweDoRezerwacji(string idRezerwacji)
        {

            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("select * from zenvodor_wyp_umowy inner join zenvodor_wyp__rezerwacje on umo_idRez=rez_id where rez_nr=@id", conn);
            sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@id", (object)idRezerwacji ?? "");
            DataTable dataTable = new DataTable();
            sqlDataAdapter.Fill(dataTable);
            conn.Close();
            if (dataTable.Rows.Count < 1)
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nRezerwacja nie posiada wygenerowanej umowy\r\nNajpierw wygeneruj umowę", label20, 50, 50, 3000);
                return;
            }


            Drukuj wydruk = new Drukuj();
            wydruk.rodzajWydruku = "Umowa najmu"; wydruk.id = idRezerwacji;
            if (Convert.ToInt32(idRezerwacji) > 0)
            {
                wydruk.ShowDialog();
            }
            else
            {
                toolTip11.ToolTipTitle = "Zaznacz rezerwację";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć rezerwację", label20, 50, 50, 5000);
            }
        }
        #endregion

        /// <summary>
        /// Opens the same vehicles dialog, with the same permission check and refresh, as
        /// ribbonButton15_Click.
        /// </summary>
        private void ribbonButton21_Click(object sender, EventArgs e)
        {
            ribbonButton15_Click(null, null);
        }
        #region Zmień użytkownika
        /// <summary>
        /// Deletes the session row idsesji from zenvodor_wyp_zst using the connection built from
        /// the settings controls and ignores any error. It then runs Form1_Load again.
        /// </summary>
        private void zmienUzytkownikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection conn = new SqlConnection(ZrobTestConnString());

                string delCommand = "delete from [zenvodor_wyp_zst] where [st_id] = " + idsesji + "  ";

                SqlCommand myCommand = new SqlCommand(delCommand, conn);


                conn.Open();
                myCommand.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
            Form1_Load(null, null);
        }
        #endregion

        #region Klienci
        /// <summary>
        /// After OK in the client picker, the filter field gets "S#: " followed by the chosen
        /// client's symbol; label18_Click does the same with the vehicle picker.
        /// </summary>
        private void label19_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200006")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            kontrahenci klienci = new kontrahenci();
            klienci.ShowDialog();
            if (klienci.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                textSymbolKH.Text = "S#: " + klienci.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }
        #endregion

        private void label18_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200008")) { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            pojazdy pojazdy = new pojazdy();
            pojazdy.Size = Program.Properties.Settings.Default.OknoPojazdy;
            pojazdy.ShowDialog();
            if (pojazdy.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                textSymbolPoj.Text = "S#: " + pojazdy.dgvPojazdy.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }

        /// <summary>
        /// Clears one filter, searches again and returns focus to the grid; pcCzyscPoj_Click does
        /// the same for the vehicle filter.
        /// </summary>
        private void pcCzyscKh_Click(object sender, EventArgs e)
        {
            textSymbolKH.Text = "";
            btSzukaj_Click(null, null);
            dgvZlecenia.Select();
        }

        private void pcCzyscPoj_Click(object sender, EventArgs e)
        {
            textSymbolPoj.Text = "";
            btSzukaj_Click(null, null);
            dgvZlecenia.Select();
        }

        /// <summary>
        /// Opens the contracts window with its saved size; after OK the reservation table and
        /// details are refreshed.
        /// </summary>
        private void ribbonButton22_Click(object sender, EventArgs e)
        {

            Umowy wydania = new Umowy();
            wydania.Size = Program.Properties.Settings.Default.OknoUmowy;
            wydania.tryb = "umowy";
            wydania.ShowDialog();
            if (wydania.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                tabela_rezerwacje(false);
                szczegolyRezerwacja();
            }
        }
        #region Timer
        /// <summary>
        /// Each active tick (form active and polaczono set) calls dodaj_usera. On the first counted
        /// tick minimizing is turned off. On later ticks the interval becomes 2 minutes, or 60
        /// minutes for the marker database, and minimizing is turned back on. The counter grows on
        /// every tick, even an inactive one, so if the first active tick comes after an inactive
        /// one, it already takes the later-tick branch.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (activeForm == true&& polaczono==true)
            {
                dodaj_usera(Properties.Settings.Default.programWybrany, Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                if (AppSettingManager.GetApplicationSettingActual("sqlBaza").Contains("_zenvodor_"))
                {
                }
                if (timer1IleRazy < 1)
                {
                    this.MinimizeBox = false;
                }
                else
                {

                    timer1.Interval = 2 * 60 * 1000;
                    if (AppSettingManager.GetApplicationSettingActual("sqlBaza").Contains("_zenvodor_")) { timer1.Interval = 60 * 60 * 1000; }
                    this.MinimizeBox = true;
                }
            }
            timer1IleRazy = timer1IleRazy + 1;
        }
        #endregion
        #endregion

        #region Blokada
        /// <summary>
        /// A single chained assignment disables the ribbon and every listed panel; nothing in this
        /// method enables them again.
        /// </summary>
        void blokadaCalkowita()
        {
            ribbon1.Enabled =
                             panelRezerwacje.Enabled =
                               panelSerwis.Enabled =
                               panelSprzedaz.Enabled =
                               panelOptyk.Enabled =
                               panelTimeZENVODOR.Enabled =
                               panelRestoZENVODOR.Enabled =
                               panelMenadzer.Enabled =
                             false;
        }
        #endregion


    }
}
