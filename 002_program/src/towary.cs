/*
 * Implements an item-list window that restores its filter state from application settings and
 * fills detail grids for one item from SQL Server, all through one shared SqlConnection.
 * Towary_Load picks the industry list for cbBranza and reads the matching marketplace row into the
 * b* fields. It then works out from settings which external synchronisation applies and which
 * detail tab to drop, restores the checkboxes, runs the filters and the first table fill, and in
 * lookup mode searches for recepturaSymbol and closes on a single hit. zamienniki fills
 * placeholders in a SQL template held in one of three RichTextBoxes and binds the result to
 * dgvZamienniki. zlecenia and dokumenty each open the shared connection, fill a DataTable, close
 * the connection and bind the table to their grid.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace Program    
{
    public partial class Towary : Form
    {


        /// <summary>
        /// Win32 ShowWindow: it sets the show state of the window handle passed in, and nCmdShow
        /// takes a constant such as SW_SHOWNORMAL.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Win32 show command 1, which activates and shows the window at its normal size and
        /// position.
        /// </summary>
        const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// Computer name joined directly to the user name with every apostrophe removed, e.g.
        /// machine "PC1" and user "o'Neil" give "PC1oNeil".
        /// </summary>
        string nazwakomputera = SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "");
        /// <summary>
        /// Starts true and is cleared only near the end of Towary_Load, after the checkboxes,
        /// filters and combo boxes have been set up.
        /// </summary>
        bool odczyt = true;
        string polacz = Program.Properties.Settings.Default.connectString;

        /// <summary>
        /// Single connection shared by every loader in this class; each one opens it, fills and
        /// then closes it, so two loaders must not run at the same time.
        /// </summary>
        SqlConnection polaczenie = new SqlConnection(Program.Properties.Settings.Default.connectString);

        /// <summary>
        /// Set by the caller before the form loads: "zamienniki" forces both item and service
        /// filters on, and "towary" lets the active-items checkbox appear in standalone mode.
        /// </summary>
        public string tryb = "";
        public string towarZamiennikGlowny = "";
        /// <summary>
        /// Marketplace details read from the first matching row in Towary_Load; they stay null if
        /// that query finds nothing or fails.
        /// </summary>
        string bNip, bMag, bKom, bSprzedawca, bTel, bEmail, bBranza;


        /// <summary>
        /// Name of the external synchronisation chosen in Towary_Load; when several are configured
        /// the last check that matches wins (wfmag, then optima, then enova).
        /// </summary>
        string synch = "";
        bool wylicz = false;
        public string recepturaSymbol = "";
        /// <summary>
        /// Warehouse symbol and id used to fill the placeholders in the replacement query
        /// templates; ZleceniaSymbol fills the warehouse placeholder in standalone mode.
        /// </summary>
        public string magSymbol = Program.Properties.Settings.Default.SubiektMagazynSymbol;
        public string magId = Program.Properties.Settings.Default.SubiektMagazyn;
        public string ZleceniaSymbol = Program.Properties.Settings.Default.ProgramSymbolZlec;
        string towaryAktywne = "1";

        private IContainer components = null;

        private Button button1;
        private Button button3;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label2;
        private ComboBox cbgrupa;
        private TextBox symbol;
        private RichTextBox rNexo;
        private RibbonPanel ribbonPanel1;
        private RibbonTextBox ribbonTextBox1;
        private RibbonTextBox ribbonTextBox2;
        private RibbonTextBox ribbonTextBox3;
        private RibbonTab ribbonTab1;
        private RibbonPanel ribbonPanel2;
        private RibbonPanel ribbonPanel3;
        public DataGridView dgvKH;
        private RichTextBox rGT;
        private CheckBox chStan;
        private CheckBox chUslugi;
        private CheckBox chTowary;
        private CheckBox chPrzyrostoweTowar;
        private PictureBox pcCzyscSymbol;
        private ToolTip toolTip1;
        private Label label10;
        private Label label12;
        private RichTextBox rValraNex;
        private Label laWierszy;
        private Button btSynchronizuj;
        private CheckBox chPetlaSzukaj;
        private Button button4;
        private Label label14;
        public DataGridView dgvZamienniki;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem dodajZamiennikiToolStripMenuItem;
        private ToolStripMenuItem usunZamiennikToolStripMenuItem;
        private Panel panelBok;
        private TabControl tabSzczegoly;
        private TabPage tabPage1;
        private Label label15;
        private TabPage tabPage2;
        public DataGridView dgvZlecenia;
        private TabPage tabPage3;
        public DataGridView dgvDokumenty;
        private Label label16;
        private Label label17;
        private ToolStripMenuItem powielTowarLubUsługęToolStripMenuItem;
        private ToolStripMenuItem operacjeZbiorczeToolStripMenuItem;
        private ToolStripMenuItem zmienGrupeToolStripMenuItem;
        private ToolStripMenuItem zmienDzialToolStripMenuItem;
        private Label label18;
        private ComboBox cbDzial;
        private ToolStripMenuItem towaryOpcjeDodatkoweToolStripMenuItem;
        private CheckBox chReceptury;
        private FontDialog fontDialog1;
        private Button btTabelaCzysc;
        private Button btTabelaZapisz;
        private Button btTabelaCzcionka;
        private System.Windows.Forms.Timer timer1;
        private Panel panelMenu;
        private ToolStrip tMenu;
        private ToolStripButton tBtDodajT;
        private ToolStripButton tBtPopraw;
        private ToolStripButton tBtInformator;
        private ToolStripButton tBtUsun;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tBtDodajBezSfery;
        private ToolStripButton tBtDodajU;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ComboBox cbInne;
        private TabControl tabTowary;
        private TabPage tabPage4;
        private TabPage tabPage5;
        public DataGridView dgvTowaryBazar;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tBtBazarSynch;
        private ToolStripMenuItem bazarZENVODORToolStripMenuItem;
        private ToolStripMenuItem nieToolStripMenuItem;
        private ToolStripMenuItem grupaToolStripMenuItem;
        private ToolStripMenuItem wszyscyToolStripMenuItem;
        private BackgroundWorker backgroundWorker1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel2;
        private Label label1;
        private ComboBox cbBazarGrupa;
        private ComboBox cbBranza;
        private Label label3;
        private Button btBazarUstawienia;
        private CheckBox chSynchronizuj;
        private ToolStripMenuItem zmieńKomunikatToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tBtPliki;
        private PictureBox pictureBox1;
        private ToolStripMenuItem ustawJakoNieaktywnyToolStripMenuItem;
        private ToolStripMenuItem ustawJakoAktywnyToolStripMenuItem;
        private ToolStripMenuItem pokażTowaryNieaktywneToolStripMenuItem;
        private ToolStripMenuItem pokażTowaryAktywneToolStripMenuItem;
        private CheckBox chAktywne;
        private ToolStripMenuItem mPPVATAktywujToolStripMenuItem;
        private ToolStripMenuItem mPPVATDeaktywujToolStripMenuItem;

        public Towary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies settings to the controls in a fixed order: industry list, marketplace row,
        /// synchronisation buttons, filter checkboxes, filters, first table fill, then an optional
        /// automatic sync and the lookup for recepturaSymbol. If wfmagPodmiot, optimaMagazynId or
        /// enovaMagazynId is not a valid Int16, Convert throws and the rest of the load does not
        /// run.
        /// </summary>
        private void Towary_Load(object sender, EventArgs e)
        {
            // Shows "Moja grupa" only when a marketplace id is configured, and "Wszyscy"
            // otherwise.
            cbBazarGrupa.Text = "Wszyscy";
            if (Program.Properties.Settings.Default.BazarId != "")
            {
                cbBazarGrupa.Text = "Moja grupa";
            }

            // The industry keys differ by program purpose; both lists contain key "1000", which
            // the failure path below selects.
            if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                 
                var comboSource1 = new Dictionary<string, string>();
                comboSource1.Add("1000", " Wszystkie branże");
                comboSource1.Add("2200", "AGD");
                comboSource1.Add("2300", "Elektronarzędzia");
                comboSource1.Add("2400", "Komputery");
                comboSource1.Add("2500", "Rolnicy");
                comboSource1.Add("2600", "Rowery");
                comboSource1.Add("2700", "RTV");
                comboSource1.Add("9000", "INNA");
                comboSource1.Add("9001", "WSZYSTKIE");
                // The dictionary is bound through a BindingSource, so each item is a KeyValuePair:
                // the Value is shown and the Key is SelectedValue.
                cbBranza.DataSource = new BindingSource(comboSource1, null);
                cbBranza.DisplayMember = "Value";
                cbBranza.ValueMember = "Key";
            }
            else
            {
                var comboSource1 = new Dictionary<string, string>();
                comboSource1.Add("1000", " Wszystkie branże");
                comboSource1.Add("5100", "Pojazdy");
                cbBranza.DataSource = new BindingSource(comboSource1, null);
                cbBranza.DisplayMember = "Value";
                cbBranza.ValueMember = "Key";
            }


            // Any failure here falls to the catch, which selects key "1000": a connection error,
            // an empty result (Rows[0] throws) or a stored industry that is not in the list.
            try
            {
                string sql = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and baz_nip=@nip and baz_mag=@mag";
                // When working with either of the two listed programs, the warehouse key is the
                // configured warehouse symbol rather than the orders symbol.
                string bazarMag = Program.Properties.Settings.Default.ProgramSymbolZlec;
                if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO" || Program.Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
                {
                    sql = "select * from [zenvodor_wyp__BazarZenvodor] where baz_przeznaczenie=@przeznaczenie and  baz_nip=@nip and [baz_mag] =@mag";
                    bazarMag = Program.Properties.Settings.Default.SubiektMagazynSymbol;
                }
                // Open may throw if the connection is already open; the error is ignored, and Fill
                // can run on either an open or a closed connection.
                try
                {
                    polaczenie.Open();
                }
                catch
                { }
                SqlDataAdapter sda = new SqlDataAdapter(sql, polaczenie);
                sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                sda.SelectCommand.Parameters.AddWithValue("@nip", Program.Properties.Settings.Default.SubiektNIP ?? "");
                sda.SelectCommand.Parameters.AddWithValue("@mag", bazarMag ?? "");
                System.Data.DataTable tabela = new System.Data.DataTable();
                sda.Fill(tabela);
                polaczenie.Close();
                // Only the first row is used, even when more than one row matches the three
                // parameters.
                bNip = tabela.Rows[0]["baz_nip"].ToString();
                bMag = tabela.Rows[0]["baz_mag"].ToString();
                bKom = tabela.Rows[0]["baz_komp"].ToString();
                bSprzedawca = tabela.Rows[0]["baz_sprzedawca"].ToString();
                bTel = tabela.Rows[0]["baz_tel"].ToString();
                bEmail = tabela.Rows[0]["baz_email"].ToString();
                bBranza = tabela.Rows[0]["baz_branza"].ToString();
                cbBranza.SelectedValue = bBranza;
            }
            catch
            {
                cbBranza.SelectedValue = "1000";
            }

            cbInne.Text = "Inne filtry";
            // Pins panelBok to the bottom-right corner of panel1.
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);
            chSynchronizuj.Checked = Program.Properties.Settings.Default.wfmagSynchronizacja;
            // Each configured synchronisation shows the sync button and checkbox and removes the
            // tab that sits at index 2. When more than one matches, a later check removes whatever
            // page has moved into index 2, and once fewer than three pages remain the exception is
            // swallowed.
            if (Convert.ToInt16(Program.Properties.Settings.Default.wfmagPodmiot) > 0 && Program.Properties.Settings.Default.wfmagMagazyn.Trim() != "")
            {
                btSynchronizuj.Visible = true;
                chSynchronizuj.Visible = true;
                synch = "wfmag";
                try
                {
                    tabSzczegoly.TabPages.RemoveAt(2);
                }
                catch { }
            }
            // Overrides the button text and synch when set after the wfmag check.
            if (Convert.ToInt16(Program.Properties.Settings.Default.optimaMagazynId) > 0 && Program.Properties.Settings.Default.optimaMagazynSymbol.Trim() != "")
            {
                btSynchronizuj.Text = "Synchronizuj Optima (F12)";
                btSynchronizuj.Visible = true;
                chSynchronizuj.Visible = true;
                synch = "optima";
                try
                {
                    tabSzczegoly.TabPages.RemoveAt(2);
                }
                catch
                { }
            }

            // Checked last, so when enova is configured it decides both the button text and synch.
            if (Convert.ToInt16(Program.Properties.Settings.Default.enovaMagazynId) > 0 && Program.Properties.Settings.Default.enovaBaza.Trim() != "")
            {
                btSynchronizuj.Text = "Synchronizuj enova (F12)";
                btSynchronizuj.Visible = true;
                chSynchronizuj.Visible = true;
                synch = "enova";
                try
                {
                    tabSzczegoly.TabPages.RemoveAt(2);
                }
                catch
                { }
            }

            // Checkbox states come from persisted settings; if both item and service filters were
            // saved off, or the form is in replacements mode, both are forced on so a search can
            // return rows.
            chPetlaSzukaj.Checked = Program.Properties.Settings.Default.OknoTowarySzukaniePetla;
            chStan.Checked = Program.Properties.Settings.Default.OknoTowaryStanyDodatnie;
            chTowary.Checked = Program.Properties.Settings.Default.OknoTowaryTowary;
            chUslugi.Checked = Program.Properties.Settings.Default.OknoTowaryUslugi;
            if ((!chTowary.Checked && !chUslugi.Checked) || tryb == "zamienniki")
            {
                chTowary.Checked = true;
                chUslugi.Checked = true;
            }

            // The standalone mode keeps the third detail tab and the delete button; every other
            // mode removes the tab at index 2 (again, if it still exists) and hides deletion.
            if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                chPetlaSzukaj.Visible = true;

                tBtDodajBezSfery.Visible = false;
                toolStripSeparator1.Visible = false;
                // The active-items checkbox appears only when no external synchronisation is
                // visible and the caller set tryb to "towary".
                if (!btSynchronizuj.Visible && tryb == "towary")
                {
                    chAktywne.Visible = true;
                }
            }
            else
            {
                try
                {
                    tabSzczegoly.TabPages.RemoveAt(2);
                }
                catch
                {
                }
                tBtUsun.Visible = false;
            }

            if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                tBtDodajBezSfery.Visible = false;
                toolStripSeparator1.Visible = false;
            }


            if (Program.Properties.Settings.Default.programWspolpracaNavireo == true)
            {
                tBtDodajBezSfery.Visible = false;
                toolStripSeparator1.Visible = false;
            }

            chPrzyrostoweTowar.Checked = Program.Properties.Settings.Default.OknoTowarySzukaniePrzyrostowe;
            // filtry runs while odczyt is still true, and odczyt is cleared right after it.
            filtry();

            odczyt = false;
            panelMenu.Width = tMenu.Width - 2;
            panelMenu.Height = tMenu.Height - 2;
            // Calls the sync button handler with null sender and args, so that handler must not
            // use them.
            if (chSynchronizuj.Visible && chSynchronizuj.Checked)
            {
                btSynchronizuj_Click(null, null);
            }
            // Shows the last viewed item only outside lookup mode; in lookup mode the search below
            // fills the grid.
            if (recepturaSymbol == "")
            {
                tabela(Program.Properties.Settings.Default.oknoTowaryOstatniTowar);
            }
            if (Program.Properties.Settings.Default.programStandard)
            {
                dgvZamienniki.Visible = false;
                dgvZlecenia.Visible = false;
                dgvDokumenty.Visible = false;
            }
            // Index 2 only exists if the earlier steps did not remove that page.
            if (Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                tabSzczegoly.SelectedIndex = 2;
            }
            symbol.Select();

            // Lookup mode: forces all items and services, ignores stock, turns on incremental
            // search, and runs the search button's handler for the symbol. Exactly one resulting
            // row is selected and returned with DialogResult.OK. Zero or several rows keep the
            // form open with a message.
            if (recepturaSymbol != "")
            {
                chTowary.Checked = true;
                chUslugi.Checked = true;
                chStan.Checked = false;
                chPrzyrostoweTowar.Checked = true;

                symbol.Text = recepturaSymbol;
                button3_Click(null, null);
                if (dgvKH.Rows.Count == 1)
                {
                    dgvKH.Select();
                    dgvKH.Rows[0].Selected = true;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("Nie znaleziono towaru: " + recepturaSymbol + "\r\nPopraw recepturę.");
                }

            }

            if (Program.Properties.Settings.Default.SubiektNIP == "9970088916")
            {
                tBtDodajBezSfery.Enabled = false; // usuwamy mozliwosc dodawania lokalnie       
            }


        }

        /// <summary>
        /// Loads the items linked to item id as replacements into dgvZamienniki. The SQL comes from
        /// a template text in rGT, rValraNex or rNexo, chosen by the sqlProgram setting, with
        /// placeholder tokens replaced. Column layout is applied after binding. A failure is
        /// handled only when it carries one specific server message, and then the database
        /// compatibility level is raised.
        /// </summary>
        private void zamienniki(string id)
        {
            try
            {
                // The --grupa-- token becomes a filter on the replacement lists: a stored list
                // ";12;15;20;" matches id 15 through the LIKE pattern, and the values the split
                // function returns from it, minus blanks and 15 itself, are shown. The --cenaN--
                // token uses the price setting with "brutto" replaced by "netto".
                string selectstr = rGT.Text.Replace("--cenaB--", Program.Properties.Settings.Default.SubiektCeny).Replace("--cenaN--", Program.Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto")).Replace("--magazyn--", magSymbol).Replace("--stan--", "").Replace("--petla--", "").Replace("--rodzaj--", "").Replace("--szukaj--", "").Replace("--grupa--", " and tw_id<>@zamId   and tw_Id in (SELECT distinct SL.[Value] FROM (select zam_idtw from zenvodor_wyp__towaryzamienniki where zam_idtw like '%;' + @zamId + ';%') AS RD    CROSS APPLY [fn_ZENVODOR_Split_List] (zam_idtw)  as SL where SL.value<>'') ");
                // The mode comes from AppSettingManager's sqlProgram value, not from the
                // programWspolpraca setting used in Towary_Load, so the two can choose different
                // templates.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") ==  "Tryb samodzielny ValraNex")
                {
                    selectstr = rValraNex.Text.Replace("--cenaB--", Program.Properties.Settings.Default.SubiektCeny).Replace("--cenaN--", Program.Properties.Settings.Default.SubiektCeny.Replace("brutto", "netto")).Replace("--magazyn--", ZleceniaSymbol).Replace("--stan--", "").Replace("--petla--", "").Replace("--rodzaj--", "").Replace("--szukaj--", "").Replace("--grupa--", " and tw_id<>@zamId   and tw_Id in (SELECT distinct SL.[Value] FROM (select zam_idtw from zenvodor_wyp__towaryzamienniki where zam_idtw like '%;' + @zamId + ';%') AS RD    CROSS APPLY [fn_ZENVODOR_Split_List] (zam_idtw)  as SL where SL.value<>'') ");
                }
                else if (AppSettingManager.GetApplicationSettingActual("sqlProgram") ==  "Subiekt NEXO lub Rewizor NEXO")
                {
                    // This template uses {@mag@} and {@cena@} tokens and filters on Asortyment.Id
                    // instead of tw_id.
                    selectstr = rNexo.Text.Replace("{@mag@}", magId).Replace("{@cena@}", Program.Properties.Settings.Default.SubiektCeny).Replace("--stan--", "").Replace("--rodzaj--", "").Replace("--szukaj--", "").Replace("--grupa--", " and Asortyment.Id<>@zamId   and Asortyment.Id in (SELECT distinct SL.[Value] FROM (select zam_idtw from zenvodor_wyp__towaryzamienniki where zam_idtw like '%;' + @zamId + ';%') AS RD    CROSS APPLY [fn_ZENVODOR_Split_List] (zam_idtw)  as SL where SL.value<>'') ");
                }

                try
                {
                    polaczenie.Open();
                }
                catch
                { }
                // The placeholder is removed together with its leading space, so no value reaches
                // the server in its place.
                selectstr = selectstr.Replace(" {maxWierszy}", "");
                SqlDataAdapter sda = new SqlDataAdapter(selectstr, polaczenie);
                // @zamId is passed as a string; inside the LIKE pattern it is concatenated between
                // semicolons.
                sda.SelectCommand.Parameters.AddWithValue("@zamId", id ?? "");
                System.Data.DataTable tabela = new System.Data.DataTable();
                sda.Fill(tabela);
                polaczenie.Close();
                dgvZamienniki.RowHeadersVisible = false;
                dgvZamienniki.DataSource = tabela;
                // In standalone mode a settings row decides whether the stock column is shown; "T"
                // or "t" hides it. If that row is missing, Rows[0] throws, the outer catch ignores
                // the error, the grid stays bound, and the widths below are not applied.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    SqlDataAdapter d = new SqlDataAdapter("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=9809", polaczenie);
                    DataSet s = new DataSet();
                    d.Fill(s, "adr__Ewid");
                    string ewid = s.Tables["adr__Ewid"].Rows[0][0].ToString();
                    if (ewid == "T" || ewid == "t")
                    {
                        dgvZamienniki.Columns["Stan/(Dostępne)"].Visible = false;
                    }
                }
                // Hides the id, VAT and internal price columns, gives prices two decimals and
                // stock three, and right-aligns them.
                foreach (DataGridViewColumn c in dgvZamienniki.Columns)
                {
                    if (c.Name == "tw_id" || c.Name == "vat" || c.Name == "tw_vatid" || c.Name == "Kalkulacyjna" || c.Name == "Bazowa" || c.Name == "MAG")
                    {
                        c.Visible = false;
                    }
                    if (c.Name == "Netto" || c.Name == "Brutto")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (c.Name == "Stan" || c.Name == "Stan/(Dostępne)")
                    {
                        c.DefaultCellStyle.Format = "n3";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    // The name must match exactly, including the trailing space.
                    if (c.Name == "VAT ")
                    {
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                // Widths are applied by column index from a semicolon-separated setting, and the
                // first missing or non-numeric entry stops the loop: "120;80;" sets columns 0 and
                // 1, and then the empty third entry fails and breaks.
                string[] tablica = Program.Properties.Settings.Default.TabelaTowary.Split(';');
                foreach (DataGridViewColumn c in dgvZamienniki.Columns)

                    try
                    {
                        c.Width = Convert.ToInt16(tablica[c.Index]);
                    }
                    catch { break; }
            }
            catch (Exception ex)
            {
                // Handles only this exact server message; the command timeout of 0 lets the ALTER
                // DATABASE run without a time limit. Any other exception is dropped, and the grid
                // keeps whatever it showed before.
                if (ex.Message == "\"zam_idtw\" is not a recognized table hints option. If it is intended as a parameter to a table-valued function or to the CHANGETABLE function, ensure that your database compatibility mode is set to 90.")
                {
                    try
                    {
                        SqlCommand cmd = new SqlCommand("ALTER DATABASE [" + polaczenie.Database.ToString().Replace("]", "]]") + "] SET COMPATIBILITY_LEVEL = 100", polaczenie);
                        cmd.CommandTimeout = 0;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                    }
                    catch { }
                }
            }

        }

        /// <summary>
        /// Binds up to 200 order lines for the item into dgvZlecenia, newest first, joined to their
        /// order and to an optional vehicle.
        /// </summary>
        private void zlecenia(string id)
        {
            // zlp_twid<>0 means item id 0 never matches any order line; the order ends with year
            // and number, so orders opened on the same date keep a fixed order.
            string selectstr = " select top (200) zl_id, zl_dataOtwarcia Data,zl_nrpelny Numer,zl_kontrahentNazwa Klient,zlp_ilosc Ilość,zlp_cenaNetto [Netto],zlp_cenaBrutto Brutto,zlp_rabat Rabat,zlp_cenaNettoPo [Netto Po],zlp_cenaBruttoPo [Brutto Po],zlp_opisNasz [Opis nasz],zlp_mechanik [Prowadzący],poj_nrrej+' '+poj_marka+' '+poj_model Pojazd from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp_SerZleceniaPozycje on zl_id=zlp_zlid left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlp_twid=@id and zlp_twid<>0 order by zl_dataOtwarcia desc,zl_rok desc,zl_nr desc ";

            try
            {
                polaczenie.Open();
            }
            catch
            { }
            SqlDataAdapter sda = new SqlDataAdapter(selectstr, polaczenie);
            sda.SelectCommand.Parameters.AddWithValue("@id", id ?? "");
            System.Data.DataTable tabela = new System.Data.DataTable();
            // Unlike zamienniki this loader has no catch, so a query error goes to the caller.
            sda.Fill(tabela);
            polaczenie.Close();
            dgvZlecenia.RowHeadersVisible = false;
            dgvZlecenia.DataSource = tabela;

            foreach (DataGridViewColumn c in dgvZlecenia.Columns)
            {
                if (c.Name == "zl_id")
                {
                    c.Visible = false;
                }
                if (c.Name == "Netto" || c.Name == "Brutto" || c.Name == "Rabat" || c.Name == "Brutto Po" || c.Name == "Netto Po")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (c.Name == "Ilość")
                {
                    c.DefaultCellStyle.Format = "n3";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (c.Name == "Klient" || c.Name == "Pojazd" || c.Name == "Uwagi" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                {
                    c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }

            }

            // The devices variant shows the vehicle column under the header "Urządzenie"; the grid
            // needs a "Pojazd" column, which the select above always returns.
            if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                dgvZlecenia.Columns["Pojazd"].HeaderText = "Urządzenie";
            }
        }

        /// <summary>
        /// Binds every document line that moved the item in the given warehouse into dgvDokumenty,
        /// newest first, with the customer taken from an optional join.
        /// </summary>
        private void dokumenty(string id,string mag)
        {
            // No row limit here, unlike zlecenia; rows come from v_ruchtowaru filtered by both
            // item id and warehouse.
            string selectstr = " select ru_dokid dok_id, ru_dokdatawystawienia Data,ru_dokmnem+' '+ru_doknrpelny Numer,kh_nazwa Klient,ru_ilosc Ilość,ru_dokpCenaNetto [Netto],ru_dokpCenaBrutto Brutto,ru_dokpRabar Rabat,ru_dokpCenaNettoPo [Netto Po],ru_dokpCenaBruttoPo [Brutto Po],dokp_opisNasz [Opis nasz],dokp_mechanik [Prowadzący]  from v_ruchtowaru inner join zenvodor_wyp_dokumentyPozycje on ru_dokpid=dokp_id left join zenvodor_wyp__kontrahenci on ru_dokKhId=kh_id  where ru_twid=@id and ru_dokmag = @mag order by ru_dokdatawystawienia desc,ru_doknr desc ";

            try
            {
                polaczenie.Open();
            }
            catch
            { }
            SqlDataAdapter sda = new SqlDataAdapter(selectstr, polaczenie);
            sda.SelectCommand.Parameters.AddWithValue("@id", id ?? "");
            // Both parameters are passed as strings, and a null becomes an empty string.
            sda.SelectCommand.Parameters.AddWithValue("@mag", mag ?? "");
            System.Data.DataTable tabela = new System.Data.DataTable();
            sda.Fill(tabela);
            polaczenie.Close();
            dgvDokumenty.RowHeadersVisible = false;
            dgvDokumenty.DataSource = tabela;

            // Hides the document id and formats prices with two decimals and quantities with
            // three, matching the order grid.
            foreach (DataGridViewColumn c in dgvDokumenty.Columns)
            {
                if (c.Name == "dok_id")
                {
                    c.Visible = false;
                }
                if (c.Name == "Netto" || c.Name == "Brutto" || c.Name == "Rabat" || c.Name == "Brutto Po" || c.Name == "Netto Po")
                {
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (c.Name == "Ilość")
                {
                    c.DefaultCellStyle.Format = "n3";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }
    }
}
