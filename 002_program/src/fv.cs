/*
 * Fills the lookup lists of an invoice-style document form from SQL Server tables and from
 * application settings. filtry sets label captions and binds the user, mechanic and target-branch
 * combos, and shows a checkbox when a settings row holds 't'. wczytajPracownikow binds the
 * employees of the contractor whose id is in textKhId. statusyLista builds the status options and
 * the category list from dok_typ. Every query uses the connection string in polacz, so dok_typ
 * must be set before statusyLista runs and wybranyMechanik before filtry runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Program
{
    public partial class fv : Form
    {
        /// <summary>
        /// Written into cbMechanik.Text by filtry after the list is bound, so it picks the mechanic
        /// whose display name matches exactly.
        /// </summary>
        public string wybranyMechanik = ".......... ..........";
        public string WybranyStanowisko = "0";
        public string WybranyOdebral = "";
        private kontrahenci oknoKh = new kontrahenci();
        private pojazdy oknoPojazdy = new pojazdy();
        public bool dodawanie = true;
        public bool zeZlecenia = false;
        public bool zZamowienia = false;
        public bool zUmowy = false;
        private bool wczytuje = false;
        /// <summary>
        /// Read once from the application settings and used for every connection opened in this
        /// form.
        /// </summary>
        private string polacz = global::Program.Properties.Settings.Default.connectString;
        /// <summary>
        /// Holds 15 digits, from the two-digit year down to milliseconds, taken when the form
        /// object is constructed.
        /// </summary>
        public string dok_id = DateTime.Now.ToString("yyMMddHHmmssfff");
        public string zl_id = "-1";
        public string zl_idy = "0";
        /// <summary>
        /// Parsed with Convert.ToInt16 in statusyLista, so it must stay a numeric string within the
        /// Int16 range.
        /// </summary>
        public string dok_typ = "0";
        public string dok_status1 = "-1";
        public string dok_status2 = "-1";
        public string dok_rodzaj = "0";
        public string ro_kierunek = "1";
        private string typMnemonik = "Błąd ";
        public string zl_numer = "";
        private System.Data.DataTable towary = new System.Data.DataTable();
        private System.Data.DataTable materialy = new System.Data.DataTable();
        private ToolTip toolTip1 = new ToolTip();
        private decimal sumProc = 0m;
        private bool liczFifo = true;
        private string przedZmiana = "";
        public string stolik = "0";
        public MySql.Data.MySqlClient.MySqlConnection connwww = null;
        private DateTime terminWczytany = DateTime.Now;
        private string zDokumentuTyp = "Błąd ";
        private string pojId = "-100";
        public bool wieleFormPlatnosci = false;
        private bool zmianyGridTowary = true;
        private int pierwszeTabControl3 = 0;
        private bool reczneMpp = false;

        public fv()
        {
            InitializeComponent();
        }

        private void filtry()
        {
            laZlPW1.Text = global::Program.Properties.Settings.Default.oknoZleceniePw1;
            laZlPW2.Text = global::Program.Properties.Settings.Default.oknoZleceniePw2;
            laZlPW3.Text = global::Program.Properties.Settings.Default.oknoZleceniePw3;
            laZlPW4.Text = global::Program.Properties.Settings.Default.oknoZleceniePw4;
            laZlPW5.Text = global::Program.Properties.Settings.Default.oknoZleceniePw5;
            laZlPW6.Text = global::Program.Properties.Settings.Default.oknoZleceniePw6;

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
            con.Open();
            // The display name is surname, a space, then first name. A null password becomes an
            // empty string, and rows with rezh_del set are left out.
            System.Data.SqlClient.SqlDataAdapter adapter1 = new System.Data.SqlClient.SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa,isnull(rezh_haslo,'') haslo,rezh_uprawnienia upr from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", con);
            System.Data.DataTable dtPr = new System.Data.DataTable();
            adapter1.Fill(dtPr);
            cbUzytkownik.ValueMember = "id";
            cbUzytkownik.DisplayMember = "nazwa";
            cbUzytkownik.DataSource = dtPr;

            // A null setting becomes an empty string, so the @symbol parameter always gets a
            // string value.
            string symbolZlec = global::Program.Properties.Settings.Default.ProgramSymbolZlec ?? "";
            string q = "select rezm_id id,rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where (rezm_nazwisko+' '+rezm_imie =' ..........  ..........' or rezm_oddzial=@symbol ) and rezm_del=0 order by rezm_nazwisko+' '+rezm_imie ";
            System.Data.SqlClient.SqlDataAdapter adapterMe = new System.Data.SqlClient.SqlDataAdapter(q, con);
            adapterMe.SelectCommand.Parameters.AddWithValue("@symbol", symbolZlec);
            System.Data.DataTable dtMe = new System.Data.DataTable();
            adapterMe.Fill(dtMe);
            cbMechanik.ValueMember = "id";
            cbMechanik.DisplayMember = "nazwa";
            cbMechanik.DataSource = dtMe;
            // This runs after DataSource is set, so the text can match an item that is already
            // loaded.
            cbMechanik.Text = wybranyMechanik;

            // The ids order the list. The current branch symbol comes first as id -1, then a
            // separator row as id 0, then every other distinct dok_nrroz as id 1 in name order.
            string sqlZe = "select -1 id, @symbol nazwa union all " +
                "select 0 id, '---------' nazwa " +
                " union all select 1, dok_nrroz from zenvodor_wyp_dokumenty where dok_nrroz<>@symbol group by dok_nrroz " +
                "order by id,nazwa ";
            System.Data.SqlClient.SqlDataAdapter adapterZe = new System.Data.SqlClient.SqlDataAdapter(sqlZe, con);
            adapterZe.SelectCommand.Parameters.AddWithValue("@symbol", symbolZlec);
            System.Data.DataTable dtZe = new System.Data.DataTable();
            adapterZe.Fill(dtZe);
            cbMmDoOdzialu.ValueMember = "id";
            cbMmDoOdzialu.DisplayMember = "nazwa";
            cbMmDoOdzialu.DataSource = dtZe;

            string fve2 = "SELECT us_wartosc1 FROM [zenvodor_wyp_ustawienia] where us_id=8951 and us_wartosc1='t' ";
            System.Data.SqlClient.SqlDataAdapter adapter2 = new System.Data.SqlClient.SqlDataAdapter(fve2, con);
            System.Data.DataTable dt3 = new System.Data.DataTable();
            adapter2.Fill(dt3);
            // The checkbox is shown and ticked only when the settings row exists with value 't'.
            // Otherwise it keeps the state the designer gave it.
            if (dt3.Rows.Count > 0)
            {
                chMenNalProw.Visible = true;
                chMenNalProw.Checked = true;
            }
            con.Close();
        }

        /// <summary>
        /// Wczytanie z klasy classZlecenieEdytuj listy pracowników dla danego klienta
        /// </summary>
        /// <param name="cbp">Kontrolka comboBox do której ma być wczytana lista pracowników</param>
        private void wczytajPracownikow(ComboBox cbp)
        {
            // Any failure while loading or binding leaves the combo with no data source, so it
            // shows an empty list instead of raising an error.
            try
            {
                classZlecenieEdytuj zpr = new classZlecenieEdytuj();
                zpr.wczytajPracownicyTabela(textKhId.Text, false);
                cbp.DisplayMember = "nazwa";
                cbp.ValueMember = "id";
                cbp.DataSource = zpr.pracownicyTabela;
            }
            catch { cbp.DataSource = null; }
        }

        private void statusyLista()
        {
            // Records the payment term as it stands when the lists are built.
            terminWczytany = dtPlatnoscTermin.Value;
            Dictionary<string, string> lst;
            // Types 502 and 1502 offer option "10" in place of the -10 and -20 options. The
            // BindingSource wraps the dictionary's key/value pairs, which is why the members are
            // named Value and Key.
            if (dok_typ == "502" || dok_typ == "1502")
            {
                lst = new Dictionary<string, string>();
                lst.Add("1", "Wywołaj skutek magazynowy"); lst.Add("0", "Odłóż skutek magazynowy");
                lst.Add("10", "Częściowy skutek, wywołaj na magazynie źródłowym");
                cbStatus.DataSource = new BindingSource(lst, null);
                cbStatus.DisplayMember = "Value"; cbStatus.ValueMember = "Key";
            }
            else
            {
                lst = new Dictionary<string, string>();
                lst.Add("1", "Wywołaj skutek magazynowy"); lst.Add("0", "Odłóż skutek magazynowy");
                lst.Add("-10", "FV z WZv odłożony skutek"); lst.Add("-20", "FV z PZv odłożony skutek");
                cbStatus.DataSource = new BindingSource(lst, null);
                cbStatus.DisplayMember = "Value"; cbStatus.ValueMember = "Key";
            }

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
            con.Open();
            string sqlKat = "select kat_id, kat_nazwa from zenvodor_wyp__sl_kategorie where [kat_sprzed]=1 or [kat_zakup]=1 order by kat_nazwa ";
            // Types 1 to 999 list only sales categories, and types 1001 to 1999 list only purchase
            // categories. Any other value, such as the default "0" or "1000", keeps the query that
            // lists both kinds. For example, "502" selects sales categories.
            if (Convert.ToInt16(dok_typ) > 0 && Convert.ToInt16(dok_typ) < 1000) { sqlKat = "select kat_id, kat_nazwa from zenvodor_wyp__sl_kategorie where [kat_sprzed]=1 order by kat_nazwa "; }
            else if (Convert.ToInt16(dok_typ) > 1000 && Convert.ToInt16(dok_typ) < 2000) { sqlKat = "select kat_id, kat_nazwa from zenvodor_wyp__sl_kategorie where [kat_zakup]=1 order by kat_nazwa "; }

            System.Data.SqlClient.SqlDataAdapter adapterKat = new System.Data.SqlClient.SqlDataAdapter(sqlKat, con);
            System.Data.DataTable dtKat = new System.Data.DataTable();
            // DataAdapter.Fill opens a closed connection itself and closes it again afterwards, so
            // the fill below still runs.
            con.Close();
            adapterKat.Fill(dtKat);
            cbKategoria.ValueMember = "kat_id";
            cbKategoria.DisplayMember = "kat_nazwa";
            cbKategoria.DataSource = dtKat;
            // Preselects the category whose kat_id is 1 when the loaded list contains it.
            cbKategoria.SelectedValue = 1;
        }
    }
}
