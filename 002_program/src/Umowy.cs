/*
 * Lists contracts from SQL Server with their reservation and invoice data, filtered by the
 * controls at the top of the form. Load sets both date ranges to the current month and hides or
 * renames toolbar buttons according to the settings. It then fills the two dictionary combos and
 * calls button3_Click, the single refresh routine. The refresh builds an " and ..." WHERE fragment
 * and puts it into one of three query texts held in hidden rich text boxes. It then binds the grid
 * and applies hidden columns, number formats, sort order and widths from the settings, and
 * reselects the previously current reservation. The filter controls' handlers all rerun that
 * refresh. A rezerwacjaId other than "0" locks the list to one reservation and stops the window
 * size from being saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;
using Pechkin;

namespace Program
{
    public partial class Umowy : Form
    {
        /// <summary>
        /// Win32 ShowWindow from user32.dll; SW_SHOWNORMAL (1) is the nCmdShow value that shows a
        /// window at its normal size and position.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);


        private const Int32 SW_SHOWNORMAL = 1;
        /// <summary>
        /// Connection string read from the settings when the form is created; every query below
        /// opens its own SqlConnection with it.
        /// </summary>
        private string polacz=Properties.Settings.Default.connectString;

        // wystawiony dokument nie został powiązany z umową (albo nie połączono się z bazą, by to zapisać)
        static void bladPowiazaniaZUmowa(Exception ex)
        {
            MessageBox.Show("Błąd zapisu powiązania dokumentu z umową:\r\n" + ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Error-level message box with the exception text after a fixed prefix, unlike the
        /// warning-level box above it.
        /// </summary>
        static void bladPolaczeniaZBaza(Exception ex)
        {
            MessageBox.Show("Błąd połączenia z bazą danych:\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private Label label4;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label2;
        private ComboBox cbFakturowanie;
        private TextBox symbol;
        private RichTextBox rUmowyGT;
        private RibbonPanel ribbonPanel1;
        private RibbonTextBox ribbonTextBox1;
        private RibbonTextBox ribbonTextBox2;
        private RibbonTextBox ribbonTextBox3;
        private RibbonTab ribbonTab1;
        private RibbonPanel ribbonPanel2;
        private RibbonPanel ribbonPanel3;
        private Panel panel2;
        public DataGridView dgvUmowy;
        private Label label3;
        private ComboBox cbRodzaj;
        private CheckBox chAktywny;
        private Panel panel3;
        private Label label11;
        private RichTextBox rUmowyNEXO;
        private RichTextBox rUmowyValraNex;
        private DataGridView dgvNaglowekWyposazenie;
        /// <summary>
        /// "umowy" makes a grid double-click open the edit action; any other value turns the form
        /// into a picker that closes with DialogResult.OK.
        /// </summary>
        public string tryb = "";
        /// <summary>
        /// "0" means no reservation filter; any other value restricts the list to that rez_id,
        /// hides the date filters and stops the window size being saved.
        /// </summary>
        public string rezerwacjaId = "0";
        private Panel panelMenu;
        private ToolStrip tMenu;
        private ToolStripButton tBtPopraw;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tBtUsun;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tBtDrukuj;
        private ToolStripSeparator toolStripSeparator7;
        public DataGridView dgvFaktury;
        private DateTimePicker dtFakturyDo;
        private DateTimePicker dtFakturyOd;
        private DateTimePicker dtUmowyDo;
        private DateTimePicker dtUmowyOd;
        private CheckBox chFakturowanie;
        private CheckBox chUmowy;
        private ToolStripButton tbtWypiszFV;
        private ToolStripButton tbtWypiszPA;
        private ToolStripButton tbtWypiszSI;
        private ToolStripButton tbtWypiszWzv;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator5;
        private Button button1;
        private Button button3;
        private Panel panelBok;
        private Label laLicznik;
        private Button btTabelaCzysc;
        private Button btTabelaZapisz;
        private Button btTabelaCzcionka;
        private FontDialog fontDialog1;
        private ToolStripButton tbtWypiszZk;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Computer name followed by user name, with apostrophes stripped from each, e.g. "AB'C"
        /// and "USR" give "ABCUSR".
        /// </summary>
        string nazwakomputera = SystemInformation.ComputerName.ToString().Replace("'", "") + SystemInformation.UserName.ToString().Replace("'", "");

        /// <summary>
        /// Used by czyFV to ask whether a contract invoice was already issued for the selected
        /// contract.
        /// </summary>
        classZlecenieEdytuj zlecenieClass = new classZlecenieEdytuj();
        private System.ComponentModel.IContainer components = null;
        public Umowy()
        {
            InitializeComponent();
            // Must run before Load, because button3_Click reads "sqlProgram" through
            // GetApplicationSettingActual.
            AppSettingManager.InitAppSettingManager();
        }
        
        private void Umowy_Load(object sender, EventArgs e)
        {
            // Pins panelBok to the bottom-right corner of panel1; Towary_ResizeEnd repeats this
            // after each resize.
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);
            // First day of the current month; adding one month and subtracting one day gives its
            // last day, e.g. the 1st of a 31-day month gives the 31st.
            dtUmowyOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtUmowyDo.Value = dtUmowyOd.Value.AddMonths(1).AddDays(-1);
            dtFakturyOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtFakturyDo.Value = dtFakturyOd.Value.AddMonths(1).AddDays(-1);

            
            // These blocks run in order, so a later one only adds changes: the block with
            // enovaMagazynId renames tbtWypiszSI to "ZO" but does not show it again if an earlier
            // block hid it.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                tbtWypiszSI.Visible = false;
                toolStripSeparator2.Visible = false;
                tbtWypiszZk.Visible = false;
                toolStripSeparator8.Visible = false;
                tbtWypiszWzv.Visible = false;
                toolStripSeparator5.Visible = false;
            }
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                tbtWypiszSI.Visible = false;
                toolStripSeparator2.Visible = false;
            }
            // Both a positive warehouse id and a non-blank symbol are required before these
            // buttons are hidden.
            if (Convert.ToInt16(Properties.Settings.Default.optimaMagazynId) > 0 &&  Properties.Settings.Default.optimaMagazynSymbol.Trim()!="")
            {
                tbtWypiszSI.Visible = false;
                toolStripSeparator2.Visible = false;
                tbtWypiszWzv.Visible = false;
                toolStripSeparator5.Visible = false;
                tbtWypiszZk.Visible = false;
                toolStripSeparator8.Visible = false;
            }
            if (Convert.ToInt16(Properties.Settings.Default.enovaMagazynId) > 0 && Properties.Settings.Default.enovaBaza.Trim() != "")
            {
                tbtWypiszSI.Text = "ZO";
                tbtWypiszWzv.Visible = false;
                toolStripSeparator5.Visible = false;
                tbtWypiszZk.Visible = false;
                toolStripSeparator8.Visible = false;
            }
            // Keeps panelMenu two pixels smaller than the toolbar in each direction.
            panelMenu.Width = tMenu.Width - 2;
            panelMenu.Height = tMenu.Height - 2;

            //rodzaj
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // The leading space in ' Wszystkie' makes it sort ahead of the real names under the
            // ORDER BY of the whole union, and GROUP BY removes duplicate names; button3_Click
            // compares against exactly " Wszystkie", leading space included.
            string zapytanieSql = "select ' Wszystkie' rezr_nazwa union all select rezr_nazwa from zenvodor_wyp__sl_rezrodzaj where rezr_przeznaczenie =@przeznaczenie  group by rezr_nazwa  order by rezr_nazwa ";
            string zapytanieSql2 = "select ' Wszystkie' rezr_fakturowanie union all select rezr_fakturowanie from zenvodor_wyp__sl_rezrodzaj where rezr_przeznaczenie =@przeznaczenie  group by rezr_fakturowanie  order by rezr_fakturowanie ";
            SqlDataAdapter adapter = new SqlDataAdapter(zapytanieSql, cnn);
            // The null-coalescing keeps the parameter value a string even when the setting is
            // null; the same is done wherever @przeznaczenie is passed.
            adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable tabela = new DataTable();
            adapter.Fill(tabela);
            cbRodzaj.ValueMember = "rezr_nazwa";
            cbRodzaj.DisplayMember = "rezr_nazwa";
            // DisplayMember and ValueMember name the single column the query returns, so the combo
            // text is the raw dictionary value used later as @rodzaj.
            cbRodzaj.DataSource = tabela;
            
            SqlDataAdapter adapter2 = new SqlDataAdapter(zapytanieSql2, cnn);
            adapter2.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable tabela2 = new DataTable();
            adapter2.Fill(tabela2);
            cbFakturowanie.ValueMember = "rezr_fakturowanie";
            cbFakturowanie.DisplayMember = "rezr_fakturowanie";
            cbFakturowanie.DataSource = tabela2;
            cnn.Close();

            // Initial grid load with the combos now filled.
            button3_Click(null, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid font comes from the settings; the empty catch lets the grid keep its
                // current font when that setting cannot be applied.
                dgvUmowy.ColumnHeadersDefaultCellStyle.Font = Properties.Settings.Default.TabelaUmowy1Czczonka;
                dgvUmowy.DefaultCellStyle.Font = Properties.Settings.Default.TabelaUmowy1Czczonka;
            }
            catch
            {
            }

            string zaznaczony = "0";
            try
            {
                // Remembers the current reservation so the same row can be reselected after
                // rebinding; with no current row the access throws and zaznaczony stays "0".
                zaznaczony = dgvUmowy.CurrentRow.Cells["rez_id"].Value.ToString();
            }
            catch
            {
            }

            // Every clause starts with "and", so the query text must already have a condition in
            // place before its " <where>" placeholder.
            string where = "";
            if (cbRodzaj.Text != " Wszystkie")
            {
                where += " and rezr_nazwa=@rodzaj ";
            }
            if (cbFakturowanie.Text != " Wszystkie")
            {
                where += " and rezr_fakturowanie=@fakturowanie ";
            }
            // The name column searched depends on the sqlProgram mode; with any other value no
            // clause is added, though @symbol is still supplied.
            if (symbol.Text.Trim() != "")
            {
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                {
                    where += " and adr_Nazwa like @symbol ";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    where += " and NazwaSkrocona like @symbol ";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    where += " and kh_Nazwapelna like @symbol ";
                }
            }           
            // "Active" means no invoice is linked yet; in standalone mode with an enovaBaza or
            // optimaPodmiot setting that is judged by umof_idfv being '0' or null instead of the
            // document number.
            if (chAktywny.Checked)
            {
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                {
                    where += " and dok_NrPelny is null ";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    where += " and NumerWewnetrzny_PelnaSygnatura is null ";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    if (Properties.Settings.Default.enovaBaza.Trim() != "" || Properties.Settings.Default.optimaPodmiot!="")
                    {
                        where += " and (umof_idfv ='0' or umof_idfv is null) ";
                    }
                    else
                    {
                        where += " and dok_NrPelny is null ";
                    }
                }
            }

            // The date is taken from the control's display text with dashes removed, so a
            // yyyy-MM-dd display becomes yyyyMMdd in the query.
            if (chUmowy.Checked)
            {
                where += "and umo_dataUmowy between '" + dtUmowyOd.Text.Replace("-", "") + "' and '" + dtUmowyDo.Text.Replace("-", "") + "'";
            }
            if (chFakturowanie.Checked)
            {
                where += "and umof_FVdata between '" + dtFakturyOd.Text.Replace("-", "") + "' and '" + dtFakturyDo.Text.Replace("-", "") + "'";
            }

            where += " and rez_przeznaczenie =@przeznaczenie";

            // Single-reservation mode: the date and search controls and both buttons are hidden or
            // disabled, since the list is fixed to one rez_id.
            if (rezerwacjaId != "0")
            {
                chFakturowanie.Visible = false;
                chUmowy.Visible = false;
                dtFakturyDo.Visible = false;
                dtFakturyOd.Visible = false;
                dtUmowyDo.Visible = false;
                dtUmowyOd.Visible = false;

                symbol.Enabled = false;
                button1.Visible = false;
                button3.Visible = false;

                where += " and rez_id=@rezerwacjaId";
            }

            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();

            // The replaced token includes its leading space; the GT text is the default, and the
            // next two checks swap in the NEXO or standalone text.
            string zapytanie = rUmowyGT.Text.Replace(" <where>", where);
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
            {
                zapytanie = rUmowyNEXO.Text.Replace(" <where>", where);
            }
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                zapytanie = rUmowyValraNex.Text.Replace(" <where>", where);
                if (Properties.Settings.Default.enovaBaza.Trim() != "" || Properties.Settings.Default.optimaPodmiot!="")
                {
                    // With an external accounting setting, the document-number expression is
                    // rewritten to read umof_FVNumerPelny instead of dok_mnem plus dok_NrPelny.
                    // The active-only clause chosen above in that case does not use dok_NrPelny,
                    // so the rewrite leaves it unchanged.
                    zapytanie= zapytanie.Replace("dok_mnem+' '+","").Replace("dok_NrPelny","umof_FVNumerPelny");
                }
            }
            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, cnn);
            // All five parameters are added regardless of which clauses were built, so any
            // combination of clauses finds the parameters it names.
            adapter.SelectCommand.Parameters.AddWithValue("@rodzaj", cbRodzaj.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@fakturowanie", cbFakturowanie.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@symbol", "%" + symbol.Text.Trim().Replace(" ", "%") + "%");
            adapter.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@rezerwacjaId", rezerwacjaId ?? "");
            DataTable tabela = new DataTable();
            adapter.Fill(tabela);
            cnn.Close();
            dgvUmowy.RowHeadersVisible = false;
            dgvUmowy.DataSource = tabela;

            // Column names must match the query aliases exactly; a renamed alias simply stays
            // visible and unformatted.
            foreach (DataGridViewColumn dgvc in dgvUmowy.Columns)
            {
                if (dgvc.Name == "umo_id" || dgvc.Name == "rez_id" || dgvc.Name == "umo_nr" || dgvc.Name == "rez_nr" || dgvc.Name == "Przeg. Tech." || dgvc.Name == "Przeg. Okres." || dgvc.Name == "Ostatni przebieg" || dgvc.Name == "umof_id" || dgvc.Name == "Jednostka" || dgvc.Name == "rez_wyposazenieDolicz" || dgvc.Name == "umof_idumo" || dgvc.Name == "umo_idKh" || dgvc.Name == "umo_nrpelny" || dgvc.Name == "rez_cenanetto" || dgvc.Name == "rez_cenabrutto" || dgvc.Name == "rez_dni" || dgvc.Name == "rez_rabat" || dgvc.Name == "pojazd" || dgvc.Name == "umo_nrroz" || dgvc.Name == "limit" || dgvc.Name == "licznikRoznica" || dgvc.Name == "nadLimit" || dgvc.Name == "rez_licznikStop" || dgvc.Name == "rez_licznikStart" || dgvc.Name == "rez_limitcenabrutto" || dgvc.Name=="rez_paliwoZuzyte" || dgvc.Name == "rez_paliwoCena")
                {
                    dgvc.Visible = false;
                }
                // n2 shows two decimals with group separators, e.g. 1234.5 displays as 1,234.50 in
                // an English culture; some of these columns are hidden above but still get the
                // format.
                if (dgvc.Name == "Netto" || dgvc.Name == "Brutto" || dgvc.Name == "rez_cenanetto" || dgvc.Name == "rez_rabat" || dgvc.Name == "rez_dni")
                {
                    dgvc.DefaultCellStyle.Format = "n2";
                    dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // Counter readings show as whole numbers (n0) and Stan with three decimals (n3),
                // both right-aligned.
                if (dgvc.Name == "Przeg. Licznik")
                {
                    dgvc.DefaultCellStyle.Format = "n0";
                    dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (dgvc.Name == "Stan")
                {
                    dgvc.DefaultCellStyle.Format = "n3";
                    dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            
            try
            {
                // Sort column name and direction come from the settings; if that column is not in
                // the result the lookup yields null and the exception is ignored, leaving the
                // query's order.
                dgvUmowy.Sort(dgvUmowy.Columns[Properties.Settings.Default.TabelaUmowy1KolumnaSort], Properties.Settings.Default.TabelaUmowy1KolumnaSortKierunek);
            }
            catch 
            {
            }

            

            // Row count of the grid after binding, shown in the side panel.
            laLicznik.Text = "Ilość: " + dgvUmowy.Rows.Count.ToString();

            // Widths are stored as semicolon-separated values by column index, e.g. "80;120;60"
            // sizes the first three columns. A missing or non-numeric entry stops the loop, so
            // later columns keep their default width.
            string[] szerokoscSplit = Properties.Settings.Default.TabelaUmowy1.Split(';');
            foreach (DataGridViewColumn dgvc in dgvUmowy.Columns)
            {
                try
                {
                    dgvc.Width = Convert.ToInt16(szerokoscSplit[dgvc.Index]);
                }
                catch
                {
                    break;
                }
            }

            // Restores the row whose rez_id matched before the refresh; the current cell is set in
            // the "Nr rezerwacji" column, and a failure there is ignored so the grid stays on its
            // default row.
            if (zaznaczony != "0")
            {
                foreach (DataGridViewRow row in dgvUmowy.Rows)
                {
                    if (row.Cells["rez_id"].Value.ToString() == zaznaczony)
                    {
                        try
                        {
                            dgvUmowy.CurrentCell = row.Cells["Nr rezerwacji"];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the search text and both combo filters, then refreshes; the date and active
        /// checkboxes keep their state.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            symbol.Text = "";
            cbFakturowanie.Text = " Wszystkie";
            cbRodzaj.Text = " Wszystkie";
            button3_Click(null, null);
        }

        private void Towary_ResizeEnd(object sender, EventArgs e)
        {
            // Re-pins panelBok to panel1's bottom-right corner after the resize.
            panelBok.Location = new Point(panel1.Width - panelBok.Width, panel1.Height - panelBok.Height);

            // The size is saved only in the general list, so a window opened for one reservation
            // does not overwrite it.
            if (rezerwacjaId == "0")
            {
                Properties.Settings.Default.OknoUmowy = this.Size;
                Properties.Settings.Default.Save();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the selected contract for editing in "umowy" mode; otherwise accepts the selected
        /// row and closes the dialog.
        /// </summary>
        private void dgvKH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tryb == "umowy")
            {
                tBtPopraw_Click(null, null);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Saves the window size on closing, under the same rezerwacjaId rule as the resize
        /// handler.
        /// </summary>
        private void pojazdy_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rezerwacjaId == "0")
            {
                Properties.Settings.Default.OknoUmowy = this.Size;
                Properties.Settings.Default.Save();
            }
        }

        private void symbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches the text box, so the refresh is
            // posted with BeginInvoke to run after the text has changed.
            BeginInvoke(new Action(() => button3_Click(null, null)));
        }

        private void symbol_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reruns the refresh with the new type filter.
        /// </summary>
        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        /// <summary>
        /// Reruns the refresh on this selection change.
        /// </summary>
        private void cbgrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        private void cbPaliwo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reruns the refresh when the active-only filter is switched.
        /// </summary>
        private void chAktywny_CheckedChanged(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        private void HarmonogramFakturowania()
        {
        }

        private void dgvUmowy_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }


        /// <summary>
        /// Returns false when the given id appears in the upr_id column of
        /// programUprawnieniaTabela, and true when it does not or when reading the table fails. For
        /// example, with rows "5" and "7", "7" gives false and "3" gives true.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (System.Data.DataRow row in Properties.Settings.Default.programUprawnieniaTabela.Rows)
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

        private bool czyFV()
        {
            // czySInowe is still false at the second check, because the true branch returns
            // immediately.
            bool czySInowe = false;
            
            //wystawiono fv umowna
            if (zlecenieClass.czyFvDoUmowy(dgvUmowy.CurrentRow.Cells["umo_id"].Value.ToString(), "Wypisz sprzedaż"))
            {
                czySInowe = true;
                return true;
            }
            else
                //wystawiono normalna fv
                if (dgvUmowy.CurrentRow.Cells["nr fv"].Value.ToString() != "" && !czySInowe)
                {
                    // With enovaBaza blank, an existing invoice number is shown to the user and
                    // true is returned; with enovaBaza set it returns false despite the number.
                    if (Properties.Settings.Default.enovaBaza.Trim() == "") { MessageBox.Show("Wystawiono już fv nr: " + dgvUmowy.CurrentRow.Cells["nr fv"].Value.ToString()); return true; }
                    else return false;
                }
                else
                    return false;
        }

    }

}
