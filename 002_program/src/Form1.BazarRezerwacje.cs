/*
 * Handlers for the main window's reservation lists and ribbon buttons, plus a periodic job that
 * publishes stock items to a remote MySQL table. timerBazar_Tick checks a local registration row,
 * the computer identity and a paid-up remote subscription. Only if all pass does it start
 * backgroundWorker1. The worker reloads the registration row, queries goods, deletes this NIP's
 * remote rows and inserts the current ones in one statement. The list handlers save sort order,
 * column widths and display order into user settings chosen by the current list type. The view
 * buttons switch that type and rerun the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient; // komunikacja z MySql
using System.Net;// klasa wyciągająca IP
using System.Net.NetworkInformation;// klasa wykrywania połączenia z internetem
using System.Data.OleDb;// łączność z bazą access
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices; // konsola w winforms
using System.Linq;

using DevComponents.DotNetBar.Schedule; // nowy wyglad przycisków
using DevComponents.DotNetBar; // nowy wyglad przycisków
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Web;
using Pechkin;


namespace Program
{
    public partial class Form1 : Form
    {

        private System.Windows.Forms.DataGridView dgvZleceniaPrzyszle;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// backgroundWorker1 runs the remote upload off the UI thread. timerBazar starts it and is
        /// stopped for good as soon as any check fails.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timerBazar;
        private System.Windows.Forms.DataGridView dgvZleceniaLista;
        private System.Windows.Forms.Button btUstawieniaWypTabelaZapisz;
        private System.Windows.Forms.DataGridView dgvZleceniaZakonczone;
        private System.Windows.Forms.RibbonPanel widoki;

        /// <summary>
        /// These handlers do nothing, so the events wired to them have no effect.
        /// </summary>
        private void dgvSprzedazFV_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void dgvSerwisGt_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void dgvOptyk_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }       

        private void cbZlecWystawil_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void cbZlecWystawil_TextChanged(object sender, EventArgs e)
        {

        }


        private void cbZlecWystawil_DropDownClosed(object sender, EventArgs e)
        {
           

        }
        private void cbSprzedazCykliczne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reruns the sales search when the filter changes, but only in the standalone mode and
            // not while wczytuje is set.
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex") { btSprzedazSzukaj_Click(null, null); }
        }

        private void timerBazar_Tick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    SqlConnection sqlConnection1;
                    sqlConnection1 = new SqlConnection(ZrobTestConnString());

                    // sprawdzanie czy konfiguracja jest na tym komputerze 

                    sqlConnection1.Open();
                    String numerString = "";
                    String magazyn = Properties.Settings.Default.ProgramSymbolZlec;

                    // Both query texts select the same rows. The branch below really changes only
                    // the warehouse symbol bound to @mag.
                    numerString = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and baz_nip=@nip and baz_mag=@mag";

                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO" || Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        numerString = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and  baz_nip=@nip and [baz_mag] =@mag";
                        magazyn = Properties.Settings.Default.SubiektMagazynSymbol;
                    }
                    SqlDataAdapter dataAdapterT2 = new SqlDataAdapter(numerString, sqlConnection1);
                    // The ?? "" fallbacks send an empty string instead of null. SqlClient would
                    // otherwise treat a null-valued parameter as not supplied.
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@nip", Properties.Settings.Default.SubiektNIP ?? "");
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@mag", magazyn ?? "");
                    DataTable dataTableT2 = new DataTable();
                    dataAdapterT2.Fill(dataTableT2);
                    sqlConnection1.Close();

                    // sprawdzenie czy nie ma wycofanego dostępu
                    if (dataTableT2.Rows.Count == 0) { timerBazar.Stop(); return; }

                    // sprawdzanie czy konfiguracja jest na tym komputerze 
                    try
                    {
                        // The registration is tied to one machine and account: computer name plus
                        // user name, with apostrophes removed, must equal baz_komp. For example,
                        // "PC1" and "user1" must match "PC1user1".
                        if (SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "") != dataTableT2.Rows[0]["baz_komp"].ToString())
                        { timerBazar.Stop(); return; }
                    }
                    catch { timerBazar.Stop(); return; }

                    // Only the full, non-demo edition goes on to the remote subscription check.
                    if (Properties.Settings.Default.Demo == false && Properties.Settings.Default.programStandard == false)
                    {

                        MySqlConnection connection = new MySqlConnection("server=db.example;database=<database>;uid=<user>;password=<password>; connectiontimeout = 50");
                        // The remote subscription counts only if bak_oplaconeDo is today or later.
                        MySqlDataAdapter dataAdapter = new MySqlDataAdapter("SELECT * FROM `zl_bazarKlient` where  bak_oplaconeDo>=CURDATE() and bak_nip =@nip", connection);
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@nip", Properties.Settings.Default.SubiektNIP ?? "");
                        DataTable dataTable = new DataTable();
                        dataAdapter.Fill(dataTable);
                        connection.Close();

                        if (dataTable.Rows.Count == 0)
                        { timerBazar.Stop(); return; }
                        else
                        {
                            backgroundWorker1.WorkerReportsProgress = true;
                            // If the worker is still busy, RunWorkerAsync throws
                            // InvalidOperationException. The inner empty catch swallows it, so an
                            // overlapping tick is simply skipped.
                            backgroundWorker1.RunWorkerAsync();  // -> backgroundWorker1_DoWork
                        }
                    }
                    else
                    { timerBazar.Stop(); return; }
                }
                catch
                { }
            }
            catch
            { }
        }
        /// <summary>
        /// Runs on a background thread. It reads only settings and the two databases and touches no
        /// controls. Unlike the tick, it connects with the connectString setting.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
         try
            {
                // odczyt danych dotyczących klienta
                String baz_nip;
                String baz_mag;
                String baz_komp;
                String baz_sprzedawca;
                String baz_tel;
                String baz_email;
                String baz_branza;

                SqlConnection sqlConnection1 = new SqlConnection(Properties.Settings.Default.connectString);
                sqlConnection1.Open();
                String numerString = "";
               
                // If the registration row is missing, Rows[0] throws and the method returns before
                // anything remote is changed.
                try
                {
                    String magazynBazar = Properties.Settings.Default.ProgramSymbolZlec;

                    numerString = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and baz_nip=@nip and baz_mag=@mag";

                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO" || Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    {
                        numerString = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and  baz_nip=@nip and [baz_mag] =@mag";
                        magazynBazar = Properties.Settings.Default.SubiektMagazynSymbol;
                    }
                    SqlDataAdapter dataAdapterT2 = new SqlDataAdapter(numerString, sqlConnection1);
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@nip", Properties.Settings.Default.SubiektNIP ?? "");
                    dataAdapterT2.SelectCommand.Parameters.AddWithValue("@mag", magazynBazar ?? "");
                    DataTable dataTableT2 = new DataTable();
                    dataAdapterT2.Fill(dataTableT2);

                    baz_nip = dataTableT2.Rows[0]["baz_nip"].ToString();
                    baz_mag = dataTableT2.Rows[0]["baz_mag"].ToString();
                    baz_komp = dataTableT2.Rows[0]["baz_komp"].ToString();
                    baz_sprzedawca = dataTableT2.Rows[0]["baz_sprzedawca"].ToString();
                    baz_tel = dataTableT2.Rows[0]["baz_tel"].ToString();
                    baz_email = dataTableT2.Rows[0]["baz_email"].ToString();
                    baz_branza = dataTableT2.Rows[0]["baz_branza"].ToString();
                }
                catch
                { return; }

                // odczyt danych towarow
                String magazynTowary = Properties.Settings.Default.ProgramSymbolZlec;

                // Goods query for the default mode. R is 'U' for tw_rodzaj 2 and 'T' otherwise.
                // str(x,10,3) pads to ten characters, so stock 5 gives "     5.000 /(5.000)". Here
                // "available" equals stock because nothing is subtracted. Only undeleted goods
                // with twp_bazar set are returned. A "Grupa" value is replaced by us_wartosc1 of
                // settings row us_id=8912, or "Wszyscy" when that is empty.
                numerString = "select distinct  case when tw_rodzaj=2 then 'U' else 'T' end R , tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id\r\n"
                    + "--,ISNULL( stan,999.999) [Stan/(Dostępne)]\r\n"
                    + ", str(ISNULL( stan,0.000) , 10, 3) +' /('+Replace(str(ISNULL( stan,0.000) - case when 0 is null then 0 else 0 end , 10, 3),' ','')+')' [Stan/(Dostępne)]\r\n"
                    + "\r\n"
                    + ",tw_jm JM, tw_cenaNetto as [Netto], tw_cenaBrutto as [Brutto] ,tw_cenaNettoEwidencyjna Kalkulacyjna ,(vat_Stawka+100)/100 vat  \r\n"
                    + ",tw_vatid,vat_symbol [VAT ]\r\n"
                    + ",twp_pole1 [{p1}],twp_pole2 [{p2}],twp_pole3 [{p3}],twp_pole4 [{p4}],twp_pole5 [{p5}],twp_pole6 [{p6}]\r\n"
                    + ",tw_marza [VAT marża] \r\n"
                    + ",twp_kodyInne [Kody inne]\r\n"
                    + ",twp_uwagi [Uwagi]\r\n"
                    + ",case when isnull(twp_bazar,'Nie') ='Grupa' then (select case when us_wartosc1='' then 'Wszyscy' else us_wartosc1 end from [zenvodor_wyp_ustawienia] where us_id=8912) else isnull(twp_bazar,'Nie') end BazarZENVODOR\r\n"
                    + " from zenvodor_wyp__towary inner join zenvodor_wyp__sl_vat on tw_vatid=vat_Id \r\n"
                    + "left join \r\n"
                    + "(\r\n"
                    + "select st_twId id, st_stan stan, st_mag from v_stan\r\n"
                    + "where isnull(st_mag,'') =@magazyn\r\n"
                    + "\r\n"
                    + ") as stan on tw_id=id\r\n"
                    + "inner join zenvodor_wyp__towaryParametry on tw_id=twp_twid \r\n"
                    + "where   tw_del = 0 and twp_bazar is not null \r\norder by tw_symbol";
                
                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    // In this mode, available stock is st_Stan minus st_StanRez, e.g. 5 in stock
                    // with 2 reserved gives "     5.000 /(3.000)". The --cenaB-- marker is
                    // replaced with the SubiektCeny setting, so that setting must hold an SQL
                    // expression that yields the Brutto column.
                    numerString = ("\r\n"
                        + "select distinct  case when tw_rodzaj=2 then 'U' else 'T' end R , tw_symbol Symbol, tw_nazwa Nazwa,tw_opis Opis, tw_id,"
                        + "  str([st_Stan] , 10, 3) +' /('+Replace(str([st_Stan] - case when [st_StanRez] is null then 0 else [st_StanRez] end , 10, 3),' ','')+')' [Stan/(Dostępne)],tw__Towar.tw_JednMiary JM, "
                        + " --cenaB-- as [Brutto] \r\n"
                        + ",vat_Symbol  [VAT ] \r\n"
                        + ",twp_kodyInne [Kody inne] \r\n"
                        + ",twp_uwagi [Uwagi]\r\n"
                        + ",case when isnull(twp_bazar,'Nie') ='Grupa' then (select case when us_wartosc1='' then 'Wszyscy' else us_wartosc1 end from [zenvodor_wyp_ustawienia] where us_id=8912) else isnull(twp_bazar,'Nie') end BazarZENVODOR\r\n"
                        + "from tw__towar inner join sl_StawkaVAT on tw_IdVatSp=vat_Id  inner join tw_cena on tw_id=tc_idtowar left join tw_CechaTw on cht_IdTowar=tw_id left join sl_CechaTw on cht_IdCecha=ctw_Id left join sl_grupatw on tw_idgrupa=grt_id "
                        + " inner join tw_stan on tw_id=st_towid inner join sl_magazyn on mag_id=st_magid \r\n"
                        + "inner join zenvodor_wyp__towaryParametry on tw_Id=twp_twid \r\n"
                        + "where  tw_Zablokowany = 0 \r\n"
                        + "and mag_symbol= @magazyn \r\n"
                        + "order by tw_symbol").Replace("--cenaB--", Properties.Settings.Default.SubiektCeny);
                    magazynTowary = Properties.Settings.Default.SubiektMagazynSymbol;
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // An empty command text makes Fill throw in this mode. The outer catch then
                    // ends the job before any remote row is deleted.
                    numerString = "";
                }

                SqlDataAdapter dataAdapterTow = new SqlDataAdapter(numerString, sqlConnection1);
                dataAdapterTow.SelectCommand.Parameters.AddWithValue("@magazyn", magazynTowary ?? "");
                DataTable dataTableTow = new DataTable();
                dataAdapterTow.Fill(dataTableTow);

                sqlConnection1.Close();

                MySqlConnection cn = new MySqlConnection("server=db.example;database=<database>;uid=<user>;password=<password>; connectiontimeout = 50");
                cn.Open();

                MySqlCommand cmd = new MySqlCommand("", cn);

                // USUWANIE Z BAZY POPRZEDNICH INFORMACJI
                cmd = new MySqlCommand("delete from zl_bazar where baz_nip=@baz_nip and baz_mag=@baz_mag and baz_przeznaczenie=@baz_przeznaczenie ", cn);
                cmd.Parameters.AddWithValue("@baz_nip", baz_nip);
                cmd.Parameters.AddWithValue("@baz_mag", baz_mag);
                cmd.Parameters.AddWithValue("@baz_przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                cmd.ExecuteNonQuery();

                int liczba = 0;

                String query = "";
                List<MySqlParameter> parametry = new List<MySqlParameter>();

                foreach (DataRow t1 in dataTableTow.Rows)
                { 
                    // Services are skipped, and so are goods whose available part starts with
                    // "(0.000" or whose stock text contains "-". For example, "     5.000
                    // /(0.000)" and "    -1.000 /(-1.000)" are dropped, while "     3.000
                    // /(2.000)" is kept.
                    if (t1["R"].ToString() != "U" && !t1["Stan/(Dostępne)"].ToString().Contains("(0.000") && !t1["Stan/(Dostępne)"].ToString().Contains("-"))
                    {
                        try
                        {
                            List<MySqlParameter> parametryWiersza = new List<MySqlParameter>();
                            // Per-row parameter names carry the liczba suffix, so row 2 uses
                            // @baz_twId2 and so on. The eight shared values such as @baz_nip are
                            // named once and reused in every row tuple.
                            parametryWiersza.Add(new MySqlParameter("@baz_data" + liczba, DateTime.Now.ToString("yyyyMMddhhmm")));
                            parametryWiersza.Add(new MySqlParameter("@baz_twBazarGrupa" + liczba, t1["BazarZENVODOR"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twId" + liczba, t1["tw_id"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twRodzaj" + liczba, t1["R"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twSymbol" + liczba, t1["Symbol"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twNazwa" + liczba, t1["Nazwa"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twOpis" + liczba, t1["Opis"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twStan" + liczba, t1["Stan/(Dostępne)"].ToString()));
                            parametryWiersza.Add(new MySqlParameter("@baz_twJm" + liczba, t1["JM"].ToString()));
                            // A decimal comma becomes a dot, so "12,50" is sent as "12.50".
                            parametryWiersza.Add(new MySqlParameter("@baz_twCenaBrutto" + liczba, t1["Brutto"].ToString().Replace(",", ".")));
                            parametryWiersza.Add(new MySqlParameter("@baz_twVat" + liczba, t1["VAT "].ToString()));

                            // String.Format fills only {0} with the row number, because the
                            // template has no other braces.
                            String wiersz = " (@baz_nip, @baz_mag, @baz_branza, @baz_komp, @baz_sprzedawca, @baz_tel, @baz_email, @baz_przeznaczenie, @baz_data{0}, @baz_twBazarGrupa{0}, @baz_twId{0}, \r\n"
                                + "@baz_twRodzaj{0}, @baz_twSymbol{0}, @baz_twNazwa{0}, @baz_twOpis{0}, @baz_twStan{0}, @baz_twJm{0}, @baz_twCenaBrutto{0}, @baz_twVat{0})";

                            // The first accepted row starts the INSERT ... VALUES statement, and
                            // later rows append ",(...)", building one multi-row INSERT. liczba
                            // counts accepted rows only, so the numbering has no gaps.
                            if (liczba == 0)
                            {
                                query = "\r\nINSERT INTO `zl_bazar`\r\n"
                                + "(`baz_nip`, `baz_mag`, `baz_branza`, `baz_komp`, `baz_sprzedawca`, `baz_tel`, `baz_email`, `baz_przeznaczenie`, `baz_data`, `baz_twBazarGrupa`, "
                                + "`baz_twId`, `baz_twRodzaj`, `baz_twSymbol`, `baz_twNazwa`, `baz_twOpis`, `baz_twStan`, `baz_twJm`, `baz_twCenaBrutto`, `baz_twVat`) \r\n"
                                + "VALUES\r\n"
                                + String.Format(wiersz, liczba) + " ";
                            }
                            else
                            {
                                query += "\r\n,\r\n"
                                + String.Format(wiersz, liczba);
                            }

                            // Parameters are added only after the row text is complete. If a row
                            // throws, it adds neither text nor parameters, and query and
                            // parameters stay aligned.
                            parametry.AddRange(parametryWiersza);
                            liczba++;
                        }
                        catch { }
                    }
                }

                try
                {
                    // If no row passed the filter, query is still empty and executing it fails.
                    // The catch ignores this, so the remote rows stay deleted.
                    cmd = new MySqlCommand(query, cn);
                    cmd.Parameters.AddWithValue("@baz_nip", baz_nip);
                    cmd.Parameters.AddWithValue("@baz_mag", baz_mag);
                    cmd.Parameters.AddWithValue("@baz_branza", baz_branza);
                    cmd.Parameters.AddWithValue("@baz_komp", baz_komp);
                    cmd.Parameters.AddWithValue("@baz_sprzedawca", baz_sprzedawca);
                    cmd.Parameters.AddWithValue("@baz_tel", baz_tel);
                    cmd.Parameters.AddWithValue("@baz_email", baz_email);
                    cmd.Parameters.AddWithValue("@baz_przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    foreach (MySqlParameter parametr in parametry)
                    {
                        cmd.Parameters.Add(parametr);
                    }
                    // Each row adds 11 parameters on top of the 8 shared ones, so 100 accepted
                    // goods send one statement with 1,108 parameters.
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
                catch { }
                }
            catch { }
        }

        private void ribbonButton166_Click(object sender, EventArgs e)
        {

            // Permission 91200043 is required before the reports window opens.
            if (!uprawnieniaOdczt("91200043"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Zestawienia zestawienia1 = new Zestawienia();
            zestawienia1.ShowDialog();
        }

        private void ribbonButton169_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection1 = new SqlConnection(polacz);

            // sprawdzanie czy istnieje umowa

            sqlConnection1.Open();
            // The contracts window opens only if a contract already exists for the reservation
            // number returned by wybraneID("0").
            SqlDataAdapter dataAdapterSpr = new SqlDataAdapter("select * from zenvodor_wyp_umowy inner join zenvodor_wyp__rezerwacje on umo_idRez=rez_id where rez_nr=@rez_nr", sqlConnection1);
            dataAdapterSpr.SelectCommand.Parameters.AddWithValue("@rez_nr", wybraneID("0"));
            DataTable dataTableSpr = new DataTable();
            dataAdapterSpr.Fill(dataTableSpr);
            sqlConnection1.Close();

            if (dataTableSpr.Rows.Count < 1)
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("\r\nRezerwacja nie posiada wygenerowanej umowy\r\nNajpierw wygeneruj umowę", label20, 50, 50, 3000);
            }
            else
            {
                Umowy umowaOkno1 = new Umowy();
                umowaOkno1.Size = Properties.Settings.Default.OknoUmowy;
                // The height is forced to 340 after the saved size is applied, so only the saved
                // width survives.
                umowaOkno1.Height = 340;
                umowaOkno1.tryb = "umowy";
                umowaOkno1.rezerwacjaId = wybraneID("0");
                if (Convert.ToInt32(wybraneID("0")) > 0)
                {
                    umowaOkno1.Text = umowaOkno1.Text + " do rezerwacji: " + umowaOkno1.rezerwacjaId;
                    umowaOkno1.ShowDialog();

                    // ponowne sprawdzenie czy została zaakceptowana umowa, jak tak to ponowne wyszukiwanie
                    if (umowaOkno1.DialogResult == DialogResult.OK) { tabela_rezerwacje(false); szczegolyRezerwacja(); }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz rezerwację";
                    toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć rezerwację", label20, 50, 50, 5000);
                }
            }
        }

        private void ribbonButton165_Click(object sender, EventArgs e)
        {
            pictureBox13_Click(null, null);
        }

        private void ribbonButton168_Click(object sender, EventArgs e)
        {
            pictureBox11_Click(null, null);
        }

        private void ribbonButton167_Click(object sender, EventArgs e)
        {
            // After the permission check, the offer page is opened according to the purpose
            // setting. Purposes other than the two listed open nothing.
            if (!uprawnieniaOdczt("91200044"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
            {
                Process.Start("https://vendor.example/programy-oferta/wypozyczalnia-pojazdow");
            }
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                Process.Start("https://vendor.example/programy-oferta/wypozyczalnia-urzadzenia");
            }
        
        
        }

        private void ribbonButton171_Click(object sender, EventArgs e)
        {
            zlecenieMapaTrasa zlecenieMapaTrasa1 = new zlecenieMapaTrasa();
            zlecenieMapaTrasa1.Show();
        }
        
        private void pcZglStronaWwwUstawienia_Click(object sender, EventArgs e)
        {
            zleceniaWwwUstawienia zleceniaWwwUstawienia1 = new zleceniaWwwUstawienia();
            zleceniaWwwUstawienia1.ShowDialog();
        }

        private void dgvZleceniaLista_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvZleceniaLista_SelectionChanged(object sender, EventArgs e)
        {
            // The details panel reloads on every selection change.
            szczegolyRezerwacja();

        }

        private void dgvZleceniaLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ribbonButton8_Click(null, null);
        }

        /// <summary>
        /// Remembers the sort column and direction separately for the vehicle/device list and the
        /// reservation list. When no column is sorted, only the direction is reset to ascending and
        /// the stored column name is kept. Any other list type saves nothing, but the settings are
        /// still saved and rows are recoloured.
        /// </summary>
        private void dgvZleceniaLista_Sorted(object sender, EventArgs e)
        {
            // odczyt aktualnych danych - tylko w przypadku wyswietlania pojazdów na liście
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
            {
                if (dgvZleceniaLista.SortedColumn != null) // sortowanie domyślnie Ascending
                {
                    Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSort = dgvZleceniaLista.SortedColumn.Name;

                    if (dgvZleceniaLista.SortOrder == System.Windows.Forms.SortOrder.Descending)
                    {
                        Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSortKierunek = ListSortDirection.Descending;
                    }
                    else { Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSortKierunek = ListSortDirection.Ascending; }
                }
                else
                {
                    Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSortKierunek = ListSortDirection.Ascending;
                }
            }
            else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
            {
                if (dgvZleceniaLista.SortedColumn != null) // sortowanie domyślnie Ascending
                {
                    Properties.Settings.Default.tabelaRezListaRezerwKolumnaSort = dgvZleceniaLista.SortedColumn.Name;

                    if (dgvZleceniaLista.SortOrder == System.Windows.Forms.SortOrder.Descending)
                    {
                        Properties.Settings.Default.tabelaRezListaRezerwKolumnaSortKierunek = ListSortDirection.Descending;
                    }
                    else { Properties.Settings.Default.tabelaRezListaRezerwKolumnaSortKierunek = ListSortDirection.Ascending; }
                }
                else
                {
                    Properties.Settings.Default.tabelaRezListaRezerwKolumnaSortKierunek = ListSortDirection.Ascending;
                }
            }

            Properties.Settings.Default.Save();

            // kolorowanie wierszy
            kolorowanieRezerwaceLista();
        }

        /// <summary>
        /// Saves column widths and display indexes as semicolon lists in Columns order. For
        /// example, widths 80, 120 and 60 give "80;120;60", and "0;2;1" means the second column is
        /// shown third. With no columns, it only runs the search. List types other than the three
        /// named store nothing.
        /// </summary>
        private void btUstawieniaWypTabelaZapisz_Click(object sender, EventArgs e)
        {
            if (dgvZleceniaLista.Columns.Count < 1) { btSzukaj_Click(null, null); return; }

            String temp;

            // zapisanie szerokości kolumn
            try
            {
                temp = "";
                foreach (DataGridViewColumn gietArtikul in dgvZleceniaLista.Columns)
                {
                    temp = temp + gietArtikul.Width.ToString() + ";";
                }
                temp = temp.TrimEnd(";".ToCharArray());
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                { Properties.Settings.Default.tabelaRezListaPojazdowKolumnaSzerokosc = temp; }
                else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                { Properties.Settings.Default.tabelaRezListaRezerwKolumnaSzerokosc = temp; }
                
                Properties.Settings.Default.Save();
            }
            catch
            { }

            // zapisanie indeksów kolumn
            try
            {
                temp = "";
                foreach (DataGridViewColumn gietArtikul in dgvZleceniaLista.Columns)
                {
                    temp = temp + gietArtikul.DisplayIndex + ";";
                }
                temp = temp.TrimEnd(";".ToCharArray());
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                { Properties.Settings.Default.tabelaRezListaPojazdowKolumnaKolejnosc = temp; }
                else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                { Properties.Settings.Default.tabelaRezListaRezerwKolumnaKolejnosc = temp; }

                Properties.Settings.Default.Save();
            }
            catch
            { }
            btSzukaj_Click(null, null);
        }

        private void dgvZleceniaLista_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // nieWykonuj makes the hint appear only once. After that, further width changes show
            // nothing until the flag is cleared.
            if (!nieWykonuj)
            {
                toolTip11.ToolTipTitle = "Zmiana szerokości kolumny";
                toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                toolTip11.Show("kliknij klawisz z dyskietką, aby zapisać na stałe.", btUstawieniaWypTabelaZapisz, btUstawieniaWypTabelaZapisz.Width, 0, 3000);

                nieWykonuj = true;
            }
        }

        /// <summary>
        /// Opens the reservation from the clicked row's rez_id, and only when that id is positive.
        /// A missing current row or a non-numeric id throws, and the empty catch ignores it.
        /// </summary>
        private void dgvZleceniaPrzyszle_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                timer1.Start();
                // uruchomienie okna rezerwacji "wczytajId"
                Rezerwacja rezerwacjaOkno = new Rezerwacja();
                rezerwacjaOkno.Size = Properties.Settings.Default.OknoRezerwacje;
                rezerwacjaOkno.dodawanie = false;
                rezerwacjaOkno.rez_nr = dgvZleceniaPrzyszle.CurrentRow.Cells["rez_id"].Value.ToString();
                if (Convert.ToInt32(rezerwacjaOkno.rez_nr) > 0)
                {
                    rezerwacjaOkno.ShowDialog();
                }
                if (rezerwacjaOkno.DialogResult == DialogResult.OK){ tabela_rezerwacje(false); }
            }
            catch
            { }
        }

        private void dgvZleceniaZakonczone_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                timer1.Start();
                // uruchomienie okna rezerwacji "wczytajId"
                Rezerwacja rezerwacjaOkno = new Rezerwacja();
                rezerwacjaOkno.Size = Properties.Settings.Default.OknoRezerwacje;
                rezerwacjaOkno.dodawanie = false;
                rezerwacjaOkno.rez_nr = dgvZleceniaZakonczone.CurrentRow.Cells["rez_id"].Value.ToString();
                if (Convert.ToInt32(rezerwacjaOkno.rez_nr) > 0)
                {
                    rezerwacjaOkno.ShowDialog();
                }
                if (rezerwacjaOkno.DialogResult == DialogResult.OK) { tabela_rezerwacje(false); }
            }
            catch
            { }
        }

        /// <summary>
        /// Duplicates the selected reservation the number of times given in the dialog. Each later
        /// copy is based on maxIdRezerwacji from the previous window, forming a chain. For example,
        /// a count of 3 opens the first window from the selected id, then two more, each from the
        /// id created just before. After each OK the loop waits 1500 ms; cancelling any window
        /// stops the chain.
        /// </summary>
        private void ribbonButton173_Click(object sender, EventArgs e)
        {
            rezerwacjaPowiel rezerwacjaPowiel1 = new rezerwacjaPowiel();
            rezerwacjaPowiel1.ShowDialog(); // po wyjściu stan okna = DialogResult.OK
            if (rezerwacjaPowiel1.DialogResult == DialogResult.OK)
            {
                int iloscPowielan = (int)rezerwacjaPowiel1.numericUpDown1.Value;

                timer1.Start();
                // uruchomienie okna rezerwacji "wczytajId"
                Rezerwacja rezerwacjaOkno = new Rezerwacja();
                rezerwacjaOkno.Size = Properties.Settings.Default.OknoRezerwacje;
                rezerwacjaOkno.dodawanie = false;
                rezerwacjaOkno.rez_nr = wybraneID("0");
                if (Convert.ToInt32(wybraneID("0")) > 0)
                {
                    rezerwacjaOkno.zapiszAutomatycznie = rezerwacjaPowiel1.chAutomat.Checked; 
                    rezerwacjaOkno.powiel = true;
                    rezerwacjaOkno.ShowDialog();
                }
                if (rezerwacjaOkno.DialogResult == DialogResult.OK) { tabela_rezerwacje(false); }

                if (iloscPowielan>1)
                { 
                    if(Convert.ToInt32(rezerwacjaOkno.maxIdRezerwacji) > 0)
                    {
                        int idRezOstatni = rezerwacjaOkno.maxIdRezerwacji; 

                        for (int i = 1; i <= iloscPowielan -1; i++)
                        {
                            rezerwacjaOkno = new Rezerwacja();
                            rezerwacjaOkno.zapiszAutomatycznie = rezerwacjaPowiel1.chAutomat.Checked;
                            rezerwacjaOkno.rez_nr = idRezOstatni.ToString();
                            rezerwacjaOkno.Size = Properties.Settings.Default.OknoRezerwacje;
                            rezerwacjaOkno.dodawanie = false;
                            rezerwacjaOkno.powiel = true;
                            rezerwacjaOkno.ShowDialog();

                            if (rezerwacjaOkno.DialogResult == DialogResult.OK) 
                            {
                                // poczekanie na wykonanei rezerwacji
                                System.Threading.Thread.Sleep(1500);
                                idRezOstatni = rezerwacjaOkno.maxIdRezerwacji;
                            }
                            else { break; } // gdy wystąpi coś złego!
                        }
                    }
                    tabela_rezerwacje(false);
                }
            }
        }

        private void ribbonButton174_Click(object sender, EventArgs e)
        {
            // The current dates are saved while the old list type is still set. They are read
            // again only after the new type has been saved.
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            datyWypozyczalniaWgListyOdczyt();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            btSzukaj_Click(null, null);
        }

        private void ribbonButton175_Click(object sender, EventArgs e)
        {
            datyWypozyczalniaWgListyZapis();
            // The list label depends on the purpose: "Lista urządzeń" for "Urządzenia", otherwise
            // "Lista pojazdów".
            if(Properties.Settings.Default.programWybranyPrzeznaczenie=="Urządzenia")
            { Properties.Settings.Default.tabelaRezerwacjeTypLista = "Lista urządzeń"; } 
            else { Properties.Settings.Default.tabelaRezerwacjeTypLista = "Lista pojazdów"; }

            Properties.Settings.Default.Save();

            datyWypozyczalniaWgListyOdczyt();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            btSzukaj_Click(null, null);
        }

        private void ribbonButton176_Click(object sender, EventArgs e)
        {
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Lista rezerwacji";
            Properties.Settings.Default.Save();
            datyWypozyczalniaWgListyOdczyt();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            btSzukaj_Click(null, null);
        }
    }
}
