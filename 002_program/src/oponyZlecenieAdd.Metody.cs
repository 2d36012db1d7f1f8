/*
 * Backs a form that creates, edits or duplicates a header record with up to five position rows.
 * Load first fills the lookup combos through filtry. In edit mode it then reads the header and
 * positions for zlo_Id into the controls; in add mode it assigns a new id and defaults. Customer
 * and vehicle come from modal picker forms held in fields, and any value written into a picker
 * before ShowDialog carries data between the two. After a pick, the phone can be copied from the
 * newest matching service order, and wczytuje stays true until Load has finished.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class oponyZlecenieAdd : Form
    {
        /// <summary>
        /// One shared tooltip serves every hint on this form, so each use sets its title and icon
        /// again before Show.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// True means add mode. The caller sets it to false, together with zlo_Id, to open an
        /// existing record.
        /// </summary>
        public bool dodawanie = true;
        /// <summary>
        /// Duplication only copies data when dodawanie is also false on entry, because only the
        /// edit branch of Load fills the controls.
        /// </summary>
        public bool powiel = false;
        /// <summary>
        /// The caller sets this to the record id in edit mode; add mode overwrites it with a
        /// timestamp id.
        /// </summary>
        public string zlo_Id = "0";
        /// <summary>
        /// The pickers are kept as fields so values can be preset on them before they are shown.
        /// Each is replaced after use, so a preset lasts for one opening only.
        /// </summary>
        kontrahenci oknoKh = new kontrahenci();
        pojazdy oknoPojazdy = new pojazdy();
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// This is true while Load runs. filtry forces it true during rebinding and then restores
        /// the previous value.
        /// </summary>
        private bool wczytuje = true;

        public oponyZlecenieAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: combos are bound before edit data is assigned, duplication runs
        /// after the edit load, and add defaults run last.
        /// </summary>
        private void oponyZlecenieAdd_Load(object sender, EventArgs e)
        {
            textWiadomoscOponyAdd.Text = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisWiadomoscSMS;
            chAutomatOdbiorca.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatOdbiorca;
            chAutomatPojazd.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatPojazd;
            chPrzepiszNrZostatniejSerwis.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszNrZostatniego;
            chPrzepiszEmailZostatniejSerwis.Checked = Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszEmailZostatniego;
            textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;
            lbMc.Text = DateTime.Now.ToString("MM");
            lbRok.Text = DateTime.Now.ToString("yyyy");

            // The status, user and shelf combos must have their data sources before the edit
            // values below are assigned to them.
            filtry();

            if (!dodawanie) //TRYB EDYCJI
            {
                string sql = "select * from zenvodor_wyp_SerOpony left join zenvodor_wyp_pojazdy on zlo_pojid=poj_id where zlo_id=@zlo_id";
                // The NEXO query comes from the text of a control and gets an extra condition
                // appended. That text therefore has to end inside a WHERE clause that an "and" can
                // extend.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                    sql = rNaglowekWczytajNEXO.Text + " and zlo_id=@zlo_id";
                // One connection is opened by hand and shared by both adapters, then closed once
                // both fills are done.
                SqlConnection cnn = new SqlConnection(polacz);
                cnn.Open();
                SqlDataAdapter da = new SqlDataAdapter(sql, cnn);
                da.SelectCommand.Parameters.AddWithValue("@zlo_id", zlo_Id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // The raw header and position tables are also bound to grids, separately from the
                // individual controls filled below.
                dgvNaglowek.DataSource = dt;
                da = new SqlDataAdapter("select * from zenvodor_wyp_SerOponyPoz where zlop_zloid=@zlo_id order by zlop_lp", cnn);
                da.SelectCommand.Parameters.AddWithValue("@zlo_id", zlo_Id);
                DataTable dtPoz = new DataTable();
                da.Fill(dtPoz);
                dgvPozycje.DataSource = dtPoz;
                cnn.Close();

                if (dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    lbZlecNrPelny.Text = r["zlo_nrpelny"].ToString();
                    cbOpoStatus.SelectedValue = r["zlo_status"];
                    // Dates are stored as eight-digit yyyyMMdd text. ParseExact throws
                    // FormatException for any other shape, including an empty value.
                    dtKalZdnia.Value = DateTime.ParseExact(r["zlo_dataDokumentu"].ToString(), "yyyyMMdd", null);
                    dtKalOd.Value = DateTime.ParseExact(r["zlo_dataOd"].ToString(), "yyyyMMdd", null);
                    dtKalDo.Value = DateTime.ParseExact(r["zlo_dataDo"].ToString(), "yyyyMMdd", null);
                    Polka0.Text = r["zlo_lokalizacja"].ToString();
                    textKhId.Text = r["zlo_khid"].ToString();
                    lbSymbol.Text = r["zlo_khSymbol"].ToString();
                    lbNazwa.Text = r["zlo_KhNazwa"].ToString();
                    lbMiasto.Text = r["zlo_KhMiasto"].ToString();
                    lbUlica.Text = r["zlo_KhUlica"].ToString();
                    lbNip.Text = r["zlo_KhNip"].ToString();
                    textTelefon.Text = r["zlo_khTelefon"].ToString();
                    textPojID.Text = r["zlo_pojid"].ToString();
                    textPojNrRej.Text = r["poj_nrrej"].ToString();
                    textPojMarka.Text = r["poj_marka"].ToString();
                    textPojModel.Text = r["poj_model"].ToString();
                    textPojPojemnosc.Text = r["poj_pojemnosc"].ToString();
                    textMoc.Text = r["poj_moc"].ToString();
                    textPojRokprod.Text = r["poj_dtprodukcja"].ToString();
                    textPojPaliwo.Text = r["poj_paliwo"].ToString();
                    textPojVin.Text = r["poj_vin"].ToString();
                    textPojW1.Text = r["poj_w1"].ToString();
                    textPojW2.Text = r["poj_w2"].ToString();
                    textPojW3.Text = r["poj_w3"].ToString();
                    textPojW4.Text = r["poj_w4"].ToString();
                    textUwagi.Text = r["zlo_uwagi"].ToString();
                    textUwagiUkryte.Text = r["zlo_uwagiukryte"].ToString();
                    cbUzytkownik.Text = r["zlo_handlowiec"].ToString();
                    textZlTelefon.Text = r["zlo_telefon"].ToString();
                    textEmail.Text = r["zlo_email"].ToString();
                    textZlPw1.Text = r["zlo_wlasne1"].ToString();
                    textZlPw2.Text = r["zlo_wlasne2"].ToString();
                    // Convert.ToDecimal throws on a NULL column, and NumericUpDown.Value throws if
                    // the number falls outside the control's Minimum/Maximum.
                    nrCenaPrzechowania.Value = Convert.ToDecimal(r["zlo_cenaPrzechowania"]);
                    nrCenaKolejnaWymiana.Value = Convert.ToDecimal(r["zlo_cenaWymiany"]);
                    nrCenaWartoscOpon.Value = Convert.ToDecimal(r["zlo_wartoscOpon"]);
                }

                // These parallel arrays map position index i to the controls of row i+1, so a
                // single loop can fill all five rows.
                NumericUpDown[] ilosc = { nrIlosc1, nrIlosc2, nrIlosc3, nrIlosc4, nrIlosc5 };
                TextBox[] rozmiar = { Rozmiar1, Rozmiar2, Rozmiar3, Rozmiar4, Rozmiar5 };
                TextBox[] producent = { Producent1, Producent2, Producent3, Producent4, Producent5 };
                TextBox[] model = { Model1, Model2, Model3, Model4, Model5 };
                ComboBox[] przeznaczenie = { cbPrzeznaczenie1, cbPrzeznaczenie2, cbPrzeznaczenie3, cbPrzeznaczenie4, cbPrzeznaczenie5 };
                ComboBox[] felgi = { cbFelgi1, cbFelgi2, cbFelgi3, cbFelgi4, cbFelgi5 };
                TextBox[] uwagi = { Uwagi1, Uwagi2, Uwagi3, Uwagi4, Uwagi5 };
                TextBox[] polka = { polka1, polka2, polka3, polka4, polka5 };
                CheckBox[] zwrot = { chZwrrot1, chZwrrot2, chZwrrot3, chZwrrot4, chZwrrot5 };
                TextBox[] dot = { dot1, dot2, dot3, dot4, dot5 };
                TextBox[] biezGl = { biezGl1, biezGl2, biezGl3, biezGl4, biezGl5 };
                TextBox[] seria = { seria1, seria2, seria3, seria4, seria5 };
                foreach (DataRow p in dtPoz.Rows)
                {
                    // zlop_lp is 1-based. For example, lp=3 gives i=2 and fills the third control
                    // row, while lp=0 or lp=6 falls outside 0..4 and the row is skipped.
                    int i = Convert.ToInt32(p["zlop_lp"]) - 1;
                    if (i < 0 || i > 4) continue;
                    ilosc[i].Value = Convert.ToDecimal(p["zlop_ilosc"]);
                    rozmiar[i].Text = p["zlop_rozmiar"].ToString();
                    producent[i].Text = p["zlop_producent"].ToString();
                    model[i].Text = p["zlop_model"].ToString();
                    przeznaczenie[i].Text = p["zlop_przeznaczenie"].ToString();
                    felgi[i].Text = p["zlop_felgi"].ToString();
                    uwagi[i].Text = p["zlop_uwagi"].ToString();
                    polka[i].Text = p["zlop_lokalizacja"].ToString();
                    // A bit column renders as "True" or "False" through ToString, so only a true
                    // value ticks the box.
                    zwrot[i].Checked = p["zlop_status"].ToString() == "True";
                    dot[i].Text = p["zlop_dot"].ToString();
                    biezGl[i].Text = p["zlop_bieznikGlebokosc"].ToString();
                    seria[i].Text = p["zlop_seria"].ToString();
                }
            }

            // This turns the loaded record into a new one. The number returns to auto and the
            // document date becomes today, and the add branch below then replaces zlo_Id.
            if (powiel) //POWIELENIE: nowe przyjęcie z danymi wybranego
            {
                dodawanie = true;
                lbZlecNrPelny.Text = "Nr: (AUTO)";
                dtKalZdnia.Value = DateTime.Today;
            }

            if (dodawanie) //TRYB DODAWANIA
            {
                // This is a 15-character id made of a two-digit year, month, day, hour, minute,
                // second and millisecond.
                zlo_Id = DateTime.Now.ToString("yyMMddHHmmssfff");
                cbOpoStatus.SelectedValue = 1;
                // The default user, end date and automatic picker opening apply only to a fresh
                // record; a duplicate keeps the copied values.
                if (!powiel)
                {
                    cbUzytkownik.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                    // The saved end date is used only while it is still in the future; otherwise
                    // the end date is set six months from today.
                    if (Properties.Settings.Default.oponyDataDo > DateTime.Today)
                        dtKalDo.Value = Properties.Settings.Default.oponyDataDo;
                    else
                        dtKalDo.Value = DateTime.Today.AddMonths(6);
                    // The customer picker opens at startup only when that option is set and no
                    // customer is filled in.
                    if (chAutomatOdbiorca.Checked && textKhId.Text == "")
                        btOdbiorca_Click(null, null);
                    // "-1" and an empty id both count as no vehicle here.
                    if (chAutomatPojazd.Checked && (textPojID.Text == "-1" || textPojID.Text == ""))
                        btPojazd_Click(null, null);
                }
            }
            wczytuje = false;
        }

        //FILTRY
        private void filtry()
        {
            tpW1.Text = Properties.Settings.Default.pojPW1;
            tpW2.Text = Properties.Settings.Default.pojPW2;
            tpW3.Text = Properties.Settings.Default.pojPW3;
            tpW4.Text = Properties.Settings.Default.pojPW4;
            laZlPW1.Text = Properties.Settings.Default.oknoZleceniePw1;
            laZlPW2.Text = Properties.Settings.Default.oknoZleceniePw2;

            // The earlier value is saved so that a call during Load leaves the flag true, and a
            // later call returns it to false.
            bool poprzedni = wczytuje;
            wczytuje = true;
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();

            SqlDataAdapter da = new SqlDataAdapter("select opos_id, opos_nazwa+' ('+opos_symbol+')' nazwa from zenvodor_wyp__sl_opoStatus where opos_del=0 order by opos_dom", cnn);
            DataTable dtStatus = new DataTable();
            da.Fill(dtStatus);
            // Setting DataSource resets the selection, so the current status is kept and reapplied
            // after rebinding. ValueMember and DisplayMember are set first so the new list binds
            // on those columns.
            object status = cbOpoStatus.SelectedValue;
            cbOpoStatus.ValueMember = "opos_id";
            cbOpoStatus.DisplayMember = "nazwa";
            cbOpoStatus.DataSource = dtStatus;
            if (status != null) cbOpoStatus.SelectedValue = status;

            da = new SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", cnn);
            DataTable dtHandlowcy = new DataTable();
            da.Fill(dtHandlowcy);
            // The user is restored by display text, not by id, because the edit load stores the
            // name into cbUzytkownik.Text.
            string uzytkownik = cbUzytkownik.Text;
            cbUzytkownik.ValueMember = "id";
            cbUzytkownik.DisplayMember = "nazwa";
            cbUzytkownik.DataSource = dtHandlowcy;
            cbUzytkownik.Text = uzytkownik;

            string sqlPolki = "select zlop_miejsce from zenvodor_wyp_SerOponyMagazyn order by zlop_miejsce";
            // With the box ticked, shelves held by other records whose status is not 3 are hidden.
            // Excluding this record's own id keeps its current shelf listed.
            if (chPolkiDostepne.Checked)
                sqlPolki = "select zlop_miejsce from zenvodor_wyp_SerOponyMagazyn where zlop_miejsce not in (select zlo_lokalizacja from zenvodor_wyp_SerOpony where zlo_status<>3 and zlo_id<>@zlo_id) order by zlop_miejsce";
            da = new SqlDataAdapter(sqlPolki, cnn);
            // The parameter is added in both cases, and the unfiltered query simply ignores it.
            da.SelectCommand.Parameters.AddWithValue("@zlo_id", zlo_Id);
            DataTable dtPolki = new DataTable();
            da.Fill(dtPolki);
            // Keeps the typed or loaded shelf text across rebinding, including a value that is no
            // longer in the list.
            string polka = Polka0.Text;
            Polka0.DisplayMember = "zlop_miejsce";
            Polka0.ValueMember = "zlop_miejsce";
            Polka0.DataSource = dtPolki;
            Polka0.Text = polka;

            cnn.Close();
            wczytuje = poprzedni;
        }

        //BUTTON
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the picker closes. Values are read from the picker grid's
            // current row only if it returned OK.
            oknoKh.ShowDialog();
            if (oknoKh.DialogResult == DialogResult.OK)
            {
                textKhId.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH.CurrentRow.Cells["nazwa"].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH.CurrentRow.Cells["miejscowosc"].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH.CurrentRow.Cells["ulica"].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH.CurrentRow.Cells["telefon"].Value.ToString();
                // Multi-line email text becomes one line: "a@x\r\nb@x;" is trimmed, gets "; "
                // between the addresses and loses the trailing ';', giving "a@x; b@x".
                textEmail.Text = oknoKh.dgvKH.CurrentRow.Cells["e-mail"].Value.ToString().Trim().Replace("\r\n", "; ").TrimEnd(';');
                lbNip.Text = oknoKh.dgvKH.CurrentRow.Cells["NIP"].Value.ToString();
                // przepiszTelOstatnieZlecenie checks again for an empty, "0" or "-1" vehicle and,
                // if so, shows a hint instead of copying.
                if (chPrzepiszNrZostatniejSerwis.Checked && textPojID.Text != "-1")
                    przepiszTelOstatnieZlecenie();
                if (chPrzepiszEmailZostatniejSerwis.Checked && textPojID.Text != "-1")
                    przepiszEmailOstatnieZlecenie();
            }
            // A fresh instance clears the grid state and any customer id that was preset by
            // btPojazd_Click.
            oknoKh = new kontrahenci();
        }

        private void btPojazd_Click(object sender, EventArgs e)
        {
            // The picker gets its saved size, the current customer and the current vehicle id
            // before it is shown.
            oknoPojazdy.Size = Properties.Settings.Default.OknoPojazdy;
            oknoPojazdy.kh_id = textKhId.Text;
            oknoPojazdy.textPojId.Text = textPojID.Text;
            oknoPojazdy.ShowDialog();
            if (oknoPojazdy.DialogResult == DialogResult.OK)
            {
                textPojID.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
                textPojNrRej.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Nr rej."].Value.ToString();
                textPojMarka.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["marka"].Value.ToString();
                textPojModel.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["model"].Value.ToString();
                textPojPojemnosc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["pojemność"].Value.ToString();
                textPojRokprod.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["dt. prod."].Value.ToString();
                textPojPaliwo.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["paliwo"].Value.ToString();
                textPojVin.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["VIN"].Value.ToString();
                textPojW1.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW1"].Value.ToString();
                textPojW2.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW2"].Value.ToString();
                textPojW3.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW3"].Value.ToString();
                textPojW4.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW4"].Value.ToString();
                textMoc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Moc"].Value.ToString();

                // With no customer chosen, the vehicle's owner is looked up. Owner ids that are
                // NULL or 0 count as none.
                if (textKhId.Text == "")
                {
                    SqlConnection cnn = new SqlConnection(polacz);
                    cnn.Open();
                    SqlDataAdapter da = new SqlDataAdapter("select poj_khid from zenvodor_wyp_pojazdy where poj_id=@pojid and poj_khid is not null and poj_khid<>0", cnn);
                    da.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    cnn.Close();
                    if (dt.Rows.Count > 0)
                    {
                        // The owner id is preset on the customer picker, and that picker then
                        // opens so the user confirms the customer instead of it being filled
                        // silently.
                        oknoKh.textKhId.Text = dt.Rows[0][0].ToString();
                        btOdbiorca_Click(null, null);
                    }
                }
                // These run even if the customer picker above already copied the phone and email;
                // repeating the copy gives the same result.
                if (chPrzepiszNrZostatniejSerwis.Checked)
                    przepiszTelOstatnieZlecenie();
                if (chPrzepiszEmailZostatniejSerwis.Checked)
                    przepiszEmailOstatnieZlecenie();
            }
            // A fresh picker instance is created for the next opening.
            oknoPojazdy = new pojazdy();
        }

        void przepiszTelOstatnieZlecenie()
        {
            // The vehicle is checked before the customer, so when both are missing only the
            // vehicle hint appears. Each hint sits at the right edge of its button for 5000 ms.
            if (textPojID.Text == "" || textPojID.Text == "0" || textPojID.Text == "-1")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, this.btPojazd, btPojazd.Width, 0, 5000);
            }
            else if (textKhId.Text == "" || textKhId.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz klienta", this.btOdbiorca, btOdbiorca.Width, 0, 5000);
            }
            else
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // The phone comes from the service orders table, not from this form's own table.
                // Rows are sorted by zl_nr descending, so row 0 is the highest-numbered order that
                // has a non-empty phone.
                SqlDataAdapter dataAdapter = new SqlDataAdapter("select zl_telefon, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_pojid=@pojid and zl_telefon<>'' order by zl_nr desc", conn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                conn.Close();
                // No matching order leaves the phone box unchanged and only shows a first-visit
                // hint beside it.
                if (dataTable.Rows.Count == 0)
                {
                    toolTip1.ToolTipTitle = "Uwaga";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("To jest pierwsza wizyta", textZlTelefon, textZlTelefon.Width, 0, 5000);
                }
                else
                {
                    textZlTelefon.Text = dataTable.Rows[0]["zl_telefon"].ToString();
                }
            }
        }
    }
}
