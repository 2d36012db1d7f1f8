/*
 * Prepares the calendar-entry form when it opens. It restores option checkboxes and the SMS text
 * from user settings, relabels fields for the device mode, and fills the lookup combo boxes
 * through filtry. When dodawanie is false, it loads the entry whose id is in rez_nr into the
 * dgvNaglowek grid and copies that row's cells into the controls. Otherwise it can open the
 * customer and vehicle pickers by itself. In both modes it then refreshes the list of orders that
 * can be linked and trims the hour lists to the configured step. The caller must set dodawanie,
 * rez_nr and rez_stanowiskoId before the form loads, because Load and filtry read them.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Program
{
    public partial class KalendarzSerwisAdd : Form
    {
        private classZlecenieEdytuj zlecenieClass = new classZlecenieEdytuj();
        private ToolTip toolTip1 = new ToolTip();
        public string rez_nr = "0";
        /// <summary>
        /// Station to preselect in filtry; it is converted to the type of the id column, so it must
        /// be a numeric string, and the default "0" selects the " Wybierz" placeholder row.
        /// </summary>
        public string rez_stanowiskoId = "0";
        /// <summary>
        /// Chooses the branch in Load: true starts a new entry, false loads the entry given by
        /// rez_nr.
        /// </summary>
        public bool dodawanie = true;
        /// <summary>
        /// The customer picker is replaced with a new instance after each use in btOdbiorca_Click,
        /// so every opening starts from a fresh dialog.
        /// </summary>
        kontrahenci oknoKh = new kontrahenci();
        pojazdy oknoPojazdy = new pojazdy();
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Set to true only while edit-mode values are being copied into the controls, and cleared
        /// once that copying ends.
        /// </summary>
        private bool wczytuje = false;
        /// <summary>
        /// Default panel colour, used on load and as the fallback when the stored RGB values of an
        /// entry cannot be parsed.
        /// </summary>
        public Color kolozWizyt;

        public KalendarzSerwisAdd()
        {
            InitializeComponent();
        }

        private void KalendarzSerwisAdd_Load(object sender, EventArgs e)
        {
            // Default visit type; edit mode overwrites it from zlk_typ.
            cbWizyta.Text = "Rezerwacja";
            panelKolor.BackColor = kolozWizyt;


            textWiadomosc.Text = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisWiadomoscSMS;
            chAutomatOdbiorca.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatOdbiorca;
            chAutomatPojazd.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatPojazd;
            chPrzepiszNrZostatniejSerwis.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszNrZostatniego;
            chPrzepiszEmailZostatniejSerwis.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszEmailZostatniego;


            // The third tab (index 2) and the info button stay only when the sqlProgram setting
            // matches this exact string.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") != "Tryb samodzielny ValraNex")
            {
                tabControl3.TabPages.RemoveAt(2);
                btInfo.Visible = false;
            }


            //ZMIANNA PRZEZNACZNIE ZLECENIA
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                btPojazdy.Text = "Urządzenia";
                tpRodzajPaliwa.Text = "Zasilanie:";
                tpPojemnosc.Text = "Dodatkowe:";
                tpPrzebieg.Text = "Licznik:";
                btPojazd.Text = "Urządzenie";
                tpVin.Text = "Nr fabryczny:";
                tpMoc.Text = "Nr plomby:";
                // Replace changes only the word as written, so the checkbox caption keeps the rest
                // of its designer text.
                chAutomatPojazd.Text = chAutomatPojazd.Text.Replace("pojazdy", "urządzenia");
                label14.Text = "Serwisant:";

                // The Optyk variant relabels the device fields again and hides the vehicle tab and
                // the auto-vehicle option.
                if (Properties.Settings.Default.programWybrany == "Optyk")
                {
                    label14.Text = "Prowadzący:";
                    tabControl2.Visible = false;
                    chAutomatPojazd.Visible = false;
                    label6.Text = "Uwagi klienta";
                    label10.Text = "Opis zlecenia";
                }
            }

            // This connection serves only the edit-mode header query and is closed in both
            // branches; filtry and podlaczZlecenie open their own connections.
            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            // filtry must run before the edit load, because the station preselection below takes
            // the column type from the DataTable that filtry binds to cbStanowiska.
            filtry();
            if (!dodawanie) //TRYB EDYCJI REZERWACJI
            {
                wczytuje = true;

                // The default query uses isnull(zl_id,0) as zl_idpo, so an entry with no linked
                // order reads 0. It appends the flat number with a slash only when it is not
                // empty, so street, house 5 and flat 2 become "street 5/2", while an empty flat
                // gives "street 5".
                string sql_rez = " select *, isnull(zl_id,0) zl_idpo,  adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + " +
                    "case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica " +
                " from zenvodor_wyp_SerKalendarz " +
                " left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id  " +
                " left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid  " +
                " left join kh__Kontrahent on kh_Id=zlk_platnikid " +
                " left join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' " +
                " where zlk_id=@zlk_id";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // The base SQL comes from the text of rNaglowekWczytajNEXO and gets " and
                    // zlk_id=@zlk_id" appended, so that text must already end inside a where
                    // clause.
                    sql_rez = rNaglowekWczytajNEXO.Text + " and  zlk_id=@zlk_id";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // Customer columns are aliased to the adr_ names, so the cell reads below use
                    // the same column names for every sqlProgram value.
                    sql_rez = "  select  *,kh_nazwa adr_nazwa,kh_telefon adr_telefon,kh_nip adr_nip, isnull(zl_id,0) zl_idpo,  kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + " +
                   "case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica " +
               " from zenvodor_wyp_SerKalendarz " +
               " left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id  " +
               " left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid  " +
               " left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid " +
               " where zlk_id=@zlk_id";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // This variant joins no customer or address table: id, symbol and name come
                    // from fields stored on the calendar row, and phone, NIP, city and street are
                    // returned empty.
                    sql_rez = "  select  *,zlk_platnikid kh_id,zlk_kontrahentSymbol kh_symbol,zlk_kontrahentNazwa adr_nazwa,'' adr_telefon,'' adr_nip, isnull(zl_id,0) zl_idpo, '' Miasto,'' Ulica " +
               " from zenvodor_wyp_SerKalendarz " +
               " left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id  " +
               " left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid  " +
               " where zlk_id=@zlk_id";
                }
                SqlDataAdapter daNaglowek = new SqlDataAdapter(sql_rez, polaczenie);
                daNaglowek.SelectCommand.Parameters.AddWithValue("@zlk_id", rez_nr);
                // @firma is supplied for every variant but is used only where the query text names
                // it.
                daNaglowek.SelectCommand.Parameters.AddWithValue("@firma", AppSettingManager.GetApplicationSettingActual("WfMagFirma") ?? "");
                DataTable dtNaglowek = new DataTable();
                daNaglowek.Fill(dtNaglowek);
                polaczenie.Close();
                // The values are read back from row 0 of the bound grid, so the query must return
                // a row; Rows[0] throws on an empty result.
                dgvNaglowek.DataSource = dtNaglowek;
                dgvNaglowek.Refresh();

                // A database NULL arrives as DBNull, whose ToString gives an empty string, so
                // missing values clear the fields.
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
                textZlId.Text = dgvNaglowek.Rows[0].Cells["zl_idpo"].Value.ToString();


                try
                {
                    // A missing column or an unreadable value falls back to "Rezerwacja".
                    cbWizyta.Text = dgvNaglowek.Rows[0].Cells["zlk_typ"].Value.ToString();
                }
                catch
                {
                    cbWizyta.Text = "Rezerwacja";
                }
                try
                {
                    // A NULL component becomes "", and Convert.ToInt16 throws on it; FromArgb
                    // throws for values outside 0–255. Either case keeps the default colour, while
                    // stored values 255, 128, 0 give that exact RGB.
                    panelKolor.BackColor = Color.FromArgb(Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kR"].Value.ToString()),
                    Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kG"].Value.ToString()), Convert.ToInt16(dgvNaglowek.Rows[0].Cells["zlk_kB"].Value.ToString()));
                }
                catch
                {
                    panelKolor.BackColor = kolozWizyt;
                }
                // A vehicle id of "-1" marks an entry with no vehicle; the vehicle fields then
                // keep their current text.
                if (dgvNaglowek.Rows[0].Cells["zlk_pojazd"].Value.ToString() != "-1")
                {

                    textPojID.Text = dgvNaglowek.Rows[0].Cells["zlk_pojazd"].Value.ToString();
                    textPojNrRej.Text = dgvNaglowek.Rows[0].Cells["poj_nrrej"].Value.ToString();
                    textPojMarka.Text = dgvNaglowek.Rows[0].Cells["poj_marka"].Value.ToString();
                    textPojModel.Text = dgvNaglowek.Rows[0].Cells["poj_model"].Value.ToString();
                    textPojPojemnosc.Text = dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].Value.ToString();
                    textMoc.Text = dgvNaglowek.Rows[0].Cells["poj_moc"].Value.ToString();
                    textPojRokprod.Text = dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].Value.ToString();
                    textPojPaliwo.Text = dgvNaglowek.Rows[0].Cells["poj_paliwo"].Value.ToString();
                    textPojVin.Text = dgvNaglowek.Rows[0].Cells["poj_vin"].Value.ToString();
                    textPojW1.Text = dgvNaglowek.Rows[0].Cells["poj_w1"].Value.ToString();
                    textPojW2.Text = dgvNaglowek.Rows[0].Cells["poj_w2"].Value.ToString();
                    textPojW3.Text = dgvNaglowek.Rows[0].Cells["poj_w3"].Value.ToString();
                    textPojW4.Text = dgvNaglowek.Rows[0].Cells["poj_w4"].Value.ToString();


                }
                rZgloszenieKlienta.Text = dgvNaglowek.Rows[0].Cells["zlk_zgloszenieklienta"].Value.ToString();
                rOpisSerwisu.Text = dgvNaglowek.Rows[0].Cells["zlk_opisserwisu"].Value.ToString();
                // With dashes removed, the stored text must be eight date digits followed by four
                // time digits. Remove(8) keeps the date for ParseExact. Remove(0,8).Remove(2,2)
                // keeps the hour and Remove(0,10) keeps the minutes, so a time part of 0830
                // becomes "08.30".
                dtKalOd.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                string gOd = dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(0, 8).Remove(2, 2);
                string mOd = dgvNaglowek.Rows[0].Cells["zlk_start"].Value.ToString().Replace("-", "").Remove(0, 10);
                // The loaded time is added as an item so it can be shown even when it is not one
                // of the list's normal steps.
                dtKalOdG.Items.Add(gOd + "." + mOd);
                dtKalOdG.Text = gOd + "." + mOd;
                dtKalDo.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                string gDo = dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(0, 8).Remove(2, 2);
                string mDo = dgvNaglowek.Rows[0].Cells["zlk_stop"].Value.ToString().Replace("-", "").Remove(0, 10);
                dtKalDoG.Items.Add(gDo + "." + mDo);
                dtKalDoG.Text = gDo + "." + mDo;

                try
                {
                    // The route columns may be missing from some query variants, and Cells throws
                    // on an unknown name, so this whole block is optional.
                    if (dgvNaglowek.Rows[0].Cells["zlk_trasa"].FormattedValue.ToString() == "True")
                    {
                        chTrasa.Checked = true;
                    }
                    else
                    {
                        chTrasa.Checked = false;
                    }
                    textTrasaKlient.Text = dgvNaglowek.Rows[0].Cells["zlk_trasaNazwa"].FormattedValue.ToString();
                    textTrasaMiasto.Text = dgvNaglowek.Rows[0].Cells["zlk_trasaMiasto"].FormattedValue.ToString();
                    textTrasaUlica.Text = dgvNaglowek.Rows[0].Cells["zlk_trasaUlica"].FormattedValue.ToString();
                    textTrasaUwagi.Text = dgvNaglowek.Rows[0].Cells["zlk_trasaUwagi"].FormattedValue.ToString();
                    textTrasaWspolrzedne.Text = dgvNaglowek.Rows[0].Cells["zlk_trasaWspolrzedne"].FormattedValue.ToString();
                }
                catch { }
               
                textUwagi.Text = dgvNaglowek.Rows[0].Cells["zlk_uwagi"].Value.ToString();
                textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["zlk_uwagiukryte"].Value.ToString();
                textZlPw1.Text = dgvNaglowek.Rows[0].Cells["zlk_w1"].Value.ToString();
                textZlPw2.Text = dgvNaglowek.Rows[0].Cells["zlk_w2"].Value.ToString();
                cbUzytkownik.Text = dgvNaglowek.Rows[0].Cells["zlk_handlowiec"].Value.ToString();
                cbMechanik.Text = dgvNaglowek.Rows[0].Cells["zlk_mechanik"].Value.ToString();
                // SelectedValue is matched against the typed id column, so the string is converted
                // to that column's type first; a plain string would not equal a numeric key.
                cbStanowiska.SelectedValue = Convert.ChangeType(dgvNaglowek.Rows[0].Cells["zlk_stanowisko"].Value.ToString(), ((DataTable)cbStanowiska.DataSource).Columns["id"].DataType);
                informacje();
                wczytuje = false;
            }
            else //TRYB DODAWANIA REZERWACJI
            {
                // Add mode needs no header query, so the connection is closed at once.
                polaczenie.Close();
                cbUzytkownik.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;

                // The picker opens by itself only when the option is ticked and no customer is
                // chosen yet; the click handler is reused with null arguments.
                if (chAutomatOdbiorca.Checked && textKhId.Text == "")
                {
                    btOdbiorca_Click(null, null);
                }
                // A vehicle id of "0" means no vehicle is chosen; the Optyk variant skips this
                // because its vehicle tab is hidden.
                if (chAutomatPojazd.Checked && textPojID.Text == "0" && Properties.Settings.Default.programWybrany != "Optyk")
                {
                    btPojazd_Click(null, null);
                }

            }
            // textZlId holds zl_idpo, and any value other than "0" means an order is already
            // linked; the try guards the read from grid row 0.
            if (textZlId.Text != "0")
            {
                try
                {
                    button1.Text = "Popraw zlecenie";
                    laZlecenie.Text = dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString();
                    cbZlecenieWybierz.Visible = false;
                }
                catch { }

            }

            // This runs after the customer and vehicle ids are final, because the list of orders
            // that can be linked is filtered by them.
            podlaczZlecenie();
            // The shown times are saved here and restored after trimming, since removing items can
            // change the combo text.
            string odG = dtKalOdG.Text, doG = dtKalDoG.Text;
            // A 30-minute or 1-hour step removes the .15 and .45 items, and a 1-hour step also
            // removes .30. The item currently shown is always kept. With a 1-hour step, 08.00,
            // 08.15, 08.30 and 08.45 reduce to 08.00, unless 08.15 is the current time.
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 30 min." || Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 1 godz.")
            {
                for (int i = 0; i < dtKalOdG.Items.Count; i++)
                {
                    if ((dtKalOdG.GetItemText(dtKalOdG.Items[i]).Contains(".15") || dtKalOdG.GetItemText(dtKalOdG.Items[i]).Contains(".45")) && dtKalOdG.GetItemText(dtKalOdG.Items[i]).ToString() != dtKalOdG.Text.ToString())
                    {
                        dtKalOdG.Items.Remove(dtKalOdG.GetItemText(dtKalOdG.Items[i]));
                    }
                }
                for (int i = 0; i < dtKalDoG.Items.Count; i++)
                {
                    if ((dtKalDoG.GetItemText(dtKalDoG.Items[i]).Contains(".15") || dtKalDoG.GetItemText(dtKalDoG.Items[i]).Contains(".45")) && dtKalDoG.GetItemText(dtKalDoG.Items[i]).ToString() != dtKalDoG.Text.ToString())
                    {
                        dtKalDoG.Items.Remove(dtKalDoG.GetItemText(dtKalDoG.Items[i]));
                    }
                }
            }
            if (Properties.Settings.Default.oknoTerminarzCzynneSkok == "skok: 1 godz.")
            {
                for (int i = 0; i < dtKalOdG.Items.Count; i++)
                {
                    if (dtKalOdG.GetItemText(dtKalOdG.Items[i]).Contains(".30") && dtKalOdG.GetItemText(dtKalOdG.Items[i]).ToString() != dtKalOdG.Text.ToString())
                    {
                        dtKalOdG.Items.Remove(dtKalOdG.GetItemText(dtKalOdG.Items[i]));
                    }
                }
                for (int i = 0; i < dtKalDoG.Items.Count; i++)
                {
                    if (dtKalDoG.GetItemText(dtKalDoG.Items[i]).Contains(".30") && dtKalDoG.GetItemText(dtKalDoG.Items[i]).ToString() != dtKalDoG.Text.ToString())
                    {
                        dtKalDoG.Items.Remove(dtKalDoG.GetItemText(dtKalDoG.Items[i]));
                    }
                }
            }
            dtKalOdG.Text = odG; dtKalDoG.Text = doG;
            // vip and sprawdzTermin run last, after every field of the form has its final value.
            vip();
            sprawdzTermin(true);
        }

        //FILTRY
        private void filtry()
        {
            // Captions for the extra vehicle and order fields come from settings.
            tpW1.Text = Properties.Settings.Default.pojPW1;
            tpW2.Text = Properties.Settings.Default.pojPW2;
            tpW3.Text = Properties.Settings.Default.pojPW3;
            tpW4.Text = Properties.Settings.Default.pojPW4;
            laZlPW1.Text = Properties.Settings.Default.oknoZleceniePw1;
            laZlPW2.Text = Properties.Settings.Default.oknoZleceniePw2;

            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();

            // Visit reasons include rows with no target or the target 'klient', sorted by text.
            string cbzgl = "select zwz_id id,zwz_opis nazwa " +
                    " from zenvodor_wyp_zgloszeniaopis where (zwz_cel is null or zwz_cel='klient') order by zwz_opis ";
            SqlDataAdapter dazgl = new SqlDataAdapter(cbzgl, cnn);
            DataTable dtcbzgl = new DataTable();
            dazgl.Fill(dtcbzgl);
            cbZgloszenia.ValueMember = "id";
            cbZgloszenia.DisplayMember = "nazwa";
            cbZgloszenia.DataSource = dtcbzgl;

            // Users marked deleted (rezh_del<>0) are left out, and a NULL password becomes an
            // empty string.
            SqlDataAdapter dataadapterHandlowcy = new SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa,isnull(rezh_haslo,'') haslo,rezh_uprawnienia upr from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", cnn);
            DataTable datatableHandlowcy = new DataTable();
            dataadapterHandlowcy.Fill(datatableHandlowcy);
            cbUzytkownik.ValueMember = "id";
            cbUzytkownik.DisplayMember = "nazwa";
            cbUzytkownik.DataSource = datatableHandlowcy;

            // Mechanics are limited to the branch in ProgramSymbolZlec, plus any row whose full
            // name equals the literal in the query, whatever its branch.
            string cbswz = "select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa " +
  " from zenvodor_wyp__sl_mechnik where (rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@oddzial) and rezm_del=0  order by rezm_nazwisko+' '+rezm_imie ";
            SqlDataAdapter da = new SqlDataAdapter(cbswz, cnn);
            da.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            cbMechanik.ValueMember = "id";
            cbMechanik.DisplayMember = "nazwa";
            cbMechanik.DataSource = dt;

            // The placeholder row has id 0 and a leading space, so it sorts ahead of the named
            // stations under usual collations; the real stations are filtered by purpose, program
            // and branch.
            string cbswz2 = "select 0 id,' Wybierz' nazwa union all select zls_id id,zls_nazwa nazwa " +
  " from zenvodor_wyp_SerStanowiska where zls_przeznaczenie =@przeznaczenie and zls_program = @program  and zls_oddzial = @oddzial order by nazwa ";
            SqlDataAdapter da2 = new SqlDataAdapter(cbswz2, cnn);
            da2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            da2.SelectCommand.Parameters.AddWithValue("@program", global::Program.Properties.Settings.Default.programWybrany ?? "");
            da2.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
            DataTable dt2 = new DataTable();
            da2.Fill(dt2);
            cbStanowiska.ValueMember = "id";
            cbStanowiska.DisplayMember = "nazwa";
            cbStanowiska.DataSource = dt2;
            // The preselection uses rez_stanowiskoId converted to the id column type, as in the
            // edit load.
            cbStanowiska.SelectedValue = Convert.ChangeType(rez_stanowiskoId, dt2.Columns["id"].DataType);
            cnn.Close();

        }
        /// <summary>
        /// Fills the order combo with a -1 " Podłącz zlecenie" placeholder and the orders that
        /// match the form's dates, customer, vehicle and purpose, leaving out orders already linked
        /// to any calendar entry.
        /// </summary>
        private void podlaczZlecenie()
        {
            SqlConnection cnn = new SqlConnection(polacz);
            try
            {
                cnn.Open();

                // UNION without ALL removes duplicate rows, and the leading space keeps the
                // placeholder first when sorted by nazwa.
                string cbzgl = "select -1 id, ' Podłącz zlecenie' nazwa union " +
                        "select zl_id,zl_nrpelny from zenvodor_wyp_SerZlecenia " +
                        "where zl_dataOtwarcia>=@dataOd and zl_dataZamkniecia >=@dataDo " +
                        "and zl_khid=@khid and zl_pojid=@pojid and zl_przeznaczenie = @przeznaczenie " +
                        "and zl_id not in (select zlk_zlid from zenvodor_wyp_SerKalendarz where zlk_zlid>0) order by nazwa ";
                SqlDataAdapter dazgl = new SqlDataAdapter(cbzgl, cnn);
                dazgl.SelectCommand.Parameters.AddWithValue("@dataOd", dtKalOd.Text.ToString().Replace("-", ""));
                dazgl.SelectCommand.Parameters.AddWithValue("@dataDo", dtKalDo.Text.ToString().Replace("-", ""));
                // With no customer chosen the text is empty and Convert.ToInt32 throws; the catch
                // then disables the combo.
                dazgl.SelectCommand.Parameters.AddWithValue("@khid", Convert.ToInt32(textKhId.Text));
                dazgl.SelectCommand.Parameters.AddWithValue("@pojid", Convert.ToInt32(textPojID.Text));
                dazgl.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dtcbzgl = new DataTable();
                dazgl.Fill(dtcbzgl);
                cbZlecenieWybierz.ValueMember = "id";
                cbZlecenieWybierz.DisplayMember = "nazwa";
                cbZlecenieWybierz.DataSource = dtcbzgl;
                cnn.Close();
                // The combo is enabled only when at least one real order follows the placeholder;
                // otherwise its Enabled state is left as it was.
                if (dtcbzgl.Rows.Count > 1)
                {
                    cbZlecenieWybierz.Enabled = true;
                }
            }
            catch { cnn.Close(); cbZlecenieWybierz.Enabled = false; }

        }

        //BUTTON
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            // The dialog is modal; the chosen row is read from its grid only when it closes with
            // OK.
            oknoKh.ShowDialog();
            if (oknoKh.DialogResult == DialogResult.OK)
            {
                // The customer's default duration is applied only on the first pick, and only
                // while start and end show the same time. The end index moves forward by kh_czas
                // list steps, so start index 10 with kh_czas 4 gives end index 14. A blank value
                // or an out-of-range index is ignored.
                if (textKhId.Text == "" && dtKalOdG.Text == dtKalDoG.Text)
                {
                    try
                    {
                        int czasPrzepisany = 0;
                        czasPrzepisany = Convert.ToInt32(oknoKh.dgvKH.CurrentRow.Cells["kh_czas"].Value.ToString());
                        dtKalDoG.SelectedIndex = dtKalOdG.SelectedIndex + czasPrzepisany;
                    }
                    catch { }
                }

                textKhId.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH.CurrentRow.Cells["nazwa"].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH.CurrentRow.Cells["miejscowosc"].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH.CurrentRow.Cells["ulica"].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH.CurrentRow.Cells["telefon"].Value.ToString();
                // Multi-line e-mail values are joined with "; ", so "a" and "b" on two lines
                // become "a; b", and a trailing semicolon is trimmed.
                textEmail.Text = oknoKh.dgvKH.CurrentRow.Cells["e-mail"].Value.ToString().Trim().Replace("\r\n", "; ").TrimEnd(';');
                lbNip.Text = oknoKh.dgvKH.CurrentRow.Cells["NIP"].Value.ToString();
                informacje();
            }
            // A fresh picker replaces the used one, whether or not the dialog returned OK.
            oknoKh = new kontrahenci();

            // In the Optyk variant the phone and e-mail copy helpers run when their checkboxes are
            // ticked, even if the dialog was cancelled.
            if (Properties.Settings.Default.programWybrany == "Optyk")
            {
                if (chPrzepiszNrZostatniejSerwis.Checked)
                {
                    przepiszTelOstatnieZlecenie();
                }
                if (chPrzepiszEmailZostatniejSerwis.Checked)
                {
                    przepiszEmailOstatnieZlecenie();
                }
            }
            vip();
            rZgloszenieKlienta.Select();
            // The linkable orders are rebuilt because they depend on the customer id that may have
            // just changed.
            podlaczZlecenie();
        }
    }
}
