/*
 * Edits one calendar entry, a row of zenvodor_wyp_SerKalendarz keyed by zlk_id, in a modal form.
 * Load binds the lookup combos through filtry; when dodawanie is false it then reads the row for
 * rez_nr into the hidden grid dgvNaglowek and copies its cells into the controls, with wczytuje
 * set so change handlers leave those values alone. The hidden text boxes textKhId, textZkId and
 * textDokId hold the linked kh_id, order id and sales id, with "0" meaning none; podlaczFV reads
 * the two document ids and fills the order and sales grids, and btZk_Click, btSprzedaz_Click and
 * cbZkWybierz_SelectedIndexChanged change those ids and call it again. btZapisz_Click refuses an
 * entry that overlaps another on the same station, then runs an INSERT or UPDATE built by filling
 * placeholders in the hidden template text of rGtInsert or rGtUpdate. The caller sets rez_nr,
 * rez_stanowiskoId, kolozWizytTimeZENVODOR and dodawanie before showing the form, because Load
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;




namespace Program
{
    public partial class TimeZENVODORWizytaAdd : Form
    {


        /// <summary>
        /// zlk_id of the entry being changed. It is concatenated into the load query, into the
        /// overlap check as "zlk_id &lt;&gt; rez_nr" so the entry never clashes with itself, and
        /// into the UPDATE's where clause. When adding, the default "0" only excludes an id of 0
        /// from the overlap check.
        /// </summary>
        public string rez_nr = "0";
        /// <summary>
        /// Station id that filtry preselects. The text is converted to the type of the combo's id
        /// column before matching, and "0" selects the " Wybierz" placeholder row, which
        /// btZapisz_Click refuses.
        /// </summary>
        public string rez_stanowiskoId = "0";
        /// <summary>
        /// Default entry colour. It is shown on load and used as the fallback when the stored RGB
        /// values, or the first order line's colour, cannot be read.
        /// </summary>
        public Color kolozWizytTimeZENVODOR;
        /// <summary>
        /// When true, the form inserts a new entry from the rGtInsert template. When false, Load
        /// reads the row for rez_nr and saving uses rGtUpdate.
        /// </summary>
        public bool dodawanie = true;
        /// <summary>
        /// Client picker shown by btOdbiorca_Click. It is replaced with a new instance after every
        /// ShowDialog, whatever the result.
        /// </summary>
        kontrahenci oknoKh = new kontrahenci();

        /// <summary>
        /// Connection string. Each method builds its own SqlConnection from it instead of sharing
        /// one.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// True while Load copies stored values into the controls. This stops
        /// cbStanowiska_SelectedIndexChanged from replacing the stored mechanic and
        /// cbOdebral_SelectedIndexChanged from replacing the stored phone and e-mail.
        /// textKhId_TextChanged does not check it, so the employee list still loads during that
        /// phase.
        /// </summary>
        bool wczytuje = false;
        ToolTip toolTip1 = new ToolTip();



        /// <summary>
        /// Only builds the controls. The public fields are read later in Load, so a caller may set
        /// them after construction and before ShowDialog.
        /// </summary>
        public TimeZENVODORWizytaAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. filtry must bind cbStanowiska before the edit branch sets its
        /// SelectedValue. The time lists are trimmed only after dtKalOdG and dtKalDoG hold the
        /// loaded times, so those times survive the trimming. podlaczFV and vip run last because
        /// they read the textZkId and textKhId values filled above.
        /// </summary>
        private void TimeZENVODORWizytaAdd_Load(object sender, EventArgs e)
        {

            // Defaults for a new entry; the edit branch below overwrites cbWizyta from the stored
            // row.
            cbSprzedaz.Text = "Paragon";
            cbWizyta.Text = "Rezerwacja";
            panelKolor.BackColor = kolozWizytTimeZENVODOR;
            // Restores the SMS template and the four checkbox options.
            // TimeZENVODORWizytaAdd_FormClosing writes the checkboxes back, and
            // lbZapiszSmsSzablon_Click writes the template.
            textWiadomosc.Text = Properties.Settings.Default.oknoKalendarzTimeZENVODORAddWiadomoscSMS;
            chTimeZENVODORAutomatOdbiorca.Checked = Properties.Settings.Default.oknoKalendarzTimeZENVODORAddSerwisAutomatOdbiorca;
            chKolorTowarAutomat.Checked = Properties.Settings.Default.oknoKalendarzTimeZENVODORKolorTowarAutomat;


            chTimeZENVODORSprzedazDrukuj.Checked = Properties.Settings.Default.oknoKalendarzTimeZENVODORSprzedazDrukuj;
            chTimeZENVODORZkDrukuj.Checked = Properties.Settings.Default.oknoKalendarzTimeZENVODORZkDrukuj;

           
            // filtry opens its own connection, so conn is closed again afterwards. The
            // SqlDataAdapter below reuses conn; its Fill opens a closed connection and closes it
            // again when done.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            filtry();
            conn.Close();


            if (dodawanie == false)
            {
                wczytuje = true;
                // Default query. It joins the entry to the vehicle, document, kh__Kontrahent and
                // address tables, and yields zk_id as 0 when no document is linked. Miasto is
                // postcode plus town. Ulica is street plus house number, with "/" and the flat
                // number added only when the flat is non-empty: house 5 flat 2 gives "… 5/2",
                // house 5 without a flat gives "… 5". The address join is an inner join, so a
                // payer with no matching address row yields no row.
                string select = " select *, isnull(dok_id,0) zk_id,  adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join zenvodor_wyp_dokumenty on dok_id=zlk_zlid left join kh__Kontrahent on kh_Id=zlk_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************'  where zlk_id=" + rez_nr;

                // The "sqlProgram" setting picks the query, and a later matching block replaces an
                // earlier one. For this value the query text comes from the hidden rich text box
                // rNaglowekWczytajNEXO, extended with " and zlk_id=…". That stored text must
                // therefore end in a where clause an and-condition can extend.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                  
                    select = rNaglowekWczytajNEXO.Text + " and  zlk_id="+ rez_nr;

                }


                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // Reads the payer from zenvodor_wyp__kontrahenci and aliases its columns to
                    // the adr_* names, so the cell reads below use the same names in every
                    // variant. This variant also adds zk_nr.
                    select = "  select  *,kh_nazwa adr_nazwa,kh_telefon adr_telefon,kh_nip adr_nip, isnull(dok_id,0) zk_id,dok_mnem+' '+dok_nrpelny zk_nr,  kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join zenvodor_wyp_dokumenty on dok_id=zlk_zlid left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid   where zlk_id=" + rez_nr;
                }

                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // No payer table is joined here. kh_id, kh_symbol and adr_nazwa come from
                    // copies kept on the entry row, and phone, NIP and address come back empty.
                    select = "  select  *,zlk_platnikid kh_id,zlk_kontrahentSymbol kh_symbol,zlk_kontrahentNazwa adr_nazwa,'' adr_telefon,'' adr_nip, isnull(dok_id,0) zk_id,dok_mnem+' '+dok_nrpelny zk_nr, '' Miasto,'' Ulica from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id left join zenvodor_wyp_dokumenty on dok_id=zlk_zlid where zlk_id=" + rez_nr;
                }

                // The result is bound to the hidden grid dgvNaglowek, and every value below is
                // read back through Rows[0] of that grid. With no row, Rows[0] throws, and nothing
                // in Load catches it.
                SqlDataAdapter adapter = new SqlDataAdapter(select, conn);
                DataTable tab = new DataTable();
                adapter.Fill(tab);
                dgvNaglowek.DataSource = tab;
                dgvNaglowek.Refresh();


                // Setting textKhId raises textKhId_TextChanged, which fills cbOdebral with the
                // payer's employees. That has to happen before the next line sets cbOdebral.Text,
                // so the stored name can match a list item.
                textKhId.Text = dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
                cbOdebral.Text = dgvNaglowek.Rows[0].Cells["zlk_odebral"].Value.ToString();
                lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].Value.ToString();
                lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].Value.ToString();
                lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miasto"].Value.ToString();
                lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].Value.ToString();
                lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].Value.ToString();
                textTelefon.Text = dgvNaglowek.Rows[0].Cells["adr_telefon"].Value.ToString();
                textZlTelefon.Text = dgvNaglowek.Rows[0].Cells["zlk_tel"].Value.ToString();
                textEmail.Text = dgvNaglowek.Rows[0].Cells["zlk_email"].Value.ToString();
                // "0" when no document is linked, because of isnull(dok_id,0). podlaczFV,
                // btZk_Click and btSprzedaz_Click all read "0" as none.
                textZkId.Text = dgvNaglowek.Rows[0].Cells["zk_id"].Value.ToString();


                // Any exception while reading zlk_typ falls back to "Rezerwacja". Selecting
                // "Zmiana" can raise cbWizyta_SelectedIndexChanged, which paints the panel silver.
                // The colour block below runs afterwards and replaces that with the stored colour
                // whenever the stored colour can be read.
                try
                {
                    cbWizyta.Text = dgvNaglowek.Rows[0].Cells["zlk_typ"].Value.ToString();

                }
                catch
                {
                    cbWizyta.Text = "Rezerwacja";
                }


                try
                {
                    // The colour is stored as three text values. An empty value (a null cell
                    // becomes "") fails Convert.ToInt16, and a number outside 0-255 fails
                    // Color.FromArgb; either case falls back to the default colour. Stored
                    // "255","128","0" gives Color.FromArgb(255,128,0).
                    panelKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kR"].Value.ToString()), Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kG"].Value.ToString()), Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kB"].Value.ToString()));
                }
                catch
                {
                    panelKolor.BackColor = kolozWizytTimeZENVODOR;
                }

                rZgloszenieKlienta.Text = dgvNaglowek.Rows[0].Cells["zlk_zgloszenieklienta"].Value.ToString();
                rOpisSerwisu.Text = dgvNaglowek.Rows[0].Cells["zlk_opisserwisu"].Value.ToString();

                // zlk_start is expected as a 12-digit yyyyMMddHHmm number, the form btZapisz_Click
                // writes. Dashes are dropped in case the text contains them, and the first eight
                // characters are parsed as the date with the invariant culture.
                dtKalOd.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);

                // From the 12 digits, Remove(0,8) leaves "HHmm" and Remove(2,2) keeps "HH";
                // Remove(0,10) leaves "mm". A time part of 0930 gives HH1 "09" and mm1 "30", so
                // the combo gets "09.30", which has to be one of its quarter-hour items.
                string HH1 = dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(0, 8).Remove(2, 2);
                string mm1 = dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(0, 10);
                dtKalOdG.Text = HH1 + "." + mm1;


                // Same parsing as for zlk_start, applied to zlk_stop to get the end date and the
                // end time text.
                dtKalDo.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                string HH2 = dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(0, 8).Remove(2, 2);
                string mm2 = dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(0, 10);
                dtKalDoG.Text = HH2 + "." + mm2;

                textUwagi.Text = dgvNaglowek.Rows[0].Cells["zlk_uwagi"].Value.ToString();
                textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["zlk_uwagiukryte"].Value.ToString();
                textZlPw1.Text = dgvNaglowek.Rows[0].Cells["zlk_w1"].Value.ToString();
                textZlPw2.Text = dgvNaglowek.Rows[0].Cells["zlk_w2"].Value.ToString();
                cbUzytkownik.Text = dgvNaglowek.Rows[0].Cells["zlk_handlowiec"].Value.ToString();
                cbMechanik.Text = dgvNaglowek.Rows[0].Cells["zlk_mechanik"].Value.ToString();

                // SelectedValue only matches a value of the same type as the id column, so the
                // stored text is converted first. The SelectedIndexChanged this raises is ignored,
                // because wczytuje is still true.
                cbStanowiska.SelectedValue = Convert.ChangeType(dgvNaglowek.Rows[0].Cells["zlk_stanowisko"].Value.ToString(), ((DataTable)cbStanowiska.DataSource).Columns["id"].DataType);

                // Fills the sales history grid and the two counter labels for the loaded payer.
                historiaZakupy(textKhId.Text);

                // From here on, station and employee changes made by the user update the mechanic,
                // phone and e-mail again.
                wczytuje = false;
            }
            else
            {           
                cbUzytkownik.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                // For a new entry, the client picker opens straight away when the option is on and
                // no kh_id is set. textKhId is public, so a caller may have filled it already.
                if (chTimeZENVODORAutomatOdbiorca.Checked == true && textKhId.Text == "")
                {
                    // The handler ignores its arguments, so it can be called with nulls.
                    btOdbiorca_Click(null, null);

                }
            }

            // With a 30-minute or 1-hour step, the quarter-hour items are removed, except the one
            // currently shown. Removing item o shifts the next item into slot o, and the loop then
            // moves past it. For example, removing "06.15" at o=1 moves "06.30" to index 1, and
            // the loop goes on at "06.45". The skipped entry is always a full or half hour, which
            // this pass keeps.
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 30 min." || Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 1 godz.")
            {
                for (int o = 0; o < dtKalOdG.Items.Count; o++)
                {
                    if ((dtKalOdG.GetItemText(dtKalOdG.Items[o]).Contains(".15") || dtKalOdG.GetItemText(dtKalOdG.Items[o]).Contains(".45")) && dtKalOdG.GetItemText(dtKalOdG.Items[o]).ToString() != dtKalOdG.Text.ToString())
                    {
                        dtKalOdG.Items.Remove(dtKalOdG.GetItemText(dtKalOdG.Items[o]));
                    }
                }
                for (int o = 0; o < dtKalDoG.Items.Count; o++)
                {
                    if ((dtKalDoG.GetItemText(dtKalDoG.Items[o]).Contains(".15") || dtKalDoG.GetItemText(dtKalDoG.Items[o]).Contains(".45")) && dtKalDoG.GetItemText(dtKalDoG.Items[o]).ToString() != dtKalDoG.Text.ToString())
                    {
                        dtKalDoG.Items.Remove(dtKalDoG.GetItemText(dtKalDoG.Items[o]));
                    }
                }


            }


            // With a 1-hour step, the half hours are removed too, again keeping the current value.
            // After the previous pass, the item skipped after a removal is a full hour or the kept
            // current value, and this pass removes neither.
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 1 godz.")
            {
                for (int o = 0; o < dtKalOdG.Items.Count; o++)
                {
                    if (dtKalOdG.GetItemText(dtKalOdG.Items[o]).Contains(".30") && dtKalOdG.GetItemText(dtKalOdG.Items[o]).ToString() != dtKalOdG.Text.ToString())
                    {
                        dtKalOdG.Items.Remove(dtKalOdG.GetItemText(dtKalOdG.Items[o]));
                    }
                }
                for (int o = 0; o < dtKalDoG.Items.Count; o++)
                {
                    if (dtKalDoG.GetItemText(dtKalDoG.Items[o]).Contains(".30") && dtKalDoG.GetItemText(dtKalDoG.Items[o]).ToString() != dtKalDoG.Text.ToString())
                    {
                        dtKalDoG.Items.Remove(dtKalDoG.GetItemText(dtKalDoG.Items[o]));
                    }
                }

            }



            podlaczFV();
            vip();
        }




        /// <summary>
        /// Fills the order and sales areas from the ids in textZkId and textDokId. Each query has
        /// its own try whose catch ignores every exception. So a failing order query still lets the
        /// sales query run, and a non-numeric id just leaves the grids as they were.
        /// </summary>
        void podlaczFV()
        {

            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Header of the linked document. It counts as an order only when its dok_mnem is
                // "ZK"; otherwise the order area stays unchanged.
                string select = "  select dok_id,dok_mnem+' '+dok_nrpelny numer,[dok_wartoscBrutto] wartosc, * from zenvodor_wyp_dokumenty where dok_Id=" + textZkId.Text;
                SqlDataAdapter adapter = new SqlDataAdapter(select, conn);
                DataTable tab = new DataTable();
                adapter.Fill(tab);
                conn.Close();

                if (tab.Rows.Count > 0 && tab.Rows[0]["dok_mnem"].ToString() == "ZK")
                {
                    // The button caption becomes the document number (mnem plus full number). The
                    // check at the end of this method uses that caption to tell that an order is
                    // linked.
                    textZkId.Text = tab.Rows[0][0].ToString();
                    btZk.Text = tab.Rows[0][1].ToString();

                    // Drops the last two characters of the value's text, so "123.4500" becomes
                    // "123.45". Text shorter than two characters makes Substring throw, which
                    // skips the rest of this block.
                    laZkWartosc.Text = tab.Rows[0]["wartosc"].ToString().Substring(0, tab.Rows[0]["wartosc"].ToString().Length - 2);

                    laZKopisy.Text = tab.Rows[0]["dok_zaplaconoForma"].ToString();

                    conn.Open();
                    // Order lines in dokp_lp order. kolorTowaruNaWizyte reads the first line's
                    // product colour columns.
                    select = "  select dokp_lp Lp,dokp_rodzaj R,dokp_Nazwa Nazwa,dokp_cenaBruttoPo Cena,dokp_ilosc Ilość,dokp_cenaBruttoPo*dokp_ilosc Wartość, tw_kR, tw_kG, tw_kB from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid left join zenvodor_wyp__towary on tw_id=dokp_twid where dok_id=" + textZkId.Text + " order by dokp_lp";
                    SqlDataAdapter adapter2 = new SqlDataAdapter(select, conn);
                    DataTable tab2 = new DataTable();
                    adapter2.Fill(tab2);
                    conn.Close();

                    dgvZK.DataSource = tab2;
                    // Columns are addressed by position in select order: 0 Lp, 1 R, 2 Nazwa, 3
                    // Cena, 4 Ilość, 5 Wartość, and 6-8 the hidden colour values. Reordering the
                    // select changes which column each index hits.
                    this.dgvZK.Columns[6].Visible = false;
                    this.dgvZK.Columns[7].Visible = false;
                    this.dgvZK.Columns[8].Visible = false;
                    // n0 for the line number, n2 for money and n3 for quantity, so 1.5 shows as
                    // "1.500" with the current culture's separators.
                    this.dgvZK.Columns[0].DefaultCellStyle.Format = "n0";
                    this.dgvZK.Columns[3].DefaultCellStyle.Format = "n2";
                    this.dgvZK.Columns[4].DefaultCellStyle.Format = "n3";
                    this.dgvZK.Columns[5].DefaultCellStyle.Format = "n2";


                    dgvZK.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZK.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZK.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZK.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                    this.dgvZK.Columns[0].Width = 20;
                    this.dgvZK.Columns[1].Width = 20;
                    this.dgvZK.Columns[2].Width = 240;
                    this.dgvZK.Columns[3].Width = 50;
                    this.dgvZK.Columns[4].Width = 50;
                    this.dgvZK.Columns[5].Width = 50;

                }
            }
            catch (Exception)
            {
                              
            }

            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Finds sales documents (mnem PA, FV or SI) that either point to the linked order
                // through dok_doDokId or are themselves the document in textZkId. The second case
                // covers a sale made without an order, since btSprzedaz_Click then puts the sale's
                // id into textZkId too. Only the first returned row is shown.
                string select = "  select dok_id,dok_mnem+' '+dok_nrpelny numer,[dok_wartoscBrutto] wartosc, * from zenvodor_wyp_dokumenty where dok_mnem in ('PA','FV','SI') and (dok_doDokId=" + textZkId.Text + " or dok_id=" + textZkId.Text + ")";
                SqlDataAdapter adapter = new SqlDataAdapter(select, conn);
                DataTable tab = new DataTable();
                adapter.Fill(tab);
                conn.Close();

                if (tab.Rows.Count > 0 && tab.Rows[0]["dok_mnem"].ToString() != "ZK")
                {
                    textDokId.Text = tab.Rows[0][0].ToString();
                    btSprzedaz.Text = tab.Rows[0][1].ToString();
                    laSprzedWartosc.Text = tab.Rows[0]["wartosc"].ToString().Substring(0, tab.Rows[0]["wartosc"].ToString().Length - 2);
                    laSprzedazOpisy.Text = tab.Rows[0]["dok_zaplaconoForma"].ToString();

                    conn.Open();
                    // Sales lines, read by the textDokId that was just set from the header row.
                    select = "  select dokp_lp Lp,dokp_rodzaj R,dokp_Nazwa Nazwa,dokp_cenaBruttoPo Cena,dokp_ilosc Ilość,dokp_cenaBruttoPo*dokp_ilosc Wartość from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid where dok_id=" + textDokId.Text + " order by dokp_lp";
                    SqlDataAdapter adapter2 = new SqlDataAdapter(select, conn);
                    DataTable tab2 = new DataTable();
                    adapter2.Fill(tab2);
                    conn.Close();

                    dgvSprzedaz.DataSource = tab2;
                    this.dgvSprzedaz.Columns[0].DefaultCellStyle.Format = "n0";
                    this.dgvSprzedaz.Columns[3].DefaultCellStyle.Format = "n2";
                    this.dgvSprzedaz.Columns[4].DefaultCellStyle.Format = "n3";
                    this.dgvSprzedaz.Columns[5].DefaultCellStyle.Format = "n2";

                    dgvSprzedaz.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedaz.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedaz.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedaz.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                    this.dgvSprzedaz.Columns[0].Width = 20;
                    this.dgvSprzedaz.Columns[1].Width = 20;
                    this.dgvSprzedaz.Columns[2].Width = 240;
                    this.dgvSprzedaz.Columns[3].Width = 50;
                    this.dgvSprzedaz.Columns[4].Width = 50;
                    this.dgvSprzedaz.Columns[5].Width = 50;
                }
            }
            catch (Exception)
            {

            }

            // Equal non-zero ids mean the linked document is itself a sale made without an order.
            // The order button is then labelled as done and disabled.
            if (textZkId.Text != "0" && textZkId.Text == textDokId.Text)
            {
                btZk.Text = "Wypisano sprzedaż";
                btZk.Enabled = false;
            }


            // Either caption differs from its default once a document is linked, and from then on
            // attaching an existing order is no longer offered.
            if (btZk.Text != "Wypisz zamówienie" || btSprzedaz.Text != "Wypisz sprzedaż")
            {
                btZkPodlacz.Visible = false;
                cbZkWybierz.Visible = false;

            }





        }

        /// <summary>
        /// Sets the captions of the two free text fields and binds the four lookup combos on one
        /// connection. Each combo gets ValueMember and DisplayMember before DataSource, so
        /// SelectedValue yields the id column from the start.
        /// </summary>
        void filtry()
        {
   
            laZlPW1.Text = Properties.Settings.Default.oknoZleceniePw1;
            laZlPW2.Text = Properties.Settings.Default.oknoZleceniePw2;

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
             
                // Only descriptions whose zwz_cel is null or 'klient' are listed. button7_Click
                // reloads this list without that condition.
                string selectZgloszenia = "select zwz_id id,zwz_opis nazwa  from zenvodor_wyp_zgloszeniaopis where (zwz_cel is null or zwz_cel='klient') order by zwz_opis ";
                SqlDataAdapter adapter_cbZgloszenia = new SqlDataAdapter(selectZgloszenia, conn);
                DataTable tab_cbZgloszenia = new DataTable();
                adapter_cbZgloszenia.Fill(tab_cbZgloszenia);
                cbZgloszenia.ValueMember = "id";
                cbZgloszenia.DisplayMember = "nazwa";
                cbZgloszenia.DataSource = tab_cbZgloszenia;


                string selectHandlowcy = "select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa,isnull(rezh_haslo,'') haslo,rezh_uprawnienia upr from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa";
                SqlDataAdapter adapter_cbUzytkownik = new SqlDataAdapter(selectHandlowcy, conn);
                DataTable tab_cbUzytkownik = new DataTable();
                adapter_cbUzytkownik.Fill(tab_cbUzytkownik);
                cbUzytkownik.ValueMember = "id";
                cbUzytkownik.DisplayMember = "nazwa";
                cbUzytkownik.DataSource = tab_cbUzytkownik;
                
                                       
                // Lists non-deleted mechanics of the current branch (ProgramSymbolZlec), plus the
                // row whose full name equals the literal in the query, whatever its branch.
                string selectMechanik = "select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where (rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial='" + Properties.Settings.Default.ProgramSymbolZlec + "') and rezm_del=0  order by rezm_nazwisko+' '+rezm_imie ";
                SqlDataAdapter adapter_cbMechanik = new SqlDataAdapter(selectMechanik, conn);
                DataTable tab_cbMechanik = new DataTable();
                adapter_cbMechanik.Fill(tab_cbMechanik);
                cbMechanik.ValueMember = "id";
                cbMechanik.DisplayMember = "nazwa";
                cbMechanik.DataSource = tab_cbMechanik;


                // A placeholder row with id 0 and name " Wybierz" is unioned with the stations
                // filtered by three settings. btZapisz_Click refuses to save while it is selected.
                string selectStanowiska = "select 0 id,' Wybierz' nazwa union all select zls_id id,zls_nazwa nazwa from zenvodor_wyp_SerStanowiska where zls_przeznaczenie ='" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' and zls_program = '" + Properties.Settings.Default.programWybrany + "'  and zls_oddzial = '" + Properties.Settings.Default.ProgramSymbolZlec + "' order by nazwa ";
                SqlDataAdapter adapter_cbStanowiska = new SqlDataAdapter(selectStanowiska, conn);
                DataTable tab_cbStanowiska = new DataTable();
                adapter_cbStanowiska.Fill(tab_cbStanowiska);
                cbStanowiska.ValueMember = "id";
                cbStanowiska.DisplayMember = "nazwa";
                cbStanowiska.DataSource = tab_cbStanowiska;

                // A string "3" would not equal an int 3 in the id column, so rez_stanowiskoId is
                // converted to that column's type first.
                cbStanowiska.SelectedValue = Convert.ChangeType(rez_stanowiskoId, tab_cbStanowiska.Columns["id"].DataType);

                conn.Close();
        }

        /// <summary>
        /// Opens the client picker and, on OK, copies the chosen row into the form. The history,
        /// the VIP check and the focus change at the end run whether or not a client was chosen.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {

            oknoKh.ShowDialog();

            if (oknoKh.DialogResult == DialogResult.OK)
            {

                // On the first pick only, while no kh_id is set, the end time is placed kh_czas
                // list positions after the start. Start "08.00" at index 8 in the full
                // quarter-hour list with kh_czas 4 gives index 12, "09.00"; with a coarser step
                // each position is 30 or 60 minutes. An index past the end of the list, or a
                // missing or non-numeric kh_czas, throws and leaves the end time unchanged.
                if (textKhId.Text == "")
                {
                    try
                    {
                        int czasWydluzenia = 0;
                        czasWydluzenia = Convert.ToInt32(oknoKh.dgvKH.CurrentRow.Cells["kh_czas"].Value.ToString());
                        dtKalDoG.SelectedIndex = dtKalOdG.SelectedIndex + czasWydluzenia;
                    }

                    catch
                    {
                    }

                }
              
                // Setting textKhId triggers textKhId_TextChanged, which reloads cbOdebral for this
                // client.
                textKhId.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH.CurrentRow.Cells["nazwa"].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH.CurrentRow.Cells["miejscowosc"].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH.CurrentRow.Cells["ulica"].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH.CurrentRow.Cells["telefon"].Value.ToString();


               
                // The entry's own phone and e-mail are filled only when empty, so values already
                // typed or loaded are kept.
                if (textZlTelefon.Text == "")
                {
                    textZlTelefon.Text = textTelefon.Text;
                }
                if (textEmail.Text == "")
                {
                    // A multi-line e-mail cell becomes one line: "A\r\nB\r\n" trims to "A\r\nB",
                    // which becomes "A; B". TrimEnd then removes any trailing ";" still left.
                    textEmail.Text = oknoKh.dgvKH.CurrentRow.Cells["e-mail"].Value.ToString().Trim().Replace("\r\n", "; ").TrimEnd(';');
                }               
                   
                
                lbNip.Text = oknoKh.dgvKH.CurrentRow.Cells["NIP"].Value.ToString();

                // Replaces rOpisSerwisu with the client's kh_uwagi, overwriting anything typed
                // there.
                rOpisSerwisu.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_uwagi"].Value.ToString();

                

            }
            // A fresh picker is created for the next click, whatever this dialog returned.
            oknoKh = new kontrahenci();
            historiaZakupy(textKhId.Text);
            rZgloszenieKlienta.Select();
            vip();
        }

        /// <summary>
        /// Marks label7 as "--VIP--" in red, with a five-second tooltip, when the client meets all
        /// three VIP thresholds from settings; otherwise label7 reads "Symbol:". Any failure, such
        /// as an empty textKhId making the SQL invalid, is swallowed and leaves the label as it
        /// was.
        /// </summary>
        void vip()
        {

            try
            {
                // For these two kh_id values the label is reset and no query runs.
                if (textKhId.Text == "5000" || textKhId.Text == "4900")
                {
                  
                    label7.ForeColor = System.Drawing.Color.Navy;
                    label7.Text = "Symbol:";
                    return;
                } 
                // Thresholds adding up to less than 1, e.g. all zero, switch the check off and
                // reset the label.
                if (Properties.Settings.Default.VipDni + Properties.Settings.Default.VipDokumentow + Properties.Settings.Default.VipWartosc < 1)
                {
                    label7.ForeColor = System.Drawing.Color.Navy;
                    label7.Text = "Symbol:";
                    return;                    
                }
                // In this mode the method returns without touching label7, so an earlier VIP
                // marking stays.
                if (Properties.Settings.Default.programStandard == true)
                {
                    return;
                }

                SqlConnection conn2 = new SqlConnection(polacz);
                conn2.Open();
                // An aggregate with HAVING and no GROUP BY returns one row only when the client's
                // documents with dok_typ below 1000 from the last VipDni days reach both
                // VipDokumentow in count and VipWartosc in gross total; otherwise it returns no
                // row. GETDATE()-n subtracts n days. With 90 days, 3 documents and 1000: 4
                // documents worth 1500 return a row, while 2 documents worth 5000 return none.
                string select2 = "select (select '" + Properties.Settings.Default.VipDni.ToString() + "') dni, COUNT(dok_id)zlecen, CONVERT(DECIMAL(10,2),SUM(dok_wartoscBrutto)) wartosc from zenvodor_wyp_dokumenty where  dok_typ<1000 and dok_khid=" + textKhId.Text + " and dok_dataWystawienia >= GETDATE()-" + Properties.Settings.Default.VipDni.ToString() + " having COUNT(dok_id)>=" + Properties.Settings.Default.VipDokumentow.ToString() + " and SUM(dok_wartoscBrutto)>=" + Properties.Settings.Default.VipWartosc.ToString() + "";
              
                SqlDataAdapter adapter2 = new SqlDataAdapter(select2, conn2);
                DataSet zestaw2 = new DataSet();
                adapter2.Fill(zestaw2);
                conn2.Close();
                if (zestaw2.Tables[0].Rows.Count > 0)
                {
                    // The tooltip is anchored at btOdbiorca and lasts 5000 ms; it shows the day
                    // window, the document count and the total.
                    toolTip2.Show("Uwaga klient VIP\r\n\r\nW ciągu ostatnich " + Properties.Settings.Default.VipDni + " dni\r\ndokumentów: " + zestaw2.Tables[0].Rows[0]["zlecen"].ToString() + "\r\no wartości: " + zestaw2.Tables[0].Rows[0]["wartosc"].ToString() + " pln", btOdbiorca, 0, 0, 5000);
                    label7.ForeColor = System.Drawing.Color.Red;
                    label7.Text = "--VIP--";
                }
                else
                {                    
                    label7.ForeColor = System.Drawing.Color.Navy;
                    label7.Text = "Symbol:";
                }
            }
            catch (Exception)
            {                
            }          
        }

        /// <summary>
        /// Fills the history grid and two counter labels for khId. Each of the three queries has
        /// its own try whose catch ignores the error, so an empty or non-numeric khId leaves the
        /// grid and labels unchanged. Only the Open call before them can throw out of this method.
        /// </summary>
        void historiaZakupy(string khId)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            string select = "";
            SqlDataAdapter adapter = new SqlDataAdapter(select, conn);
            DataTable tab = new DataTable();


            try
            {
                // Lines of the client's documents with dok_typ below 2000, newest document first
                // and in line order within each document.
                select = " select dok_dataWystawienia Data,dokp_Nazwa Nazwa,dokp_ilosc Ilość,dokp_cenaBruttoPo Cena,dokp_rabat Rabat from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid where dok_khid=" + khId + " and dok_typ<2000 order by dok_dataWystawienia desc, dokp_lp";
                adapter = new SqlDataAdapter(select, conn);
                tab = new DataTable();
                adapter.Fill(tab);
                dgvSprzedazHistoria.DataSource = tab;

                this.dgvSprzedazHistoria.Columns[2].DefaultCellStyle.Format = "n3";
                // "C" formats the price as currency of the current culture. "0\\%" prints the
                // number with a literal percent sign and no scaling, so a discount of 10 shows
                // "10%", where a plain "%" format would multiply by 100.
                this.dgvSprzedazHistoria.Columns[3].DefaultCellStyle.Format = "C";
                this.dgvSprzedazHistoria.Columns[4].DefaultCellStyle.Format = "0\\%";

                dgvSprzedazHistoria.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvSprzedazHistoria.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvSprzedazHistoria.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;


                this.dgvSprzedazHistoria.Columns[0].Width = 67;
                this.dgvSprzedazHistoria.Columns[1].Width = 240;              
                this.dgvSprzedazHistoria.Columns[2].Width = 50;               
                this.dgvSprzedazHistoria.Columns[3].Width = 70;
                this.dgvSprzedazHistoria.Columns[4].Width = 30;
            }
            catch
            {
              
            }


            try
            {
                // Counts the client's entries in zenvodor_wyp_SerKalendarz, and how many of them
                // have zlk_typ 'Anulowane'.
                select = " DECLARE @khId numeric  set @khId=" + khId + " select (select COUNT(zlk_id)  from [zenvodor_wyp_SerKalendarz] where zlk_platnikid=@khId) Wszystkie, (select COUNT(zlk_id) from [zenvodor_wyp_SerKalendarz] where zlk_platnikid=@khId and zlk_typ='Anulowane' )Anulowane";
                adapter = new SqlDataAdapter(select, conn);
                tab = new DataTable();
                adapter.Fill(tab);
                laWizyty.Text = "Wizyty: Wszystkie: " + tab.Rows[0]["Wszystkie"].ToString() + ", Anulowane: " + tab.Rows[0]["Anulowane"].ToString();
            }
            catch
            {
                
            }

            try
            {
                // Counts the documents with dok_typ below 1000 and averages their gross value as
                // sum divided by that count. With no documents, the division by zero raises an SQL
                // error, the catch swallows it, and laSprzedaz keeps its caption. The last two
                // characters of the average are cut, so "123.4567" shows as "123.45".
                select = " DECLARE @khId numeric  set @khId=" + khId + " select (select COUNT(dok_id)  from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000) Wszystkie,(select sum(dok_wartoscBrutto)/(select COUNT(dok_id)  from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000) from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000)Srednio";
                adapter = new SqlDataAdapter(select, conn);
                tab = new DataTable();
                adapter.Fill(tab);
                laSprzedaz.Text = "Srzedaż: " + tab.Rows[0]["Wszystkie"].ToString() + ", Średnio: " + tab.Rows[0]["Srednio"].ToString().Substring(0, tab.Rows[0]["Srednio"].ToString().Length - 2) + " pln";
            }
            catch
            {

            }                  
            conn.Close();
        }

        /// <summary>
        /// Opens the description dictionary. Once it closes, whatever its result, cbZgloszenia is
        /// rebound to every description, with no zwz_cel condition.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            zgloszenia slowniki = new zgloszenia();
            slowniki.ShowDialog();
            {

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();

                string selectZgloszenia = "select zwz_id id,zwz_opis nazwa  from zenvodor_wyp_zgloszeniaopis order by zwz_opis ";
                SqlDataAdapter adapter_cbZgloszenia = new SqlDataAdapter(selectZgloszenia, conn);
                DataTable tab_cbZgloszenia = new DataTable();
                adapter_cbZgloszenia.Fill(tab_cbZgloszenia);
                cbZgloszenia.ValueMember = "id";
                cbZgloszenia.DisplayMember = "nazwa";
                cbZgloszenia.DataSource = tab_cbZgloszenia;
                conn.Close();

            }
        }

        /// <summary>
        /// Each picked description is added to rZgloszenieKlienta. It replaces an empty or
        /// whitespace-only text and otherwise goes on a new line, so "A" plus a pick of "B" gives
        /// "A\r\nB". The combo is then reset to " Wybierz", a value both checks skip, so any change
        /// event the reset raises adds nothing.
        /// </summary>
        private void cbZgloszenia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rZgloszenieKlienta.Text.Trim() == "" && cbZgloszenia.Text != " Wybierz")
            {
                rZgloszenieKlienta.Text = "";
                rZgloszenieKlienta.Text = cbZgloszenia.Text.ToString();

            }
            else if (cbZgloszenia.Text != " Wybierz")
            {
                rZgloszenieKlienta.Text += "\r\n" + cbZgloszenia.Text.ToString();
            }
            cbZgloszenia.Text = " Wybierz";
        }

        /// <summary>
        /// Outside loading, looks for a mechanic whose "surname name" equals the chosen station's
        /// name, passed as a parameter. If one is found, that name is selected in cbMechanik;
        /// otherwise the mechanic is left as it was.
        /// </summary>
        private void cbStanowiska_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wczytuje == false)
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();

                string loadLinia = "SELECT rezm_nazwisko+' '+rezm_imie prowadzący FROM [zenvodor_wyp__sl_mechnik] where rezm_nazwisko+' '+rezm_imie=@nazwa";
                SqlDataAdapter adapter_loadLinia = new SqlDataAdapter(loadLinia, conn);
                adapter_loadLinia.SelectCommand.Parameters.AddWithValue("@nazwa", cbStanowiska.Text);
                DataTable tab_loadLinia = new DataTable();
                adapter_loadLinia.Fill(tab_loadLinia);

                conn.Close();

                if (tab_loadLinia.Rows.Count > 0)
                {
                    cbMechanik.Text = tab_loadLinia.Rows[0][0].ToString();

                }
            }
        }

        /// <summary>
        /// Checks, in order, a station other than the placeholder, a client, and a start before the
        /// end; then the overlap query; then the INSERT or UPDATE. Only a successful statement
        /// closes the form with DialogResult.OK.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (cbStanowiska.Text == " Wybierz")
            {
                MessageBox.Show("Wybierz stanowisko");
            }
            else if (textKhId.Text.Trim() == "")
            {
                MessageBox.Show("Wybierz kontrahenta");
            }
            else if (Convert.ToInt64(dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "")) >= Convert.ToInt64(dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "")))
            {
                // Start and end become 12-digit numbers: the "yyyy-MM-dd" date text without dashes
                // plus the time text without the dot. YYYYMMDD0800 against YYYYMMDD0930 passes;
                // equal values, or an end before the start, lead here.
                MessageBox.Show("Zerowy czas wykonania. Wybierz zakres dat i godzin.");
            }
            else
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();

                // Another entry on the same station clashes when it ends after the new start and
                // starts before the new end, both in the same 12-digit form. Touching ranges pass,
                // so an entry ending at 0900 does not clash with one starting at 0900 on the same
                // day. The entry being edited is excluded through rez_nr.
                string select = "select * from ( select * from [zenvodor_wyp_SerKalendarz] where  zlk_stop> " + dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "") + "  and zlk_stanowisko =" + cbStanowiska.SelectedValue + " and zlk_id <>" + rez_nr + " ) as gg where zlk_start< " + dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "") + " ";
                SqlDataAdapter adapter = new SqlDataAdapter(select, conn);
                DataTable tab = new DataTable();
                adapter.Fill(tab);






                if (tab.Rows.Count > 0)
                {

                    // Only the first clashing entry is reported, and the form stays open for
                    // another try.
                    MessageBox.Show("Termin zajęty przez wizytę nr: " + tab.Rows[0]["zlk_id"].ToString() + "\r\nokres: " + tab.Rows[0]["zlk_start"].ToString() + " / " + tab.Rows[0]["zlk_stop"].ToString());

                }
                else
                {
                    try
                    {
                        // Pobranie pozycji z ZK i sprzedaży


                        string pozycjeNazwa = "";

                        // pozycjeNazwa starts empty, so item names come from the sales grid, and
                        // from the order grid only when the sales grid has no rows. They are
                        // numbered from 1: lines "Oil" and "Filter" give "1. Oil\r\n2.
                        // Filter\r\n". The text reaches zlk_w6 through @zlk_w6.
                        if (pozycjeNazwa == "")
                        {
                            //pobieram ze sprzedazy
                            foreach (DataGridViewRow w in dgvSprzedaz.Rows)
                            {

                                pozycjeNazwa = pozycjeNazwa + (w.Index + 1) + ". " + w.Cells["Nazwa"].Value.ToString() + "\r\n";




                            }
                            if (pozycjeNazwa == "")
                            {
                                //z zamowienia
                                foreach (DataGridViewRow w in dgvZK.Rows)
                                {

                                    pozycjeNazwa = pozycjeNazwa + (w.Index + 1) + ". " + w.Cells["Nazwa"].Value.ToString() + "\r\n";




                                }
                            }
                        }








                        // Fills each <name> placeholder in the hidden rGtInsert text. Numbers and
                        // ids go in bare. Texts go in single quotes with each ' doubled, so "it's"
                        // becomes 'it''s'. The new zlk_id and zlk_nr are MAX+1 subqueries run
                        // inside the statement, and five values become @ parameters bound below. A
                        // placeholder this chain does not replace stays in the SQL text as
                        // written.
                        string rGtInserts = rGtInsert.Text.Replace("<zlk_id>", "(select ISNULL( MAX(zlk_id),0)+1 from [zenvodor_wyp_SerKalendarz])").Replace("<zlk_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'").Replace("<zlk_stanowisko>", "" + cbStanowiska.SelectedValue + "").Replace("<zlk_start>", "" + dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "") + "").Replace("<zlk_stop>", "" + dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "") + "").Replace("<zlk_polowek>", "0").Replace("<zlk_pojazd>", "0").Replace("<zlk_status>", "''").Replace("<zlk_rodzaj>", "''").Replace("<zlk_nr>", "(select ISNULL( MAX(zlk_nr),0)+1 from [zenvodor_wyp_SerKalendarz])").Replace("<zlk_nrroz>", "''").Replace("<zlk_mc>", "''").Replace("<zlk_rok>", "0").Replace("<zlk_nrpelny>", "''").Replace("<zlk_data_wpisu>", "getdate()").Replace("<zlk_platnikid>", "" + textKhId.Text + "").Replace("<zlk_cenanetto>", "0").Replace("<zlk_cenabrutto>", "0").Replace("<zlk_rabat>", "0").Replace("<zlk_zadatek>", "0").Replace("<zlk_kaucja>", "0").Replace("<zlk_opis>", "''").Replace("<zlk_handlowiec>", "@zlk_handlowiec").Replace("<zlk_mechanik>", "@zlk_mechanik").Replace("<zlk_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'").Replace("<zlk_tel>", "@zlk_tel").Replace("<zlk_email>", "@zlk_email").Replace("<zlk_sms>", "''").Replace("<zlk_inne1>", "''").Replace("<zlk_inne2>", "''").Replace("<zlk_inne3>", "''").Replace("<zlk_inne4>", "''").Replace("<zlk_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'").Replace("<zlk_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'").Replace("<zlk_w1>", "'" + textZlPw1.Text.Replace("'", "''") + "'").Replace("<zlk_w2>", "'" + textZlPw2.Text.Replace("'", "''") + "'").Replace("<zlk_w3>", "''").Replace("<zlk_w4>", "''").Replace("<zlk_w5>", "''").Replace("<zlk_w6>", "@zlk_w6").Replace("<zlk_del>", "0").Replace("<zlk_smshist>", "''").Replace("<zlk_zgloszenieKlienta>", "'" + rZgloszenieKlienta.Text.Replace("'", "''") + "'").Replace("<zlk_opisSerwisu>", "'" + rOpisSerwisu.Text.Replace("'", "''") + "'").Replace("<zlk_zlid>", "" + textZkId.Text.Replace("'", "''") + "").Replace("<zlk_kontrahentNazwa>", "'" + lbNazwa.Text.Trim().Replace("'", "''") + "'").Replace("<zlk_kontrahentSymbol>", "'" + lbSymbol.Text.Trim().Replace("'", "''") + "'").Replace("<zlk_kR>", "'" + panelKolor.BackColor.R.ToString() + "'").Replace("<zlk_kG>", "'" + panelKolor.BackColor.G.ToString() + "'").Replace("<zlk_kB>", "'" + panelKolor.BackColor.B.ToString() + "'").Replace("<zlk_typ>", "'" + cbWizyta.Text.Trim().Replace("'", "''") + "'").Replace("@@##$$", "");

                        if (dodawanie == false)
                        {
                            // Applies the same chain to the rGtUpdate text, plus <where> replaced
                            // by a where clause on rez_nr. A placeholder added to the templates
                            // has to be added to both chains.
                            rGtInserts = rGtUpdate.Text.Replace("<zlk_id>", "(select ISNULL( MAX(zlk_id),0)+1 from [zenvodor_wyp_SerKalendarz])").Replace("<zlk_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'").Replace("<zlk_stanowisko>", "" + cbStanowiska.SelectedValue + "").Replace("<zlk_start>", "" + dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "") + "").Replace("<zlk_stop>", "" + dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "") + "").Replace("<zlk_polowek>", "0").Replace("<zlk_pojazd>", "0").Replace("<zlk_status>", "''").Replace("<zlk_rodzaj>", "''").Replace("<zlk_nr>", "(select ISNULL( MAX(zlk_nr),0)+1 from [zenvodor_wyp_SerKalendarz])").Replace("<zlk_nrroz>", "''").Replace("<zlk_mc>", "''").Replace("<zlk_rok>", "0").Replace("<zlk_nrpelny>", "''").Replace("<zlk_data_wpisu>", "getdate()").Replace("<zlk_platnikid>", "" + textKhId.Text + "").Replace("<zlk_cenanetto>", "0").Replace("<zlk_cenabrutto>", "0").Replace("<zlk_rabat>", "0").Replace("<zlk_zadatek>", "0").Replace("<zlk_kaucja>", "0").Replace("<zlk_opis>", "''").Replace("<zlk_handlowiec>", "@zlk_handlowiec").Replace("<zlk_mechanik>", "@zlk_mechanik").Replace("<zlk_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'").Replace("<zlk_tel>", "@zlk_tel").Replace("<zlk_email>", "@zlk_email").Replace("<zlk_sms>", "''").Replace("<zlk_inne1>", "''").Replace("<zlk_inne2>", "''").Replace("<zlk_inne3>", "''").Replace("<zlk_inne4>", "''").Replace("<zlk_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'").Replace("<zlk_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'").Replace("<zlk_w1>", "'" + textZlPw1.Text.Replace("'", "''") + "'").Replace("<zlk_w2>", "'" + textZlPw2.Text.Replace("'", "''") + "'").Replace("<zlk_w3>", "''").Replace("<zlk_w4>", "''").Replace("<zlk_w5>", "''").Replace("<zlk_w6>", "@zlk_w6").Replace("<zlk_del>", "0").Replace("<zlk_smshist>", "''").Replace("<zlk_zgloszenieKlienta>", "'" + rZgloszenieKlienta.Text.Replace("'", "''") + "'").Replace("<zlk_opisSerwisu>", "'" + rOpisSerwisu.Text.Replace("'", "''") + "'").Replace("<zlk_zlid>", "" + textZkId.Text.Replace("'", "''") + "").Replace("<where>", " where zlk_id=" + rez_nr + "").Replace("<zlk_kontrahentNazwa>", "'" + lbNazwa.Text.Trim().Replace("'", "''") + "'").Replace("<zlk_kontrahentSymbol>", "'" + lbSymbol.Text.Trim().Replace("'", "''") + "'").Replace("<zlk_kR>", "'" + panelKolor.BackColor.R.ToString() + "'").Replace("<zlk_kG>", "'" + panelKolor.BackColor.G.ToString() + "'").Replace("<zlk_kB>", "'" + panelKolor.BackColor.B.ToString() + "'").Replace("<zlk_typ>", "'" + cbWizyta.Text.Trim().Replace("'", "''") + "'").Replace("@@##$$", "");


                        }

                        // Binds the five parameters named in the chains, taken from the combos,
                        // the contact fields and the item list built above.
                        SqlCommand sqlCommand = new SqlCommand(rGtInserts, conn);
                        sqlCommand.Parameters.AddWithValue("@zlk_handlowiec", cbUzytkownik.Text);
                        sqlCommand.Parameters.AddWithValue("@zlk_mechanik", cbMechanik.Text);
                        sqlCommand.Parameters.AddWithValue("@zlk_tel", textZlTelefon.Text);
                        sqlCommand.Parameters.AddWithValue("@zlk_email", textEmail.Text);
                        sqlCommand.Parameters.AddWithValue("@zlk_w6", pozycjeNazwa);
                        sqlCommand.ExecuteNonQuery();
                        // Setting DialogResult before Close lets the caller see OK; closing any
                        // other way makes ShowDialog return Cancel.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }


                    catch (Exception ex)
                    {
                        // Any SQL or conversion error is shown and the form stays open. The
                        // finally block closes the connection in both cases.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        conn.Close();
                    }

                }
            }
        }

        /// <summary>
        /// With no linked document ("0"), a new order is created in the fv form; otherwise the
        /// linked order opens there for changes. Either way, after OK the order area is refreshed
        /// and the first line's colour is applied.
        /// </summary>
        private void btZk_Click(object sender, EventArgs e)
        {
            if (textZkId.Text == "0")
            {
                // Users whose programUzytkownikUpr is below 2 may not create the order.
                if (Properties.Settings.Default.programUzytkownikUpr < 2)
                {
                    MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    fv okno = new fv();
                    okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                    // Type 2010 is also the type btZkPodlacz_Click lists as attachable orders.
                    okno.dok_typ = "2010";
                    okno.Text = "Zamówienie od klienta";
                    okno.lbDokument.Text = "Zamówienie od klienta";

                    // When a sale already exists, fv opens with its save button disabled.
                    if (textDokId.Text != "0")
                    {
                        okno.btZapisz.Enabled = false;
                    }

                    // Passes the entry's client, contact person, phone, e-mail and mechanic to the
                    // new order.
                    okno.textKhId.Text = textKhId.Text;
                    okno.WybranyOdebral = cbOdebral.Text;
                    okno.lbSymbol.Text = lbSymbol.Text;
                    okno.lbNazwa.Text = lbNazwa.Text;
                    okno.lbMiasto.Text = lbMiasto.Text;
                    okno.lbUlica.Text = lbUlica.Text;
                    okno.lbNip.Text = lbNip.Text;
                    okno.textTelefon.Text = textTelefon.Text;
                    okno.textZlTelefon.Text = textZlTelefon.Text;
                    okno.textEmail.Text = textEmail.Text;
                    okno.wybranyMechanik = cbMechanik.Text;



                    okno.ShowDialog();
                    if (okno.DialogResult == DialogResult.OK)
                    {
                        // The form has no control box. With Anuluj disabled, the on-screen way out
                        // left is Zapisz, which writes the new order id to zlk_zlid with the
                        // entry.
                        btAnuluj.Enabled = false;
                        // The new order's id links it to the entry; podlaczFV then shows its
                        // number and lines.
                        textZkId.Text = okno.dok_id;

                        podlaczFV();
                        kolorTowaruNaWizyte();

                        // Printing uses the new order's id and only follows a save that fv
                        // confirmed with OK.
                        if (chTimeZENVODORZkDrukuj.Checked == true)
                        {

                            Drukuj okno2 = new Drukuj();

                            okno2.rodzajWydruku = "Zamówienia - Zamówienie od klienta";
                            okno2.id = okno.dok_id;
                            okno2.ShowDialog();
                        }
                    }
                }

            }
            else
            {
                fv okno = new fv();
                okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                okno.dodawanie = false;
                if (textDokId.Text != "0")
                {
                    okno.btZapisz.Enabled = false;
                }
                okno.dok_id = textZkId.Text;
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    podlaczFV();
                    kolorTowaruNaWizyte();
                }
            }
        }

        /// <summary>
        /// Copies the colour of the first order line's product into panelKolorTowar. It falls back
        /// to the default colour when there is no line, or a value is empty or outside 0-255. The
        /// entry colour follows only when chKolorTowarAutomat is checked.
        /// </summary>
        void kolorTowaruNaWizyte()
        {
            try
            {
                panelKolorTowar.BackColor = Color.FromArgb(Convert.ToInt16(dgvZK.Rows[0].Cells["tw_kR"].Value.ToString()), Convert.ToInt16(dgvZK.Rows[0].Cells["tw_kG"].Value.ToString()), Convert.ToInt16(dgvZK.Rows[0].Cells["tw_kB"].Value.ToString()));
            }
            catch
            {
                panelKolorTowar.BackColor = kolozWizytTimeZENVODOR;
            }

            if (chKolorTowarAutomat.Checked == true)
            {
                panelKolor.BackColor = panelKolorTowar.BackColor;

            }

        }




        /// <summary>
        /// With a linked order, only the "Tryb samodzielny ValraNex" mode acts: an existing sale
        /// opens for changes, otherwise a new sale of the chosen kind is made with the order passed
        /// to fv. Without an order and without a sale, a new sale is made from the entry's client
        /// data. In every other case the click does nothing.
        /// </summary>
        private void btSprzedaz_Click(object sender, EventArgs e)
        {
            if (textZkId.Text != "0")
            {
                if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    if (Properties.Settings.Default.programUzytkownikUpr < 2)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (textDokId.Text != "0")
                    {
                        //edycja dokumentu sprzedaży
                        fv okno = new fv();
                        // After changing an existing sale, the areas are refreshed whatever fv
                        // returned.
                        okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                        okno.dodawanie = false;
                        okno.dok_id = textDokId.Text;
                        okno.ShowDialog();
                        podlaczFV();
                    }
                    else

                    {
                        // The three kinds differ only in dok_typ (15, 10 or 19), captions and
                        // print type. Exactly one block matches, because cbSprzedaz holds one of
                        // those three items. zZamowienia and zl_id pass the linked order to fv.
                        if (cbSprzedaz.Text == "Paragon")
                        {

                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "15";
                            okno.Text = "Paragon";
                            okno.lbDokument.Text = "Paragon";
                            okno.zZamowienia = true;
                            okno.zl_id = textZkId.Text;


                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                // After OK, podlaczFV looks for the new sale through a dok_doDokId
                                // equal to the order id.
                                btAnuluj.Enabled = false;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Paragon";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }
                            }
                        }

                        if (cbSprzedaz.Text == "Faktura")
                        {

                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "10";
                            okno.Text = "Faktura VAT";
                            okno.lbDokument.Text = "Faktura VAT";
                            okno.zZamowienia = true;
                            okno.zl_id = textZkId.Text;

                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                btAnuluj.Enabled = false;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }
                            }
                        }

                    
                        if (cbSprzedaz.Text == "Sprzedaż inna")
                        {

                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "19";
                            okno.Text = "Inny";
                            okno.lbDokument.Text = "Inny";
                            okno.zZamowienia = true;
                            okno.zl_id = textZkId.Text;

                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                btAnuluj.Enabled = false;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }
                            }
                        }
                    
                    }
                }
            }
            else
            {
                // Without an order, a sale is made directly. Its id goes into both textDokId and
                // textZkId, which podlaczFV reads as a sale without an order, and it marks the
                // order button as done.
                if (textDokId.Text == "0")
                {
                    //dodawanie dokumentu
                    if (Properties.Settings.Default.programUzytkownikUpr < 2)
                    {
                        MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (cbSprzedaz.Text == "Paragon")
                        {
                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "15";
                            okno.Text = "Paragon";
                            okno.lbDokument.Text = "Paragon";

                            okno.textKhId.Text = textKhId.Text;
                            okno.WybranyOdebral = cbOdebral.Text;
                            okno.lbSymbol.Text = lbSymbol.Text;
                            okno.lbNazwa.Text = lbNazwa.Text;
                            okno.lbMiasto.Text = lbMiasto.Text;
                            okno.lbUlica.Text = lbUlica.Text;
                            okno.lbNip.Text = lbNip.Text;
                            okno.textTelefon.Text = textTelefon.Text;
                            okno.textZlTelefon.Text = textZlTelefon.Text;
                            okno.textEmail.Text = textEmail.Text;
                            okno.wybranyMechanik = cbMechanik.Text;

                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                btAnuluj.Enabled = false;
                                textDokId.Text = okno.dok_id;

                                // Putting the sale id into textZkId too makes it the document
                                // stored in zlk_zlid on save, and lets podlaczFV find it through
                                // dok_id.
                                textZkId.Text = okno.dok_id;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Paragon";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }
                            }
                        }

                        if (cbSprzedaz.Text == "Faktura")
                        {
                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "10";
                            okno.Text = "Faktura VAT";
                            okno.lbDokument.Text = "Faktura VAT";

                            okno.textKhId.Text = textKhId.Text;
                            okno.WybranyOdebral = cbOdebral.Text;                           
                            okno.lbSymbol.Text = lbSymbol.Text;
                            okno.lbNazwa.Text = lbNazwa.Text;
                            okno.lbMiasto.Text = lbMiasto.Text;
                            okno.lbUlica.Text = lbUlica.Text;
                            okno.lbNip.Text = lbNip.Text;
                            okno.textTelefon.Text = textTelefon.Text;
                            okno.textZlTelefon.Text = textZlTelefon.Text;
                            okno.textEmail.Text = textEmail.Text;
                            okno.wybranyMechanik = cbMechanik.Text;

                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                btAnuluj.Enabled = false;
                                textDokId.Text = okno.dok_id;
                          
                                textZkId.Text = okno.dok_id;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Faktura VAT";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }

                           
                            }
                        }

                      
                        if (cbSprzedaz.Text == "Sprzedaż inna")
                        {
                            fv okno = new fv();
                            okno.Size = Properties.Settings.Default.OknoSprzedazFV;
                            okno.dok_typ = "19";
                            okno.Text = "Inny";
                            okno.lbDokument.Text = "Inny";

                            okno.textKhId.Text = textKhId.Text;
                            okno.WybranyOdebral = cbOdebral.Text;
                            okno.lbSymbol.Text = lbSymbol.Text;
                            okno.lbNazwa.Text = lbNazwa.Text;
                            okno.lbMiasto.Text = lbMiasto.Text;
                            okno.lbUlica.Text = lbUlica.Text;
                            okno.lbNip.Text = lbNip.Text;
                            okno.textTelefon.Text = textTelefon.Text;
                            okno.textZlTelefon.Text = textZlTelefon.Text;
                            okno.textEmail.Text = textEmail.Text;
                            okno.wybranyMechanik = cbMechanik.Text;

                            okno.ShowDialog();
                            if (okno.DialogResult == DialogResult.OK)
                            {
                                btAnuluj.Enabled = false;
                                textDokId.Text = okno.dok_id;
                             
                                textZkId.Text = okno.dok_id;
                                podlaczFV();

                                if (chTimeZENVODORSprzedazDrukuj.Checked == true)
                                {

                                    Drukuj okno2 = new Drukuj();

                                    okno2.rodzajWydruku = "Sprzedaż - Sprzedaż inna";
                                    okno2.id = okno.dok_id;
                                    okno2.ShowDialog();
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick the entry colour, starting from the current one. Cancelling keeps the
        /// current colour.
        /// </summary>
        private void panelKolor_Click(object sender, EventArgs e)
        {
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.FullOpen = true;
            MyDialog.Color = panelKolor.BackColor;
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                panelKolor.BackColor = MyDialog.Color;
            }

        }

        /// <summary>
        /// Only "Zmiana" changes the colour, to silver; any other type keeps the current colour.
        /// </summary>
        private void cbWizyta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWizyta.Text == "Zmiana")
            {
                panelKolor.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// The label sits on panelKolor and covers part of it, so it forwards its click.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            panelKolor_Click(null, null);
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so the caller's ShowDialog returns Cancel.
            Close();
        }

        /// <summary>
        /// Stores the four checkbox options on every close, after a save as well as after Anuluj.
        /// The SMS template is stored only through lbZapiszSmsSzablon_Click.
        /// </summary>
        private void TimeZENVODORWizytaAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.oknoKalendarzTimeZENVODORAddSerwisAutomatOdbiorca = chTimeZENVODORAutomatOdbiorca.Checked;
            Properties.Settings.Default.oknoKalendarzTimeZENVODORKolorTowarAutomat = chKolorTowarAutomat.Checked;
            Properties.Settings.Default.oknoKalendarzTimeZENVODORSprzedazDrukuj = chTimeZENVODORSprzedazDrukuj.Checked;
            Properties.Settings.Default.oknoKalendarzTimeZENVODORZkDrukuj = chTimeZENVODORZkDrukuj.Checked;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows or hides the sales history grid; in the standard edition it only shows a message.
        /// </summary>
        private void laHistoriaZakupy_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("Opcja dostępna w wersji PRO modułu TimeZENVODOR.");
            }
            else
            {
                if (dgvSprzedazHistoria.Visible == false)
                {
                    dgvSprzedazHistoria.Visible = true;
                } 
                else
                {
                    dgvSprzedazHistoria.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens the client edit form for the current kh_id and copies the saved data back. A kh_id
        /// that is not a whole number, such as an empty one, ends the method, and outside "Tryb
        /// samodzielny ValraNex" nothing opens.
        /// </summary>
        private void lbSymbol_Click(object sender, EventArgs e)
        {
            Int64 m;
            try
            {
                m = Convert.ToInt64(textKhId.Text);

            }
            catch
            {              
                return;
            }


            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd kontrahent = new klientAdd();
                kontrahent.edycja = true;
                kontrahent.khid = textKhId.Text;
                kontrahent.ShowDialog();

                if (kontrahent.DialogResult == DialogResult.OK)
                {
                    lbSymbol.Text = kontrahent.symbol.Text.Trim();
                    lbNazwa.Text = kontrahent.nazwapelna.Text.Trim();
                    lbMiasto.Text = kontrahent.kod.Text.Trim() + " " + kontrahent.miejscowosc.Text.Trim();

                    // Street, house number and flat are joined with "/", then leading and trailing
                    // slashes are trimmed, so with no flat "Main 5/" becomes "Main 5".
                    lbUlica.Text = (kontrahent.ulica.Text.Trim() + " " + kontrahent.nrdom.Text.Trim() + "/" + kontrahent.nrlok.Text.Trim()).ToString().Trim(new Char[] { '/' });

                    textTelefon.Text = kontrahent.textTelefon.Text.Trim();
                    // Unlike the picker, this overwrites the entry's e-mail and rOpisSerwisu even
                    // when they are already filled.
                    textEmail.Text = kontrahent.email.Text.Trim();

                    lbNip.Text = kontrahent.nip.Text.Trim();
                    rOpisSerwisu.Text = kontrahent.textUwagi.Text.Trim();
                }
            }

        }

        private void btInfo_Click(object sender, EventArgs e)
        {
            lbSymbol_Click(null, null);
        }

        /// <summary>
        /// Opens the SMS form prefilled from the entry: the contact phone, the linked document id,
        /// a send time one hour before the start, and the template with its placeholders filled. A
        /// start of 09.30 gives a send time of 08:30 the same day, while {godzina} keeps the
        /// "09.30" form.
        /// </summary>
        private void btPowiadomienieSMS_Click(object sender, EventArgs e)
        {
            string textTelefons = "";
            string zlecenieIds = "";
            try
            {
                textTelefons = textZlTelefon.Text;
                zlecenieIds = textZkId.Text;
            }
            catch
            {

            }

            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = textTelefons;
            okno.zlecenieId = zlecenieIds;
            // The dot in the time becomes a colon so the picker can read the text as a time.
            okno.dtSend.Text = dtKalOd.Text + " " + dtKalOdG.Text.Replace(".", ":");
            okno.dtSend.Value = okno.dtSend.Value.AddHours(-1);
            // {zgloszenie} gets the request text with each "\n" turned into "\r\n", since a
            // RichTextBox separates lines with "\n" alone. {zalogowany} gets the logged-in user's
            // name from settings.
            okno.textWiadomosc.Text = textWiadomosc.Text.Replace("{data}", dtKalOd.Text).Replace("{godzina}", dtKalOdG.Text).Replace("{zgloszenie}", rZgloszenieKlienta.Text.ToString().Replace("\n", "\r\n")).Replace("{zalogowany}", Properties.Settings.Default.programUzytkownikNazwiskoImie);
            // Puts the caret at the start of the message and focuses it.
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();
        }

        private void lbZapiszSmsSzablon_Click(object sender, EventArgs e)
        {
         
                // Stores the trimmed template, which Load reads back as the default message.
                Properties.Settings.Default.oknoKalendarzTimeZENVODORAddWiadomoscSMS = textWiadomosc.Text.Trim();
                Properties.Settings.Default.Save();
       
        }

        private void label5_Click(object sender, EventArgs e)
        {
            // Lists the placeholders that btPowiadomienieSMS_Click and pcSmsMechanik_Click fill.
            MessageBox.Show("Autoteksty:\r\n{data}\r\n{godzina}\r\n{zgloszenie}\r\n{zalogowany}");
        }


        private void label7_Click(object sender, EventArgs e)
        {
            // Lets the user rerun the VIP check by clicking the caption.
            vip();
        }

        /// <summary>
        /// Swaps the attach button for cbZkWybierz, which lists this client's orders (dok_typ 2010)
        /// that no document points to through dok_doDokId and no calendar entry links through
        /// zlk_zlid. A placeholder row with id -1 is added, and its selection is ignored.
        /// </summary>
        private void btZkPodlacz_Click(object sender, EventArgs e)
        {
            if (textKhId.Text == "")
            {
                MessageBox.Show("Wybierz klienta.");
            }
            else
            {
                btZkPodlacz.Visible = false;
                cbZkWybierz.Visible = true;

                //wczytuje ZK dla klienta
                try
                {
                    SqlConnection conn = new SqlConnection(polacz);
                    conn.Open();

                    // union without all also drops duplicate rows.
                    string selectHandlowcy = "select -1 id, ' Podłącz ZK' nazwa union select dok_id,dok_mnem +' '+dok_nrpelny nazwa from zenvodor_wyp_dokumenty where dok_khid=" + textKhId.Text + " and dok_typ in (2010) and dok_id not in (select dok_doDokId from zenvodor_wyp_dokumenty where dok_doDokId>0 ) and dok_id not in (select zlk_zlid from zenvodor_wyp_SerKalendarz where zlk_zlid>0 ) order by nazwa  ";
                    SqlDataAdapter adapter_cbUzytkownik = new SqlDataAdapter(selectHandlowcy, conn);
                    DataTable tab_cbUzytkownik = new DataTable();
                    adapter_cbUzytkownik.Fill(tab_cbUzytkownik);
                    cbZkWybierz.ValueMember = "id";
                    cbZkWybierz.DisplayMember = "nazwa";
                    cbZkWybierz.DataSource = tab_cbUzytkownik;
                    conn.Close();

                    // The combo is enabled explicitly only when at least one real order was found;
                    // a failing query disables it.
                    if (tab_cbUzytkownik.Rows.Count > 1)
                    {
                        cbZkWybierz.Enabled = true;
                    }

                }
                catch
                {
                    cbZkWybierz.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Choosing a real order puts its id into textZkId and refreshes. podlaczFV then shows its
        /// number on btZk, which hides the attach controls again.
        /// </summary>
        private void cbZkWybierz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZkWybierz.SelectedValue.ToString() != "-1")
            {
                //podłączam ZK
                textZkId.Text = cbZkWybierz.SelectedValue.ToString();
                podlaczFV();

            }
        }


        /// <summary>
        /// Binds the employees for the current kh_id to the given combo, setting the members before
        /// DataSource so SelectedValue is the id. On any error the list is emptied.
        /// </summary>
        void wczytajPracownikow(ComboBox cbp)
        {
            try
            {

                classZlecenieEdytuj zlo = new classZlecenieEdytuj();
                zlo.wczytajPracownicyTabela(textKhId.Text, false);
                cbp.DisplayMember = "nazwa";
                cbp.ValueMember = "id";
                cbp.DataSource = zlo.pracownicyTabela;
              
            }

            catch
            {

                cbp.DataSource = null;
            }

        }

        /// <summary>
        /// Every change of kh_id, whether from Load or a client pick, reloads the employee list.
        /// </summary>
        private void textKhId_TextChanged(object sender, EventArgs e)
        {
            wczytajPracownikow(cbOdebral);
        }

        /// <summary>
        /// A selected employee with a positive id loads their phone and e-mail. Convert.ToInt64
        /// turns a null SelectedValue into 0, so no selection does nothing. A different non-empty
        /// value already in a field is replaced only after a Yes answer, with No as the default; an
        /// empty or equal field is overwritten silently. Skipped while Load reads the stored entry.
        /// </summary>
        private void cbOdebral_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt64(cbOdebral.SelectedValue) > 0 && wczytuje == false)
            {
                classZlecenieEdytuj twzlo = new classZlecenieEdytuj();
                if (twzlo.wczytajPracownika(cbOdebral.SelectedValue.ToString()) == true)
                {
                    if (textZlTelefon.Text.Trim() != "" && textZlTelefon.Text != twzlo.pracownikTelefon)
                    {
                        if (MessageBox.Show("Zmiana nr tel. z: " + textZlTelefon.Text + " na " + twzlo.pracownikTelefon + "\r\nWczytać telefon wybranego pracownika?", "Zmień telefon", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            textZlTelefon.Text = twzlo.pracownikTelefon;
                        }
                    }
                    else
                    {
                        textZlTelefon.Text = twzlo.pracownikTelefon;

                    }
                    if (textEmail.Text.Trim() != "" && textEmail.Text != twzlo.pracownikEmail)
                    {
                        if (MessageBox.Show("Zmiana e-mail z: " + textEmail.Text + " na " + twzlo.pracownikEmail + "\r\nWczytać e-mail wybranego pracownika?", "Zmień email", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            textEmail.Text = twzlo.pracownikEmail;
                        }
                    }
                    else
                    {
                        textEmail.Text = twzlo.pracownikEmail;

                    }
                }
            }
        }

        /// <summary>
        /// Opens the client's employee dictionary, then reloads cbOdebral and restores the
        /// previously shown name so the rebinding does not lose it. A missing or non-numeric kh_id
        /// shows a tooltip asking for a client; kh_id 0 does nothing.
        /// </summary>
        private void btOdebralAdd_Click(object sender, EventArgs e)
        {           
            if (textKhId.Text.Trim() == "")
            {
                ToolTip toolTip1 = new ToolTip();
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                toolTip1.Show("Wybierz kontrahenta", btOdebralAdd, 50, 0, 5000);
            }
            else
            {
               try
                {
                    if (Convert.ToInt64(textKhId.Text) != 0)
                    {
                        slownik1 okno = new slownik1();
                        okno.idGlowny = textKhId.Text;
                        okno.laOpis.Text = "Pracownicy kontrahenta:\r\n"+ lbNazwa.Text;
                        okno.typSlownik = "Pracownicy kontrahenta";
                        okno.ShowDialog();

                        string poprzedniWybierany = cbOdebral.Text;
                        wczytajPracownikow(cbOdebral);
                        cbOdebral.Text = poprzedniWybierany;
                    }
                }
                catch
                {
                    ToolTip toolTip1 = new ToolTip();
                    toolTip1.ToolTipTitle = "Uwaga";
                    toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                    toolTip1.Show("Wybierz kontrahenta", btOdebralAdd, 50, 0, 5000);
                }
            }
        }

        /// <summary>
        /// Quick SMS with only the contact phone and the linked document id; no send time or
        /// message is prefilled.
        /// </summary>
        private void pcSMSszybki_Click(object sender, EventArgs e)
        {
            string textTelefons = "";
            string zlecenieIds = "";
            try
            {
                textTelefons = textZlTelefon.Text;
                zlecenieIds = textZkId.Text;
            }
            catch
            {

            }

            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = textTelefons;
            okno.zlecenieId = zlecenieIds;
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();
        }

        /// <summary>
        /// SMS to the selected mechanic. The phone is read by rezm_id and stays "0" unless exactly
        /// one row matches. With no list item selected, SelectedValue is null and the ToString call
        /// throws. The send time and message are built as in btPowiadomienieSMS_Click, with no
        /// document id.
        /// </summary>
        private void pcSmsMechanik_Click(object sender, EventArgs e)
        {
            string textTelefons = "0";
            string zlecenieIds = "";

            // The adapter opens and closes its own connection from the connection string.
            SqlDataAdapter adapter = new SqlDataAdapter("select rezm_tel from zenvodor_wyp__sl_mechnik where rezm_id=" + cbMechanik.SelectedValue.ToString() , polacz);
            DataTable tabela = new DataTable();
            adapter.Fill(tabela);
            if (tabela.Rows.Count ==1)
            {
                textTelefons = tabela.Rows[0]["rezm_tel"].ToString();
            }

            SMSokno okno = new SMSokno();
            okno.textTelefon.Text = textTelefons;
            okno.zlecenieId = zlecenieIds;

            okno.dtSend.Text = dtKalOd.Text + " " + dtKalOdG.Text.Replace(".", ":");
            okno.dtSend.Value = okno.dtSend.Value.AddHours(-1);
            okno.textWiadomosc.Text = textWiadomosc.Text.Replace("{data}", dtKalOd.Text).Replace("{godzina}", dtKalOdG.Text).Replace("{zgloszenie}", rZgloszenieKlienta.Text.ToString().Replace("\n", "\r\n")).Replace("{zalogowany}", Properties.Settings.Default.programUzytkownikNazwiskoImie);
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();

        }
    }
}
