/*
 * Loads local application settings and rows of the database settings table into one form, and
 * writes edits back to both. On load, filtry binds the VAT and reservation-status combo boxes
 * first, so the saved ids assigned to SelectedValue afterwards can match an item. Then the grid
 * dgvKH is filled with settings rows filtered by the public field tryb and by whether the
 * connection string contains the online server name. Grid rows are edited one at a time through
 * double-click and btPopraw; the other controls are saved together by btZapiszInne. Link handlers
 * run maintenance: relinking orders to documents, clearing and rebuilding tables, registry
 * changes, copying vehicles and dropping every program table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32;


namespace Program
{
    public partial class Ustawienia : Form
    {
       
        /// <summary>
        /// Connection string read once when the form is constructed; the handlers below open a
        /// fresh SqlConnection with it each time, while filtry reads the setting directly.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Mode set by the caller before the form loads. "RODO" limits the grid to rows whose Opis
        /// starts with RODO, and "JPK" swaps in a query for ids 190001–190099. Both hide three
        /// maintenance links and block tabPage2. Only the empty value lets the Ctrl+G key in
        /// Ustawienia_KeyUp reveal the destructive links.
        /// </summary>
        public string tryb = "";
       

        /// <summary>
        /// Only builds the designer controls; all data loading waits for Ustawienia_Load.
        /// </summary>
        public Ustawienia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every control from stored values. button3_Click calls it again on an already
        /// filled form: the grid simply gets a new DataSource, and unsaved edits in the controls
        /// are replaced.
        /// </summary>
        private void Ustawienia_Load(object sender, EventArgs e)
        {
            // Must run before the SelectedValue assignments below, because a combo box can only
            // select by value once its DataSource and ValueMember are set.
            filtry();

            nrSmsTimeout.Value = Properties.Settings.Default.SmsTimeOut;
            nrSmsPause.Value = Properties.Settings.Default.SmsPause;
            nrTowaryMax.Value = Properties.Settings.Default.MaxWierszyTowary;
            nrPojazdyMax.Value = Properties.Settings.Default.MaxWierszyPojazdy;
            nrKlienciMax.Value = Properties.Settings.Default.MaxWierszyKlienci;
            nrRbg.Value = Properties.Settings.Default.minimalnaRbg;
            chRbgUslugi.Checked = Properties.Settings.Default.minimalnaRbgTylkoUslugi;
            nrMarza.Value = Properties.Settings.Default.minimalnaMarza;

            // Assigning a NumericUpDown a value outside its Minimum–Maximum range throws
            // ArgumentOutOfRangeException, so these three are guarded and fall back to 90 days, 3
            // documents and value 0.
            try
            {
                nrVipDni.Value = Properties.Settings.Default.VipDni;
                nrVipZlecen.Value = Properties.Settings.Default.VipDokumentow;
                nrVipWartosc.Value = Properties.Settings.Default.VipWartosc;
            }
            catch
            {
                nrVipDni.Value = 90;
                nrVipZlecen.Value = 3;
                nrVipWartosc.Value = 0;
                }

            chPublikujNaWwwZlecenia.Checked = Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp;

            //dane
            try
            {
                // The saved VAT id is a string setting; it is converted to int before matching
                // against the ValueMember column. A non-numeric or empty string throws
                // FormatException and the combo keeps the default that filtry chose.
                cbVat.SelectedValue = Convert.ToInt32(Properties.Settings.Default.vatMaterialwUsluge);
            }
            catch { }
            try {
                cbVatWypozyczalnia.SelectedValue = Convert.ToInt32(Properties.Settings.Default.vatWypozyczalnia);
            }
            catch { }
            try
            {
                // The catch supplies "osobno" only when the read or assignment throws, not when
                // the stored text is merely blank.
                cbDoliczanieWypozyczalnia.Text = Properties.Settings.Default.wypoDoliczanie;
            }
            catch { 
                cbDoliczanieWypozyczalnia.Text="osobno";
                }
            try
            {
                cbMaterialyObsluga.Text = Properties.Settings.Default.programAktualizajaMaterialow;
            }
            catch { 
                cbMaterialyObsluga.Text= "(++) Zawsze";
                }
            try
            {
                // Status ids are int settings matched against the rezs_id column loaded in filtry;
                // a stored 0 selects the ' Wybierz' row that filtry prepends.
                cbStatusWypPoDodaniu.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoDodaniu;
            }
            catch { }
            try
            {
                cbStatusWypPoUmowa.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoUmowa;
            }
            catch { }
            try
            {
                cbStatusWypPoSprzedaz.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoSprzedaz;
            }
            catch { }
            try
            {
                cbStatusWypPoPowielenie.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoPowielaniu;
            }
            catch { }
            chAutoArchiwizacja.Checked = Properties.Settings.Default.autoArchiwizacja;

           

            // The link wording follows the selected purpose; liKopiujPojazdy_LinkClicked branches
            // on the same setting when it builds its command.
            if(Properties.Settings.Default.programWybranyPrzeznaczenie=="Urządzenia"){
                liKopiujPojazdy.Text = "Kopiuj urządzenia z SerwisGT (nadpisz istniejące)";
            }
           

           // The grid query is assembled by replacing two text placeholders, {online} and {rodo};
           // only @przeznaczenie is a real parameter. Rows whose us_przeznaczenie is NULL are
           // shown for every purpose.
           SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                string tekst = "SELECT  [us_id] id,[us_1opis] Opis,[us_wartosc1] Wartość,[us_wartosc2]W2,[us_wartosc3]W3,[us_wartosc4]W4,[us_del]DEL FROM [zenvodor_wyp_ustawienia] where us_del=0 and (us_przeznaczenie like '%' + @przeznaczenie + '%' or us_przeznaczenie is null) {online} {rodo} order by us_id";

                // When the connection string contains the online server name, ids 9000–9909 are
                // hidden as well. Ids 90080 and 90081 are excluded in both branches; btZapiszInne
                // writes those rows from the four status combo boxes instead of through the grid.
                if (polacz.Contains(Properties.Settings.Default.sqlSerwerOnline))
                {
                    tekst = tekst.Replace("{online}", "and us_id not between 9000 and 9909 and us_id not in (90080,90081) ");
                }
                else
                {
                    tekst = tekst.Replace("{online}", " and us_id not in (90080,90081) ");
                }

                // Normal mode hides rows whose Opis starts with RODO; RODO mode shows only those
                // rows.
                string zap = " and us_1opis not like 'RODO%' ";
                if (tryb == "RODO")
                {
                    zap = " and us_1opis like 'RODO%'";

                }
                tekst = tekst.Replace("{rodo}", zap);

                // JPK mode discards the whole assembled query, including the purpose, online and
                // RODO filters. The @przeznaczenie parameter is still added below and simply goes
                // unreferenced.
                if (tryb == "JPK") //pod kątem raportu JPK likwidacji sprzety
                {
                    tekst = "SELECT  [us_id] id,[us_1opis] Opis,[us_wartosc1] Wartość,[us_wartosc2]W2,[us_wartosc3]W3,[us_wartosc4]W4,[us_del]DEL FROM [zenvodor_wyp_ustawienia] where us_del=0 and us_id between 190001 and 190099  order by us_id";

                }

                SqlDataAdapter mySqlCommand2 = new SqlDataAdapter(tekst, conn);
                // A null value would leave the parameter unsupplied and the query would fail, so
                // ?? substitutes an empty string.
                mySqlCommand2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable tabela = new DataTable();
                mySqlCommand2.Fill(tabela);
                conn.Close();

            dgvKH.RowHeadersVisible = false;

            dgvKH.DataSource = tabela;
            // Only Opis and Wartość stay visible, with wrapping. The id column stays in the bound
            // table although hidden, because btPopraw_Click reads it to address the update.
            foreach (DataGridViewColumn d in dgvKH.Columns)
            {
                if (d.Name == "id" || d.Name == "W2" || d.Name == "W3" || d.Name == "W4" || d.Name == "DEL")
                {
                    d.Visible = false;
                }
                if (d.Name == "Opis" || d.Name == "Wartość")
                {
                    d.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                }
                if (d.Name == "Stan")
                {
                    d.DefaultCellStyle.Format = "n3";
                    d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            // TabelaUstawienia holds column widths separated by ';' in column-index order, as
            // written by label6_Click, e.g. "100;250;300;100;100;100;100". Widths are applied in
            // order until the first entry that is missing, not a short integer, or rejected by the
            // column; the loop then stops and the remaining columns keep their default widths.
            string[] s = Properties.Settings.Default.TabelaUstawienia.Split(';');
            foreach (DataGridViewColumn d in dgvKH.Columns)
            {
                try
                {
                    d.Width = (int)Convert.ToInt16(s[d.Index]);
                }
                catch { break; }

            }
            // Rows grow in height to fit the wrapped Opis and Wartość text configured above.
            dgvKH.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;


            // These two modes hide the maintenance links; tabControl1_Selecting also keeps
            // tabPage2 closed in them.
            if (tryb == "RODO" || tryb=="JPK")
            {
                Powiazania.Visible=false;
                liDataRejestr.Visible=false;
                liHigiena.Visible=false;



            }
        }

        /// <summary>
        /// Binds cbVat and cbVatWypozyczalnia to the VAT list of whichever integration mode
        /// programWspolpraca names, and the four reservation-status combos to one status list. Each
        /// VAT query returns vat_id, vat_Symbol and stawka, so the same bindings serve every mode,
        /// and any other mode disables the combo. conn.Close after each fill does not break the
        /// next one, because SqlDataAdapter.Fill opens a closed connection itself and closes it
        /// again. Columns["vat_id"] also finds a column named vat_Id, since DataColumnCollection
        /// falls back to a case-insensitive name match.
        /// </summary>
        void filtry()
        {

            

            //vat
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            conn.Open();

            string tekst7 = "";
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // stawka is computed as (100 + vat_Stawka)/100 with '.' replaced by ','; only
                // vat_Symbol and vat_id are bound to the combo.
                tekst7 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from zenvodor_wyp__sl_vat where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVat.DataSource = ds7.Tables[0];
                cbVat.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                // Binding selects the first row; if its text lacks "23" the code sets Text to
                // "23", and if that throws it tries "23%". Ustawienia_Load overwrites this default
                // when the saved VAT id matches an item.
                try
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23"; }

                }
                catch
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23%"; }
                }
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                tekst7 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from sl_StawkaVAT where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVat.DataSource = ds7.Tables[0];
                cbVat.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                try
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23"; }

                }
                catch
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23%"; }
                }
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                // vat_Id is passed through varbinary(36) and back to int, so this mode also yields
                // an int vat_id column. left(..., 4) keeps only the first four characters of the
                // computed stawka text.
                tekst7 = "SELECT Convert(int, Convert(varbinary(36), [Id])) vat_id,[Symbol] vat_Symbol,left( REPLACE( convert (varchar(30),(((100*[Stawka])+100))/100,1),'.',','),4)  stawka  FROM [ModelDanychContainer].[StawkiVat] order by [NumerPorzadkowy] ";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVat.DataSource = ds7.Tables[0];
                cbVat.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                try
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23"; }

                }
                catch
                {
                    if (!(cbVat.Text.Contains("23"))) { cbVat.Text = "23%"; }
                }
            }
            else { cbVat.Enabled = false; }

            // Second pass gives cbVatWypozyczalnia a DataSet of its own. Two combo boxes bound to
            // one DataTable would share one CurrencyManager, and selecting in one would move the
            // other.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                tekst7 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from zenvodor_wyp__sl_vat where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVatWypozyczalnia.DataSource = ds7.Tables[0];
                cbVatWypozyczalnia.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVatWypozyczalnia.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                try
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23"; }

                }
                catch
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23%"; }
                }
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                tekst7 = "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from sl_StawkaVAT where vat_CzyWidoczna=1 order by vat_PozDomyslna";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVatWypozyczalnia.DataSource = ds7.Tables[0];
                cbVatWypozyczalnia.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVatWypozyczalnia.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                // In this mode the combo is filled but disabled, so the saved rate is shown but
                // cannot be changed; the next mode does the same, and only the first mode leaves
                // it editable.
                cbVatWypozyczalnia.Enabled = false;
                try
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23"; }

                }
                catch
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23%"; }
                }
            }
            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                tekst7 = "SELECT Convert(int, Convert(varbinary(36), [Id])) vat_id,[Symbol] vat_Symbol,left( REPLACE( convert (varchar(30),(((100*[Stawka])+100))/100,1),'.',','),4)  stawka  FROM [ModelDanychContainer].[StawkiVat] order by [NumerPorzadkowy] ";
                SqlDataAdapter mySqlCommand7 = new SqlDataAdapter(tekst7, conn);

                DataSet ds7 = new DataSet();
                mySqlCommand7.Fill(ds7);

                conn.Close();
                cbVatWypozyczalnia.DataSource = ds7.Tables[0];
                cbVatWypozyczalnia.DisplayMember = ds7.Tables[0].Columns["vat_Symbol"].ToString();
                cbVatWypozyczalnia.ValueMember = ds7.Tables[0].Columns["vat_id"].ToString();
                cbVatWypozyczalnia.Enabled = false;
                try
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23"; }

                }
                catch
                {
                    if (!(cbVatWypozyczalnia.Text.Contains("23"))) { cbVatWypozyczalnia.Text = "23%"; }
                }
            }
            else { cbVatWypozyczalnia.Enabled = false; }

            //Statusy

            try
            {
                // A row with id 0, name ' Wybierz' and order -9999 is prepended so it sorts first
                // and gives every status combo a "none chosen" entry. Only statuses of the current
                // purpose are listed, so an id saved under another purpose finds no matching item.
                string etrr = "select 0 rezs_id, ' Wybierz' rezs_nazwa, -9999 rezs_kolejnosc union all select rezs_id, rezs_nazwa, rezs_kolejnosc from zenvodor_wyp__sl_rezstatus where rezs_nazwa<>'' and rezs_del=0 and rezs_przeznaczenie=@przeznaczenie  order by rezs_kolejnosc, rezs_nazwa";
                SqlDataAdapter mySqlCommand = new SqlDataAdapter(etrr, conn);
                mySqlCommand.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataSet ds = new DataSet();
                mySqlCommand.Fill(ds);
                conn.Close();
                cbStatusWypPoDodaniu.DataSource = ds.Tables[0];
                cbStatusWypPoDodaniu.DisplayMember = ds.Tables[0].Columns["rezs_nazwa"].ToString();
                cbStatusWypPoDodaniu.ValueMember = ds.Tables[0].Columns["rezs_id"].ToString();

                // Each further combo is bound to its own Copy() of the table, so the four
                // selections move independently instead of sharing one current position.
                cbStatusWypPoUmowa.DataSource = ds.Tables[0].Copy();
                cbStatusWypPoUmowa.DisplayMember = ds.Tables[0].Columns["rezs_nazwa"].ToString();
                cbStatusWypPoUmowa.ValueMember = ds.Tables[0].Columns["rezs_id"].ToString();

                cbStatusWypPoSprzedaz.DataSource = ds.Tables[0].Copy();
                cbStatusWypPoSprzedaz.DisplayMember = ds.Tables[0].Columns["rezs_nazwa"].ToString();
                cbStatusWypPoSprzedaz.ValueMember = ds.Tables[0].Columns["rezs_id"].ToString();

                cbStatusWypPoPowielenie.DataSource = ds.Tables[0].Copy();
                cbStatusWypPoPowielenie.DisplayMember = ds.Tables[0].Columns["rezs_nazwa"].ToString();
                cbStatusWypPoPowielenie.ValueMember = ds.Tables[0].Columns["rezs_id"].ToString();
            }
            catch { }

        }

        

       


     

        /// <summary>
        /// Reloads the form by calling the load handler with null arguments, which it never reads.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Ustawienia_Load(null, null);


        }

        private void button1_Click(object sender, EventArgs e)
        {




        }

        /// <summary>
        /// Stores the grid column widths as ';'-separated text in index order, the format
        /// Ustawienia_Load reads back. Hidden columns are included, so every index still lines up.
        /// With fewer than two columns, e.g. before the grid is bound, nothing is written and an
        /// earlier layout survives.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            if (dgvKH.Columns.Count < 2)
            {
                return;
            }
            try
            {
                string warto = ""; 
                foreach (DataGridViewColumn s in dgvKH.Columns)
                {
                    {
                        warto += s.Width.ToString() + ";";
                    }
                }
 

                


                // Drops the trailing separator: widths 100, 250 and 300 give "100;250;300".
                warto = warto.TrimEnd(';');
                Properties.Settings.Default.TabelaUstawienia=warto;
                Properties.Settings.Default.Save();
            }
            catch {  }
            
        }

        /// <summary>
        /// ResizeEnd fires when the user finishes moving as well as resizing, so the size is stored
        /// and saved after either.
        /// </summary>
        private void Ustawinia_ResizeEnd(object sender, EventArgs e)
        {
            Properties.Settings.Default.OknoUstawienia = this.Size;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// A single click ends an edit started by double-click: the editor is cleared and locked.
        /// btPopraw_Click also calls this with null arguments, which are not read.
        /// </summary>
        private void dgvKH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            btPopraw.Enabled = false;
            textBox1.Enabled = false;
            textBox1.Text = "";
        }

        /// <summary>
        /// Opens the current row's Wartość for editing in textBox1; a DBNull cell turns into ""
        /// through ToString.
        /// </summary>
        private void dgvKH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btPopraw.Enabled = true;
            textBox1.Enabled = true;
            textBox1.Text = dgvKH.CurrentRow.Cells["Wartość"].Value.ToString();
            // Rows whose Opis contains "SMS Serwis zlecenie Status" get a help box listing the
            // placeholder texts accepted in that value; all other rows hide and clear it.
            if (dgvKH.CurrentRow.Cells["Opis"].Value.ToString().Contains("SMS Serwis zlecenie Status"))
            {

                textPomoc.Visible = true;
                textPomoc.Text = "Pomoc:\r\ndostępne AUTOTEKSTY:\r\n{wartoscbrutto} \r\n{wystawil}\r\n{zalogowany}\r\n{prowadzacy}\r\n{nrzlecenia}\r\n{PW1}\r\n{PW2}\r\n{PW3}\r\n{PW4}\r\n{PW5}\r\n{PW6}\r\n-- PW1-6 - pola własne od 1 do 6 zlecenia";
            }
            else
            {
                textPomoc.Visible = false;
                textPomoc.Text = "";
            }
        }

        /// <summary>
        /// Writes the trimmed textBox1 text into us_wartosc1 of the row addressed by the hidden id
        /// cell, then copies textBox1 into the grid cell and locks the editor. The grid changes
        /// only after ExecuteNonQuery returns; on any exception nothing is shown, the cell keeps
        /// its old value and the editor stays open.
        /// </summary>
        private void btPopraw_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
             
                try
                {
                    string tekst = " update zenvodor_wyp_ustawienia set us_wartosc1 = @wartosc where us_id=@id";
                    SqlCommand mySqlCommand = new SqlCommand(tekst, conn);
                    mySqlCommand.Parameters.AddWithValue("@wartosc", textBox1.Text.Trim());
                    mySqlCommand.Parameters.AddWithValue("@id", dgvKH.CurrentRow.Cells["id"].Value);
                    mySqlCommand.ExecuteNonQuery();
                    dgvKH.CurrentRow.Cells["Wartość"].Value = textBox1.Text;
                    dgvKH_CellClick(null, null);
                    
                }
                catch
                { }


                conn.Close();
        }

        /// <summary>
        /// Relinks rows of the SerZlecenia table to documents with a batch of two statements. The
        /// first clears zl_dokid and zl_doknrpelny on every row whose zl_dokid is not '-1' or '-3'.
        /// The second sets them from the document whose subtitle is 'Zlecenie: ' plus the row id,
        /// e.g. id 57 matches 'Zlecenie: 57'. The count shown is ExecuteNonQuery's total of rows
        /// affected by both statements.
        /// </summary>
        private void Powiazania_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();

            try
            {
                string dodRek = " update zenvodor_wyp_SerZlecenia set zl_dokid = null ,zl_doknrpelny ='' where zl_dokid <> '-1' and zl_dokid <> '-3' update zenvodor_wyp_SerZlecenia set zl_dokid = dok_id ,zl_doknrpelny = dok_NrPelny from dok__Dokument where dok_Podtytul = 'Zlecenie: '+convert(varchar(18),zl_id) ";
                // The integration mode picks the document table. The third variant matches on
                // dok_doDokId = zl_id and sets only zl_dokid, so zl_doknrpelny stays empty after
                // the clear.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    dodRek = " update zenvodor_wyp_SerZlecenia set zl_dokid = null ,zl_doknrpelny =''  where zl_dokid <> '-1'  and zl_dokid <> '-3'  update zenvodor_wyp_SerZlecenia set zl_dokid = id ,zl_doknrpelny = NumerWewnetrzny_PelnaSygnatura from [ModelDanychContainer].[Dokumenty] where Podtytul = 'Zlecenie: '+convert(varchar(18),zl_id) ";

                }
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    dodRek = " update zenvodor_wyp_SerZlecenia set zl_dokid = null ,zl_doknrpelny ='' where zl_dokid <> '-1' and zl_dokid <> '-3' update zenvodor_wyp_SerZlecenia set zl_dokid =  dok_id from zenvodor_wyp_dokumenty where dok_doDokId=zl_id  ";

                }

                SqlCommand mySqlCommand = new SqlCommand(dodRek, conn);
                int p =mySqlCommand.ExecuteNonQuery();
                MessageBox.Show("Wykonano: "+p.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            conn.Close();
        }

        private void liKopiujPojazdy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show("Uwaga!!!\r\nOperacja nieodwracalna - usuwasz wszystkie pojazdy i/lub urządzenia!!!\r\n", "UWAGA KASOWANIE DANYCH", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {

                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();

                    string dodRek = "";
                    if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                    {


                        dodRek = rDodajPojazdy.Text.Replace("@przeznaczenie@", Properties.Settings.Default.programWybranyPrzeznaczenie);
                    }
                    else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                    {

                        // For "Urządzenia" the words "Osobowy" and "Sedan" are also removed from
                        // the command text before it runs.
                        dodRek = rDodajPojazdy.Text.Replace("@przeznaczenie@", Properties.Settings.Default.programWybranyPrzeznaczenie).Replace("Osobowy", "").Replace("Sedan", "");
                    }

                    SqlCommand mySqlCommand = new SqlCommand(dodRek, conn);
                    // CommandTimeout is in seconds, so 30000 allows a little over eight hours.
                    mySqlCommand.CommandTimeout = 30000;
                    int j = mySqlCommand.ExecuteNonQuery();
                    conn.Close();
                    // The reported count is half the affected rows: 12 affected rows are shown as
                    // 6 records.
                    MessageBox.Show("Skopiowano " + (j / 2).ToString() + " rekordów");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs a fixed series of maintenance steps, each on its own connection and each statement
        /// in its own try, so a failing statement does not stop the later ones. The steps are a
        /// registry value, clearing three tables, deleting orphaned read-marks, resetting one
        /// colour, rebuilding the materials table without duplicate rows, and resetting one window
        /// setting.
        /// </summary>
        private void liHigiena_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //rejestry
            try
            {
                // CreateSubKey opens the key when it already exists, so running this again
                // overwrites the Program.exe value shown.
                RegistryKey key1 = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                key1.SetValue(@"Program.exe", 0x2AF9, RegistryValueKind.DWord);
                key1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd rejestr: Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION\\Program.exe, 11001");
            }


            //obsługa zdalna
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
           
            // The command is built in every mode, but the delete only runs in the first
            // integration mode.
            SqlCommand mySqlCommand = new SqlCommand(" delete from  [zenvodor_wyp_dyspozycje] ", conn);
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    mySqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex) { MessageBox.Show("Błąd: Dyspozycje"); }
            conn.Close();




			//zsygnalizowane

            conn = new SqlConnection(polacz);
            conn.Open();
            
             // Cleared in every mode; errors are ignored without a message.
             mySqlCommand = new SqlCommand(" delete from  [zenvodor_wyp_zdok]", conn);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch { }
            conn.Close();






            conn = new SqlConnection(polacz);
            conn.Open();
          
            // Cleared in every mode as well; errors are ignored without a message.
            mySqlCommand = new SqlCommand(" delete from  [zenvodor_wyp_zst]", conn);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch { }
            conn.Close();
           //Duplikaty
			  conn = new SqlConnection(polacz);
            conn.Open();
            
             // Deletes read-marks whose powo_powId no longer exists among pow_id values. With NOT
             // IN, a single NULL pow_id makes the condition match no rows, so nothing is deleted.
             mySqlCommand = new SqlCommand(" delete from  [zenvodor_wyp_powiadomieniaOdczytane] where powo_powId not in (select pow_id from zenvodor_wyp_powiadomienia) ", conn);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch { }
            conn.Close();
           
			   conn = new SqlConnection(polacz);
            conn.Open();
            
            // Sets the RGB columns of the subtype named 'Brak' with symbol 'B' to 255, 255, 255.
            mySqlCommand = new SqlCommand(" update [zenvodor_wyp__sl_zlecRodzajPod] set zlecrp_kR='255',zlecrp_kG='255',zlecrp_kB='255' where zlecrp_nazwa ='Brak' and zlecrp_symbol = 'B' ", conn);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show("Błąd: Kolor podtyp brak"); }
            conn.Close();
           
			   conn = new SqlConnection(polacz);
            conn.Open();
           
                // Removes duplicate rows by a round trip through a copy: the copy is recreated
                // with SELECT DISTINCT *, then the original is dropped and recreated from it with
                // SELECT INTO. SELECT INTO creates plain tables, so indexes, keys and defaults of
                // the original do not carry over. Runs only in the first integration mode.
                mySqlCommand = new SqlCommand(" if object_id('zenvodor_wyp_zzKopiaDokumentyPozycjeMaterialy') is not null DROP TABLE zenvodor_wyp_zzKopiaDokumentyPozycjeMaterialy \r\nselect distinct * into zenvodor_wyp_zzKopiaDokumentyPozycjeMaterialy  from zenvodor_wyp_dokumentyPozycjeMaterialy\r\n\r\nif object_id('zenvodor_wyp_DokumentyPozycjeMaterialy') is not null DROP TABLE zenvodor_wyp_DokumentyPozycjeMaterialy \r\nselect distinct * into zenvodor_wyp_DokumentyPozycjeMaterialy  from zenvodor_wyp_zzKopiaDokumentyPozycjeMaterialy\r\n", conn);
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    mySqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex) { MessageBox.Show("Błąd: Duplikaty DokumentyPozycjeMaterialy"); }


            conn.Close();

            // unieważnij ustawienie okna z wypozyczalni - nie podglądaj
            Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc = 140;
            // Persists the lower-panel height, reset to 140 just above, together with any other
            // pending setting changes.
            Properties.Settings.Default.Save();


            MessageBox.Show("Wykonano. Uruchom ponownie program.");
        }

        /// <summary>
        /// Lists every table whose name matches the program's prefix pattern, where each underscore
        /// in LIKE also matches any single character. It shows the count and names, and after two
        /// confirmations drops the tables one at a time and exits. The second dialog asks whether
        /// to abandon and defaults to Yes, so only an explicit No proceeds. A failing drop throws
        /// out of the loop, and tables dropped before it stay dropped.
        /// </summary>
        private void liUsunTabele_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();

            SqlDataAdapter mySqlCommand = new SqlDataAdapter(" SELECT Name FROM sys.tables WHERE NAME LIKE 'zenvodor_wyp_%' ", conn);
            DataTable tabela = new DataTable();
            mySqlCommand.Fill(tabela);

            string tabele = "";
            foreach (DataRow t in tabela.Rows)
            {
                // Names are joined as "a, b, " with a trailing separator; the text is used only in
                // the first confirmation.
                tabele += t[0].ToString() + ", ";
            }


            conn.Close();

            if (MessageBox.Show("Uwaga!!!\r\nOperacja nieodwracalna - usuwasz wszystkie dane programu ilość tabel do skasowania: " + tabela.Rows.Count.ToString() + "\r\n" + tabele, "UWAGA KASOWANIE DANYCH", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (MessageBox.Show("Uwaga!!!\r\nOperacja nieodwracalna - usuwasz wszystkie\r\n\r\n Zaniechać operacji", "UWAGA KASOWANIE DANYCH", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    conn.Open();
                    int i = 0;
                    foreach (DataRow t in tabela.Rows)
                    {

                        // The name is wrapped in brackets with each ']' doubled, so a name
                        // containing ']' is still quoted as one identifier.
                        SqlCommand mySqlCommand2 = new SqlCommand(" drop table [" + t[0].ToString().Replace("]", "]]") + "]", conn);
                        mySqlCommand2.ExecuteNonQuery();

                        i++;
                    }

                    conn.Close();
                    MessageBox.Show("Skasowano tabele pozostaje wyjść z programu. Do zobaczenie w nowej bazie.");
                    Application.Exit();
                }
            }
        }

   

        /// <summary>
        /// Ctrl+G, whose KeyData text is "G, Control", reveals the two destructive links and sets
        /// programFreeWersja to "ok" in memory, only while tryb is empty. Nothing saves it here; it
        /// persists only if a later Settings.Save runs, as several handlers in this form do.
        /// </summary>
        private void Ustawienia_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "G, Control")
            {
                if (tryb == "")
                {
                    liUsunTabele.Visible = true;
                    liKopiujPojazdy.Visible = true;
                    Properties.Settings.Default.programFreeWersja = "ok";
                }
            }

        }

        /// <summary>
        /// Writes three current-user regional values: short date yyyy-MM-dd, a non-breaking space
        /// as the currency thousands separator, and a comma as the currency decimal separator. Each
        /// write has its own try, so one failure does not skip the others; the final message asks
        /// for a restart in every case.
        /// </summary>
        private void liDataRejestr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            //rejestr regionalne 
            try
            {

                Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sShortDate", "yyyy-MM-dd", RegistryValueKind.String);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Błąd rejestr \r\ndata yyyy-MM-dd:" + ex.Message);
            }

            try
            {

                Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sMonThousandSep", "\u00A0", RegistryValueKind.String);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Błąd rejestr \r\nseparator:" + ex.Message);
            }
            try
            {

                Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sMonDecimalSep", ",", RegistryValueKind.String);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Błąd rejestr \r\nprzecinek:" + ex.Message);
            }

            MessageBox.Show("Uruchom ponownie program.");
        }

        /// <summary>
        /// Saves the remaining controls in two places: a batch of updates to fixed us_id rows of
        /// the settings table, then the local settings. The batch runs first; if it or any later
        /// conversion throws, the catch shows the error, the local settings are not saved, and the
        /// "Zapisano" message still follows.
        /// </summary>
        private void btZapiszInne_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();

            try
            {
                //tabela
                string zapytanie = " update zenvodor_wyp_ustawienia set us_wartosc1 = '" + ((int)nrVipDni.Value).ToString().Trim().Replace("'", "''") + "',us_wartosc2 = '" + ((int)nrVipZlecen.Value).ToString().Trim().Replace("'", "''") + "',us_wartosc3 = '" + ((int)nrVipWartosc.Value).ToString().Trim().Replace("'", "''") + "' where us_id=90040";
                // Row map of this batch: 90040 holds nrVipDni, nrVipZlecen and nrVipWartosc in
                // W1–W3, 90050 the material handling text, 90060 and 90061 the two VAT ids, 90062
                // the adding mode, 90070 the publishing flag, 90063 nrRbg with chRbgUslugi, 90064
                // nrMarza.
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = @materialy where us_id=90050";
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '"+cbVat.SelectedValue.ToString()+"' where us_id=90060";
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '" + cbVatWypozyczalnia.SelectedValue.ToString() + "' where us_id=90061";
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = @doliczanie where us_id=90062";
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '" + chPublikujNaWwwZlecenia.Checked.ToString() + "' where us_id=90070";
                // ToString("n0") rounds to a whole number with group separators; removing U+00A0
                // strips the separator in cultures that group with a non-breaking space, e.g.
                // 1234.6 becomes "1 235" and then "1235".
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '"+nrRbg.Value.ToString("n0").Replace("\u00A0","")+"',us_wartosc2='"+ chRbgUslugi.Checked.ToString() +"'  where us_id=90063";
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '"+nrMarza.Value.ToString("n0").Replace("\u00A0","")+"' where us_id=90064";
                // The four statuses go to rows 90080 and 90081, but only where us_przeznaczenie
                // equals the current purpose; this is why the grid query always leaves those ids
                // out.
                zapytanie += " update zenvodor_wyp_ustawienia set us_wartosc1 = '" + cbStatusWypPoDodaniu.SelectedValue.ToString() + "', us_wartosc2 = '" + cbStatusWypPoUmowa.SelectedValue.ToString() + "', us_wartosc3 = '" + cbStatusWypPoSprzedaz.SelectedValue.ToString() + "', us_wartosc4 = '" + cbStatusWypPoPowielenie.SelectedValue.ToString() + "' where us_przeznaczenie = @przeznaczenie and (us_id=90080 or us_id=90081)  ";
               SqlCommand mySqlCommand = new SqlCommand(zapytanie, conn);
               mySqlCommand.Parameters.AddWithValue("@materialy", cbMaterialyObsluga.Text);
               mySqlCommand.Parameters.AddWithValue("@doliczanie", cbDoliczanieWypozyczalnia.Text.ToString());
               mySqlCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
               mySqlCommand.ExecuteNonQuery();
                
                //ustawienia
               Properties.Settings.Default.VipDni =(int) nrVipDni.Value;
                Properties.Settings.Default.VipDokumentow = (int)nrVipZlecen.Value;
                Properties.Settings.Default.VipWartosc = (int)nrVipWartosc.Value;
                Properties.Settings.Default.programAktualizajaMaterialow = cbMaterialyObsluga.Text;
                Properties.Settings.Default.vatMaterialwUsluge = cbVat.SelectedValue.ToString();
                Properties.Settings.Default.vatWypozyczalnia = cbVatWypozyczalnia.SelectedValue.ToString();
                Properties.Settings.Default.wypoDoliczanie = cbDoliczanieWypozyczalnia.Text.ToString();
                Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = chPublikujNaWwwZlecenia.Checked;
                // Convert.ToInt16 rounds the decimal value and throws OverflowException above
                // 32767, which also ends in the catch before Save.
                Properties.Settings.Default.SmsTimeOut = Convert.ToInt16(nrSmsTimeout.Value);
                Properties.Settings.Default.SmsPause = Convert.ToInt16(nrSmsPause.Value);
                Properties.Settings.Default.autoArchiwizacja = chAutoArchiwizacja.Checked;
                Properties.Settings.Default.MaxWierszyTowary = Convert.ToInt32(nrTowaryMax.Value);
                Properties.Settings.Default.MaxWierszyPojazdy = Convert.ToInt32(nrPojazdyMax.Value);
                Properties.Settings.Default.MaxWierszyKlienci = Convert.ToInt32(nrKlienciMax.Value);
                Properties.Settings.Default.minimalnaRbg = Convert.ToInt16(nrRbg.Value);
                Properties.Settings.Default.minimalnaRbgTylkoUslugi = chRbgUslugi.Checked;
                Properties.Settings.Default.minimalnaMarza = Convert.ToInt16(nrMarza.Value);

                // The unboxing casts require SelectedValue to be an int, which holds for the
                // rezs_id values loaded in filtry, including the placeholder 0.
                Properties.Settings.Default.rezerwacjeStatusPoDodaniu = (int)cbStatusWypPoDodaniu.SelectedValue;
                Properties.Settings.Default.rezerwacjeStatusPoUmowa = (int)cbStatusWypPoUmowa.SelectedValue;
                Properties.Settings.Default.rezerwacjeStatusPoSprzedaz = (int)cbStatusWypPoSprzedaz.SelectedValue;
                Properties.Settings.Default.rezerwacjeStatusPoPowielaniu = (int)cbStatusWypPoPowielenie.SelectedValue;

                Properties.Settings.Default.Save();

            

            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd inne: " + ex.Message);
            }
            conn.Close();
            MessageBox.Show("Zapisano. Uruchom ponownie program.");
        }

        /// <summary>
        /// Blocks switching to tabPage2 in RODO and JPK modes; every other tab opens normally.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if(e.TabPage == tabPage2 && (tryb=="RODO" || tryb=="JPK")){

                e.Cancel=true;
            }
            
        }



        
      

       
     

       

      

     
        
       
    }
}
