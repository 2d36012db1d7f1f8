/*
 * Sets up the vehicle add/edit form when it opens and provides the helpers it uses for that. The
 * Load handler copies user settings into checkboxes and creates the columns of two in-memory
 * tables bound to grids. It fills the combo lists with distinct values from the vehicles table
 * using one shared connection. In edit mode it reads a single vehicle row into the controls. After
 * branching on add or edit, it loads the related grids and autocomplete. Conversion helpers
 * swallow bad database values, and separate helpers look up a customer and check a permission id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace Program
{
    public partial class pojazdyAdd : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load branches on it. True shows an empty form
        /// with add defaults, and false reads the record whose id is in id_pojazdu.
        /// </summary>
        public bool dodawanie = true;
        public string id_pojazdu = "0";
        /// <summary>
        /// Connection string read once per form instance. Each database method opens its own
        /// connection from it.
        /// </summary>
        string polacz = global::Program.Properties.Settings.Default.connectString;
        /// <summary>
        /// Stays true until the very last step of Load, so it marks the time when controls are
        /// being filled by code rather than by the user.
        /// </summary>
        bool odczyt = true;
        decimal mnoznik = 1.23m;
        DataTable dtmarka = new DataTable();
        DataTable dtmodel = new DataTable();
        DataTable dtNrrej = new DataTable();
        DataTable dtNrrej1 = new DataTable();
        DataTable dtpoj = new DataTable();
        DataTable polaWlasneWybor = new DataTable();
        /// <summary>
        /// Gets its columns in Load before it is bound to dgvPolaWlasne, so the grid creates
        /// matching columns.
        /// </summary>
        DataTable polaWlasneDT = new DataTable();
        DataTable inneCeny = new DataTable();
        bool caps = false;
        int liczcacadu = 0;

        /// <summary>
        /// Win32 keybd_event synthesizes a key press or release. The constants below are the Caps
        /// Lock virtual-key code and the extended-key and key-up flags it takes.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, int dwFlags, UIntPtr dwExtraInfo);
        const byte VK_CAPS_LOCK = 0x14;
        const int KEYEVENTF_EXTENDEDKEY = 0x1;
        const int KEYEVENTF_KEYUP = 0x2;

        /// <summary>
        /// AppSettingManager is initialised here, before Load or any customer lookup asks it for a
        /// setting.
        /// </summary>
        public pojazdyAdd()
        {
            InitializeComponent();
            AppSettingManager.InitAppSettingManager();
        }

        private void pojazdyAdd_Load(object sender, EventArgs e)
        {
            chSamochodyAddPodpowidz.Checked = global::Program.Properties.Settings.Default.OknoPojazdyAddPodpowiedz;
            chGenerujSymbolPojazd.Checked = global::Program.Properties.Settings.Default.oknoPojazdGenerujSymbol;
            checkBox1.Checked = global::Program.Properties.Settings.Default.oknoPojazdGenerujPlomba;
            chUzupelniaj.Checked = global::Program.Properties.Settings.Default.oknoPojazdUzupelniaj;
            chUzupelnijSzukaniem.Checked = global::Program.Properties.Settings.Default.oknoPojazdUzupelnijSzukanym;

            // Columns are added before binding. Binding an empty, column-less table would give the
            // grid nothing to display.
            inneCeny.Columns.Add("Lp", typeof(int));
            inneCeny.Columns.Add("Ilość", typeof(int));
            inneCeny.Columns.Add("Typ", typeof(string));
            inneCeny.Columns.Add("Cena brutto", typeof(decimal));
            dgvInneCeny.DataSource = inneCeny;

            polaWlasneDT.Columns.Add("pww_id", typeof(string));
            polaWlasneDT.Columns.Add("pws_id", typeof(string));
            polaWlasneDT.Columns.Add("st", typeof(bool));
            polaWlasneDT.Columns.Add("Nazwa", typeof(string));
            polaWlasneDT.Columns.Add("Wartość", typeof(string));
            polaWlasneDT.Columns.Add("V", typeof(bool));
            polaWlasneDT.Columns.Add("K", typeof(bool));
            dgvPolaWlasne.DataSource = polaWlasneDT;

            // A single open connection serves all five list fills and the record read, and it is
            // closed once both are done.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // Each call appends distinct non-empty values of the named column to the combo's
            // items. For example, cbPaliwo gets every distinct poj_paliwo value.
            wypelnijListe(conn, cbRodzaj, "poj_rodzaj");
            wypelnijListe(conn, cbNadwozie, "poj_nadwozie");
            wypelnijListe(conn, cbPaliwo, "poj_paliwo");
            wypelnijListe(conn, cbGrCenowa, "poj_grupaCenowa");
            wypelnijListe(conn, cbOddzial, "poj_oddzial");

            if (!dodawanie)
            {
                SqlDataAdapter adapter = new SqlDataAdapter("select * from zenvodor_wyp_pojazdy where poj_id=@poj_id", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@poj_id", id_pojazdu);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                // If no row matches, the controls keep their designer defaults. The title is still
                // built from the empty registration box.
                if (tabela.Rows.Count > 0)
                {
                    DataRow r = tabela.Rows[0];
                    textSymbol.Text = r["poj_symbol"].ToString();
                    cbRodzaj.Text = r["poj_rodzaj"].ToString();
                    textRej.Text = r["poj_nrrej"].ToString();
                    textMarka.Text = r["poj_marka"].ToString();
                    textModel.Text = r["poj_model"].ToString();
                    textPojemnosc.Text = r["poj_pojemnosc"].ToString();
                    cbPaliwo.Text = r["poj_paliwo"].ToString();
                    textRokprod.Text = r["poj_dtprodukcja"].ToString();
                    cbNadwozie.Text = r["poj_nadwozie"].ToString();
                    // liczba turns NULL or unconvertible values into 0.
                    nrIloscOsob.Value = liczba(r["poj_osob"]);
                    // A bit column may come back as a bool whose ToString is "True", or as text
                    // "1", so both count as checked.
                    chHak.Checked = r["poj_hak"].ToString() == "1" || r["poj_hak"].ToString() == "True";
                    chKlima.Checked = r["poj_klima"].ToString() == "1" || r["poj_klima"].ToString() == "True";
                    // data leaves the picker at its current value when the column is NULL or not a
                    // date.
                    data(dtUbezpieczenie, r["poj_ubezpieczenie"]);
                    data(dtUbezpieczenieAc, r["poj_ubezpieczenieAc"]);
                    data(dtPrzegladTechniczny, r["poj_kolejnyprzegladTechniczny"]);
                    data(dtPrzegladOkresowy, r["poj_kolejnyprzegladOkresowy"]);
                    data(dtNabycia, r["poj_nabycie"]);
                    data(dtGwarancja, r["poj_gwarancja"]);
                    data(dtWypKredytKoniec, r["poj_kredytKoniec"]);
                    textPrzebieg.Text = r["poj_przebieg"].ToString();
                    textOpis.Text = r["poj_opis"].ToString();
                    textOpisUkryty.Text = r["poj_opisUkryty"].ToString();
                    textOpisWww.Text = r["poj_opisWww"].ToString();
                    textMoc.Text = r["poj_moc"].ToString();
                    textPw1.Text = r["poj_w1"].ToString();
                    textPw2.Text = r["poj_w2"].ToString();
                    textPw3.Text = r["poj_w3"].ToString();
                    textPw4.Text = r["poj_w4"].ToString();
                    textNrVin.Text = r["poj_vin"].ToString();
                    textKhId.Text = r["poj_khid"].ToString();
                    textWwwGps.Text = r["poj_wwwGps"].ToString();
                    textMid.Text = r["poj_mid"].ToString();
                    cbGrCenowa.Text = r["poj_grupaCenowa"].ToString();
                    cbOddzial.Text = r["poj_oddzial"].ToString();
                    nrCenaNetto.Value = liczba(r["poj_cenanetto"]);
                    nrCenaBrutto.Value = liczba(r["poj_cenabrutto"]);
                    nrCenaNettoGodzina.Value = liczba(r["poj_cenanettoGodz"]);
                    nrCenaBruttoGodzina.Value = liczba(r["poj_cenabruttoGodz"]);
                    nrCenaNettoMiesiac.Value = liczba(r["poj_cenaNettoMiesiac"]);
                    nrCenaBruttoMiesiac.Value = liczba(r["poj_cenaBruttoMiesiac"]);
                    nrKaucja.Value = liczba(r["poj_kaucja"]);
                    nrPrzegladOkresowyLicznik.Value = liczba(r["poj_kolejnyprzegladOkresowyLicznik"]);
                    nrZbiornik.Value = liczba(r["poj_zbiornik"]);
                    nrKosztNabyciaNetto.Value = liczba(r["poj_nabycieNetto"]);
                    nrWypKredytKwota.Value = liczba(r["poj_kredytRata"]);
                    nrWypKredytWykup.Value = liczba(r["poj_kredytWykup"]);
                    nrUbezpKwota.Value = liczba(r["poj_ubezpieczenieKwota"]);
                    nrPriorytet.Value = liczba(r["poj_priorytet"]);
                    chAktywny.Checked = r["poj_Aktywny"].ToString() == "1" || r["poj_Aktywny"].ToString() == "True";
                    chAktywnyWyposazenie.Checked = r["poj_aktywnyWyposazenie"].ToString() == "1" || r["poj_aktywnyWyposazenie"].ToString() == "True";
                    chAktywnyWww.Checked = r["poj_publikujWww"].ToString() == "1" || r["poj_publikujWww"].ToString() == "True";
                    chZastepcze.Checked = r["poj_zastepcze"].ToString() == "1" || r["poj_zastepcze"].ToString() == "True";
                    try
                    {
                        // ColorTranslator.FromHtml throws on text it cannot parse. The catch then
                        // keeps the default colours, and label29 is only recoloured when the parse
                        // succeeds.
                        panelKolor.BackColor = ColorTranslator.FromHtml(r["poj_kolor"].ToString());
                        label29.BackColor = panelKolor.BackColor;
                    }
                    catch { }
                }
            }
            conn.Close();

            if (dodawanie)
            {
                this.Text = "Dodaj";
                chAktywny.Checked = true;
                // Warranty end defaults to purchase date plus two years minus one day. A purchase
                // on the 15th gives the 14th of the same month two years later.
                dtGwarancja.Value = dtNabycia.Value.AddYears(2).AddDays(-1);
                // "0" is the value wczytajKlienta treats as no customer.
                if (textKhId.Text == "") textKhId.Text = "0";
                // The click handlers are called directly with null sender and args. They only
                // generate a symbol or value when the target box is still empty.
                if (chGenerujSymbolPojazd.Checked && textSymbol.Text == "") laSymbolGeneruj_Click(null, null);
                if (checkBox1.Checked && textMoc.Text == "") label28_Click(null, null);
            }
            else
            {
                this.Text = "Popraw: " + textRej.Text;
                // Photos exist only for a saved vehicle, so they are loaded in edit mode only.
                TabelaFoto(id_pojazdu);
            }
            // Runs in both modes. In add mode the id is still "0".
            TabelaInneCeny(id_pojazdu);
            tabelaPolaWlasne(id_pojazdu);
            // These two options are only editable while the vehicle is marked active.
            chAktywnyWyposazenie.Enabled = chAktywny.Checked;
            chAktywnyWww.Enabled = chAktywny.Checked;
            // Called by hand so whatever depends on textMid is refreshed for the loaded value.
            textMid_TextChanged(null, null);

            // Runs before the podpowiedz calls, which read the tables it prepares.
            autopodpowiedz();
            podpowiedz(textMarka, dtmarka);
            podpowiedz(textModel, dtmodel);
            podpowiedz(textRej, dtNrrej);
            podpowiedz(textPojemnosc, dtpoj);

            // Default sales range is the last year up to now.
            dtSprzOd.Value = DateTime.Now.AddYears(-1);
            dtSprzDo.Value = DateTime.Now;
            odczyt = false;
        }

        /// <summary>
        /// The column name is spliced into the SQL and aliased as nazwa, while the purpose filter
        /// is a parameter. A null setting becomes "". Items are appended, not cleared. Any error is
        /// swallowed, leaving the combo with whatever was added before it.
        /// </summary>
        private void wypelnijListe(SqlConnection conn, ComboBox cb, string kolumna)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter("select distinct " + kolumna + " nazwa from zenvodor_wyp_pojazdy where poj_przeznaczenie=@przeznaczenie and " + kolumna + "<>'' order by nazwa", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                foreach (DataRow r in tabela.Rows)
                {
                    cb.Items.Add(r["nazwa"].ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the autocomplete list from column 0 of every row. A table with no columns is
        /// skipped, leaving the box without custom suggestions.
        /// </summary>
        private void podpowiedz(TextBox tb, DataTable dt)
        {
            if (dt.Columns.Count == 0) return;
            AutoCompleteStringCollection lista = new AutoCompleteStringCollection();
            foreach (DataRow r in dt.Rows)
            {
                lista.Add(r[0].ToString());
            }
            tb.AutoCompleteCustomSource = lista;
            tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// Convert.ToDecimal throws on DBNull and on non-numeric text. Both cases give 0, so a NULL
        /// price shows as 0.
        /// </summary>
        private static decimal liczba(object wartosc)
        {
            try
            {
                return Convert.ToDecimal(wartosc);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A failed conversion is ignored, so the picker's existing value survives.
        /// </summary>
        private static void data(DateTimePicker dt, object wartosc)
        {
            try
            {
                dt.Value = Convert.ToDateTime(wartosc);
            }
            catch { }
        }

        /// <summary>
        /// The labels are cleared first, so they end up blank for an empty or "0" id, an id with no
        /// match, or a query error.
        /// </summary>
        private void wczytajKlienta(string khid)
        {
            lbSymbol.Text = "";
            lbNazwa.Text = "";
            lbMiasto.Text = "";
            lbUlica.Text = "";
            lbNip.Text = "";
            if (khid == "" || khid == "0") return;
            try
            {
                string sql = "select kh_symbol, kh_nazwa nazwa, kh_kod+' '+kh_miasto miasto, kh_ulica+' '+kh_nrDomu ulica, kh_nip nip from zenvodor_wyp__kontrahenci where kh_id=@khid";
                // When the sqlProgram setting equals this exact text, the lookup reads another
                // customer table joined to its address table, restricted to address type 1. The
                // same aliases are kept so the code below is unchanged.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                {
                    sql = "select kh_symbol, adr_Nazwa nazwa, adr_Kod+' '+adr_Miejscowosc miasto, adr_Ulica+' '+adr_NrDomu ulica, adr_NIP nip from kh__Kontrahent inner join adr__Ewid on adr_IdObiektu=kh_Id and adr_TypAdresu=1 where kh_Id=@khid";
                }
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@khid", khid);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                conn.Close();
                // Only the first matching row is shown.
                if (tabela.Rows.Count > 0)
                {
                    lbSymbol.Text = tabela.Rows[0]["kh_symbol"].ToString();
                    lbNazwa.Text = tabela.Rows[0]["nazwa"].ToString();
                    lbMiasto.Text = tabela.Rows[0]["miasto"].ToString();
                    lbUlica.Text = tabela.Rows[0]["ulica"].ToString();
                    lbNip.Text = tabela.Rows[0]["nip"].ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false when the given id appears in the upr_id column of the permissions table in
        /// settings. It returns true when the id is absent or when reading the table throws, for
        /// example if the table is null or lacks the column.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow row in global::Program.Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (row["upr_id"].ToString() == uprawnienie)
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
