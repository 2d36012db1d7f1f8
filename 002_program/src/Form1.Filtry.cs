/*
 * Fills the filter combo boxes and styles the grids and floor plan for several views of the form
 * (sales, manager, scheduler, restaurant tables, optician orders), and colours the visible order
 * rows by status. Each filler opens its own SqlConnection on polacz, fills one DataTable per query
 * and binds it through ValueMember, DisplayMember and then DataSource. Many queries add fixed rows
 * with ids -1 and 0 that sort to the top through "order by id" or "order by nr". The restaurant
 * filler places and labels table panels from zenvodor_wyp_stoliki, reads the occupied colour
 * first, then calls zajeteStolikiRestoZENVODOR to overlay open orders.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets; 
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.ServiceModel.Channels;
using System.ServiceModel;
using MySql.Data.MySqlClient;


namespace Program
{
    public partial class Form1 : Form
    {

 


   


        /// <summary>
        /// Controls that the filler methods below read and write; each must exist on the form
        /// before those methods run, because they are used without null checks.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSprzedazOdzial;
        private System.Windows.Forms.CheckBox chSprzedazKlientZaawansowany;

        private System.Windows.Forms.ComboBox cbOptOddzial;

        /// <summary>
        /// Gets its header and cell font from settings in filtryTimeZENVODOR.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvTimeZENVODOR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;

        private System.Windows.Forms.DataGridView dgvRestoZENVODOR;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Receives the number of visible tables below id 900 counted by filtryRestoZENVODOR.
        /// </summary>
        private System.Windows.Forms.TextBox textRestoStolikIlosc;
        /// <summary>
        /// Shown only in the "free" mode, where filtryRestoZENVODOR opens the row holding it and
        /// navigates it to a page picked by the current hour.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrRestoZENVODOR;
        /// <summary>
        /// Searched by name together with panel9 for the Panel of each table row; the Label inside
        /// whose name, with every lowercase "o" removed, equals st_object carries the table text.
        /// </summary>
        private System.Windows.Forms.Panel panelSala1;
        /// <summary>
        /// When checked, deleted tables stay visible in white with "Ukryty", position and size are
        /// added to labels, and the open-order overlay is skipped.
        /// </summary>
        private System.Windows.Forms.CheckBox chUkryte;
        private System.Windows.Forms.DataGridView dgvRestoNEXpozycje;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox chRestoZENVODORDrukujSprzedazPoZapisie;
        private System.Windows.Forms.CheckBox chRestoZENVODORDrukujZkPoZapisie;
        
        /// <summary>
        /// Shows the current branch symbol from settings, set by filtryMenadzer.
        /// </summary>
        private System.Windows.Forms.TextBox tMenOddzial;
        private System.Windows.Forms.ComboBox cbMenOddzial;
        private System.Windows.Forms.ComboBox cbSprzedazKategoria;
        private System.Windows.Forms.ComboBox cbSprzedazWystawil;


        /// <summary>
        /// Colours only the rows currently on screen, so it has to be called again after scrolling
        /// or rebinding; the row colour comes from the ST cell and, for some statuses, the Klient
        /// text colour from KolorZamow.
        /// </summary>
        private void kolorowanie_zlecenia(DataGridView dgv)
        {
            // Local copies of the shared colour fields, read once per call and then reused for
            // every row.
            Color kO = colorO;
            Color kOS = colorOS;
            Color kOP = colorOP;
            Color kW = colorW;
            Color kZ = colorZ;
            Color kA = colorA;
            Color kNW = colorNW;
            Color kUN = colorUN;
            Color kCK = colorCK;

            try
            {
                // FirstDisplayedScrollingRowIndex and DisplayedRowCount(true), which counts a
                // partly shown row, bound the loop; with first visible row 10 and 20 displayed, i
                // runs 10 to 30. An empty grid gives -1, Rows[-1] throws, and the catch ends the
                // call.
                int  w = dgv.FirstDisplayedScrollingRowIndex, ilewierszy = dgv.DisplayedRowCount(true);
                
                // Any exception, such as an index past the last row or a null cell value, leaves
                // the loop, so rows after that point keep their previous style.
                for (int i = w; i <= w + ilewierszy; i++)
                {
                    // For O, O-S, O-P and CK the back colour is set first, then KolorZamow "Z"
                    // makes the Klient text red and "P" makes it green; any other KolorZamow
                    // leaves the text colour as it was.
                    if (dgv.Rows[i].Cells["ST"].Value.ToString() == "O")
                    {
                        dgv.Rows[i].DefaultCellStyle.BackColor = kO;

                        if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "Z")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Red;
                        else if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "P")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Green;
                    }
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "O-S")
                    {

                        dgv.Rows[i].DefaultCellStyle.BackColor = kOS;

                        if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "Z")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Red;
                        else if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "P")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Green;

                    }
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "O-P")
                    {

                        dgv.Rows[i].DefaultCellStyle.BackColor = kOP;

                        if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "Z")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Red;
                        else if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "P")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Green;
                    }
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "CK")
                    {

                        dgv.Rows[i].DefaultCellStyle.BackColor = kCK;

                        if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "Z")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Red;
                        else if (dgv.Rows[i].Cells["KolorZamow"].Value.ToString() == "P")
                            dgv.Rows[i].Cells["Klient"].Style.ForeColor = Color.Green;

                    }
                        else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "W" || dgv.Rows[i].Cells["ST"].Value.ToString() == "W")
                    {
                        // In the W branch a client text containing "***" replaces the status
                        // colour with white.
                        dgv.Rows[i].DefaultCellStyle.BackColor = kW;

                        if (dgv.Rows[i].Cells["klient"].Value.ToString().Contains("***"))
                            dgv.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }

                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "A")
                        dgv.Rows[i].DefaultCellStyle.BackColor = kA;
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "Z")
                        dgv.Rows[i].DefaultCellStyle.BackColor = kZ;
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "NW")
                        dgv.Rows[i].DefaultCellStyle.BackColor = kNW;
                    else if (dgv.Rows[i].Cells["ST"].Value.ToString() == "UN")
                        dgv.Rows[i].DefaultCellStyle.BackColor = kUN;
                }

            }
            catch { }

        }

        /// <summary>
        /// Binds the category, branch and issuer combos of the sales view over one open connection,
        /// then copies the shared advanced client filter setting onto its checkbox.
        /// </summary>
        private void filtrySprzedaz()
        {
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // Branch list: row -1 shows the configured symbol, row 0 is a dashed separator, and
            // rows with id 1 are the branch symbols found in documents, settlements, service
            // orders and reservations (the last two filtered by purpose) and headers. UNION
            // removes duplicates from what came before it, but the configured symbol can still
            // show twice because its -1 and 1 rows differ in id.
            string sqlzap10 = "select -1 id, @symbol nazwa union all select 0 id, '---------' nazwa   union all select 1, dok_nrroz from zenvodor_wyp_dokumenty group by dok_nrroz union select 1, ro_nrRoz from zenvodor_wyp_rozliczenia group by ro_nrRoz union select 1, zl_nrroz from zenvodor_wyp_SerZlecenia where zl_przeznaczenie=@przeznaczenie group by zl_nrroz union  select 1 id, rez_nrroz from zenvodor_wyp__rezerwacje where rez_przeznaczenie=@przeznaczenie group by rez_nrroz  union select 1, nag_oddzialSymbol from zenvodor_wyp__sl_naglowki group by nag_oddzialSymbol  order by id,nazwa ";
            // The placeholder starts with a space so it sorts ahead of the names under "order by
            // nazwa"; deleted handlers (rezh_del not 0) are left out.
            string sqlzap14 = "select -1 id, ' Wystawił' nazwa union all select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa  from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa ";
            // Only categories flagged for sale or purchase are listed.
            string sqlzap15 = "select -1 id, ' Kategoria' nazwa union all select kat_id id , kat_nazwa from zenvodor_wyp__sl_kategorie where kat_sprzed=1 or kat_zakup=1 order by nazwa ";

            SqlDataAdapter adapt15 = new SqlDataAdapter(sqlzap15, cnn);

            DataTable tablica15 = new DataTable();
            adapt15.Fill(tablica15);
            // The members are set before DataSource, so the combo binds once with the right value
            // and display columns.
            cbSprzedazKategoria.ValueMember = "id";
            cbSprzedazKategoria.DisplayMember = "nazwa";
            cbSprzedazKategoria.DataSource = tablica15;

            SqlDataAdapter adapt10 = new SqlDataAdapter(sqlzap10, cnn);
            // A null setting is passed as DBNull.Value, because a parameter whose value is null is
            // treated as not supplied and the query fails.
            adapt10.SelectCommand.Parameters.AddWithValue("@symbol", (object)Properties.Settings.Default.ProgramSymbolZlec ?? DBNull.Value);
            adapt10.SelectCommand.Parameters.AddWithValue("@przeznaczenie", (object)Properties.Settings.Default.programWybranyPrzeznaczenie ?? DBNull.Value);

            DataTable tablica10 = new DataTable();
            adapt10.Fill(tablica10);
            cbSprzedazOdzial.ValueMember = "id";
            cbSprzedazOdzial.DisplayMember = "nazwa";
            cbSprzedazOdzial.DataSource = tablica10;

            SqlDataAdapter adapt14 = new SqlDataAdapter(sqlzap14, cnn);

            DataTable tablica14 = new DataTable();
            adapt14.Fill(tablica14);
            cbSprzedazWystawil.ValueMember = "id";
            cbSprzedazWystawil.DisplayMember = "nazwa";
            cbSprzedazWystawil.DataSource = tablica14;
            
            cnn.Close();

            // The same setting also drives chOptKlientZaawansowany in filtryOptyk.
            chSprzedazKlientZaawansowany.Checked = Properties.Settings.Default.filtrySerwisKlientZaawansowany;
        }

        /// <summary>
        /// Shows the branch symbol and binds the manager branch combo with the symbol row (-1), a
        /// dashed separator (0) and the distinct branches of every mechnik row except rezm_id 1.
        /// </summary>
        private void filtryMenadzer()
        {
            tMenOddzial.Text = Properties.Settings.Default.ProgramSymbolZlec;

            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            string sqlzap10 = "select -1 id, @symbol nazwa union select 0 id, '---------' nazwa   union all select 1,  rezm_oddzial from zenvodor_wyp__sl_mechnik where rezm_id<>1 group by rezm_oddzial order by id,nazwa ";


            SqlDataAdapter adapt10 = new SqlDataAdapter(sqlzap10, cnn);
            adapt10.SelectCommand.Parameters.AddWithValue("@symbol", (object)Properties.Settings.Default.ProgramSymbolZlec ?? DBNull.Value);

            DataTable tablica10 = new DataTable();

            adapt10.Fill(tablica10);

            cbMenOddzial.ValueMember = "id";
            cbMenOddzial.DisplayMember = "nazwa";
            cbMenOddzial.DataSource = tablica10;

            cnn.Close();
        }

        /// <summary>
        /// Applies the scheduler font from settings and loads two colours from the settings table,
        /// keeping red and light green as defaults if a read fails.
        /// </summary>
        private void filtryTimeZENVODOR()
        {

            try
            {
                // If the stored font cannot be applied, the catch keeps the grid's current font.
                dgvTimeZENVODOR.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaTerminarzSerwisCzcionka;
                dgvTimeZENVODOR.DefaultCellStyle.Font = Properties.Settings.Default.tabelaTerminarzSerwisCzcionka;
            }
            catch
            { }

            // Defaults are set before the reads, so a missing settings row or a failed conversion
            // still leaves usable colours.
            kolozWizytTimeZENVODOR = Color.Red;
            kolozWizytTimeZENVODORParagon = Color.FromArgb(211, 255, 168);
            try
            {
                SqlConnection cnnpodst2 = new SqlConnection(polacz);
                cnnpodst2.Open();
                // A colour is kept as three text values us_wartosc1 to us_wartosc3 read as red,
                // green and blue; "211","255","168" gives the light green default. Values outside
                // 0-255 make Color.FromArgb throw and the default stays.
                SqlDataAdapter podstawowe2 = new SqlDataAdapter("SELECT [us_wartosc1],[us_wartosc2],[us_wartosc3]   FROM  [zenvodor_wyp_ustawienia] where us_id=90020 ", cnnpodst2);
                DataTable tablicap2 = new DataTable();
                podstawowe2.Fill(tablicap2);
                kolozWizytTimeZENVODOR = Color.FromArgb(Convert.ToInt16(tablicap2.Rows[0]["us_wartosc1"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc2"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc3"].ToString()));

                // kolor paragonu
                podstawowe2 = new SqlDataAdapter("SELECT [us_wartosc1],[us_wartosc2],[us_wartosc3]   FROM  [zenvodor_wyp_ustawienia] where us_id=90030 ", cnnpodst2);
                tablicap2 = new DataTable();
                podstawowe2.Fill(tablicap2);

                cnnpodst2.Close();
                // If the first read fails, the receipt colour is never read and keeps its default.
                kolozWizytTimeZENVODORParagon = Color.FromArgb(Convert.ToInt16(tablicap2.Rows[0]["us_wartosc1"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc2"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc3"].ToString()));
            }
            catch { }

        }

        /// <summary>
        /// Lays out the restaurant view from settings, loads the occupied table colour, then
        /// places, colours and labels each table panel from zenvodor_wyp_stoliki and counts the
        /// visible tables below id 900.
        /// </summary>
        private void filtryRestoZENVODOR()
        {
            // Goes up for each row below id 900 and back down when that row is deleted, so it ends
            // as the count of visible tables below 900.
            int zajete = 0;

            // Stretches the positions grid to the bottom of panel8, leaving a 10 pixel margin.
            dgvRestoNEXpozycje.Height = panel8.Height -dgvRestoNEXpozycje.Location.Y-10;

            chRestoZENVODORDrukujSprzedazPoZapisie.Checked = Properties.Settings.Default.oknoRestoZENVODORSprzedazDrukuj;
            chRestoZENVODORDrukujZkPoZapisie.Checked = Properties.Settings.Default.oknoRestoZENVODORZkDrukuj;

            panelSala1.BackColor = Properties.Settings.Default.oknoRestoZENVODORKolorSali;
            // Hides the second row of the layout; only the "free" mode below reopens it at 80
            // pixels.
            tableLayoutPanel11.RowStyles[1].Height = 0;

            // The width is applied only when it differs from the stored one, and both grids are
            // made 9 pixels narrower than the column.
            if (Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc!= tableLayoutPanel12.ColumnStyles[0].Width)
            {
                tableLayoutPanel12.ColumnStyles[0].Width = Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc;
                dgvRestoZENVODOR.Width = Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc-9;
                dgvRestoNEXpozycje.Width = Properties.Settings.Default.tabelaRestoZENVODORLewa1Szerokosc-9;
            }

            if (Properties.Settings.Default.programFreeWersja == "free")
            {
                tableLayoutPanel11.RowStyles[1].Height = 80;

                try
                {
                    // The page name follows the current hour, so at 14:05 it is "14.htm".
                    string plikgif2 = DateTime.Now.ToString("HH") + ".htm";
                    
                    webBrRestoZENVODOR.Navigate("https://ads.example/!ustawienia/multiprogram/reklamaRestoZENVODOR/" + plikgif2);

                }
                catch { }
            }

            try
            {
                dgvRestoZENVODOR.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaRestoZENVODORCzcionka;
                dgvRestoZENVODOR.DefaultCellStyle.Font = Properties.Settings.Default.tabelaRestoZENVODORCzcionka;
            }
            catch { }

            try
            {
                dgvRestoNEXpozycje.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.tabelaRestoZENVODORCzcionka;
                dgvRestoNEXpozycje.DefaultCellStyle.Font = Properties.Settings.Default.tabelaRestoZENVODORCzcionka;
            }
            catch { }


            // kolor zajętego stolika

            kolozWizytTimeZENVODOR = Color.Red;

            // Loads the occupied table colour from the same settings row as the scheduler;
            // zajeteStolikiRestoZENVODOR paints with it, so this must run before that call.
            try
            {
                SqlConnection cnnpodst2 = new SqlConnection(polacz);
                cnnpodst2.Open();
                SqlDataAdapter podstawowe2 = new SqlDataAdapter("SELECT [us_wartosc1],[us_wartosc2],[us_wartosc3]   FROM  [zenvodor_wyp_ustawienia] where us_id=90020 ", cnnpodst2);
                DataTable tablicap2 = new DataTable();
                podstawowe2.Fill(tablicap2);
                kolozWizytTimeZENVODOR = Color.FromArgb(Convert.ToInt16(tablicap2.Rows[0]["us_wartosc1"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc2"].ToString()), Convert.ToInt16(tablicap2.Rows[0]["us_wartosc3"].ToString()));
            }
            catch { }

            // przygotowanie stolików
            try
            {
                SqlConnection cnn = new SqlConnection(polacz);
                cnn.Open();
                SqlDataAdapter ad1 = new SqlDataAdapter("SELECT * FROM  [zenvodor_wyp_stoliki] order by st_id ", cnn);
                DataTable p1 = new DataTable();
                // Closing before Fill is harmless because SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again.
                cnn.Close();
                ad1.Fill(p1);

                // Rows come in st_id order, and each table's panel is brought to front in turn, so
                // later rows draw above earlier overlapping ones.
                foreach (DataRow myRow in p1.Rows)
                {
                    Panel stolik1 = null;
                    Label la = null;

                    // Controls are searched in TabIndex order and the first Panel whose Name
                    // equals st_object wins.
                    foreach (Control ctrl in panelSala1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                    {
                        Control stol = ctrl;
                        if (stol is Panel && stol.Name == myRow["st_object"].ToString())
                        {
                            stolik1 = (Panel)stol;

                            // szukanie labela, który trzyma nazwę stolika

                            foreach (Control ctrlin in stolik1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                            {
                                Control labs = ctrlin;
                                
                                // Removing every "o" lets a label named "ost5" match table "st5".
                                if (labs is Label&& labs.Name.Replace("o", "") == myRow["st_object"].ToString())
                                {
                                    la = (Label)labs;
                                    la.Font = Properties.Settings.Default.oknoRestoZENVODORCzcionkaStolikow;
                                    break;
                                }
                            }


                            break;
                        }
                    }

                    // to samo dla drugiej strony panelu
                    foreach (Control ctrl in panel9.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                    {
                        Control stol = ctrl;
                        if (stol is Panel && stol.Name == myRow["st_object"].ToString())
                        {
                            stolik1 = (Panel)stol;

                            // szukanie labela, który trzyma nazwę stolika

                            foreach (Control ctrlin in stolik1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                            {
                                Control labs = ctrlin;

                                if (labs is Label && labs.Name.Replace("o", "") == myRow["st_object"].ToString())
                                {
                                    la = (Label)labs;
                                    break;
                                }
                            }


                            break;
                        }
                    }


                    // Rows below id 900 take position and size from st_Lx, st_Ly, st_w and st_h
                    // and show seats and "WOLNY"; other rows keep their designer layout and show
                    // the "max ZK" limit instead.
                    if (Convert.ToInt16(myRow["st_id"].ToString()) < 900)
                    {
                        stolik1.Location = new Point(Convert.ToInt16(myRow["st_Lx"].ToString()), Convert.ToInt16(myRow["st_Ly"].ToString()));
                        stolik1.Width = Convert.ToInt16(myRow["st_w"].ToString());
                        stolik1.Height = Convert.ToInt16(myRow["st_h"].ToString());
                        la.Text = myRow["st_nazwa"].ToString() + " (os." + myRow["st_miejsc"].ToString() + ")\r\n WOLNY";

                        zajete++;
                    }
                    else
                        la.Text = myRow["st_nazwa"].ToString()+" \r\n(max ZK: " + myRow["st_miejsc"].ToString()+")";



                    // Each table's base colour comes from its st_kR, st_kG and st_kB columns, each
                    // of which must be 0-255.
                    stolik1.BackColor = Color.FromArgb(Convert.ToInt16(myRow["st_kR"].ToString()), Convert.ToInt16(myRow["st_kG"].ToString()), Convert.ToInt16(myRow["st_kB"].ToString()));

                    stolik1.BringToFront();

                    // With hidden tables shown, rows below 900 also list their coordinates and
                    // size to help with placing them.
                    if (chUkryte.Checked)
                    {
                        if(Convert.ToInt16(myRow["st_id"].ToString())<900)
                        {
                            la.Text = la.Text+ "\r\nX: " + myRow["st_Lx"].ToString()+" Y: " + myRow["st_Ly"].ToString() ;
                            la.Text = la.Text + "\r\nW: " + myRow["st_w"].ToString()+" H: " + myRow["st_h"].ToString() ;
                        }
                    }

                    // st_del "0" means visible; any other value hides the panel unless hidden
                    // tables are shown, where it reappears white and marked "Ukryty".
                    if (myRow["st_del"].ToString() == "0")
                        stolik1.Visible = true;
                    else
                    {
                        stolik1.Visible = false;

                        if (Convert.ToInt16(myRow["st_id"].ToString()) < 900)
                            zajete--;

                        if (chUkryte.Checked)
                        {
                            stolik1.BackColor =Color.White;
                            stolik1.Visible = true;

                            la.Text = la.Text+"\r\nUkryty";
                        }
                            
                    }

                    // grupowanie zk
                    if (!chUkryte.Checked)
                        zajeteStolikiRestoZENVODOR();

                }
                
                // koniec dodawania stolików

                textRestoStolikIlosc.Text = zajete.ToString();
            }
            catch { }





        }

        /// <summary>
        /// Finds open orders per table for the current branch and repaints the matching panels in
        /// the occupied colour with order count, gross total and start hour.
        /// </summary>
        private void zajeteStolikiRestoZENVODOR()
        {
            try
            {
                SqlConnection cnn2 = new SqlConnection(polacz);
                cnn2.Open();
                // Type 2010 documents whose dok_id is not the dok_doDokId of another document are
                // counted. godz joins digits 7-8 and 9-10 of the smallest dok_id, so 14 and 30
                // give "14:30".
                SqlDataAdapter ad2 = new SqlDataAdapter("select  st_object, SUM(dok_wartoscBrutto) wartosc,st_nazwa,st_miejsc,count(dok_id) ilosc,right (left( MIN(dok_id),8),2) +':'+right (left( MIN(dok_id),10),2)  godz  from zenvodor_wyp_dokumenty zk inner join zenvodor_wyp_stoliki on dok_stolik=st_id where dok_nrroz=@symbol and  dok_typ=2010 and dok_id not in (select dok_doDokId from zenvodor_wyp_dokumenty where dok_doDokId=zk.dok_id) group by st_object,st_nazwa,st_miejsc  ", cnn2);
                ad2.SelectCommand.Parameters.AddWithValue("@symbol", (object)Properties.Settings.Default.ProgramSymbolZlec ?? DBNull.Value);
                DataTable p2 = new DataTable();
                cnn2.Close();
                ad2.Fill(p2);


                foreach (DataRow myRow in p2.Rows)
                {

                    foreach (Control ctrl in panelSala1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                    {
                        Control stol = ctrl;
                        if (stol is Panel && stol.Name == myRow["st_object"].ToString())
                        {
                            // Only tables with open orders are recoloured; the others keep the
                            // colour set by filtryRestoZENVODOR.
                            stol.BackColor = kolozWizytTimeZENVODOR;

                            foreach (Control ctrlin in stol.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                            {
                                Control labs = ctrlin;
                                
                                if (labs is Label && labs.Name.Replace("o", "") == myRow["st_object"].ToString())
                                {
                                    labs.Text = "";
                                    // The last two characters of the total are cut, so "123.4500"
                                    // shows as "123.45"; a null or one-character total makes
                                    // Substring throw and the catch ends the overlay for the
                                    // remaining rows.
                                    labs.Text = myRow["st_nazwa"].ToString() + " (os." + myRow["st_miejsc"].ToString() + ")\r\nZamówień: " + myRow["ilosc"].ToString() + "\r\nWartość: " + myRow["wartosc"].ToString().Substring(0, myRow["wartosc"].ToString().Length - 2) + "\r\nod godz.: " + myRow["godz"].ToString();
                                    break;
                                }
                            }

                            break;
                        }
                    }

                    // to samo dla drugiej strony panelu
                    foreach (Control ctrl in panel9.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                    {
                        Control stol = ctrl;
                        if (stol is Panel && stol.Name == myRow["st_object"].ToString())
                        {
                            stol.BackColor = kolozWizytTimeZENVODOR;

                            foreach (Control ctrlin in stol.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
                            {
                                Control labs = ctrlin;
                                
                                if (labs is Label && labs.Name.Replace("o", "") == myRow["st_object"].ToString())
                                {
                                    labs.Text = "";
                                    // Panels in panel9 get a shorter layout that shows the "max
                                    // ZK" limit.
                                    labs.Text = myRow["st_nazwa"].ToString() + " \r\n(max ZK: " + myRow["st_miejsc"].ToString() + ") Zamówień: " + myRow["ilosc"].ToString() + "\r\nWartość: " + myRow["wartosc"].ToString().Substring(0, myRow["wartosc"].ToString().Length - 2) + " - godz.: " + myRow["godz"].ToString();
                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prepares the optician view: copies the shared advanced client setting, loads the order
        /// colour tables, then binds six filter combos over one connection. There is no catch here,
        /// so a failing query reaches the caller and leaves later combos unbound.
        /// </summary>
        private void filtryOptyk()
        {

            chOptKlientZaawansowany.Checked = Properties.Settings.Default.filtrySerwisKlientZaawansowany;

            odczytKolorowZlecen();
            odczytKolorowZlecenTyp();
            odczytKolorowZlecenTypPod();


            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // Status list: " Wszystkie" (0, nr -999) sorts first, then " * Wybrane" (-1, nr -998),
            // then statuses by zlecs_dom; "na serwisie" is shown as "SKŁADANE", and hidden, empty,
            // deleted and other-purpose statuses are left out.
            string sqlzap1 = "select -1 zlecs_id, ' * Wybrane' zlecs_nazwa,-998 nr union all select 0 zlecs_id, ' Wszystkie' zlecs_nazwa,-999 nr union all select zlecs_id, REPLACE( zlecs_nazwa,'na serwisie','SKŁADANE') zlecs_nazwa,zlecs_dom from zenvodor_wyp__sl_zlecstatus where zlecs_ukryj=0 and  zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie  order by nr, zlecs_nazwa ";
            string sqlzap2 = "select 0 zlecr_id, ' Wszystkie' zlecr_nazwa,-999 nr union all select zlecr_id, zlecr_nazwa,zlecr_dom from zenvodor_wyp__sl_zlecrodzaj where zlecr_nazwa<>'' and zlecr_del=0 and zlecr_przeznaczenie=@przeznaczenie  order by nr, zlecr_nazwa ";
            string sqlzap3 = "select -1 id, ' Wystawił - dowolny' nazwa union all select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa  from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa ";
            // Lists the handlers of the current branch plus any whose surname is the dotted
            // placeholder, leaving out deleted ones.
            string sqlzap4 = "select -1 id, '  Prowadzący - dowolny' nazwa union all select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where ( rezm_oddzial=@symbol or rezm_nazwisko=' ..........') and rezm_del=0 order by nazwa";
            string sqlzap5 = "select 0 zlecrp_id, ' Podtyp - Wszystkie' zlecrp_nazwa,-999 nr union all select zlecrp_id, zlecrp_nazwa,zlecrp_dom from zenvodor_wyp__sl_zlecrodzajPod where zlecrp_nazwa<>'' and zlecrp_del=0 and zlecrp_przeznaczenie=@przeznaczenie  order by nr, zlecrp_nazwa ";
            // Same branch list as in filtrySprzedaz without documents and settlements, using UNION
            // throughout, so duplicate symbols from different tables merge into one row.
            string sqlzap6 = "select -1 id, @symbol nazwa union select 0 id, '---------' nazwa    union select 1, zl_nrroz from zenvodor_wyp_SerZlecenia where zl_przeznaczenie=@przeznaczenie group by zl_nrroz union  select 1 id, rez_nrroz from zenvodor_wyp__rezerwacje where rez_przeznaczenie=@przeznaczenie group by rez_nrroz  union select 1, nag_oddzialSymbol from zenvodor_wyp__sl_naglowki group by nag_oddzialSymbol order by id,nazwa";
            // Computed once and shared by every command that needs them; a null setting becomes
            // DBNull so the parameter still counts as supplied.
            object symbol = (object)Properties.Settings.Default.ProgramSymbolZlec ?? DBNull.Value;
            object przeznaczenie = (object)Properties.Settings.Default.programWybranyPrzeznaczenie ?? DBNull.Value;
            

            // Each query gets its own adapter and its own parameter objects, because one
            // SqlParameter cannot belong to two commands.
            SqlDataAdapter adapt5 = new SqlDataAdapter(sqlzap5, cnn);
            adapt5.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);

            DataTable tablica5 = new DataTable();
            adapt5.Fill(tablica5);
            cbOptTypPod.ValueMember = "zlecrp_id";
            cbOptTypPod.DisplayMember = "zlecrp_nazwa";
            cbOptTypPod.DataSource = tablica5;
            

            SqlDataAdapter adapt1 = new SqlDataAdapter(sqlzap1, cnn);
            adapt1.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);

            DataTable tablica1 = new DataTable();
            adapt1.Fill(tablica1);
            cbOptStatus.ValueMember = "zlecs_id";
            cbOptStatus.DisplayMember = "zlecs_nazwa";
            cbOptStatus.DataSource = tablica1;

            SqlDataAdapter adapt2 = new SqlDataAdapter(sqlzap2, cnn);
            adapt2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);

            DataTable tablica2 = new DataTable();
            adapt2.Fill(tablica2);
            cbOptTyp.ValueMember = "zlecr_id";
            cbOptTyp.DisplayMember = "zlecr_nazwa";
            cbOptTyp.DataSource = tablica2;

            SqlDataAdapter adapt3 = new SqlDataAdapter(sqlzap3, cnn);

            DataTable tablica3 = new DataTable();
            adapt3.Fill(tablica3);
            cbOptWystawil.ValueMember = "id";
            cbOptWystawil.DisplayMember = "nazwa";
            cbOptWystawil.DataSource = tablica3;

            SqlDataAdapter adapt4 = new SqlDataAdapter(sqlzap4, cnn);
            adapt4.SelectCommand.Parameters.AddWithValue("@symbol", symbol);

            DataTable tablica4 = new DataTable();
            adapt4.Fill(tablica4);
            cbOptProwadzacy.ValueMember = "id";
            cbOptProwadzacy.DisplayMember = "nazwa";
            cbOptProwadzacy.DataSource = tablica4;

            SqlDataAdapter adapt6 = new SqlDataAdapter(sqlzap6, cnn);
            adapt6.SelectCommand.Parameters.AddWithValue("@symbol", symbol);
            adapt6.SelectCommand.Parameters.AddWithValue("@przeznaczenie", przeznaczenie);

            DataTable tablica6 = new DataTable();
            adapt6.Fill(tablica6);
            cbOptOddzial.ValueMember = "id";
            cbOptOddzial.DisplayMember = "nazwa";
            cbOptOddzial.DataSource = tablica6;

            cnn.Close();

            
        }





    }
}
