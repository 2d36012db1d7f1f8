/*
 * Shows one employee's route for a single day and a map of job locations over a range of days.
 * Both views read from the SQL database: service orders by default, or calendar visits when the
 * mode is 'Terminarz wizyt'. Load fills the two employee combos and then the location list. Date
 * pickers, combos, tab changes and refresh buttons each call wczytajTrase or wczytajLokalizacja
 * with the current row's id, so the same record is reselected after the grid is rebuilt. The route
 * tab turns the ordered addresses into a Google Maps directions URL, and the location tab writes
 * JavaScript marker entries into the HTML template held in richTextBox1 and shows it in
 * webBrowser1. Row order in the route grid is the stop order: the arrow buttons move rows, and
 * zapisKolejnosc writes each row's position back, so several reload and close paths call it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;



namespace Program
{
    public partial class zlecenieMapaTrasa : Form
    {
        /// <summary>
        /// Stays true until the end of the first Load. cbTrasaWybor_SelectedIndexChanged reruns
        /// Load only when it is false, so a combo change raised while Load itself sets
        /// cbTrasaWybor.Text does not start a second Load.
        /// </summary>
        private bool wczytuje = true;
        /// <summary>
        /// Set by wczytajTrase from the saved trasaWybor setting. When true, zapisKolejnosc writes
        /// nothing, because visit rows come from the calendar table rather than from orders with a
        /// stop-order column. It is false until the first route load.
        /// </summary>
        private bool trasaTerminarz = false;
        /// <summary>
        /// One connection shared by every query in the form. Open and Close sit in empty catches
        /// because opening an already open connection throws. SqlDataAdapter.Fill opens and closes
        /// a closed connection on its own, so the fills still run if Open failed.
        /// </summary>
        SqlConnection polaczenie = new SqlConnection(Program.Properties.Settings.Default.connectString);
        /// <summary>
        /// Helper used by the double-click handlers to check invoices and reservations and to open
        /// an order for correction.
        /// </summary>
        classZlecenieEdytuj zlecenieClass = new classZlecenieEdytuj();


        public zlecenieMapaTrasa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the saved mode and start address, checks the update subscription, fills both
        /// employee combos from the same employee table, then loads the location grid. It also runs
        /// again whenever the mode combo changes after the first load, which rebinds both combos.
        /// </summary>
        private void zlecenieMapaTrasa_Load(object sender, EventArgs e)
        {
            cbTrasaWybor.Text = Properties.Settings.Default.trasaWybor;

            textBox1.Text = Properties.Settings.Default.trasaAdresStart;


            // Today is formatted as yyyyMMdd and turned into a number, so the stored subscription
            // value is compared as a yyyyMMdd number. Any smaller value counts as expired: the
            // route grid, printing, the link button and employee choice are disabled, but the form
            // still loads.
            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                dgvTrasa.Enabled = false;
                btDrukuj.Enabled = false;
                btGenerujLink.Enabled = false;
                cbTrasaPracownik.Enabled = false;
                MessageBox.Show("Abonament na uktualizację wygasł, opcja wymaga aktualnego abonamentu na aktualizację.", "Aktualizacje wygasły");

            }


            // An exception from Open is ignored; a connection already opened by another handler
            // just stays open.
            try
            {
                polaczenie.Open();
            }
            catch { }
            // Lists non-deleted employees of the branch in the ProgramSymbolZlec setting, plus any
            // row whose joined surname and first name equal the fixed literal, ordered by name. id
            // feeds ValueMember and nazwa feeds DisplayMember.
            string komendaPracownicy = "select rezm_id id,LTRIM( rezm_nazwisko)+' '+LTRIM( rezm_imie) nazwa from zenvodor_wyp__sl_mechnik where ( rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial)  and rezm_del=0 order by rezm_nazwisko+' '+rezm_imie ";

            //Combo dla trasy
            SqlDataAdapter dapRodzaj1 = new SqlDataAdapter(komendaPracownicy, polaczenie);
            // Prefixing an empty string turns a null setting into an empty string, so the
            // parameter always carries a value.
            dapRodzaj1.SelectCommand.Parameters.AddWithValue("@oddzial", "" + Properties.Settings.Default.ProgramSymbolZlec);
            DataTable tabelaRodzaj1 = new DataTable();
            dapRodzaj1.Fill(tabelaRodzaj1);
            this.cbTrasaPracownik.ValueMember = "id";
            this.cbTrasaPracownik.DisplayMember = "nazwa";
            // DataSource is assigned after ValueMember and DisplayMember so the combo binds with
            // the right columns at once. Binding can raise SelectedIndexChanged, whose handler
            // saves the route order and reloads the route.
            this.cbTrasaPracownik.DataSource = tabelaRodzaj1;

            //Combo dla lokalizacji
            string komendaPracownicyWszyscy = "select '-100' id, '  Wszyscy' nazwa union all  select rezm_id id,LTRIM( rezm_nazwisko)+' '+LTRIM( rezm_imie) nazwa from zenvodor_wyp__sl_mechnik where ( rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial)  and rezm_del=0 order by nazwa ";
            // Same list with an extra first row: id -100 and the name '  Wszyscy' with two leading
            // spaces, which sort it ahead of the names. wczytajLokalizacja compares the combo text
            // with this exact string to drop the employee filter.
            SqlDataAdapter dapRodzaj3 = new SqlDataAdapter(komendaPracownicyWszyscy, polaczenie);
            dapRodzaj3.SelectCommand.Parameters.AddWithValue("@oddzial", "" + Properties.Settings.Default.ProgramSymbolZlec);
            DataTable tabelaRodzaj3 = new DataTable();
            dapRodzaj3.Fill(tabelaRodzaj3);
            this.cbLokalPracownik.ValueMember = "id";
            this.cbLokalPracownik.DisplayMember = "nazwa";
            this.cbLokalPracownik.DataSource = tabelaRodzaj3;


            try
            {
                polaczenie.Close();
            }
            catch { }

            // Cleared before the first location load, so later mode changes rerun Load.
            wczytuje = false;

            try
            {
                // When the grid has no current row the null reference is caught and "0" is passed,
                // which selects the first row instead of searching for an id.
                wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajLokalizacja("0"); }
        }

        

        /// <summary>
        /// Writes the stop order of the rows still shown, which belong to the previous employee,
        /// before the grid is rebuilt for the new one. The current id is passed so the same record
        /// is reselected if it is still present.
        /// </summary>
        private void cbTrasaPracownik_SelectedIndexChanged(object sender, EventArgs e)
        {
            //kolejność
            zapisKolejnosc();

            try
            {
                wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajTrase("0"); }
        }

        /// <summary>
        /// Changing the route day works the same way: the previous day's order is written first,
        /// then the new day is loaded.
        /// </summary>
        private void dtTrasa_ValueChanged(object sender, EventArgs e)
        {
            //kolejność
            zapisKolejnosc();

            try
            {
                wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajTrase("0"); }
        }

        /// <summary>
        /// Rebuilds dgvTrasa for the employee in cbTrasaPracownik and the day in dtTrasa, and
        /// refreshes the route map when the route tab is shown. It then selects the row whose zl_id
        /// equals dokId, a row near the previous position when that id is gone, or the first row
        /// when dokId is "0".
        /// </summary>
        private void wczytajTrase(string dokId)
        {

            // The selected index and the first visible row are read before Rows.Clear, so
            // scrolling and selection can be restored after refilling.
            int ktoryWiersz = 0;
            try
            { ktoryWiersz = dgvTrasa.CurrentRow.Index; }
            catch { }

            int ktoryWierszWid = dgvTrasa.FirstDisplayedScrollingRowIndex;

            // Rows are removed but columns stay, so the one-time column setup below runs only on
            // the first call.
            dgvTrasa.Rows.Clear();
            // The mode is read from the saved setting, which cbTrasaWybor_SelectedIndexChanged
            // updates. zapisKolejnosc uses this flag to tell orders from visits.
            trasaTerminarz = Program.Properties.Settings.Default.trasaWybor == "Terminarz wizyt";

            try
            {
                try
                {
                    polaczenie.Open();
                }
                catch { }
                // Selects open route jobs for one employee and one day whose status name starts
                // with 'Otwarte' for the chosen purpose. Szczegóły joins the display fields with
                // CR LF so the wrapped column shows one field per line. Rows sort by saved stop
                // order, then address.
                string komenda = @"
select
zl_id
, 'Zl.: '+zl_nrpelny 
+ CHAR(13)+CHAR(10) + zl_trasaNazwa
+ CHAR(13)+CHAR(10) + zl_trasaMiasto 
+ CHAR(13)+CHAR(10) + zl_trasaUlica
+ CHAR(13)+CHAR(10) + 'tel.: ' +zl_telefon
+ CHAR(13)+CHAR(10) + zl_trasaUwagi
+ CHAR(13)+CHAR(10) + zl_trasaPracownik Szczegóły
,'Zl.: '+zl_nrpelny Dokument
,zl_trasaMiasto+', '+zl_trasaUlica Adres
,zl_trasaNazwa+ ', tel.: ' +zl_telefon Nazwa
,zl_trasaUwagi Uwagi
,zl_trasaPracownik Pracownik
--, *
from zenvodor_wyp_SerZlecenia
where zl_trasa=1 
and zl_trasaPracownik=@pracownik and zl_trasaData='<data>'
and zl_status in (select zlecs_id from zenvodor_wyp__sl_zlecStatus where zlecs_nazwa like 'Otwarte%' and zlecs_przeznaczenie=@przeznaczenie)
order by zl_trasaKolejnosc, adres

"
.Replace("<data>", dtTrasa.Value.ToString("yyyyMMdd"))
;
        // Visit mode reads the calendar table instead. zlk_start holds yyyyMMddHHmm text: STUFF
        // inserts a space after the eighth character, then a colon at position 12, giving
        // 'yyyyMMdd HH:mm', which converts to datetime. Style 120 cut to char(10) with dashes
        // removed gives yyyyMMdd to compare with the day. Employee names are compared after
        // collapsing double spaces and trimming on the left, and rows sort by start time.
        if (Program.Properties.Settings.Default.trasaWybor =="Terminarz wizyt")
        {
            komenda = @"
select
zlk_id zl_id
,'' kolor
, 'Wizyta : '+RTRIM( CONVERT(char(16),zlk_id)) +' z dn.: '+ CONVERT(char(16),convert(datetime,STUFF(STUFF(zlk_start,9,0,' '),12,0,':')) ,120)
+ CHAR(13)+CHAR(10) + zlk_trasaNazwa
+ CHAR(13)+CHAR(10) + zlk_trasaMiasto 
+ CHAR(13)+CHAR(10) + zlk_trasaUlica
+ CHAR(13)+CHAR(10) + 'tel.: ' +zlk_tel
+ CHAR(13)+CHAR(10) + zlk_trasaUwagi
+ CHAR(13)+CHAR(10) + 'Pracownik: '+zlk_mechanik Szczegóły
,'Wizyta: '+RTRIM( CONVERT(char(16),zlk_id)) Dokument
,zlk_trasaMiasto+', '+zlk_trasaUlica Adres
,zlk_trasaNazwa+ ', tel.: ' +zlk_tel Nazwa
,zlk_trasaUwagi Uwagi
,zlk_mechanik Pracownik
--, *
from [zenvodor_wyp_SerKalendarz]
where zlk_trasa=1 
and replace( CONVERT(char(10),convert(datetime,STUFF(STUFF(zlk_start,9,0,' '),12,0,':')) ,120),'-','')=<data>
and LTRIM( replace(@pracownik,'  ',' '))= LTRIM( replace(zlk_mechanik,'  ',' '))
order by zlk_start, adres

"
.Replace("<przeznaczenie>", Program.Properties.Settings.Default.programWybranyPrzeznaczenie).Replace("<data>", dtTrasa.Value.ToString("yyyyMMdd"))
;
        }
                
                // The employee is passed as the trimmed display text of the combo, not its id,
                // because both queries compare against the employee name stored on the row.
                SqlDataAdapter dapRodzaj1 = new SqlDataAdapter(komenda, polaczenie);
                dapRodzaj1.SelectCommand.Parameters.AddWithValue("@pracownik", cbTrasaPracownik.Text.Trim());
                dapRodzaj1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", "" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                DataTable tabelaRodzaj1 = new DataTable();
                dapRodzaj1.Fill(tabelaRodzaj1);

                // Dodanie naglowka.
                if (dgvTrasa.Columns.Count == 0)
                {
                    // Columns are created once, by name. Their order must match the value arrays
                    // in the row loop below and in btDrukuj_Click. Only Szczegóły is visible; the
                    // hidden columns hold values used by the map link, selection and printing.
                    dgvTrasa.Columns.Add("zl_id", "zl_id");
                    dgvTrasa.Columns.Add("Szczegóły", "Szczegóły");
                    dgvTrasa.Columns.Add("Dokument", "Dokument");
                    dgvTrasa.Columns.Add("Adres", "Adres");
                    dgvTrasa.Columns.Add("Nazwa", "Nazwa");
                    dgvTrasa.Columns.Add("Uwagi", "Uwagi");
                    dgvTrasa.Columns.Add("Pracownik", "Pracownik");
                    dgvTrasa.Columns["Szczegóły"].Width = 260;
                    dgvTrasa.Columns["Szczegóły"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvTrasa.Columns["Dokument"].Width = 100;
                    dgvTrasa.Columns["Adres"].Width = 250;
                    dgvTrasa.Columns["Nazwa"].Width = 250;
                    dgvTrasa.Columns["Uwagi"].Width = 250;
                    dgvTrasa.Columns["zl_id"].Visible = false;
                    dgvTrasa.Columns["Dokument"].Visible = false;
                    dgvTrasa.Columns["Adres"].Visible = false;
                    dgvTrasa.Columns["Nazwa"].Visible = false;
                    dgvTrasa.Columns["Uwagi"].Visible = false;
                    dgvTrasa.Columns["Pracownik"].Visible = false;
                    

                }

                // Values are copied into an unbound grid as trimmed strings. moveUp and moveDown
                // remove and insert rows directly, which a data-bound grid does not allow.
                foreach (DataRow row in tabelaRodzaj1.Rows)
                {
                    dgvTrasa.Rows.Add(new object[] { 
                  
                        row["zl_id"].ToString().Trim()
        ,row["Szczegóły"].ToString().Trim()
        ,row["Dokument"].ToString().Trim()
        ,row["Adres"].ToString().Trim()
        ,row["Nazwa"].ToString().Trim()
        ,row["Uwagi"].ToString().Trim()
        ,row["Pracownik"].ToString().Trim()
        
                    });
                }

                try
                {
                    polaczenie.Close();
                }
                catch { }

                
                // Generowanie mapy
                if (tabControl1.SelectedTab == this.tabControl1.TabPages["tabPage1"])
                {
                    // The map is refreshed only while the route tab is shown. An empty day shows a
                    // message with the HTML-encoded employee name instead of a URL.
                    if (dgvTrasa.Rows.Count > 0)
                    {
                        // Wyswietlenie Trasy    
                        string trasaUrl = generujLinkTrasa();
                        // generujLinkTrasa saves the current row order again before building the
                        // URL.
                        webBrowser1.Url = new System.Uri(trasaUrl);
                    }
                    else
                    {
                        webBrowser1.DocumentText = "Brak trasy w wybranym dniu dla pracownika: " + System.Net.WebUtility.HtmlEncode(cbTrasaPracownik.Text);
                    }
                }

            }
            catch { }
            // znajdz i zaznacz dokument

            if (dokId != "0")
            {
                // With an id to find, the saved first visible row is restored before the matching
                // row is selected, so the view does not jump.
                bool znalazlem = false;
                foreach (DataGridViewRow row in dgvTrasa.Rows)
                {
                    if (row.Cells["zl_id"].Value.ToString() == dokId)
                    {
                        try { dgvTrasa.FirstDisplayedScrollingRowIndex = ktoryWierszWid; }
                        catch { }
                        dgvTrasa.CurrentCell = row.Cells["Szczegóły"];
                        
                        znalazlem = true;
                        break;
                    }
                }
                if (!znalazlem)
                {
                    try
                    {
                        try { dgvTrasa.FirstDisplayedScrollingRowIndex = ktoryWierszWid; }
                        catch { }

                        // When the record is gone, the previous index is kept while rows still
                        // follow it; otherwise the row before it is used. With 5 rows and a
                        // previous index of 2, row 2 is selected. With a previous index of 4, 4 is
                        // not below 5 - 1, so row 3 is chosen. A previous index of 0 in a one-row
                        // grid gives -1, and that exception is swallowed.
                        if (dgvTrasa.Rows.Count - 1 > ktoryWiersz)
                        {
                            dgvTrasa.CurrentCell = dgvTrasa.Rows[ktoryWiersz].Cells["Szczegóły"];
                        }
                        else
                        {
                            dgvTrasa.CurrentCell = dgvTrasa.Rows[ktoryWiersz-1].Cells["Szczegóły"];
                        }
                    }
                    catch { }
                }

            }
            else
            {
                // Without an id, the first row is selected if there is one.
                if (dgvTrasa.Rows.Count > 0)
                        dgvTrasa.CurrentCell = dgvTrasa.Rows[0].Cells["Szczegóły"];
                
            }



        }

        /// <summary>
        /// Rebuilds dgvLokalizacja with the open orders or visits whose date lies between dtLokalOd
        /// and dtLokalDo, for one employee or for all. It then redraws the marker map and reselects
        /// a row the same way wczytajTrase does, using the kolor column.
        /// </summary>
        private void wczytajLokalizacja(string dokId)
        {
            
            int ktoryWiersz = 0;
            try
            { ktoryWiersz = dgvLokalizacja.CurrentRow.Index; }
            catch { }
            int ktoryWierszWid = dgvLokalizacja.FirstDisplayedScrollingRowIndex;

            dgvLokalizacja.Rows.Clear();

            // In the standard edition the grid stays empty and the browser shows the PRO-only
            // message.
            if (Program.Properties.Settings.Default.programStandard)
            {
                webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
            }
            else
            {
               try
                {
                    try
                    {
                        polaczenie.Open();
                    }
                    catch { }
                    string pracownik = "";
            // The employee filter is spliced in by replacing the '-- <pracownik>' comment line in
            // the query. For the '  Wszyscy' entry that line becomes empty, so no filter applies.
            // Visit mode filters on zlk_mechanik with double spaces collapsed and left-trimmed,
            // against the trimmed combo text.
            if (cbLokalPracownik.Text!= "  Wszyscy")
            {
                pracownik = " and zl_trasaPracownik = @pracownik ";
                if (cbTrasaWybor.Text=="Terminarz wizyt")
                {
                    pracownik = " and LTRIM( replace(zlk_mechanik,'  ',' ')) = @pracownik ";
                }
            }
            // Selects orders in the date range; between includes both end days. Each row carries
            // its route date, the weekday name from DATENAME and the stored coordinates used for
            // the markers. Rows sort by date, then order number.
            string komenda = @"
select
zl_id
,'' kolor
, 'Zl.: '+zl_nrpelny +' '+ CONVERT(char(10),zl_trasaData ,126)
+ CHAR(13)+CHAR(10) + zl_trasaNazwa
+ CHAR(13)+CHAR(10) + zl_trasaMiasto 
+ CHAR(13)+CHAR(10) + zl_trasaUlica
+ CHAR(13)+CHAR(10) + 'tel.: ' +zl_telefon
+ CHAR(13)+CHAR(10) + zl_trasaUwagi
+ CHAR(13)+CHAR(10) + 'Pracownik: '+zl_trasaPracownik Szczegóły
,zl_trasaData [Data trasy]
, DATENAME(dw,zl_trasaData) Dzien
,'Zl.: '+zl_nrpelny Dokument
,zl_trasaMiasto+', '+zl_trasaUlica Adres
,zl_trasaNazwa+ ', tel.: ' +zl_telefon Nazwa
,zl_trasaUwagi Uwagi
,zl_trasaPracownik Pracownik
,zl_trasaWspolrzedne Wspolrzedne
--, *
from zenvodor_wyp_SerZlecenia
where zl_trasa=1 
-- <pracownik>
and zl_trasaData between '<dataOd>' and '<dataDo>'
and zl_status in (select zlecs_id from zenvodor_wyp__sl_zlecStatus where zlecs_nazwa like 'Otwarte%' and zlecs_przeznaczenie=@przeznaczenie)
order by zl_trasaData, zl_nr

"
.Replace("-- <pracownik>", pracownik).Replace("<dataOd>", dtLokalOd.Value.ToString("yyyyMMdd")).Replace("<dataDo>", dtLokalDo.Value.ToString("yyyyMMdd"))
;
            // Visit mode is decided by cbTrasaWybor.Text here, while wczytajTrase reads the saved
            // setting; the combo's change handler copies its text into that setting. Appending
            // 0000 and 9999 to the day strings makes every 12-character start value on the first
            // and last day fall inside the text comparison.
            if (cbTrasaWybor.Text =="Terminarz wizyt")
            {
                komenda = @"
select
zlk_id zl_id
,'' kolor
, 'Wizyta : '+RTRIM( CONVERT(char(16),zlk_id)) +' z dn.: '+ CONVERT(char(16),convert(datetime,STUFF(STUFF(zlk_start,9,0,' '),12,0,':')) ,120)
+ CHAR(13)+CHAR(10) + zlk_trasaNazwa
+ CHAR(13)+CHAR(10) + zlk_trasaMiasto 
+ CHAR(13)+CHAR(10) + zlk_trasaUlica
+ CHAR(13)+CHAR(10) + 'tel.: ' +zlk_tel
+ CHAR(13)+CHAR(10) + zlk_trasaUwagi
+ CHAR(13)+CHAR(10) + 'Pracownik: '+zlk_mechanik Szczegóły
,convert(datetime,STUFF(STUFF(zlk_start,9,0,' '),12,0,':')) [Data trasy]
, DATENAME(dw,convert(datetime,convert(datetime,STUFF(STUFF(zlk_start,9,0,' '),12,0,':')))) Dzien
,'Wizyta: '+RTRIM( CONVERT(char(16),zlk_id))  Dokument
,zlk_trasaMiasto+', '+zlk_trasaUlica Adres
,zlk_trasaNazwa+ ', tel.: ' +zlk_tel Nazwa
,zlk_trasaUwagi Uwagi
,zlk_mechanik Pracownik
,zlk_trasaWspolrzedne Wspolrzedne
--, *
from [zenvodor_wyp_SerKalendarz]
where zlk_trasa=1 
-- <pracownik>
and zlk_start between '<dataOd>'+'0000' and '<dataDo>'+'9999'
order by zlk_start, zlk_nr

"
.Replace("-- <pracownik>", pracownik).Replace("<przeznaczenie>", Program.Properties.Settings.Default.programWybranyPrzeznaczenie).Replace("<dataOd>", dtLokalOd.Value.ToString("yyyyMMdd")).Replace("<dataDo>", dtLokalDo.Value.ToString("yyyyMMdd"))
;
            }
                    // Parameters are the trimmed employee text and the purpose setting. When no
                    // filter line was spliced in, @pracownik is simply not referenced.
                    SqlDataAdapter dapRodzaj1 = new SqlDataAdapter(komenda, polaczenie);
                    dapRodzaj1.SelectCommand.Parameters.AddWithValue("@pracownik", cbLokalPracownik.Text.Trim());
                    dapRodzaj1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", "" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie);
                    DataTable tabelaRodzaj1 = new DataTable();
                    dapRodzaj1.Fill(tabelaRodzaj1);
                    
                    // Dodanie naglowka.
                    if (dgvLokalizacja.Columns.Count == 0)
                    {
                        // Column order must match the value array in the row loop and in
                        // btLokalDrukujLista_Click. kolor is a 7-pixel colour swatch and, with
                        // Szczegóły, the only visible column; the hidden ones feed the map and
                        // printing.
                        dgvLokalizacja.Columns.Add("zl_id", "zl_id");
                        dgvLokalizacja.Columns.Add("kolor", "k");
                        dgvLokalizacja.Columns.Add("Szczegóły", "Szczegóły");
                        dgvLokalizacja.Columns.Add("Datatrasy", "Data trasy");
                        dgvLokalizacja.Columns.Add("Dzien", "Dzien");
                        dgvLokalizacja.Columns.Add("Dokument", "Dokument");
                        dgvLokalizacja.Columns.Add("Adres", "Adres");
                        dgvLokalizacja.Columns.Add("Nazwa", "Nazwa");
                        dgvLokalizacja.Columns.Add("Uwagi", "Uwagi");
                        dgvLokalizacja.Columns.Add("Pracownik", "Pracownik");
                        dgvLokalizacja.Columns.Add("Wspolrzedne", "Współrzędne");
                        dgvLokalizacja.Columns["kolor"].Width = 7;
                        dgvLokalizacja.Columns["Szczegóły"].Width = 260;
                        dgvLokalizacja.Columns["Szczegóły"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        dgvLokalizacja.Columns["Datatrasy"].Width = 100;
                        dgvLokalizacja.Columns["Dzien"].Width = 50;
                        dgvLokalizacja.Columns["Dokument"].Width = 100;
                        dgvLokalizacja.Columns["Adres"].Width = 250;
                        dgvLokalizacja.Columns["Nazwa"].Width = 250;
                        dgvLokalizacja.Columns["Uwagi"].Width = 250;
                        dgvLokalizacja.Columns["Wspolrzedne"].Width = 200;
                        dgvLokalizacja.Columns["zl_id"].Visible = false;
                        dgvLokalizacja.Columns["Datatrasy"].Visible = false;
                        dgvLokalizacja.Columns["Dzien"].Visible = false;
                        dgvLokalizacja.Columns["Pracownik"].Visible = false;
                        dgvLokalizacja.Columns["Dokument"].Visible = false;
                        dgvLokalizacja.Columns["Adres"].Visible = false;
                        dgvLokalizacja.Columns["Nazwa"].Visible = false;
                        dgvLokalizacja.Columns["Uwagi"].Visible = false;
                        dgvLokalizacja.Columns["Wspolrzedne"].Visible = false;
                    }

                    foreach (DataRow row in tabelaRodzaj1.Rows)
                    {
                        // DataRow lookup by name ignores case by default, so "Kolor" reads the
                        // kolor column. The English weekday name from DATENAME is swapped for a
                        // pin image file name, which wczytajLokalizacjaMapa uses both to colour
                        // the row and as the marker icon. A name that matches none of the Replace
                        // calls is kept unchanged.
                        dgvLokalizacja.Rows.Add(new object[] {

                    row["zl_id"].ToString().Trim()
            ,row["Kolor"].ToString().Trim()
            ,row["Szczegóły"].ToString().Trim()
            ,row["Data trasy"].ToString().Trim()
            ,row["Dzien"].ToString().Trim().Replace("Monday","pzPn.png").Replace("Tuesday","pzWt.png").Replace("Wednesday","pzSr.png").Replace("Thursday","pzCz.png").Replace("Friday","pzPt.png").Replace("Saturday","pzSo.png").Replace("Sunday","pzNd.png")
            ,row["Dokument"].ToString().Trim()
            ,row["Adres"].ToString().Trim()
            ,row["Nazwa"].ToString().Trim()
            ,row["Uwagi"].ToString().Trim()
            ,row["Pracownik"].ToString().Trim()
            ,row["Wspolrzedne"].ToString().Trim()
                        
                        });
                    }

                    
                    try
                    {
                        polaczenie.Close();
                    }
                    catch { }


            // The map is built from the grid rows just added, not from the DataTable.
            wczytajLokalizacjaMapa();

                            // znajdz i zaznacz dokument

            if (dokId != "0")
            {
                bool znalazlem = false;
                foreach (DataGridViewRow row in dgvLokalizacja.Rows)
                {
                    if (row.Cells["zl_id"].Value.ToString() == dokId)
                    {
                        try { dgvLokalizacja.FirstDisplayedScrollingRowIndex = ktoryWierszWid; }
                        catch { }
                        // The kolor cell is used for selection because it is visible; a hidden
                        // column's cell cannot become the current cell.
                        dgvLokalizacja.CurrentCell = row.Cells["kolor"];
                        
                        znalazlem = true;
                        break;
                    }
                }
                if (!znalazlem)
                {
                    try
                    {
                        try { dgvLokalizacja.FirstDisplayedScrollingRowIndex = ktoryWierszWid; }
                        catch { }

                        // Same fallback as in wczytajTrase: the previous index while rows follow
                        // it, otherwise the row before it.
                        if (dgvLokalizacja.Rows.Count - 1 > ktoryWiersz)
                        {
                            dgvLokalizacja.CurrentCell = dgvLokalizacja.Rows[ktoryWiersz].Cells["kolor"];
                        }
                        else
                        {
                            dgvLokalizacja.CurrentCell = dgvLokalizacja.Rows[ktoryWiersz - 1].Cells["kolor"];
                        }
                    }
                    catch { }
                }

            }
            else
            {
                if (dgvLokalizacja.Rows.Count > 0)
                    dgvLokalizacja.CurrentCell = dgvLokalizacja.Rows[0].Cells["kolor"];
            }
                
               }
               catch { }
            }
        }

        /// <summary>
        /// Runs only while the location tab is shown. It colours each row's kolor cell by weekday,
        /// builds one JavaScript array entry per row with valid coordinates, and shows the
        /// richTextBox1 template with those entries in webBrowser1.
        /// </summary>
        private void wczytajLokalizacjaMapa()
        {
            // Generowanie mapy
            if (tabControl1.SelectedTab == this.tabControl1.TabPages["tabPage2"])
                {
                    if (Program.Properties.Settings.Default.programStandard)
                    {
                        webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
                    }
                    else
                    {

                        string markery2 = "";
                        string obrazek = "";
                        

                    //wszystkie wieersze z kolumną wspólrzędne
                    foreach (DataGridViewRow row in dgvLokalizacja.Rows) 
                    {
                    // The seven pin file names map to seven fixed colours. A row whose Dzien value
                    // matches none of them keeps its previous swatch colour.
                    if (row.Cells["Dzien"].Value.ToString() == "pzPn.png")
                      {
                        row.Cells["kolor"].Style.BackColor = ColorTranslator.FromHtml("#0000ff");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzWt.png")
                      {
                        row.Cells["kolor"].Style.BackColor =  ColorTranslator.FromHtml("#009933");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzSr.png")
                      {
                        row.Cells["kolor"].Style.BackColor =  ColorTranslator.FromHtml("#ff0000");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzCz.png")
                      {
                        row.Cells["kolor"].Style.BackColor =  ColorTranslator.FromHtml("#ff6633");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzPt.png")
                      {
                        row.Cells["kolor"].Style.BackColor =   ColorTranslator.FromHtml("#9933cc");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzSo.png")
                      {
                        row.Cells["kolor"].Style.BackColor =  ColorTranslator.FromHtml("#663300");
                      }
                    else if (row.Cells["Dzien"].Value.ToString() == "pzNd.png")
                      {
                        row.Cells["kolor"].Style.BackColor =  ColorTranslator.FromHtml("#ff0066");
                      }

                      obrazek = "file:///" + Application.StartupPath.ToString() + "\\pinezki\\" + row.Cells["Dzien"].Value.ToString();

                    string wspolrzedne;
                    // Rows whose coordinates do not parse are painted red and left off the map.
                    // Valid rows are painted white, which clears a red mark left by an earlier
                    // run.
                    if (!wspolrzedneDoSkryptu(row.Cells["Wspolrzedne"].Value.ToString(), out wspolrzedne)) 
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                    }
                    else
                    {
                        // Each entry has the form ['text', lat, lng, 'icon'] followed by a comma
                        // and CR LF. The text goes through tekstDoSkryptu, so quotes and line
                        // breaks cannot end the JavaScript string early.
                        markery2 += "['" + tekstDoSkryptu(row.Cells["Szczegóły"].Value.ToString()) + "', " + wspolrzedne +
                            ",'" + obrazek.Replace("\\","/").Replace(" ","%20") + "'], \r\n";
                        row.DefaultCellStyle.BackColor = Color.White;
                    }
                    }

                    markery2 = markery2.TrimEnd(',');

                    //czyszczenie fragmentu pod mapą
                    string html = "";
                    // Navigating to about:blank and writing an empty document clears the previous
                    // map before new content is set.
                    webBrowser1.Navigate("about:blank");
                    if (webBrowser1.Document != null)
                    {
                        webBrowser1.Document.Write(string.Empty);
                    }
                    if (markery2 != "") {

                        // The marker list replaces one exact array literal inside the richTextBox1
                        // template. If the template differs from that literal by any character, it
                        // is shown with no markers inserted.
                        webBrowser1.DocumentText = richTextBox1.Text.Replace("['Punkt 1ńóść', 53.77401099999999, 15.777206999999975]", markery2);
                        html = richTextBox1.Text.Replace("['Punkt 1ńóść', 53.77401099999999, 15.777206999999975]", markery2);
                    }
                    else
                    {
                        // When no row in the range has valid coordinates, a message with the
                        // HTML-encoded employee name is shown instead of a map.
                        webBrowser1.DocumentText = "Brak trasy w wybranym zakresie dni dla pracownika: " + System.Net.WebUtility.HtmlEncode(cbLokalPracownik.Text);
                    }

                    }
                }
        }

        /// <summary>
        /// Prepares text for a single-quoted JavaScript string inside HTML. HtmlEncode runs first,
        /// then CR LF pairs become &lt;br&gt;. Backslashes are doubled before the other escapes so
        /// the backslashes added next are not doubled again. Lone CR, lone LF and the U+2028 and
        /// U+2029 separators are escaped because they would end a JavaScript string literal. For
        /// example, 'A&lt;B', CR LF, 'C' becomes 'A&amp;lt;B&lt;br&gt;C'.
        /// </summary>
        private static string tekstDoSkryptu(string tekst)
        {
            string html = System.Net.WebUtility.HtmlEncode(tekst).Replace("\r\n", "<br>");
            return html.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n")
                .Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }

        /// <summary>
        /// Accepts only 'latitude,longitude' text: exactly two comma-separated parts, each parsing
        /// as an invariant-culture number. The output reuses the trimmed original parts joined by
        /// ', ', so ' 1.5 , 2.25 ' gives '1.5, 2.25'. Decimal commas such as '1,5, 2,25' split into
        /// four parts and fail, as do empty text and a single number. wynik is empty whenever false
        /// is returned.
        /// </summary>
        private static bool wspolrzedneDoSkryptu(string tekst, out string wynik)
        {
            wynik = "";
            string[] czesci = tekst.Split(',');
            double szer, dl;
            if (czesci.Length == 2
                && double.TryParse(czesci[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out szer)
                && double.TryParse(czesci[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dl))
            {
                wynik = czesci[0].Trim() + ", " + czesci[1].Trim();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the selected stop up, which saves the new order, then loads the route map for the
        /// reordered addresses.
        /// </summary>
        private void pcUp_Click(object sender, EventArgs e)
        {
            moveUp();
            webBrowser1.Url = new System.Uri(generujLinkTrasa());
        }

        private void pcDown_Click(object sender, EventArgs e)
        {
            moveDown();
            webBrowser1.Url = new System.Uri(generujLinkTrasa());
        }

        /// <summary>
        /// Swaps the selected stop with the one above by removing the upper row and inserting it at
        /// the selected row's index. With rows A, B, C and B selected at index 1: A is removed (B,
        /// C), reinserted at 1 (B, A, C), and index 0, still B, is selected. On the first row it
        /// returns before saving. Without a full-row selection nothing moves, but the order is
        /// still saved.
        /// </summary>
        private void moveUp()
        {
            /*--------ruch w górę------------------------------*/
            if (dgvTrasa.RowCount > 0)
            {
                if (dgvTrasa.SelectedRows.Count > 0)
                {
                    int totalRows = dgvTrasa.Rows.Count;

                    int rowIndex = dgvTrasa.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == 0)
                    {
                        return;
                    }

                    DataGridViewRowCollection rows =
                        dgvTrasa.Rows;

                    DataGridViewRow row = rows[rowIndex - 1];
                    rows.Remove(row);
                    // Clearing Frozen keeps the reinserted row from carrying a frozen state into a
                    // position below unfrozen rows.
                    row.Frozen = false;
                    rows.Insert(rowIndex, row);

                    dgvTrasa.ClearSelection();
                    dgvTrasa.Rows[rowIndex - 1].Selected = true;


                }
            }
            
            //kolejność
            zapisKolejnosc();
        }

        /// <summary>
        /// Mirror of moveUp: the row below is removed and reinserted at the selected index. With A,
        /// B, C and B selected at 1: C is removed (A, B), reinserted at 1 (A, C, B), and index 2,
        /// still B, is selected. On the last row it returns without saving.
        /// </summary>
        private void moveDown()
        {

            if (dgvTrasa.RowCount > 0)
            {
                if (dgvTrasa.SelectedRows.Count > 0)
                {
                    int totalRows = dgvTrasa.Rows.Count;

                    int rowIndex = dgvTrasa.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == totalRows - 1)
                    {
                        return;
                    }

                    DataGridViewRowCollection rows =
                        dgvTrasa.Rows;

                    DataGridViewRow row = rows[rowIndex + 1];
                    rows.Remove(row);
                    row.Frozen = false;
                    rows.Insert(rowIndex, row);

                    dgvTrasa.ClearSelection();

                    dgvTrasa.Rows[rowIndex + 1].Selected = true;


                }
            }

            //kolejność
            zapisKolejnosc();
        }

        private void zapisKolejnosc()
        {
            //kolejność
            if (trasaTerminarz) { return; }
            string komendaKolejnosc = "";
            List<SqlParameter> parametry = new List<SqlParameter>();
            foreach (DataGridViewRow row in dgvTrasa.Rows)
            {
                komendaKolejnosc += " update zenvodor_wyp_SerZlecenia set zl_trasaKolejnosc=" + (row.Index + 1).ToString() + " where zl_id=@id" + row.Index.ToString() + "\r\n";
                parametry.Add(new SqlParameter("@id" + row.Index.ToString(), row.Cells["zl_id"].Value.ToString()));
            }
            if (komendaKolejnosc == "") { return; }

            try
            {
                polaczenie.Open();
            }
            catch { }
            SqlCommand zapUp = new SqlCommand(komendaKolejnosc, polaczenie);
            zapUp.Parameters.AddRange(parametry.ToArray());
            zapUp.ExecuteNonQuery();

            try
            {
                polaczenie.Close();
            }
            catch { }

        }

        /// <summary>
        /// Saves the order, then builds a Google Maps directions URL whose path segments are the
        /// start address from textBox1 followed by each row's Adres in grid order. Double spaces
        /// are collapsed once, then spaces and slashes become '+', and each segment ends with '/'.
        /// For example, 'Ab  Cd 5/2' becomes 'Ab+Cd+5+2/'. In the standard edition it writes the
        /// PRO message into the browser and returns the text 'rrr' instead of a URL.
        /// </summary>
        private string generujLinkTrasa()
        {
            zapisKolejnosc();
            


            if (Program.Properties.Settings.Default.programStandard)
            {
                webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
                return string.Format("{0}", "rrr");
            }
            else
            {
                string trasa = "";
                trasa += "https://www.google.pl/maps/dir/";

                trasa += textBox1.Text.Replace("  ", " ").Replace(" ", "+").Replace("/", "+") + "/";

                foreach (DataGridViewRow row in dgvTrasa.Rows)
                {
                    trasa += row.Cells["Adres"].Value.ToString().Trim().Replace("  ", " ").Replace(" ", "+").Replace("/", "+") + "/";
                }



          
                return string.Format("{0}", trasa);
            }
        }

        
        /// <summary>
        /// Hands the route URL to Process.Start, which opens it with the system's default handler.
        /// </summary>
        private void btGenerujLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(generujLinkTrasa());
        }

        private void pcDel_Click(object sender, EventArgs e)
        {

        }

        private void cbTrasaPracownik_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the order, then copies dgvTrasa's columns, rows and column styles into the print
        /// form's dgvNaglowek and shows it modally. Visibility is not copied: only zl_id and
        /// Szczegóły are hidden in the printout, so the columns hidden on screen are printed. Row
        /// values are listed in the grid's column order.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            zapisKolejnosc();
            if (Program.Properties.Settings.Default.programStandard)
            {
                webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
            }
            else
            {
                Drukuj drukuj = new Drukuj();
                drukuj.rodzajWydruku = "Tabela";

                //dodanie kolumn
                foreach (DataGridViewColumn x in this.dgvTrasa.Columns)
                {
                    drukuj.dgvNaglowek.Columns.Add(x.Name.ToString(), x.HeaderText.ToString());
                }
                //dodanie wierszy
                foreach (DataGridViewRow row in dgvTrasa.Rows)
                {
                    drukuj.dgvNaglowek.Rows.Add(new object[] { row.Cells["zl_id"].Value.ToString()
        ,row.Cells["Szczegóły"].Value.ToString()
        ,row.Cells["Dokument"].Value.ToString()
        ,row.Cells["Adres"].Value.ToString()
        ,row.Cells["Nazwa"].Value.ToString()
        ,row.Cells["Uwagi"].Value.ToString()
        ,row.Cells["Pracownik"].Value.ToString()});
                }
                //parametry kolumn
                foreach (DataGridViewColumn x in this.dgvTrasa.Columns)
                {
                    drukuj.dgvNaglowek.Columns["zl_id"].Visible = false;
                    drukuj.dgvNaglowek.Columns["Szczegóły"].Visible = false;
                    drukuj.dgvNaglowek.Columns[x.Index].HeaderCell.Style.Alignment = x.HeaderCell.Style.Alignment;
                    drukuj.dgvNaglowek.Columns[x.Index].HeaderText = x.HeaderText;
                    drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Format = x.DefaultCellStyle.Format;
                    drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Alignment = x.DefaultCellStyle.Alignment;
                    drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.WrapMode = x.DefaultCellStyle.WrapMode;
                    drukuj.dgvNaglowek.Columns[x.Index].Width = x.Width;

                }

                drukuj.ShowDialog();
            }
        }

        /// <summary>
        /// Stores the start address and mode in settings, then writes the current stop order before
        /// the form closes.
        /// </summary>
        private void zlecenieMapaTrasa_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.trasaAdresStart = textBox1.Text.Trim();
            Properties.Settings.Default.trasaWybor = cbTrasaWybor.Text;
            Properties.Settings.Default.Save();
            zapisKolejnosc();
        }

        /// <summary>
        /// Returns false when the given id appears in upr_id of the permissions table in settings,
        /// and true otherwise, including when reading the table throws, for example when it is
        /// null. Callers treat false as lacking the right, so a listed id blocks the action.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
               foreach (DataRow row in Program.Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {

                      if (row["upr_id"].ToString() == uprawnienie)
                          { 
                              return false; 
                          }
               }
               return true;
            }
            catch (Exception)
            {
                return true;
            }
            
        }

        /// <summary>
        /// In visit mode, opens the visit for editing when its id is positive. Otherwise it checks
        /// the 91200002 right, then whether a sales document was issued while 91200011 is listed,
        /// then whether the order reserves goods, before opening the order for correction. Any
        /// exception inside the order branch, such as having no current row, shows the
        /// select-an-order tooltip and returns. After the visit dialog or a passed order check,
        /// both grids are reloaded.
        /// </summary>
        private void dgvLokalizacja_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ToolTip gpstootip = new ToolTip();
        if (cbTrasaWybor.Text == "Terminarz wizyt")
        {
            if (dgvLokalizacja.CurrentRow.Index < 0 || dgvLokalizacja.CurrentCell.ColumnIndex < 0) { return; }
            KalendarzSerwisAdd wiz = new KalendarzSerwisAdd();
            wiz.dodawanie = false;
            wiz.rez_nr = dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString();
            if (Convert.ToInt64(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
            {
                wiz.ShowDialog();
            }
        }
        else
        {
            if (!uprawnieniaOdczt("91200002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                if (dgvLokalizacja.CurrentRow.Index < 0 || dgvLokalizacja.CurrentCell.ColumnIndex < 0) { return; }
                // The inner check blocks only when an invoice exists for the order and 91200011 is
                // listed; 91200012 decides only whether the invoice lookup runs at all.
                if (!uprawnieniaOdczt("91200011") || !uprawnieniaOdczt("91200012"))
                {
                    if (zlecenieClass.czyWystawionoFV(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString()) && !uprawnieniaOdczt("91200011"))
                    {
                        
                        gpstootip.ToolTipTitle = "Uwaga";
                        gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                        gpstootip.Show("\r\nNie masz uprawnień do poprawy dokumentu. Wystawiono już dokument sprzedaży", dtTrasa, 50, 50, 3000);
                        return;
                    }


                }

                if (zlecenieClass.czyRezerwacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    gpstootip.ToolTipTitle = "Uwaga";
                    gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                    gpstootip.Show("\r\nDokument rezerwuje towar. Proszę najpierw odrezerwować towar.", dtTrasa, 50, 50, 3000);
                    return;
                }
                // zleceniePopraw is called only when czyEdytowanyDokumentZlecenie returns false
                // for this id.
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    zlecenieClass.zleceniePopraw(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString(), false, false, false, false);
                }

            }
            catch
            {

                gpstootip.ToolTipTitle = "Zaznacz zlecenie";
                gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                gpstootip.Show("\r\nProszę zaznaczyć zlecenie", dtLokalOd, 50, 50, 3000);

                return;
            }
        }
            try
            {
                wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajTrase("0"); }
            try
            {
                wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajLokalizacja("0"); }

        }

        /// <summary>
        /// Same flow as the location grid handler, with two differences. In visit mode it returns
        /// right after the visit dialog without reloading. In order mode only the route grid is
        /// reloaded, and only after zleceniePopraw has run.
        /// </summary>
        private void dgvTrasa_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ToolTip gpstootip = new ToolTip();

            if (cbTrasaWybor.Text == "Terminarz wizyt")
            {
                if (dgvTrasa.CurrentRow.Index < 0 || dgvTrasa.CurrentCell.ColumnIndex < 0) { return; }
                KalendarzSerwisAdd wiz = new KalendarzSerwisAdd();
                wiz.dodawanie = false;
                wiz.rez_nr = dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString();
                if (Convert.ToInt64(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    wiz.ShowDialog();
                }
                return;
            }


            if (!uprawnieniaOdczt("91200002"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                if (dgvTrasa.CurrentRow.Index < 0 || dgvTrasa.CurrentCell.ColumnIndex < 0) { return; }
                if (!uprawnieniaOdczt("91200011") || !uprawnieniaOdczt("91200012"))
                {
                    if (zlecenieClass.czyWystawionoFV(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString()) && !uprawnieniaOdczt("91200011"))
                    {
                        gpstootip.ToolTipTitle = "Uwaga";
                        gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                        gpstootip.Show("\r\nNie masz uprawnień do poprawy dokumentu. Wystawiono już dokument sprzedaży", dtTrasa, 50, 50, 3000);
                        return;
                    }

                }

                if (zlecenieClass.czyRezerwacja(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    gpstootip.ToolTipTitle = "Uwaga";
                    gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                    gpstootip.Show("\r\nDokument rezerwuje towar. Proszę najpierw odrezerwować towar.", dtTrasa, 50, 50, 3000);
                    return;
                }
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString()))
                {
                    zlecenieClass.zleceniePopraw(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString(), false, false, false, false);
                    try
                    {
                        wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch { wczytajTrase("0"); }

                }

            }
            catch
            {
                gpstootip.ToolTipTitle = "Zaznacz zlecenie";
                gpstootip.ToolTipIcon = ToolTipIcon.Warning;
                gpstootip.Show("\r\nProszę zaznaczyć zlecenie", dtTrasa, 50, 50, 3000);
            }

        }

        /// <summary>
        /// Opens the licencja dialog in location mode with the selected stop's address. On OK it
        /// copies adresWynik into textBox2; any other result clears the box and shows a message.
        /// </summary>
        private void pcAdresWynik_Click(object sender, EventArgs e)
        {
            licencja gLicencja = new licencja();
            gLicencja.lokalizacja = true;
            gLicencja.adres = dgvTrasa.CurrentRow.Cells["Adres"].Value.ToString();
            gLicencja.ShowDialog();             
            if (gLicencja.DialogResult == DialogResult.OK)
            {
                textBox2.Text = gLicencja.adresWynik;
            }
            else
            {
                textBox2.Text = "";
                MessageBox.Show("Nic nie znaleziono, czas minął.");
            }
        }

        /// <summary>
        /// Switching tabs reloads the grid of the tab now shown, and with it the content of the
        /// shared webBrowser1.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == this.tabControl1.TabPages["tabPage1"])
            {
                try
                {
                    wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch { wczytajTrase("0"); }
            }
            if (tabControl1.SelectedTab == this.tabControl1.TabPages["tabPage2"])
            {
                try
                {
                    wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch { wczytajLokalizacja("0"); }
            }
        }

        //lokalizacja
        private void dtLokalOd_ValueChanged(object sender, EventArgs e)
        {
            // When the start date passes the end date, the end date is moved to it. That
            // assignment raises dtLokalDo_ValueChanged, which reloads once, and this handler then
            // reloads again.
            if (dtLokalOd.Value > dtLokalDo.Value)
            {
                dtLokalDo.Value = dtLokalOd.Value; 
                try
                {
                    wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch { wczytajLokalizacja("0"); }

            }
                    else
            {
                try
                {
                    wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
                }
                catch { wczytajLokalizacja("0"); }
            }
        }

        private void dtLokalDo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajLokalizacja("0"); }
        }

        /// <summary>
        /// Choosing an employee or '  Wszyscy' reloads the location grid with the matching filter.
        /// </summary>
        private void cbLokalPracownik_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajLokalizacja("0"); }
        }

        /// <summary>
        /// The plus and minus buttons only shift a date picker by one day; the picker's
        /// ValueChanged handler does the reloading.
        /// </summary>
        private void pcLokalOdMinus_Click(object sender, EventArgs e)
        {
            dtLokalOd.Value = dtLokalOd.Value.AddDays(-1);
        }

        private void pcLokalOdPlus_Click(object sender, EventArgs e)
        {
            dtLokalOd.Value = dtLokalOd.Value.AddDays(1);
        }

        private void pcLokalDoMinus_Click(object sender, EventArgs e)
        {
            dtLokalDo.Value = dtLokalDo.Value.AddDays(-1);
        }

        private void pcLokalDoPlus_Click(object sender, EventArgs e)
        {
            dtLokalDo.Value = dtLokalDo.Value.AddDays(1);
        }

        /// <summary>
        /// Shifting the route day raises dtTrasa_ValueChanged, which saves the order and reloads
        /// the route.
        /// </summary>
        private void pcTrasaOdMinus_Click(object sender, EventArgs e)
        {
            dtTrasa.Value = dtTrasa.Value.AddDays(-1);
        }

        private void pcTrasaOdPlus_Click(object sender, EventArgs e)
        {
            dtTrasa.Value = dtTrasa.Value.AddDays(1);
        }

        /// <summary>
        /// Print preview of whatever page the shared browser is currently showing.
        /// </summary>
        private void btLokalDrukujMapa_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();   //wyswietla przed druk
        }

        private void bTrasaDrukujMapa_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();   //wyswietla przed druk
        }

        private void btLokalOdswiez_Click(object sender, EventArgs e)
        {
            try
            {
                wczytajLokalizacja(dgvLokalizacja.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajLokalizacja("0"); }
        }

        /// <summary>
        /// The order is saved before reloading, so the new grid, sorted by zl_trasaKolejnosc, keeps
        /// the arrangement shown.
        /// </summary>
        private void btTrasaOdswiez_Click(object sender, EventArgs e)
        {
            //kolejność
            zapisKolejnosc();

            try
            {
                wczytajTrase(dgvTrasa.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch { wczytajTrase("0"); }
        }
       
        /// <summary>
        /// Same copying as btDrukuj_Click, for the location grid. '00:00:00' is removed from the
        /// route date text, and zl_id, kolor, Szczegóły, Dzien and Wspolrzedne are hidden in the
        /// printout.
        /// </summary>
        private void btLokalDrukujLista_Click(object sender, EventArgs e)
        {
        if (Program.Properties.Settings.Default.programStandard)
        {
            webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
        }
        else
        {
            Drukuj drukuj = new Drukuj();
            drukuj.rodzajWydruku = "Tabela";

            //dodanie kolumn
            foreach (DataGridViewColumn x in this.dgvLokalizacja.Columns)
            {
                drukuj.dgvNaglowek.Columns.Add(x.Name.ToString(), x.HeaderText.ToString());
            }
            //dodanie wierszy
            foreach (DataGridViewRow row in dgvLokalizacja.Rows)
            {
                drukuj.dgvNaglowek.Rows.Add(new object[] { row.Cells["zl_id"].Value.ToString()
                    ,row.Cells["kolor"].Value.ToString()
        ,row.Cells["Szczegóły"].Value.ToString()
            ,row.Cells["Datatrasy"].Value.ToString().Replace("00:00:00","")
            ,row.Cells["Dzien"].Value.ToString()
        ,row.Cells["Dokument"].Value.ToString()
        ,row.Cells["Adres"].Value.ToString()
        ,row.Cells["Nazwa"].Value.ToString()
        ,row.Cells["Uwagi"].Value.ToString()
        ,row.Cells["Pracownik"].Value.ToString()
        ,row.Cells["Wspolrzedne"].Value.ToString()});
            }
            //parametry kolumn
            foreach (DataGridViewColumn x in this.dgvLokalizacja.Columns)
            {
                drukuj.dgvNaglowek.Columns["zl_id"].Visible = false;
                drukuj.dgvNaglowek.Columns["kolor"].Visible = false;
                drukuj.dgvNaglowek.Columns["Szczegóły"].Visible = false;
                drukuj.dgvNaglowek.Columns["Dzien"].Visible = false;
                drukuj.dgvNaglowek.Columns["Wspolrzedne"].Visible = false;
                drukuj.dgvNaglowek.Columns[x.Index].HeaderCell.Style.Alignment = x.HeaderCell.Style.Alignment;
                drukuj.dgvNaglowek.Columns[x.Index].HeaderText = x.HeaderText;
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Format = x.DefaultCellStyle.Format;
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.Alignment = x.DefaultCellStyle.Alignment;
                drukuj.dgvNaglowek.Columns[x.Index].DefaultCellStyle.WrapMode = x.DefaultCellStyle.WrapMode;
                drukuj.dgvNaglowek.Columns[x.Index].Width = x.Width;

            }

            drukuj.ShowDialog();


        }
        }

        /// <summary>
        /// Saves the mode right away because wczytajTrase reads it from settings. In visit mode it
        /// hides the reorder arrows, since visit order is not stored. After the first load it
        /// reruns Load to rebind the combos and reload the locations for the new mode.
        /// </summary>
        private void cbTrasaWybor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.Properties.Settings.Default.trasaWybor = cbTrasaWybor.Text;
            Program.Properties.Settings.Default.Save();
            //kolejność niedostępna dla terminarza wizyt
            if (cbTrasaWybor.Text == "Terminarz wizyt")
            {
                pcUp.Visible = false;
                pcDown.Visible = false;
            }
            else
            {
                pcUp.Visible = true;
                pcDown.Visible = true;
            }
            if (wczytuje) { }
            else zlecenieMapaTrasa_Load(null, null);
        }

        private void btLokalOtworzZew_Click(object sender, EventArgs e)
        {
            // In the standard edition this shows the PRO-only message; otherwise the button does
            // nothing.
            if (Program.Properties.Settings.Default.programStandard)
            {
                webBrowser1.DocumentText = "Opcja dostępna w wersji PRO";
            }
        }





    }
        
}
