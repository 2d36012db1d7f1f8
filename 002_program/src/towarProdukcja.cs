/*
 * Edits and shows the material list of one production-order position, prices each material, and
 * starts creation of the issue (RW) and receipt (PW) stock documents for that position. On load,
 * filtry and magazyny fill the status and warehouse lists for the configured cooperation mode. The
 * materials then come either from the caller's shared materialy table (panel false) or from the
 * database for zlp_id (panel true). The add, one-off and edit dialogs write rows into materialy,
 * and each of them ends in podsumowanieMaterialy, whose total labels feed the public netto and
 * koszt fields. czyJestRW and czyJestPW look up existing documents by zlp_id and lock or unlock
 * the buttons, so they run after the grid and combos are filled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Linq.Expressions;
using System.Diagnostics;

namespace Program
{
    public partial class towarProdukcja : Form
    {

        /// <summary>
        /// Key of this workstation and user, used by WpfZdrzenie to replace this user's pending
        /// event row. Apostrophes are stripped from both parts, so machine "HOST" and user "op"
        /// give "HOSTop".
        /// </summary>
        string nazwakomputera = SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "");

        /// <summary>
        /// Order id. The caller sets it, or in panel mode it is read from the header query. It is
        /// copied into every material row added here.
        /// </summary>
        public string zl_id = "";
        /// <summary>
        /// Product id of the order. It keys the recipe loaded by recepturaWczytaj and edited
        /// through btReceptura_Click.
        /// </summary>
        public string zl_twid = "";
        /// <summary>
        /// Position id. It filters the shared material table, becomes MaterialDlaZlpId of new rows,
        /// and is the key matched in RW/PW document subtitles.
        /// </summary>
        public string zlp_id = "";

        /// <summary>
        /// Material rows, possibly for several positions. In non-panel mode the caller supplies the
        /// table and bs shows only rows for zlp_id; in panel mode Load rebuilds it. Rows are added
        /// as positional object arrays, so the column order must stay in step with every Rows.Add
        /// call in this class.
        /// </summary>
        public DataTable materialy = null;
        /// <summary>
        /// Sits between materialy and the grid; its Filter limits the visible rows to the current
        /// position.
        /// </summary>
        BindingSource bs = new BindingSource();
        /// <summary>
        /// Ordered quantity. In panel mode it is read from the header row and shown in nrIlosc,
        /// which scales recipe quantities.
        /// </summary>
        public decimal iloscProd = 0;
        /// <summary>
        /// Net total of the materials, parsed from the total label whenever podsumowanieMaterialy
        /// changes that label's text.
        /// </summary>
        public decimal netto = 0;
        /// <summary>
        /// Material cost total, parsed from the cost label in the same way. It is separate from the
        /// local koszt inside podsumowanieMaterialy.
        /// </summary>
        public decimal koszt = 0;

        /// <summary>
        /// Status text preselected after filtry fills the status list. Panel mode then overwrites
        /// it from the header row.
        /// </summary>
        public string status = "Otwarte";
        /// <summary>
        /// Warehouse text put into cbMagazyn after magazyny has filled it.
        /// </summary>
        public string magSymbol = "";

        /// <summary>
        /// True: the form loads its own data by zlp_id and only document actions stay usable.
        /// False: it edits the caller's materialy, and czyJestRW disables both document buttons.
        /// </summary>
        public bool panel = false;

        /// <summary>
        /// Recipe items of the product: symbol, quantity per produced unit and item product id, in
        /// the column order that btRecepturaWczytaj_Click reads by index.
        /// </summary>
        DataTable dtReceptura = new DataTable();

        /// <summary>
        /// Warehouse value of the single RW document found for this position. It is 0 when none or
        /// several are found or when the lookup is skipped.
        /// </summary>
        public decimal kosztRw = 0;

        /// <summary>
        /// Value of the single PW document found for this position, reset to 0 on every check just
        /// like kosztRw.
        /// </summary>
        public decimal wartoscPw = 0;

        /// <summary>
        /// Gate for the cost lookup done when a catalogue item is added; it starts as true.
        /// </summary>
        bool liczFifo = true;
        
        /// <summary>
        /// While non-empty, btMaterialTowarDodaj_Click is running for a recipe item. The value goes
        /// to the product picker, and recepturaIlosc is preset as the quantity in automatic mode.
        /// </summary>
        string recepturaSymbol = "";
        /// <summary>
        /// Quantity for the current recipe item. It is put back to 1 after the recipe loop so
        /// manual additions start from the default.
        /// </summary>
        decimal recepturaIlosc = 1;
        
        /// <summary>
        /// Creates the controls and restores the window size that FormClosing saved last time.
        /// </summary>
        public towarProdukcja()
        {
            InitializeComponent();
            Size = Properties.Settings.Default.OknoZlecenieOknoSkaladniki;
        }

        /// <summary>
        /// Fills the status list, then the warehouse list, and applies the initial status and
        /// magSymbol texts. Load calls it first, before any code reads these combos.
        /// </summary>
        void filtry()
        {
            SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
            cn.Open();
            // Leaves out hidden, deleted and unnamed statuses and keeps only those for the
            // configured przeznaczenie, ordered by zlecs_dom and then by name.
            string sql = "select zlecs_id, zlecs_nazwa,zlecs_dom from zenvodor_wyp__sl_zlecstatus where  zlecs_ukryj=0 and zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie  order by zlecs_dom, zlecs_nazwa ";  
            // In two program variants the displayed name turns 'na serwisie' into 'SKŁADANE'. That
            // is the wording czyJestRW and czyJestPW set and compare, for example "Otwarte
            // SKŁADANE".
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") sql = "select zlecs_id, replace( zlecs_nazwa,'na serwisie','SKŁADANE') zlecs_nazwa,zlecs_dom from zenvodor_wyp__sl_zlecstatus where  zlecs_ukryj=0 and zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie  order by zlecs_dom, zlecs_nazwa ";

            SqlDataAdapter dt = new SqlDataAdapter(sql, cn);
            // A null przeznaczenie setting is sent as an empty string, so the parameter always
            // carries a value.
            dt.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable status = new DataTable();
            dt.Fill(status);
            // ValueMember and DisplayMember are set before DataSource so the combo binds straight
            // to id and name.
            cbStatus.ValueMember = "zlecs_id";
            cbStatus.DisplayMember = "zlecs_nazwa";
            cbStatus.DataSource = status;
            
            // The status is picked by its display text rather than by id.
            cbStatus.Text = this.status;

            cn.Close();

            // Warehouses load after statuses; magSymbol is then applied by text, which matches the
            // nazwa column of whichever mode filled the list.
            magazyny();
            cbMagazyn.Text = magSymbol;
       }

        /// <summary>
        /// Fills cbMagazyn from the warehouse source of the configured mode. Every branch exposes
        /// the columns id and nazwa, so other code can read SelectedValue as the warehouse id and
        /// Text as its symbol in any mode. Any exception is swallowed, and the combo stays as it
        /// was.
        /// </summary>
        void magazyny()
        {
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "WF-MAG")
                {
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    cn.Open();
                    using (
                         SqlDataAdapter downloadCommand =
                             new SqlDataAdapter("SELECT ID_FIRMY id,NAZWA nazwa FROM FIRMA  ", cn))
                    {
                        DataTable firma = new DataTable();
                        // A CommandTimeout of 0 removes the time limit on the query.
                        downloadCommand.SelectCommand.CommandTimeout = 0;
                        downloadCommand.Fill(firma);
                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = firma;
                        // Preselects the configured warehouse by its id value.
                        cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn;
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    cbMagazyn.Enabled = true;
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    cn.Open();
                    using (
                         SqlDataAdapter downloadCommand =
                             new SqlDataAdapter("select mag_Id id,mag_Symbol nazwa from sl_Magazyn ", cn))
                    {
                        DataTable firma = new DataTable();
                        downloadCommand.SelectCommand.CommandTimeout = 0;
                        downloadCommand.Fill(firma);
                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = firma;
                        // A failed preselection is ignored, and the first bound item stays
                        // selected.
                        try { cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn; } catch { }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                {
                    cbMagazyn.Enabled = true;
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    cn.Open();
                    using (
                         SqlDataAdapter downloadCommand =
                             new SqlDataAdapter("select -1 id,@symbol nazwa union select distinct -1 id, zl_nrroz from zenvodor_wyp_SerZlecenia union select distinct -1 id, dok_nrroz from zenvodor_wyp_dokumenty order by nazwa  ", cn))
                    {
                        DataTable firma = new DataTable();
                        downloadCommand.SelectCommand.CommandTimeout = 0;
                        // The configured symbol becomes the first union member; a null setting
                        // becomes an empty string.
                        downloadCommand.SelectCommand.Parameters.AddWithValue("@symbol", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                        downloadCommand.Fill(firma);
                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = firma;
                        try
                        {
                            // Selects the configured symbol by text; the catch below handles a
                            // failure.
                            cbMagazyn.Text = Properties.Settings.Default.ProgramSymbolZlec;
                        }
                        catch 
                        {
                            cbMagazyn.SelectedItem = 0;
                        }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    cbMagazyn.Enabled = true;
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    cn.Open();
                    using (
                         SqlDataAdapter downloadCommand =
                             new SqlDataAdapter("SELECT [Id] id,[Symbol] nazwa  FROM [ModelDanychContainer].[Magazyny] ", cn))
                    {
                        DataTable firma = new DataTable();
                        // In the ModelDanychContainer mode the source is the Magazyny table, with
                        // Id and Symbol renamed to the shared id and nazwa columns.
                        downloadCommand.SelectCommand.CommandTimeout = 0;
                        downloadCommand.Fill(firma);
                        cbMagazyn.ValueMember = "id";
                        cbMagazyn.DisplayMember = "nazwa";
                        cbMagazyn.DataSource = firma;
                        try { cbMagazyn.SelectedValue = Properties.Settings.Default.SubiektMagazyn; } catch { }
                    }
                }
                else
                {
                    // Any other mode has no warehouse list, so the combo is cleared and disabled.
                    cbMagazyn.DataSource = null;
                    cbMagazyn.Enabled = false;
                }
            }
            catch
            {
            }
        }

        

        /// <summary>
        /// Load order: lists, mode-specific hiding, checkboxes, materials (caller's or database),
        /// totals, grid formatting, saved widths, recipe, and last the document state. czyJestRW
        /// runs last, so its Enabled settings win over those made earlier.
        /// </summary>
        private void towarProdukcja_Load(object sender, EventArgs e)
        {
            filtry();
            // Standalone mode has no external stock documents, so the RW/PW buttons and labels are
            // hidden and the warehouse is fixed.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                cbMagazyn.Enabled = false;
                btRw.Visible = false;
                btPw.Visible = false;
                laRw.Visible = false;
                laPw.Visible = false;
            }
            // The two update options come from settings; btZapisz_Click saves them back.
            chAktualizujKoszt.Checked = Properties.Settings.Default.produkcjaAktualizujKoszt;
            chAktualizujCene.Checked = Properties.Settings.Default.produkcjaAktualizujCene;
            
            if (!panel)
            {

                // Shows only the caller's rows for this position. For example, zlp_id "17" gives
                // the filter materialDlaZlpId = '17'.
                bs.DataSource = materialy;
                bs.Filter = string.Format("materialDlaZlpId = '{0}'", zlp_id);
                dgvMaterialy.DataSource = bs;

            }
            else
            {
                // Panel mode: the header query is the text of the rRaport control with <zlp_id>
                // substituted. Load reads D1.Rows[0] without a check, so it expects the query to
                // return at least one row.
                SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                cn.Open();
                string mysql = rRaport.Text.Replace("<zlp_id>", zlp_id);
                SqlDataAdapter dt = new SqlDataAdapter(mysql, cn);
                DataTable D1 = new DataTable();
                dt.Fill(D1);
                cn.Close();

                // The order id and product id come from the header and replace anything the caller
                // set.
                zl_id = D1.Rows[0]["zl_id"].ToString();
                zl_twid = D1.Rows[0]["zlp_twid"].ToString();

                textTwSymbol.Text = D1.Rows[0]["symbol"].ToString();
                textTwNazwa.Text = D1.Rows[0]["nazwa"].ToString();
                textTwOpis.Text = D1.Rows[0]["opis towaru"].ToString();
                textTwOpisNasz.Text = D1.Rows[0]["opis nasz"].ToString();
                textOpisUkryty.Text = D1.Rows[0]["opis ukryty"].ToString();
                // The quantity is parsed with the current culture, then shown in nrIlosc, which
                // later scales recipe quantities.
                iloscProd = Convert.ToDecimal(D1.Rows[0]["ilość"].ToString());
                nrIlosc.Value = iloscProd;
                laProwadzacy.Text = "Prowadzący: " + D1.Rows[0]["Prowadzący"].ToString(); ;
                cbStatus.Text = D1.Rows[0]["Status"].ToString();
                try { dtZlecZamkniecie.Text = D1.Rows[0]["Termin"].ToString(); } catch { }
                // Sets the warehouse by the header's source-warehouse text, replacing the
                // magSymbol applied in filtry.
                cbMagazyn.Text = D1.Rows[0]["z MAG"].ToString();
                // New typed table. Its column order must match the positional arrays used by
                // Rows.Add here and in the add handlers.
                materialy = new DataTable();
                materialy.Columns.Add("Lp", typeof(int));
                materialy.Columns.Add("id", typeof(string));
                materialy.Columns.Add("zl_id", typeof(string));
                materialy.Columns.Add("tw_id", typeof(int));
                materialy.Columns.Add("R", typeof(string));
                materialy.Columns.Add("Symbol", typeof(string));
                materialy.Columns.Add("Nazwa", typeof(string));
                materialy.Columns.Add("Ilość", typeof(double));
                materialy.Columns.Add("Cena Netto", typeof(double));
                materialy.Columns.Add("Vat", typeof(double));
                materialy.Columns.Add("Cena Brutto", typeof(double));
                materialy.Columns.Add("Rabat", typeof(double));
                materialy.Columns.Add("Cena Netto Po", typeof(double));
                materialy.Columns.Add("Cena Brutto Po", typeof(double));
                materialy.Columns.Add("Mechanik", typeof(string));
                materialy.Columns.Add("Opis nasz", typeof(string));
                materialy.Columns.Add("Opis ukryty", typeof(string));
                materialy.Columns.Add("Opis towaru", typeof(string));
                materialy.Columns.Add("Wartość Netto", typeof(double));
                materialy.Columns.Add("Wartość Brutto", typeof(double));
                materialy.Columns.Add("Koszt szt.", typeof(double));
                materialy.Columns.Add("vatid", typeof(int));
                materialy.Columns.Add("MaterialDlaZlpId", typeof(string));
                materialy.Columns.Add("Status", typeof(string));
                materialy.Columns.Add("Termin", typeof(string));
                materialy.Columns.Add("zlp_materialMag", typeof(string));


                // Default positions query; the chain below replaces it with the template for the
                // configured mode, and each variant filters by order id.
                string mysql2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zlecenieId ");

                if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                    mysql2 = rPozycjeWczytajGT.Text.Replace("<where>", " where  zlp_zlid=@zlecenieId ");
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    mysql2 = rPozycjeWczytajNEXO.Text.Replace("<where>", " where zlp_zlid=@zlecenieId ");
                else if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    mysql2 = rPozycjeWczytajValraNex.Text.Replace("<where>", " where zlp_zlid=@zlecenieId ");
                else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                    mysql2 = rPozycjeWczytajGT.Text.Replace("<where>", " where zlp_zlid=@zlecenieId ");


                // Renames the positions table in the chosen template to the material table, so the
                // same query reads materials.
                mysql2 = mysql2.Replace("zenvodor_wyp_SerZleceniaPozycje", "zenvodor_wyp_SerZleceniaPozycjeMaterial");
                SqlDataAdapter dt2 = new SqlDataAdapter(mysql2, Properties.Settings.Default.connectString);
                // A null order id is sent as an empty string.
                dt2.SelectCommand.Parameters.AddWithValue("@zlecenieId", zl_id ?? "");
                DataTable dtMat = new DataTable();
                dt2.Fill(dtMat);
                // Each value goes in as a string, and the DataTable converts it into its typed
                // column when the row is added.
                foreach (DataRow dd in dtMat.Rows)
                {
                    // Lp is one more than the grid's current row count. The grid is bound inside
                    // the loop, so each added row that passes the filter raises the count; two
                    // matching rows get Lp 1 and 2.
                    string lp = (dgvMaterialy.Rows.Count + 1).ToString();
                    string id = dd["zlp_id"].ToString();
                    string zl_id = dd["zlp_zlid"].ToString();
                    string tw_id = dd["tw_Id"].ToString();
                    string R = dd["zlp_rodzaj"].ToString();
                    string Symbol = dd["tw_Symbol"].ToString();
                    string Nazwa = dd["tw_Nazwa"].ToString();
                    string Ilość = dd["zlp_ilosc"].ToString();
                    string CenaNetto = dd["zlp_cenaNetto"].ToString();
                    string Vat = dd["zlp_vat"].ToString();
                    string CenaBrutto = dd["zlp_cenaBrutto"].ToString();
                    string Rabat = dd["zlp_rabat"].ToString();
                    string CenaNettoPo = dd["zlp_cenaNettoPo"].ToString();
                    string CenaBruttpPo = dd["zlp_cenaBruttoPo"].ToString();
                    string Mechanik = dd["zlp_mechanik"].ToString();
                    string OpisNasz = dd["zlp_opisNasz"].ToString();
                    string OpisUkryty = dd["zlp_opisUkryty"].ToString();
                    string OpisTowaru = dd["tw_Opis"].ToString();
                    string WartoscNetto = dd["zlp_wartoscNetto"].ToString();
                    string WartoscBrutto = dd["zlp_wartoscBrutto"].ToString();
                    string KosztSzt = dd["zlp_kosztNetto"].ToString();
                    string vatid = dd["zlp_vatid"].ToString();
                    string MaterialDlaZlpId = dd["zlp_materialDlaZlpId"].ToString();
                    string status = dd["zlp_status"].ToString();
                    // The fixed default-date text is removed so a position with no deadline shows
                    // an empty Termin.
                    string termin = dd["zlp_termin"].ToString().Replace("1900-01-01", "");
                    string mag = dd["zlp_materialMag"].ToString();

                    materialy.Rows.Add(new object[] { lp, id, zl_id, tw_id, R, Symbol, Nazwa, Ilość, CenaNetto, Vat, CenaBrutto, Rabat,
                    CenaNettoPo, CenaBruttpPo, Mechanik, OpisNasz, OpisUkryty, OpisTowaru, WartoscNetto,WartoscBrutto,
                    KosztSzt, vatid, MaterialDlaZlpId,status,termin,mag});
                    // The binding is set again on every pass, which keeps the grid row count, and
                    // so the next Lp, current.
                    bs.DataSource = materialy;
                    bs.Filter = string.Format("materialDlaZlpId = '{0}'", zlp_id);
                    dgvMaterialy.DataSource = bs;
                }
            }
            // Totals are worked out once the grid holds its rows, in both modes.
            podsumowanieMaterialy();

            // Two program variants relabel the Mechanik column; btDrukujKrotkie_Click keeps
            // columns by that header text.
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") dgvMaterialy.Columns["Mechanik"].HeaderText = "Prowadzący";


            foreach (DataGridViewColumn column in dgvMaterialy.Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                // Ids, VAT id, unit cost, the parent link, status, deadline and material warehouse
                // are kept in the data but hidden from the user.
                if (column.Name == "id" ||
                    column.Name == "zl_id" ||
                    column.Name == "tw_id" ||
                    column.Name == "Vat" ||
                    column.Name == "vatid" ||
                    column.Name == "Koszt szt." ||
                    column.Name == "MaterialDlaZlpId" ||
                    column.Name == "Status" ||
                    column.Name == "Termin" ||
                    column.Name == "zlp_materialMag")
                    column.Visible = false;

                // Long text columns wrap inside their cells.
                if (column.Name == "Opis nasz" ||
                    column.Name == "Opis ukryty" ||
                    column.Name == "Opis towaruNIE" ||
                    column.Name == "Mechanik"
                    )
                    column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                // Quantity, discount, gross-after-discount and gross value get a light background
                // so they stand out.
                if (column.Name == "Ilość" ||
                    column.Name == "Rabat" ||
                    column.Name == "Cena Brutto Po" ||
                    column.Name == "Wartość Brutto"
                    )
                    column.DefaultCellStyle.BackColor = Color.GhostWhite;


                // Lp is shown as an integer, money columns with two decimals, and quantity with 4
                // decimals in the ModelDanychContainer mode or 3 otherwise. These match the
                // strings the add and edit code writes.
                if (column.Name == "Lp")
                {
                    column.DefaultCellStyle.Format = "n0";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else if (column.Name == "Vat" || column.Name == "Rabat" ||
                        column.Name == "Cena Netto" || column.Name == "Cena Brutto" ||
                        column.Name == "Cena Netto Po" || column.Name == "Cena Brutto Po" ||
                        column.Name == "Wartość Netto" || column.Name == "Wartość Brutto" ||
                        column.Name == "Koszt szt." || column.Name == "Cena Netto")
                {
                    column.DefaultCellStyle.Format = "n2";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else if (column.Name == "Ilość")
                {
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        column.DefaultCellStyle.Format = "n4";
                    else
                        column.DefaultCellStyle.Format = "n3";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                // Every column is read-only; changes go through the TowarWstaw dialog opened by
                // double-click or by the edit button.
                column.ReadOnly = true;
            }

            // Restores widths from a ';'-separated setting by column index. For example, "30;8;60"
            // on a four-column grid sets widths 30, 8 (then hidden, being under 10) and 60; index
            // 3 then runs past the array, and the catch stops the loop, leaving the remaining
            // widths as they were.
            string[] funkcjiWidth = Properties.Settings.Default.TabelaZlecenieOknoSk.Split(';');
            foreach (DataGridViewColumn column in dgvMaterialy.Columns)
            {
                try
                {
                    column.Width = Convert.ToInt16(funkcjiWidth[column.Index]);
                    if (column.Width < 10) column.Visible = false;

                }
                catch
                {
                    break;
                }
            }
            // Loads the product's recipe; when the grid is still empty this can ask whether to add
            // the recipe materials.
            recepturaWczytaj(zl_twid);



            // No row is selected after loading, so the edit and delete buttons have no preselected
            // target.
            dgvMaterialy.ClearSelection();

            dgvMaterialy.Refresh();

            // Sets the button and status state from existing documents; this must run last because
            // it overrides earlier Enabled settings.
            czyJestRW();
        }

        /// <summary>
        /// Looks up the RW document for this position and locks or unlocks editing: one document
        /// locks it, none unlocks it, several lock it and show an error. It then checks PW, and
        /// finally the panel flag overrides part of that result.
        /// </summary>
        void czyJestRW()
        {
            // Reset first, so a skipped or failed lookup leaves the cost at 0.
            kosztRw = 0;
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex") {
                try
                {
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    DataTable dt = new DataTable();
                    cn.Open();
                    // The document is found by its subtitle, "Zlecenie RWp: " followed by the
                    // position id. The ModelDanychContainer query removes that prefix and compares
                    // what remains with zlp_id.
                    string sql = " select dok_WartMag,dok_NrPelny from dok__Dokument where dok_Podtytul='Zlecenie RWp: ' + @zlp_id ";
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        sql = "SELECT KosztMagazynowyTowarowWydanych, NumerWewnetrzny_PelnaSygnatura  FROM [ModelDanychContainer].[Dokumenty] where replace(Podtytul,'Zlecenie RWp: ','')=@zlp_id";
                    SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                    da.SelectCommand.Parameters.AddWithValue("@zlp_id", zlp_id ?? "");
                    da.Fill(dt);
                    cn.Close();

                    // Exactly one document: the label shows its number and cost, and all material
                    // editing and the warehouse choice are disabled.
                    if (dt.Rows.Count == 1)
                    {
                        kosztRw = Convert.ToDecimal(dt.Rows[0][0].ToString());
                        laRw.Text = dt.Rows[0][1].ToString() + " koszt: " + kosztRw.ToString("n2");
                        btRw.Enabled = false;
                        cbMagazyn.Enabled = false;
                        btRecepturaWczytaj.Enabled = false;
                        btMaterialUsun.Enabled = false;
                        btMaterialJednorazowa.Enabled = false;
                        btMaterialTowarDodaj.Enabled = false;
                        btMaterialPopraw.Enabled = false;
                        dgvMaterialy.AllowUserToDeleteRows = false;
                        // Once materials are issued, an "Otwarte" order shows as "Otwarte
                        // SKŁADANE"; the PW check called next may move it on to "Wykonane".
                        if (cbStatus.Text == "Otwarte") cbStatus.Text = "Otwarte SKŁADANE";

                    }
                    else if (dt.Rows.Count == 0)
                    {
                        // No document yet: RW creation and material editing become available.
                        laRw.Text = "Brak RW";
                        btRw.Enabled = true;
                        cbMagazyn.Enabled = true;
                        btRecepturaWczytaj.Enabled = true;
                        btMaterialUsun.Enabled = true;
                        btMaterialJednorazowa.Enabled = true;
                        btMaterialTowarDodaj.Enabled = true;
                        btMaterialPopraw.Enabled = true;
                        dgvMaterialy.AllowUserToDeleteRows = true;
                    }
                    else if (dt.Rows.Count > 1)
                    {
                        // Several matching documents are ambiguous, so everything stays locked and
                        // the label reports an error.
                        laRw.Text = "Błąd RW";
                        btRw.Enabled = false;
                        cbMagazyn.Enabled = false;
                        btRecepturaWczytaj.Enabled = false;
                        btMaterialUsun.Enabled = false;
                        btMaterialJednorazowa.Enabled = false;
                        btMaterialTowarDodaj.Enabled = false;
                        btMaterialPopraw.Enabled = false;
                        dgvMaterialy.AllowUserToDeleteRows = false;
                    }
                }
                catch
                {
                }
            }
            // The PW check runs in every mode; in standalone mode both lookups are skipped and the
            // values stay 0.
            czyJestPW();
            // Final override. Without panel the document buttons are always disabled; in panel
            // mode material editing is always disabled, whatever the RW result.
            if (panel == false)
            {
                btRw.Enabled = false;
                btPw.Enabled = false;
            }
            else
            {
                btRecepturaWczytaj.Enabled = false;
                btMaterialUsun.Enabled = false;
                btMaterialJednorazowa.Enabled = false;
                btMaterialTowarDodaj.Enabled = false;
                btMaterialPopraw.Enabled = false;
                dgvMaterialy.AllowUserToDeleteRows = false;
            }
        }
        /// <summary>
        /// Like czyJestRW, but for the PW document with the "Zlecenie PWp: " subtitle. It only
        /// changes the PW label, button and status, and stores the value in wartoscPw.
        /// </summary>
        void czyJestPW()
        {
            wartoscPw = 0;
            if (Properties.Settings.Default.programWspolpraca != "Tryb samodzielny ValraNex")
            {
                try
                {
                    SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                    DataTable dt = new DataTable();
                    cn.Open();
                    string sql = " select dok_WartMag,dok_NrPelny from dok__Dokument where dok_Podtytul='Zlecenie PWp: ' + @zlp_id ";
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        sql = "SELECT Wartosc_NettoPoRabacie, NumerWewnetrzny_PelnaSygnatura  FROM [ModelDanychContainer].[Dokumenty] where replace(Podtytul,'Zlecenie PWp: ','')=@zlp_id";
                    SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                    da.SelectCommand.Parameters.AddWithValue("@zlp_id", zlp_id ?? "");
                    da.Fill(dt);
                    cn.Close();

                    if (dt.Rows.Count == 1)
                    {
                        wartoscPw = Convert.ToDecimal(dt.Rows[0][0].ToString());
                        laPw.Text = dt.Rows[0][1].ToString() + " wartość: " + wartoscPw.ToString("n2");
                        btPw.Enabled = false;
                        // A receipt document moves "Otwarte SKŁADANE" to "Wykonane". When
                        // czyJestRW has just changed "Otwarte", one pass goes Otwarte, then
                        // Otwarte SKŁADANE, then Wykonane.
                        if (cbStatus.Text == "Otwarte SKŁADANE") cbStatus.Text = "Wykonane";

                    }
                    else if (dt.Rows.Count == 0)
                    {
                        laPw.Text = "Brak PW";
                        btPw.Enabled = true;
                    }
                    else if (dt.Rows.Count > 1)
                    {
                        // Several PW documents leave the PW button disabled and report an error.
                        laPw.Text = "Błąd PW";
                        btPw.Enabled = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads the recipe items of the given product and sets the recipe button text. When the
        /// grid has no materials yet, it offers to add them at once.
        /// </summary>
        void recepturaWczytaj(string idTowaru)
        {
            dtReceptura = new DataTable();
            SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
            cn.Open();
            // Items come in twzp_lp order; btRecepturaWczytaj_Click reads column 1 as the quantity
            // and column 2 as the product id.
            string sql = " select twzp_symbol symbol,twzp_ilosc ilosc, twzp_twid  from zenvodor_wyp__towaryZestawyPozycje where twzp_twzid= @idTowaru order by twzp_lp ";
            SqlDataAdapter da = new SqlDataAdapter(sql, cn);
            da.SelectCommand.Parameters.AddWithValue("@idTowaru", idTowaru ?? "");
            da.Fill(dtReceptura);
            cn.Close();

            if (dtReceptura.Rows.Count == 0)
            {
                btRecepturaWczytaj.Text = "Brak receptury";
            }
            else
            {
                btRecepturaWczytaj.Text = "Receptura - wczytaj";
                // The offer is made only for an empty grid, so existing materials are never
                // duplicated without the user pressing the button.
                if (dgvMaterialy.Rows.Count == 0)
                {
                    // During Load the form is not visible yet, so it is shown before the question
                    // appears.
                    this.Show();
                    if (MessageBox.Show("Wczytać recepturę? ", "Znaleziono recepturę.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        btRecepturaWczytaj_Click(null,null);
                    }
                }
            }
        }

        /// <summary>
        /// Works out which deliveries make up the product's current stock in the configured order
        /// warehouse, newest first, and binds them to dgvFifo so that row 0 is the oldest delivery
        /// still in stock. ileSprzedac is used only in the stock guard; ewidencyjna is copied into
        /// every row so it can be compared with the purchase price.
        /// </summary>
        void fifo(decimal ileSprzedac, decimal ewidencyjna, string towar)
        {
            try
            {
                DataTable dt = new DataTable();
                SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                cn.Open();
                string sql = " declare @towar int set @towar = @towarId declare @magazyn varchar(10) set @magazyn = @magazynSymbol ";
                // Stock is the summed warehouse stock minus the summed dispositions. The union
                // with a 0 row keeps the disposition sum from being NULL when there are none.
                sql = sql + "  declare @stan money set @stan= (select sum(st_stan)-(  select sum(dyspozycja) dyspozycja from ( select 0 dyspozycja  union all  select ISNULL( dy_ilosc,0) from zenvodor_wyp_dyspozycje where dy_twid=st_twId and dy_mag=@magazyn)as dy) Stan  from v_stan where st_mag=@magazyn and  st_twId=@towar group by st_twId,st_mag)  ";
                sql = sql + "declare @dostawy money set @dostawy=0 ";
                sql = sql + "declare @proc money set @proc = 0 ";
                sql = sql + "select @stan stan,@dostawy dostawy,@proc procent ";
                SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                da.SelectCommand.Parameters.AddWithValue("@towarId", towar ?? "");
                da.SelectCommand.Parameters.AddWithValue("@magazynSymbol", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                da.Fill(dt);
                // When the product has no stock row, stan is NULL, its text is empty, and
                // Convert.ToDecimal throws. The catch then leaves dgvFifo empty.
                decimal st = Convert.ToDecimal(dt.Rows[0]["stan"].ToString());
                // With the stock-guard setting on, a product with less stock than requested gets
                // no FIFO rows at all.
                if (Properties.Settings.Default.programUzytkownikPilnujStan == true) if (st < ileSprzedac) return;

                DataTable fi = new DataTable();
                sql = " declare @towar int set @towar = @towarId declare @magazyn varchar(10) set @magazyn = @magazynSymbol ";
                // Delivery movements with a positive quantity, newest first by receipt date, then
                // document number, then document position.
                sql = sql + "  select ru_dokdataOtrzymania dok_dataOtrzymania, ru_dokmnem+ ru_doknrpelny dok_nrpelny, ru_doknrOryginalu dok_nrOryginalu, ru_doknr nr, ru_twid id,  ru_ilosc ilosc ,ru_fifo dokp_cenaNettopo , ru_dokmag mag  from v_ruchtowaru where ru_ilosc>0 and ru_dokmag=@magazyn and ru_twid=@towar order by dok_dataOtrzymania desc ,ru_doknr desc ,ru_dokpid desc";
                SqlDataAdapter da1 = new SqlDataAdapter(sql, cn);
                da1.SelectCommand.Parameters.AddWithValue("@towarId", towar ?? "");
                da1.SelectCommand.Parameters.AddWithValue("@magazynSymbol", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                da1.Fill(fi);
                cn.Close();

                decimal ilosk = 0;
                DataTable tab = new DataTable();
                tab.Columns.Add("lp", typeof(double));
                tab.Columns.Add("data", typeof(string));
                tab.Columns.Add("nrDok", typeof(string));
                tab.Columns.Add("nrOr", typeof(string));
                tab.Columns.Add("ilosc", typeof(double));
                tab.Columns.Add("cena", typeof(double));
                tab.Columns.Add("ewidencyjna", typeof(double));
                double lp = 0;
                // Adds up deliveries from newest to oldest until they cover the stock. With stock
                // 10 and deliveries 4, 5 and 3, the totals go 4, 9, then 12 ≥ 10, so the third row
                // keeps 3 + (10 − 12) = 1 and the loop stops.
                foreach (DataRow dr in fi.Rows)
                {
                    lp = lp + 1;
                    ilosk = ilosk + Convert.ToDecimal(dr["ilosc"].ToString());
                    if (ilosk < st)
                    {
                        tab.Rows.Add(new object[] { lp, dr["dok_dataotrzymania"].ToString(), dr["dok_nrpelny"].ToString(), dr["dok_nroryginalu"].ToString(), Convert.ToDecimal(dr["ilosc"].ToString()), Convert.ToDecimal(dr["dokp_cenaNettopo"].ToString()), ewidencyjna });
                    }
                    else if (ilosk >= st)
                    {
                        // The last delivery that reaches the stock keeps only the part still in
                        // stock. When stock is 0 or below, this can be zero or negative, and the
                        // filter below removes it.
                        tab.Rows.Add(new object[] { lp, dr["dok_dataotrzymania"].ToString(), dr["dok_nrpelny"].ToString(), dr["dok_nroryginalu"].ToString(), Convert.ToDecimal(dr["ilosc"].ToString()) + (st - ilosk), Convert.ToDecimal(dr["dokp_cenaNettopo"].ToString()), ewidencyjna });
                        break;
                    }
                }
                
                tab.DefaultView.Sort = "lp desc";
                // Keeps rows with a positive quantity. CopyToDataTable throws on an empty
                // sequence, and the catch then leaves the grid cleared.
                var one = from r in tab.AsEnumerable()
                          where r.Field<double>("ilosc") > 0
                          select r;
                var dm = one.CopyToDataTable();
                // Descending Lp puts the oldest delivery still in stock first, which is the row
                // the add handler reads as Rows[0].
                dm.DefaultView.Sort = "lp desc";
                dgvFifo.DataSource = dm;

                dgvFifo.Columns["lp"].HeaderText = "Lp.";
                dgvFifo.Columns["data"].HeaderText = "Data";
                dgvFifo.Columns["nrDok"].HeaderText = "Nr dok.";
                dgvFifo.Columns["ilosc"].HeaderText = "Ilość";
                dgvFifo.Columns["cena"].HeaderText = "Cena zakupu";
                dgvFifo.Columns["ewidencyjna"].HeaderText = "Cena ewidencyjna";

                // Quantity is shown with three decimals and both prices with two.
                dgvFifo.Columns["ilosc"].DefaultCellStyle.Format = "n3";
                dgvFifo.Columns["cena"].DefaultCellStyle.Format = "n2";
                dgvFifo.Columns["ewidencyjna"].DefaultCellStyle.Format = "n2";

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds every recipe item as a material through the normal add dialog, with the quantity
        /// scaled to the ordered amount.
        /// </summary>
        private void btRecepturaWczytaj_Click(object sender, EventArgs e)
        {
            if (dtReceptura.Rows.Count == 0)
            {
                MessageBox.Show("Brak receptury.");
            }
            else
            {
                foreach (DataRow dr in dtReceptura.Rows)
                {
                    // Row ids are built from the current time at one-second resolution, so the
                    // one-second pause keeps back-to-back recipe rows from getting the same id.
                    System.Threading.Thread.Sleep(1000);
                    // The "#id:" prefix and the item's product id go to the product picker through
                    // recepturaSymbol.
                    recepturaSymbol = "#id:" + dr[2].ToString();
                    // The per-unit recipe quantity is multiplied by the ordered quantity; 0.5 per
                    // unit with nrIlosc 4 gives 2.
                    recepturaIlosc = Convert.ToDecimal(dr[1].ToString()) * nrIlosc.Value;
                    btMaterialTowarDodaj_Click(null, null);
                    dgvMaterialy.Refresh();
                }
                // Cleared after the loop so later manual additions no longer run in recipe mode.
                recepturaSymbol = "";
                recepturaIlosc = 1;
                MessageBox.Show("Wczytano recepturę na:\r\n" + nrIlosc.Value.ToString() + " x " + textTwNazwa.Text);
            }
        }

        /// <summary>
        /// Lets the user pick a catalogue item, prefills TowarWstaw with its data and a cost price
        /// (possibly from FIFO), and adds the confirmed result to materialy for this position.
        /// Answering Yes in the dialog starts the whole flow again for another item.
        /// </summary>
        private void btMaterialTowarDodaj_Click(object sender, EventArgs e)
        {
            Towary tw = new Towary();
            tw.ZleceniaSymbol = cbMagazyn.Text;
            // The picker gets the warehouse id and symbol from cbMagazyn, so magazyny must already
            // have filled it.
            tw.magId = cbMagazyn.SelectedValue.ToString();
            tw.magSymbol = cbMagazyn.Text;
            tw.recepturaSymbol = recepturaSymbol;
            tw.Size = Properties.Settings.Default.OknoTowary;
            tw.ShowDialog();
            // Anything other than OK from the picker adds nothing, but the totals are still
            // recalculated at the end.
            if (tw.DialogResult == DialogResult.OK)
            {
                TowarWstaw towarAdd = new TowarWstaw();

                // Values come from the picker's current row; the VAT rate, gross price and cost
                // price are parsed from their formatted text.
                towarAdd.textTwId.Text = tw.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString();
                towarAdd.textRodzaj.Text = tw.dgvKH.CurrentRow.Cells["R"].Value.ToString();
                towarAdd.textTwSymbol.Text = tw.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                towarAdd.textTwNazwa.Text = tw.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString();
                towarAdd.textTwOpis.Text = tw.dgvKH.CurrentRow.Cells["Opis"].Value.ToString();
                towarAdd.vat.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["vat"].FormattedValue.ToString());
                towarAdd.textTwVatId.Text = tw.dgvKH.CurrentRow.Cells["tw_vatid"].FormattedValue.ToString();
                towarAdd.cenaBezRabatu.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["Brutto"].FormattedValue.ToString());
                towarAdd.Kalkulacyjna.Value = Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString());

                //fifo
                dgvFifo.DataSource = null;
                // FIFO results from the previous product are cleared so they cannot be read for
                // this one.
                dgvFifo.Refresh();

                // Standalone FIFO applies only to items of kind "T" and only when the
                // standard-program setting is off and liczFifo is set.
                if (Properties.Settings.Default.programStandard == false && liczFifo == true && tw.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T" && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
                    try
                    {
                        // One unit is requested, so with the stock guard on, the lookup runs only
                        // when at least one unit is in stock.
                        fifo(1, Convert.ToDecimal(tw.dgvKH.CurrentRow.Cells["kalkulacyjna"].FormattedValue.ToString()), towarAdd.textTwId.Text);

                        try
                        {
                            // When the oldest delivery's purchase price differs from the cost
                            // price, the cost price is replaced by that price, and a five-second
                            // tooltip shows the old and new values.
                            if ((Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString())) !=
                                (Convert.ToDecimal(dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString())))
                            {
                                toolTip1.ToolTipTitle = "Zmiana kosztu";
                                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                                toolTip1.Show("Zmieniono koszt pozycji na koszt z najstarszej istniejącej dostawy\r\n" +
                                              "Było (ewidencyjna): " + dgvFifo.Rows[0].Cells["ewidencyjna"].FormattedValue.ToString() + "\r\nZmieniono na: " +
                                              dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString(), btMaterialTowarDodaj,
                                              btMaterialTowarDodaj.Width, 0, 5000);
                                towarAdd.Kalkulacyjna.Value = Convert.ToDecimal(dgvFifo.Rows[0].Cells["cena"].FormattedValue.ToString());
                                towarAdd.label2.Text = "Cena z FIFO:";
                            }
                        }
                        catch(Exception)
                        {
                            // No Rows[0] in dgvFifo means no delivery rows were produced, so an
                            // error tooltip appears and the cost price stays unchanged.
                            toolTip1.ToolTipTitle = "Błąd kolejki FIFO";
                            toolTip1.ToolTipIcon = ToolTipIcon.Error;
                            toolTip1.Show("Nie istnieją dostawy", btMaterialTowarDodaj,btMaterialTowarDodaj.Width, 0, 5000);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd fifo: " + ex.Message);
                    }


                // The dok__Dokument and ModelDanychContainer modes take the FIFO price from a
                // query template instead; it has the same kind and setting conditions.
                if (Properties.Settings.Default.programStandard == false && liczFifo == true && tw.dgvKH.CurrentRow.Cells["R"].Value.ToString() == "T" && (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT" || Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO"))
                {
                    try
                    {
                        SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                        DataTable dt = new DataTable();
                        cn.Open();
                        // The template text comes from a control, with the warehouse id and
                        // product id substituted for <mag_id> and <tw_id>.
                        string sql = rFifoGT.Text.Replace("<mag_id>", cbMagazyn.SelectedValue.ToString()).Replace("<tw_id>", towarAdd.textTwId.Text);
                        if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                            sql = rFifoNexo.Text.Replace("<mag_id>", cbMagazyn.SelectedValue.ToString()).Replace("<tw_id>", towarAdd.textTwId.Text);
                        SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                        da.Fill(dt);
                        cn.Close();

                        // The first returned row's mr_Cena becomes the cost price. No rows or any
                        // error leaves the catalogue cost price in place.
                        if (dt.Rows.Count > 0)
                        {
                            towarAdd.Kalkulacyjna.Value = Convert.ToDecimal(dt.Rows[0]["mr_Cena"].ToString());
                            towarAdd.label2.Text = "Cena z FIFO:";
                        }
                    }
                    catch
                    {
                    }
                }

                towarAdd.textTwSymbol.Text = tw.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
                // In recipe mode the dialog gets the scaled quantity and automat is set.
                if (recepturaSymbol != "")
                {
                    towarAdd.ilosc.Value = recepturaIlosc;
                    towarAdd.automat = true;
                }
                towarAdd.ShowDialog();
                // OK adds the row; Yes adds it and then opens the picker again for another item.
                if (towarAdd.DialogResult == DialogResult.OK || towarAdd.DialogResult == DialogResult.Yes)
                {
                    string lp = (dgvMaterialy.Rows.Count + 1).ToString();
                    string id = DateTime.Now.ToString("yyMMddHHmmssmmm");
                    string zl_id = this.zl_id;
                    string tw_id = towarAdd.textTwId.Text;
                    string R = towarAdd.textRodzaj.Text;
                    string Symbol = towarAdd.textTwSymbol.Text;
                    string Nazwa = towarAdd.textTwNazwa.Text;


                    // The VAT value works as a multiplier, so net is gross divided by it: gross
                    // 123 with vat 1.23 gives net 100.00.
                    string Vat = towarAdd.vat.Value.ToString("n2");
                    string Ilość;
                    // Quantity text has 4 decimals in the ModelDanychContainer mode and 3
                    // otherwise, matching the grid format set in Load.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                        Ilość = towarAdd.ilosc.Value.ToString("n4");
                    else
                        Ilość = towarAdd.ilosc.Value.ToString("n3");
                    string CenaNetto = (towarAdd.cenaBezRabatu.Value / towarAdd.vat.Value).ToString("n2");
                    string vatid = towarAdd.textTwVatId.Text;
                    string CenaBrutto = towarAdd.cenaBezRabatu.Value.ToString("n2");
                    string Rabat = towarAdd.rabat.Value.ToString("n2");
                    string CenaNettoPo = (towarAdd.cenaPoRabacie.Value / towarAdd.vat.Value).ToString("n2");
                    string CenaBruttpPo = towarAdd.cenaPoRabacie.Value.ToString("n2");
                    string Mechanik = towarAdd.cbmechanik.Text;
                    string OpisNasz = towarAdd.textTwOpisNasz.Text;
                    string OpisUkryty = towarAdd.textOpisUkryty.Text;
                    string OpisTowaru = towarAdd.textTwOpis.Text;
                    // Values use the gross price after discount rounded to two decimals. For
                    // example, 61.50 × 2 gives gross 123.00 and net 123.00 / 1.23 = 100.00.
                    string WartoscNetto = (Convert.ToDecimal(CenaBruttpPo) * towarAdd.ilosc.Value / towarAdd.vat.Value).ToString("n2");
                    string WartoscBrutto = (Convert.ToDecimal(CenaBruttpPo) * towarAdd.ilosc.Value).ToString("n2");
                    // The unit cost is the dialog's Kalkulacyjna, which may hold the FIFO price
                    // set above.
                    string KosztSzt = towarAdd.Kalkulacyjna.Value.ToString("n2");
                    // Linking the row to zlp_id makes it pass the bs filter, so it shows in the
                    // grid.
                    string MaterialDlaZlpId = zlp_id;

                    bool czyDodac = true;

                    if (czyDodac == true)
                    {
                        // Only the first 23 columns are given, so Status, Termin and
                        // zlp_materialMag stay empty (DBNull) for new rows.
                        materialy.Rows.Add(new object[] { lp, id, zl_id, tw_id, R, Symbol, Nazwa, Ilość, CenaNetto, Vat, CenaBrutto, Rabat,
                    CenaNettoPo, CenaBruttpPo, Mechanik, OpisNasz, OpisUkryty, OpisTowaru, WartoscNetto,WartoscBrutto,
                    KosztSzt, vatid, MaterialDlaZlpId });
                        materialy.Select();
                    }
                    // Yes from the dialog runs this handler again, so several items can be added
                    // in a row; each nested call recalculates the totals.
                    if (towarAdd.DialogResult == DialogResult.Yes)
                        btMaterialTowarDodaj_Click(null, null);
                }
            }
            podsumowanieMaterialy();
        }

        /// <summary>
        /// Recalculates the goods, services and combined totals, the cost and the profit from the
        /// rows currently in the grid. It writes them into the labels whose TextChanged handlers
        /// update netto and koszt.
        /// </summary>
        void podsumowanieMaterialy()
        {
            decimal nettoT = 0;
            decimal bruttoT = 0;
            decimal nettoU = 0;
            decimal bruttoU = 0;
            decimal nettoR = 0;
            decimal bruttoR = 0;
            decimal koszt = 0;
            foreach (DataGridViewRow cell in dgvMaterialy.Rows)
            {
                // Rows with an empty name are skipped, such as the grid's new-row placeholder.
                if (cell.Cells["nazwa"].FormattedValue.ToString() != "")
                {
                    // Cost is unit cost times quantity. Grid column lookup by name ignores case,
                    // so "ilość" finds the "Ilość" column.
                    koszt = koszt + (Convert.ToDecimal(cell.Cells["Koszt szt."].FormattedValue.ToString()) * Convert.ToDecimal(cell.Cells["ilość"].FormattedValue.ToString()));


                    // Rows of kind "T" count as goods; every other kind, including one-off "J"
                    // rows, counts as services.
                    if (cell.Cells["R"].Value.ToString() == "T")
                    {
                        nettoT = nettoT + Convert.ToDecimal(cell.Cells["Wartość netto"].FormattedValue.ToString());
                        bruttoT = bruttoT + Convert.ToDecimal(cell.Cells["Wartość brutto"].FormattedValue.ToString());
                    }
                    else
                    {
                        nettoU = nettoU + Convert.ToDecimal(cell.Cells["Wartość netto"].FormattedValue.ToString());
                        bruttoU = bruttoU + Convert.ToDecimal(cell.Cells["Wartość brutto"].FormattedValue.ToString());
                    }
                }
            }
            // For example, goods net 100 plus services net 50 give a net total of 150; with a cost
            // of 60 the profit is 90.
            nettoR = nettoT + nettoU;
            bruttoR = bruttoT + bruttoU;
            lTowaryNettoMaterial.Text = nettoT.ToString("n2");
            lTowaryBruttoMaterial.Text = bruttoT.ToString("n2");
            lUslugiNettoMaterial.Text = nettoU.ToString("n2");
            lUslugiBruttoMaterial.Text = bruttoU.ToString("n2");
            lRazemNettoMaterial.Text = nettoR.ToString("n2");
            lRazemBruttoMaterial.Text = bruttoR.ToString("n2");
            // Changing these label texts raises TextChanged, which copies the cost and net total
            // into the public koszt and netto fields.
            lKosztNettoMaterial.Text = koszt.ToString("n2");
            lZyskNettoMaterial.Text = (nettoR - koszt).ToString("n2");
        }
        /// <summary>
        /// Adds a one-off service row (kind "J", product id 0) whose name, description and prices
        /// the user types into the dialog. It uses the same value calculation as catalogue items.
        /// </summary>
        private void btMaterialJednorazowa_Click(object sender, EventArgs e)
        {
            TowarWstaw material = new TowarWstaw();

            material.textTwId.Text = "0";
            material.textRodzaj.Text = "J";
            material.textTwSymbol.Text = "Usługa jednorazowa";
            // "1,23" is parsed with the current culture's decimal separator.
            material.vat.Value = Convert.ToDecimal("1,23");
            material.textTwVatId.Text = "1000";
            material.cenaBezRabatu.Value = 0;
            material.Kalkulacyjna.Value = 0;
            material.textTwOpis.ReadOnly = false;
            material.textTwNazwa.ReadOnly = false;
            material.ShowDialog();
            if (material.DialogResult == DialogResult.OK || material.DialogResult == DialogResult.Yes)
            {
                string lp = (dgvMaterialy.Rows.Count + 1).ToString();
                string id = DateTime.Now.ToString("yyMMddHHmmssmmm");
                string zl_id = this.zl_id;
                string tw_id = material.textTwId.Text;
                string R = material.textRodzaj.Text;
                string Symbol = material.textTwSymbol.Text;
                string Nazwa = material.textTwNazwa.Text;

                string Vat = material.vat.Value.ToString("n2");
                // Here the quantity text always has three decimals, whatever the mode.
                string Ilość = material.ilosc.Value.ToString("n3");
                string CenaNetto = (material.cenaBezRabatu.Value / material.vat.Value).ToString("n2");
                string CenaBrutto = material.cenaBezRabatu.Value.ToString("n2");
                string Rabat = material.rabat.Value.ToString("n2");
                string CenaNettoPo = (material.cenaPoRabacie.Value / material.vat.Value).ToString("n2");
                string CenaBruttpPo = material.cenaPoRabacie.Value.ToString("n2");
                string Mechanik = material.cbmechanik.Text;
                string OpisNasz = material.textTwOpisNasz.Text;
                string OpisUkryty = material.textOpisUkryty.Text;
                string OpisTowaru = material.textTwOpis.Text;
                string WartoscNetto = (Convert.ToDecimal(CenaBruttpPo) * material.ilosc.Value / material.vat.Value).ToString("n2");
                string WartoscBrutto = (Convert.ToDecimal(CenaBruttpPo) * material.ilosc.Value).ToString("n2");
                string KosztSzt = material.Kalkulacyjna.Value.ToString("n2");
                string vatid = material.textTwVatId.Text.ToString();
                string MaterialDlaZlpId = zlp_id;

                bool czyDodac = true;

                // Duplicate check by symbol: every matching row asks for confirmation, and any No
                // cancels the add. The check is skipped for rows of kind "J".
                foreach (DataGridViewRow cell in dgvMaterialy.Rows)
                {
                    if (cell.Cells["Symbol"].Value.ToString() == Symbol && R != "J")
                    {
                        DialogResult dr = MessageBox.Show("Towar istnieje w zleceniu czy dodać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.No) czyDodac = false;
                    }
                }


                if (czyDodac == true)
                {
                    materialy.Rows.Add(new object[] { lp, id, zl_id, tw_id, R, Symbol, Nazwa, Ilość, CenaNetto, Vat, CenaBrutto, Rabat,
                    CenaNettoPo, CenaBruttpPo, Mechanik, OpisNasz, OpisUkryty, OpisTowaru, WartoscNetto,WartoscBrutto,
                    KosztSzt, vatid, MaterialDlaZlpId });
                    // Focuses the grid after the new row is added.
                    dgvMaterialy.Select();
                }

                // Yes goes on to the catalogue picker so a regular item can be added next.
                if (material.DialogResult == DialogResult.Yes)
                    btMaterialTowarDodaj_Click(null, null);
            }
            podsumowanieMaterialy();
        }

        /// <summary>
        /// Opens the editor for the current row. With no current row, CurrentRow is null and the
        /// exception is swallowed, as is any error raised inside the editor.
        /// </summary>
        private void btMaterialPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMaterialy.CurrentRow.Index < 0) return;
                materialPopraw();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current grid row into TowarWstaw, and on OK or Yes writes the edited values
        /// back into the same row, recomputing prices and values the same way the add handlers do.
        /// </summary>
        void materialPopraw()
        {
            TowarWstaw material = new TowarWstaw();
            material.textTwSymbol.Text = dgvMaterialy.CurrentRow.Cells["Symbol"].FormattedValue.ToString();
            material.textTwId.Text = dgvMaterialy.CurrentRow.Cells["tw_id"].FormattedValue.ToString();
            material.textRodzaj.Text = dgvMaterialy.CurrentRow.Cells["R"].FormattedValue.ToString();
            material.textTwNazwa.Text = dgvMaterialy.CurrentRow.Cells["Nazwa"].FormattedValue.ToString();
            material.textTwOpis.Text = dgvMaterialy.CurrentRow.Cells["Opis towaru"].FormattedValue.ToString();
            material.textTwOpisNasz.Text = dgvMaterialy.CurrentRow.Cells["Opis nasz"].FormattedValue.ToString();
            material.textOpisUkryty.Text = dgvMaterialy.CurrentRow.Cells["Opis ukryty"].FormattedValue.ToString();
            material.mechanikWybor = dgvMaterialy.CurrentRow.Cells["Mechanik"].FormattedValue.ToString();
            // Numeric fields are filled through their formatted text rather than their values.
            material.Kalkulacyjna.Text = dgvMaterialy.CurrentRow.Cells["Koszt szt."].FormattedValue.ToString();

            material.vat.Text = dgvMaterialy.CurrentRow.Cells["vat"].FormattedValue.ToString();
            material.textTwVatId.Text = dgvMaterialy.CurrentRow.Cells["vatid"].FormattedValue.ToString();
            material.ilosc.Text = dgvMaterialy.CurrentRow.Cells["ilość"].FormattedValue.ToString();

            material.cenaBezRabatu.Text = dgvMaterialy.CurrentRow.Cells["cena brutto"].FormattedValue.ToString();
            material.rabat.Text = dgvMaterialy.CurrentRow.Cells["rabat"].FormattedValue.ToString();

            // For one-off rows the name and description can be edited; for catalogue items they
            // stay as the dialog sets them.
            if (dgvMaterialy.CurrentRow.Cells["R"].Value.ToString() == "J")
            {
                material.textTwNazwa.ReadOnly = false;
                material.textTwOpis.ReadOnly = false;
            }


            material.ShowDialog();
            if (material.DialogResult == DialogResult.OK || material.DialogResult == DialogResult.Yes)
            {
                string id = DateTime.Now.ToString("yyMMddHHmmssmmm");
                string zl_id = this.zl_id;
                dgvMaterialy.CurrentRow.Cells["tw_id"].Value = material.textTwId.Text;
                dgvMaterialy.CurrentRow.Cells["R"].Value = material.textRodzaj.Text;
                dgvMaterialy.CurrentRow.Cells["Symbol"].Value = material.textTwSymbol.Text;
                dgvMaterialy.CurrentRow.Cells["nazwa"].Value = material.textTwNazwa.Text;
                // "n" formats in some cultures use a non-breaking space as the thousands
                // separator; removing it lets the text convert into the numeric column, so 1
                // 234,500 becomes 1234,500.
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    dgvMaterialy.CurrentRow.Cells["ilość"].Value = material.ilosc.Value.ToString("n4").Replace("\u00A0", "");
                else
                    dgvMaterialy.CurrentRow.Cells["ilość"].Value = material.ilosc.Value.ToString("n3").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena netto"].Value = (material.cenaBezRabatu.Value / material.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["vat"].Value = material.vat.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena brutto"].Value = material.cenaBezRabatu.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["rabat"].Value = material.rabat.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena netto po"].Value = (material.cenaPoRabacie.Value / material.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["cena brutto po"].Value = material.cenaPoRabacie.Value.ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["mechanik"].Value = material.cbmechanik.Text;
                dgvMaterialy.CurrentRow.Cells["opis nasz"].Value = material.textTwOpisNasz.Text;
                dgvMaterialy.CurrentRow.Cells["opis ukryty"].Value = material.textOpisUkryty.Text;
                dgvMaterialy.CurrentRow.Cells["opis towaru"].Value = material.textTwOpis.Text;
                // The value is based on the gross price after discount rounded to two decimals, as
                // in the add handlers.
                dgvMaterialy.CurrentRow.Cells["wartość netto"].Value = (Convert.ToDecimal(material.cenaPoRabacie.Value.ToString("n2")) * material.ilosc.Value / material.vat.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["wartość brutto"].Value = (Convert.ToDecimal(material.cenaPoRabacie.Value.ToString("n2")) * material.ilosc.Value).ToString("n2").Replace("\u00A0", "");
                dgvMaterialy.CurrentRow.Cells["vatid"].Value = material.textTwVatId.Text;
                dgvMaterialy.CurrentRow.Cells["koszt szt."].Value = material.Kalkulacyjna.Value.ToString("n2").Replace("\u00A0", "");
                // Marks every pending row change in materialy as accepted, not only this edit.
                materialy.AcceptChanges();
            }
            podsumowanieMaterialy();
        }

        /// <summary>
        /// Asks for confirmation and deletes the current row; with no current row the handler does
        /// nothing.
        /// </summary>
        private void btMaterialUsun_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMaterialy.CurrentRow.Index < 0)  return;
            }
            catch
            {
                return;
            }
            
            DialogResult dr = MessageBox.Show("Usunąć: " + dgvMaterialy.CurrentRow.Cells["Symbol"].FormattedValue.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // Removing a bound grid row also removes it from the underlying view of materialy;
                // RowsRemoved then recalculates the totals as well.
                dgvMaterialy.Rows.RemoveAt(dgvMaterialy.CurrentRow.Index);
            }
            podsumowanieMaterialy();

        }

        private void towarProdukcja_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Stores the window size and the grid column widths. Both reach disk only through the Save
        /// call, which runs when the grid has at least two columns.
        /// </summary>
        private void towarProdukcja_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.OknoZlecenieOknoSkaladniki = Size;

            if (dgvMaterialy.Columns.Count < 2)
            {
            }
            else
            {
                try
                {
                    string funkcjiWidth = "";
                    foreach (DataGridViewColumn column in dgvMaterialy.Columns)
                    {
                        // Widths are joined in column order, for example "40;60;120"; Load reads
                        // them back by index.
                        funkcjiWidth = funkcjiWidth + column.Width.ToString() + ";";
                    }
                    funkcjiWidth = funkcjiWidth.TrimEnd(';');
                    Properties.Settings.Default.TabelaZlecenieOknoSk = funkcjiWidth;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
           
        }

        /// <summary>
        /// Saves the two update options and closes with OK, leaving the totals and ids in the
        /// public fields.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.produkcjaAktualizujCene = chAktualizujCene.Checked;
            Properties.Settings.Default.produkcjaAktualizujKoszt = chAktualizujKoszt.Checked;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Double-clicking a row opens the same editor as the edit button.
        /// </summary>
        private void dgvMaterialy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btMaterialPopraw_Click(null, null);
        }

        /// <summary>
        /// Text that cannot be parsed leaves the previous koszt unchanged.
        /// </summary>
        private void lKosztNettoMaterial_TextChanged(object sender, EventArgs e)
        {
            try
            {
                koszt = Convert.ToDecimal(lKosztNettoMaterial.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps netto in step with the net total label; text that cannot be parsed leaves the
        /// previous value unchanged.
        /// </summary>
        private void lRazemNettoMaterial_TextChanged(object sender, EventArgs e)
        {
            try
            {
                netto = Convert.ToDecimal(lRazemNettoMaterial.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the recipe editor for the order's product. In panel mode its save button is
        /// disabled; after OK the recipe is reloaded, which can offer to add the materials again if
        /// the grid is empty.
        /// </summary>
        private void btReceptura_Click(object sender, EventArgs e)
        {
            try
            {
                towaryZestawyAdd zes = new towaryZestawyAdd();
                zes.symbol.Text = textTwSymbol.Text;
                zes.nazwa.Text = textTwNazwa.Text;
                zes.opis.Text = textTwOpis.Text;
                zes.zestId = zl_twid;
                zes.rodzaj = "receptura";
                if (panel) zes.btZapisz.Enabled = false;
                zes.ShowDialog();
                if (zes.DialogResult == DialogResult.OK)
                {
                    recepturaWczytaj(zl_twid);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the totals right after a row is deleted, whether by keyboard or by the delete
        /// button.
        /// </summary>
        private void dgvMaterialy_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            podsumowanieMaterialy();
        }

        /// <summary>
        /// Prints the materials as a table below an HTML header with quantity, deadline, status,
        /// person in charge and product. The print grid is bound to the same source, so its columns
        /// line up by index with dgvMaterialy and take over its visibility, format, alignment,
        /// wrapping and width.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj dr = new Drukuj();
            dr.nadTabela = " <class=\"zawartoscT\"><P ALIGN=left class = \"txt8\" >Ilość zamówiona: " + nrIlosc.Value.ToString("n3") + "<br>Termin wykonania: " + dtZlecZamkniecie.Text + " / Status: " + cbStatus.Text + " / " + laProwadzacy.Text + "<br>Symbol: " + textTwSymbol.Text + " Nazwa: " + textTwNazwa.Text + " <br><br></P>";
            dr.rodzajWydruku = "Tabela Zlecenie Produkcyjne";
            dr.dgvNaglowek.DataSource = dgvMaterialy.DataSource;
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") dr.dgvNaglowek.Columns["Mechanik"].HeaderText = "Prowadzący";
            foreach (DataGridViewColumn column in dgvMaterialy.Columns)
            {
                dr.dgvNaglowek.Columns[column.Index].Visible = column.Visible;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Format = column.DefaultCellStyle.Format;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Alignment = column.DefaultCellStyle.Alignment;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.WrapMode = column.DefaultCellStyle.WrapMode;
                dr.dgvNaglowek.Columns[column.Index].Width = column.Width;
                // Columns narrower than 10 are hidden in print too, as in the grid.
                if (column.Width<10) dr.dgvNaglowek.Columns[column.Index].Visible = false;
            }
            dr.ShowDialog();
        
        }

        /// <summary>
        /// Same as the full print, but keeps only Lp, R, Nazwa, Ilość, columns titled Prowadzący
        /// and any column with "Opis" in its header.
        /// </summary>
        private void btDrukujKrotkie_Click(object sender, EventArgs e)
        {
            Drukuj dr = new Drukuj();
            dr.nadTabela = " <class=\"zawartoscT\"><P ALIGN=left class = \"txt8\" >Ilość zamówiona: " + nrIlosc.Value.ToString("n3") + "<br>Termin wykonania: " + dtZlecZamkniecie.Text + " / Status: " + cbStatus.Text + " / " + laProwadzacy.Text + "<br>Symbol: " + textTwSymbol.Text + " Nazwa: " + textTwNazwa.Text + " <br><br></P>";
            dr.rodzajWydruku = "Tabela Zlecenie Produkcyjne";
            dr.dgvNaglowek.DataSource = dgvMaterialy.DataSource;
            if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") dr.dgvNaglowek.Columns["Mechanik"].HeaderText = "Prowadzący";
            foreach (DataGridViewColumn column in dgvMaterialy.Columns)
            {
                dr.dgvNaglowek.Columns[column.Index].Visible = column.Visible;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Format = column.DefaultCellStyle.Format;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.Alignment = column.DefaultCellStyle.Alignment;
                dr.dgvNaglowek.Columns[column.Index].DefaultCellStyle.WrapMode = column.DefaultCellStyle.WrapMode;
                dr.dgvNaglowek.Columns[column.Index].Width = column.Width;
                // The check uses header text, so the Mechanik column stays only in the two
                // variants where Load renamed it to "Prowadzący".
                if (column.HeaderText != "Lp" && column.HeaderText != "R" && column.HeaderText != "Nazwa" && column.HeaderText != "Ilość"  && column.HeaderText != "Prowadzący" && !column.HeaderText.Contains("Opis"))
                    dr.dgvNaglowek.Columns[column.Index].Visible = false;
                if (column.Width < 10) dr.dgvNaglowek.Columns[column.Index].Visible = false;

            }
            dr.ShowDialog();
        }

        /// <summary>
        /// Win32 ShowWindow is used to bring the helper's window back to its normal size and
        /// position when it is already running.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Win32 value for showing a window normally, restored from minimized or maximized.
        /// </summary>
        const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// Looks for the helper process in the current session and restores its window when found.
        /// The return value decides whether the RW/PW handlers send an event row or start a new
        /// process.
        /// </summary>
        private bool WpfCzyUruchomiony()
        {
            string teksttest = "";
            try
            {
                // Only processes in this user's session are checked, so a helper belonging to
                // another logged-on user is not used.
                foreach (Process clsProcess in Process.GetProcesses().Where(p => p.SessionId == Process.GetCurrentProcess().SessionId))
                {
                    teksttest = teksttest + clsProcess.ProcessName + "\r\n";
                    if (clsProcess.ProcessName == "nexo004wpf")
                    {
                        ShowWindow(clsProcess.MainWindowHandle,SW_SHOWNORMAL);
                    
                        return true;
                    }
                }

                return false;
            }

            catch (Exception)
            {
                // Any error while listing processes counts as "not running", and the caller then
                // starts a new process.
                return false;
            }
        }

        /// <summary>
        /// Quotes one value as a Windows command-line argument with a leading space, so several
        /// calls can be joined. Backslashes are doubled only before a quote or at the end. For
        /// example, a\"b becomes " "a\\\"b"", and null becomes an empty quoted argument, so later
        /// arguments keep their positions.
        /// </summary>
        static string argumentWiersza(string wartosc)
        {
            StringBuilder sb = new StringBuilder(" \"");
            int ukosniki = 0;
            foreach (char znak in wartosc ?? "")
            {
                if (znak == '\\')
                {
                    ukosniki++;
                    continue;
                }
                // Backslashes before a quote are doubled and one more is added to escape the quote
                // itself.
                if (znak == '"')
                    sb.Append('\\', ukosniki * 2 + 1);
                else
                    sb.Append('\\', ukosniki);
                sb.Append(znak);
                ukosniki = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not read as escaped;
            // C:\dir\ becomes "C:\dir\\".
            sb.Append('\\', ukosniki * 2);
            sb.Append('"');
            return sb.ToString();
        }
       
        /// <summary>
        /// Writes one event row for the running helper: first it deletes any earlier row for this
        /// workstation and user key, then it inserts the new connection, login, event, id and
        /// warehouse values. If the row cannot be written, a message box reports it.
        /// </summary>
        private void WpfZdrzenie(string nexo_connect, string nexo_sqlSerwer, string nexo_sqlBaza, string nexo_sqlLogowanie, string nexo_sqlLogin, string nexo_sqlHaslo, string nexo_subiektLogin, string nexo_subiektHaslo, string nexo_program, string nexo_zdarzenie, string nexo_idGlowne, string nexo_subiektOddzial, string nexo_subiektMagazyn, string nexo_przeznaczenie, string nexo_dfOpoznienie, string nexo_utrzymujPolaczenie)
        {
            try
            {
                SqlConnection cn = new SqlConnection(Properties.Settings.Default.connectString);
                string sqlZenvodor = @"
delete from zenvodor_wyp_nexoZdarzenia where nexo_user=@nexo_user

INSERT INTO [zenvodor_wyp_nexoZdarzenia]
           ([nexo_user]
           ,[nexo_connect]
           ,[nexo_sqlSerwer]
           ,[nexo_sqlBaza]
           ,[nexo_sqlLogowanie]
           ,[nexo_sqlLogin]
           ,[nexo_sqlHaslo]
           ,[nexo_subiektLogin]
           ,[nexo_subiektHaslo]
           ,[nexo_program]
           ,[nexo_zdarzenie]
           ,[nexo_idGlowne]
           ,[nexo_subiektOddzial]
           ,[nexo_subiektMagazyn]
           ,[nexo_przeznaczenie]
           ,[nexo_dfOpoznienie]
           ,[nexo_utrzymujPolaczenie])
     VALUES
           (@nexo_user
           ,@nexo_connect
           ,@nexo_sqlSerwer
           ,@nexo_sqlBaza
           ,@nexo_sqlLogowanie
           ,@nexo_sqlLogin
           ,@nexo_sqlHaslo
           ,@nexo_subiektLogin
           ,@nexo_subiektHaslo
           ,@nexo_program
           ,@nexo_zdarzenie
           ,@nexo_idGlowne
           ,@nexo_subiektOddzial
           ,@nexo_subiektMagazyn
           ,@nexo_przeznaczenie
           ,@nexo_dfOpoznienie
           ,@nexo_utrzymujPolaczenie)";
                SqlCommand dd = new SqlCommand(sqlZenvodor, cn);
                dd.Parameters.AddWithValue("@nexo_user", nazwakomputera ?? "");
                dd.Parameters.AddWithValue("@nexo_connect", nexo_connect ?? "");
                dd.Parameters.AddWithValue("@nexo_sqlSerwer", nexo_sqlSerwer ?? "");
                dd.Parameters.AddWithValue("@nexo_sqlBaza", nexo_sqlBaza ?? "");
                dd.Parameters.AddWithValue("@nexo_sqlLogowanie", nexo_sqlLogowanie ?? "");
                dd.Parameters.AddWithValue("@nexo_sqlLogin", nexo_sqlLogin ?? "");
                dd.Parameters.AddWithValue("@nexo_sqlHaslo", nexo_sqlHaslo ?? "");
                dd.Parameters.AddWithValue("@nexo_subiektLogin", nexo_subiektLogin ?? "");
                dd.Parameters.AddWithValue("@nexo_subiektHaslo", nexo_subiektHaslo ?? "");
                dd.Parameters.AddWithValue("@nexo_program", nexo_program ?? "");
                dd.Parameters.AddWithValue("@nexo_zdarzenie", nexo_zdarzenie ?? "");
                dd.Parameters.AddWithValue("@nexo_idGlowne", nexo_idGlowne ?? "");
                dd.Parameters.AddWithValue("@nexo_subiektOddzial", nexo_subiektOddzial ?? "");
                dd.Parameters.AddWithValue("@nexo_subiektMagazyn", nexo_subiektMagazyn ?? "");
                dd.Parameters.AddWithValue("@nexo_przeznaczenie", nexo_przeznaczenie ?? "");
                dd.Parameters.AddWithValue("@nexo_dfOpoznienie", "0");
                dd.Parameters.AddWithValue("@nexo_utrzymujPolaczenie", nexo_utrzymujPolaczenie ?? "");
                // A failed Open is ignored here, but ExecuteNonQuery on a closed connection then
                // throws, and the outer catch shows the message.
                try { cn.Open(); }
                catch
                {
                }
                dd.ExecuteNonQuery();
                try { cn.Close(); }
                catch
                {
                }
            }
            catch
            {
                MessageBox.Show("Błąd dodania zdarzenia do NEXO");
            }
        }

        /// <summary>
        /// Starts RW creation for this position in the way the configured mode needs, then checks
        /// the documents again. In the ModelDanychContainer mode it either sends an event to a
        /// running helper or starts the helper with the arguments. In the dok__Dokument mode it
        /// opens WystawianieDokumentow for an RWp document.
        /// </summary>
        private void btRw_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    bool test = false;
                    // A running helper is looked for only when the keep-running setting is on;
                    // otherwise a new process is always started.
                    if (Properties.Settings.Default.SubiektUruchamianie == true) test = WpfCzyUruchomiony();
                    if (test)
                    {
                        // The event is "zlecenieDokumentRWp" for zlp_id with the warehouse from
                        // the combo. The message box waits for the user, so the check below runs
                        // after the work in the helper is done.
                        WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, "zlecenieDokumentRWp", zlp_id, Properties.Settings.Default.SubiektOdzialSymbol, cbMagazyn.Text.ToString(), Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    if (test == false)
                    {
                        try
                        {
                            // Sixteen quoted arguments in the same order as the WpfZdrzenie
                            // parameters; the event name is added already quoted.
                            string connect = "";
                            connect = connect + argumentWiersza(Properties.Settings.Default.connectString);
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlSerwer"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlBaza"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlLogowanie"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlUser"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlPass"));
                            connect = connect + argumentWiersza(Properties.Settings.Default.subiektLoginNEXO);
                            connect = connect + argumentWiersza(Properties.Settings.Default.programUzytkownikHaslo);
                            connect = connect + argumentWiersza(Properties.Settings.Default.programWybrany);
                            connect = connect + " \"zlecenieDokumentRWp\"";
                            connect = connect + argumentWiersza(zlp_id);
                            connect = connect + argumentWiersza(Properties.Settings.Default.SubiektOdzialSymbol);
                            connect = connect + argumentWiersza(cbMagazyn.Text.ToString());
                            connect = connect + argumentWiersza(Properties.Settings.Default.programWybranyPrzeznaczenie);
                            connect = connect + argumentWiersza(Properties.Settings.Default.DfCzasOpoznienia.ToString());
                            connect = connect + argumentWiersza(Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                            string pathOpti = Application.StartupPath + @"\nexo\nexo004wpf.exe";

                            Process proc = new System.Diagnostics.Process();
                            proc.StartInfo.Arguments = connect;
                            proc.StartInfo.FileName = pathOpti;
                            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(pathOpti);
                            proc.Start();
                            // Without keep-running the form waits for the helper to exit, so the
                            // document check below sees the result; with it, a message box waits
                            // for the user instead.
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                                proc.WaitForExit();
                            else
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                        }
                        catch
                        {
                            // Failing to start the helper, for example because the executable is
                            // not there, shows a message asking for the add-on to be installed.
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    WystawianieDokumentow ed = new WystawianieDokumentow();
                    ed.rodzajWydruku = "Zlecenie produkcyjne - RW";
                    ed.id = this.zlp_id;
                    ed.RWpMag = cbMagazyn.Text;
                    ed.rodzajDokumentuZewnetrznego = "RWp";
                    ed.ShowDialog();
                }
            }
            catch
            {
                // Any other failure shows a warning tooltip asking the user to select the order.
                ToolTip otoferta = new ToolTip();
                otoferta.ToolTipTitle = "Zaznacz zlecenie";
                otoferta.ToolTipIcon = ToolTipIcon.Warning;
                otoferta.Show("\r\nProszę zaznaczyć zlecenie", this.laProwadzacy, 50, 50, 3000);
            }

            // Checks the documents again; once RW creation is no longer possible, the title-bar
            // close button is removed so the form is left through its own buttons.
            czyJestRW();
            if (btRw.Enabled==false)
            {
                this.ControlBox = false;
            }
        }

        /// <summary>
        /// Same flow as btRw_Click for the PW document, using the "zlecenieDokumentPWp" event and
        /// "PWp" type. The helper gets its warehouse symbol from settings rather than from
        /// cbMagazyn.
        /// </summary>
        private void btPw_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    bool test = false;
                    if (Properties.Settings.Default.SubiektUruchamianie == true) test = WpfCzyUruchomiony();
                    if (test)
                    {
                        WpfZdrzenie(Properties.Settings.Default.connectString, AppSettingManager.GetApplicationSettingActual("sqlSerwer"), AppSettingManager.GetApplicationSettingActual("sqlBaza"), AppSettingManager.GetApplicationSettingActual("sqlLogowanie"), AppSettingManager.GetApplicationSettingActual("sqlUser"), AppSettingManager.GetApplicationSettingActual("sqlPass"), Properties.Settings.Default.subiektLoginNEXO, Properties.Settings.Default.programUzytkownikHaslo, Properties.Settings.Default.programWybrany, "zlecenieDokumentPWp", zlp_id, Properties.Settings.Default.SubiektOdzialSymbol, Properties.Settings.Default.SubiektMagazynSymbol, Properties.Settings.Default.programWybranyPrzeznaczenie, Properties.Settings.Default.DfCzasOpoznienia.ToString(), Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                        MessageBox.Show("Kliknij OK gdy zakończysz pracę z NEXO");
                    }

                    if (test == false)
                    {
                        try
                        {

                            string connect = "";
                            connect = connect + argumentWiersza(Properties.Settings.Default.connectString);
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlSerwer"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlBaza"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlLogowanie"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlUser"));
                            connect = connect + argumentWiersza(AppSettingManager.GetApplicationSettingActual("sqlPass"));
                            connect = connect + argumentWiersza(Properties.Settings.Default.subiektLoginNEXO);
                            connect = connect + argumentWiersza(Properties.Settings.Default.programUzytkownikHaslo);
                            connect = connect + argumentWiersza(Properties.Settings.Default.programWybrany);
                            connect = connect + " \"zlecenieDokumentPWp\"";
                            connect = connect + argumentWiersza(zlp_id);
                            connect = connect + argumentWiersza(Properties.Settings.Default.SubiektOdzialSymbol);
                            connect = connect + argumentWiersza(Properties.Settings.Default.SubiektMagazynSymbol);
                            connect = connect + argumentWiersza(Properties.Settings.Default.programWybranyPrzeznaczenie);
                            connect = connect + argumentWiersza(Properties.Settings.Default.DfCzasOpoznienia.ToString());
                            connect = connect + argumentWiersza(Convert.ToInt16(Properties.Settings.Default.SubiektUruchamianie).ToString());
                            string pathOpti = Application.StartupPath + @"\nexo\nexo004wpf.exe";

                            Process proc = new System.Diagnostics.Process();
                            proc.StartInfo.Arguments = connect;
                            proc.StartInfo.FileName = pathOpti;
                            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(pathOpti);
                            proc.Start();
                            if (Properties.Settings.Default.SubiektUruchamianie == false)
                                proc.WaitForExit();
                            else
                                MessageBox.Show("Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO");
                        }
                        catch
                        {
                            MessageBox.Show("Doinstaluj bezpłatny dodatek: Sfera Serwis GT2 dla Subiekt NEXO \r\ndostępny na stronie www produktu ");
                        }
                    }
                }
                else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    WystawianieDokumentow ed = new WystawianieDokumentow();
                    ed.rodzajWydruku = "Zlecenie produkcyjne - PW";
                    ed.id = this.zlp_id;
                    ed.RWpMag = cbMagazyn.Text;
                    ed.rodzajDokumentuZewnetrznego = "PWp";
                    ed.ShowDialog();
                }
            }
            catch
            {
                ToolTip otoferta = new ToolTip();
                otoferta.ToolTipTitle = "Zaznacz zlecenie";
                otoferta.ToolTipIcon = ToolTipIcon.Warning;
                otoferta.Show("\r\nProszę zaznaczyć zlecenie", this.laProwadzacy, 50, 50, 3000);
            }
            // czyJestRW also runs czyJestPW, so this refreshes both document labels and the
            // status.
            czyJestRW();
            // When the PW button ends up disabled, the title-bar close button is removed.
            if (btPw.Enabled == false)
            {
                this.ControlBox = false;
            }
        }

        private void dgvMaterialy_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        /// <summary>
        /// Recalculates the totals after the user sorts the grid.
        /// </summary>
        private void dgvMaterialy_Sorted(object sender, EventArgs e)
        {
            podsumowanieMaterialy();
        }
    }
}
