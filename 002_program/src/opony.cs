/*
 * Tyre-storage order list window. Load restores the start date, fills the status filter and
 * branch, then builds the grid. tabela takes a query template held in a hidden rich text box and
 * swaps placeholder tokens for branch, dates and a parameterised WHERE fragment. It then binds the
 * result, restores saved column widths, colours rows by status, formats and totals numeric columns
 * and reselects a row by id. Add, edit, duplicate and delete check a permission list, open other
 * dialogs and reload. Column widths, window size and start date are saved on close.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Globalization;


namespace Program
{
    /// <summary>
    /// Handlers rely on column names produced by the stored query (zlo_id, Numer, ST and the
    /// formatted numeric columns).
    /// </summary>
    public class opony : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        public Button btDruk;
        public Button btPopraw;
        public Button btUsun;
        public Button btDodaj;
        public Button btDrukujListe;
        private Label label1;
        private TextBox tOddzial;
        private DateTimePicker dtDataDo;
        private Label label7;
        private DateTimePicker dtDataOd;
        public Button btWylicz;
        private Panel panel2;
        private DataGridView dgvOpony;
        private Panel panel3;
        private RichTextBox rOpony;
        private Label label2;
        private ComboBox cbOpoStatus;
        private Label label3;
        private TextBox textSzukaj;
        private Label label4;
        private Label laRekordow;
        public Button btDrukEtykieta;
        /// <summary>
        /// Debounces search typing; tabela stops it on every run.
        /// </summary>
        private Timer timer1;
        public Button btPowiel;

        string polacz = global::Program.Properties.Settings.Default.connectString;
        /// <summary>
        /// Stays true until opony_Load finishes. Setting dtDataOd and binding the status combo fire
        /// change events that call tabela, which returns early meanwhile.
        /// </summary>
        bool wczytuje = true;

        private IContainer components = null;

        public opony()
        {
            InitializeComponent();
        }

        private void opony_Load(object sender, EventArgs e)
        {
            try
            {
                // The Text setter parses the saved string and throws on empty or invalid text. The
                // fallback is twelve months before dtDataDo, which starts at the current date.
                dtDataOd.Text = global::Program.Properties.Settings.Default.OknoOponyDataStart;
            }
            catch
            {
                dtDataOd.Value = dtDataDo.Value.AddMonths(-12);
            }

            // Runs while wczytuje is still true, so binding the combo does not start a query.
            filtry();

            tOddzial.Text = global::Program.Properties.Settings.Default.ProgramSymbolZlec;

            wczytuje = false;
            // "0" means no row to restore, so the first row gets selected.
            tabela("0");

        }

        private void filtry()
        {
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();

            //-- STATUSY
            string sql8 = @"select 0 opos_id,' Wszystkie' nazwa,-10000 opos_dom union select  opos_id,opos_nazwa +' ('+opos_symbol+')' nazwa,opos_dom from zenvodor_wyp__sl_opoStatus where opos_del=0 order by opos_dom ";
            SqlDataAdapter da9 = new SqlDataAdapter(sql8, cnn);
            DataTable dt9 = new DataTable();
            da9.Fill(dt9);
            cbOpoStatus.ValueMember = "opos_id";
            cbOpoStatus.DisplayMember = "nazwa";
            cbOpoStatus.DataSource = dt9;

            cnn.Close();

        }

        private void tabela(string id)
        {
            // Stops a pending debounce tick so a manual or event-driven reload is not followed by
            // a second one.
            timer1.Stop();

            if (wczytuje) return;

            dgvOpony.RowTemplate.Height = 44;

            try
            {
                // Branch and date range are bound as parameters; the fragment begins with "and",
                // so the template must already have a condition before the --{where} token.
                string where = " and zlo_nrroz=@pOddzial  and zlo_dataDokumentu between @pDataOd and @pDataDo ";

                where += "  and zlo_lokalizacja+' '+ zlo_nrpelny+ ' '+ zlo_khSymbol +' '+ zlo_khNazwa +' '+ zlo_telefon+' '+ zlo_khTelefon+' '+ zlo_khmiasto+' '+ zlo_khulica+' ' +isnull(poj_marka,'')+' ' +isnull(poj_model,'')+' ' +isnull(poj_nrrej,'') +' '+zlo_lokalizacja+' '+ zlo_nrpelny+ ' '+ zlo_khSymbol +' '+ zlo_khNazwa +' '+ zlo_telefon+' '+ zlo_khTelefon+' '+ zlo_khmiasto+' '+ zlo_khulica+' ' +isnull(poj_marka,'')+' ' +isnull(poj_model,'')+' ' +isnull(poj_nrrej,'') +' '+zlo_lokalizacja+' '+ zlo_nrpelny+ ' '+ zlo_khSymbol +' '+ zlo_khNazwa +' '+ zlo_telefon+' '+ zlo_khTelefon+' '+ zlo_khmiasto+' '+ zlo_khulica+' ' +isnull(poj_marka,'')+' ' +isnull(poj_model,'')+' ' +isnull(poj_nrrej,'')  like @pSzukaj ";

                // The status condition and its parameter are added together, and only when a
                // specific status is chosen.
                if (cbOpoStatus.Text != " Wszystkie") { where += " and zlo_status=@pStatus"; }

                SqlConnection cnn = new SqlConnection(polacz);
                cnn.Open();

                // In the template, @mag becomes the branch with quotes doubled, 19900101 and
                // 21990101 become the from and to dates as yyyyMMdd, and --{where} becomes the
                // fragment built above.
                string sql = rOpony.Text.ToString().Replace("@mag", tOddzial.Text.Trim().Replace("'", "''")).Replace("19900101", dtDataOd.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Replace("21990101", dtDataDo.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Replace("--{where}", where);
                SqlDataAdapter da = new SqlDataAdapter(sql, cnn);
                da.SelectCommand.Parameters.AddWithValue("@pOddzial", tOddzial.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@pDataOd", dtDataOd.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                da.SelectCommand.Parameters.AddWithValue("@pDataDo", dtDataDo.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // Spaces become wildcards: "ab cd" gives "%ab%cd%", matching both words in that
                // order with anything between.
                da.SelectCommand.Parameters.AddWithValue("@pSzukaj", "%" + textSzukaj.Text.Trim().Replace(" ", "%") + "%");
                if (cbOpoStatus.Text != " Wszystkie") { da.SelectCommand.Parameters.AddWithValue("@pStatus", cbOpoStatus.SelectedValue.ToString()); }
                DataTable dt = new DataTable();
                // finally closes the connection even when Fill throws.
                try { da.Fill(dt); } finally { cnn.Close(); }
                dgvOpony.DataSource = dt;

                // Widths are stored as ";"-separated numbers in column order. With "120;80" and
                // five columns, the first two are set and the third index throws, ending the loop.
                // A non-number or a value above Int16 range also stops it there.
                string[] rozmiar = global::Program.Properties.Settings.Default.OknoOponyTabela.Split(';');
                foreach (DataGridViewColumn c in dgvOpony.Columns)
                {
                    try { c.Width = Convert.ToInt16(rozmiar[c.Index]); }
                    catch { break; }
                }

                // Runs after binding because it reads the ST cell of each row.
                kolorowaniePrzyjec();

                foreach (DataGridViewColumn c in dgvOpony.Columns)
                {
                    if (c.Name == "Lokalizacja") { c.DefaultCellStyle.BackColor = Color.GhostWhite; }

                    c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    // Money columns get two decimals, right alignment and, when visible, a total
                    // in the header.
                    if (c.Name == "C.Przechowywania" || c.Name == "C.Wymiany" || c.Name == "Wart.opon")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        if (c.Visible) suma(0, c, dgvOpony);
                        c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                    }

                    // Count columns get whole numbers and a header total.
                    if (c.Name == "Opon" || c.Name == "Pozostało")
                    {
                        c.DefaultCellStyle.Format = "n0";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        if (c.Visible) suma(0, c, dgvOpony);
                        c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                    }

                    // Hidden, but edit, print, delete and reselection all read it.
                    if (c.Name == "zlo_id") { c.Visible = false; }

                    if (c.Name == "Klient" || c.Name == "Uwagi" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik" || c.Name == "Wykaz") { c.DefaultCellStyle.WrapMode = DataGridViewTriState.True; }

                    if (c.Name == "Wartość")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                }

                // AllowUserToAddRows is off, so the count has no extra new-row line.
                laRekordow.Text = "rekordów: " + dgvOpony.Rows.Count.ToString();

                // Looks for the row whose hidden zlo_id equals id and puts the cursor in its Numer
                // cell. If none matches, the selection stays where binding left it.
                if (id != "0")
                {
                    foreach (DataGridViewRow r in dgvOpony.Rows)
                    {
                        if (r.Cells["zlo_id"].Value.ToString() == id) { dgvOpony.CurrentCell = r.Cells["Numer"]; break; }
                    }
                }
                else
                {
                    if (dgvOpony.Rows.Count > 0) dgvOpony.CurrentCell = dgvOpony.Rows[0].Cells["Numer"];
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        private void kolorowaniePrzyjec()
        {
            Color one = ColorTranslator.FromHtml("#f2f1f1"); //biały
            Color two = ColorTranslator.FromHtml("#c2bcbd"); // szary
            Color three = ColorTranslator.FromHtml("#efffe5"); //zielony

            try
            {
                // Rows with ST "P", "WC" or "W" get their colour; any other value keeps the grid
                // default. Any exception, such as a missing ST column, stops colouring silently.
                foreach (DataGridViewRow r in dgvOpony.Rows)
                {
                    if (r.Cells["ST"].Value.ToString() == "P") { r.DefaultCellStyle.BackColor = three; }
                    else if (r.Cells["ST"].Value.ToString() == "WC") { r.DefaultCellStyle.BackColor = two; }
                    else if (r.Cells["ST"].Value.ToString() == "W") { r.DefaultCellStyle.BackColor = Color.White; }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the formatted value of every row in the column, parsed with the current culture.
        /// Any cell that fails, an empty one included, sets the total to 0 and stops. The header
        /// becomes its first line plus the total, so an earlier total line is dropped rather than
        /// stacked.
        /// </summary>
        private void suma(int odlewej, DataGridViewColumn c, DataGridView d)
        {
            decimal wartosc = 0;
            foreach (DataGridViewRow r in d.Rows)
            {
                try
                {
                    wartosc += Convert.ToDecimal(r.Cells[c.Name].FormattedValue.ToString());
                }
                catch
                {
                    wartosc = 0;
                    break;
                }

            }
            string[] tytul = c.HeaderText.Split('\r', '\n');
            string tskroc = tytul.FirstOrDefault();
            if (c.HeaderText == "Opon" || c.HeaderText == "Pozostało") { c.HeaderText = tskroc + "\r\n" + wartosc.ToString("n0"); } else { c.HeaderText = tskroc + "\r\n" + wartosc.ToString("n2"); }


        }

        /// <summary>
        /// Returns true when no row of the permission table has upr_id equal to the code, and false
        /// when one does or when reading throws. Every caller treats true as allowed, so a listed
        /// code blocks the action.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow r in global::Program.Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (r["upr_id"].ToString() == uprawnienie)
                        return false;
                }
                return true;
            }
            catch (Exception x)
            {
                return false;
            }
        }

        private void btPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                // 1 sprawdzenie czy zaznaczyles zlecenie i czy masz uprawnienie
                if (dgvOpony.CurrentRow.Index < 0 || dgvOpony.CurrentCell.ColumnIndex < 0)
                    return;    //0 wiersz  1 kolumna

                if (!uprawnieniaOdczt("91299002"))
                {
                    ToolTip okienkoP = new ToolTip();
                    okienkoP.ToolTipTitle = "Uwaga";
                    okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                    okienkoP.Show("\r\nNie masz uprawnień do poprawy dokumentu.", btPopraw, 50, 50, 3000);
                    return;
                }

                // dodawanie = false opens the existing order by zlo_Id. After OK the grid reloads
                // with that order selected.
                oponyZlecenieAdd okno = new oponyZlecenieAdd();

                okno.dodawanie = false;
                okno.zlo_Id = dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString();
                okno.ShowDialog();

                if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    tabela(okno.zlo_Id);
                }
            }
            catch
            {
                ToolTip okienkoP = new ToolTip();
                okienkoP.ToolTipTitle = "Zaznacz wiersz";
                okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                okienkoP.Show("\r\nProszę zaznaczyć zlecenie", btPopraw, 50, 50, 3000);
            }
        }

        private void btDruk_Click(object sender, EventArgs e)
        {
            // rodzajWydruku chooses the printout and id the order. An id of zero, or one that does
            // not parse as an unsigned number, shows the tooltip instead.
            Drukuj drukuj1 = new Drukuj();
            drukuj1.rodzajWydruku = "Przechowalnia opon - klient"; //zlecenie serwis klienta
            try
            {
                drukuj1.id = dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString();
                if (Convert.ToUInt64(dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString()) != 0)
                {
                    drukuj1.ShowDialog();
                }
                else
                {
                    ToolTip okienkoP = new ToolTip();
                    okienkoP.ToolTipTitle = "Zaznacz zlecenie";
                    okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                    okienkoP.Show("\r\nProszę zaznaczyć zlecenie", label2, 50, 50, 3000);
                }
            }
            catch
            {
                ToolTip okienkoP = new ToolTip();
                okienkoP.ToolTipTitle = "Zaznacz zlecenie";
                okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                okienkoP.Show("\r\nProszę zaznaczyć zlecenie", label2, 50, 50, 3000);
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            // Delete checks permission before selection, the reverse of edit.
            if (!uprawnieniaOdczt("91299003"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }
            try
            {
                // Read only to throw when there is no current row, sending control to the tooltip.
                dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString();
                if (dgvOpony.CurrentRow.Index < 0 || dgvOpony.CurrentCell.ColumnIndex < 0)
                    return;    //0 wiersz  1 kolumna
            }
            catch
            {
                ToolTip okienkoP = new ToolTip();
                okienkoP.ToolTipTitle = "Zaznacz zlecenie";
                okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                okienkoP.Show("\r\nProszę zaznaczyć zlecenie", btUsun, 50, 50, 3000);
                return;
            }

            // The default button is No, so Enter does not delete.
            DialogResult result = MessageBox.Show("Usunąć: " + dgvOpony.CurrentRow.Cells["Numer"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                SqlConnection cnn = new SqlConnection(polacz);
                cnn.Open();

                try
                {
                    // SQL errors are swallowed and the grid reloads anyway, selecting its first
                    // row.
                    string sql = @"delete from zenvodor_wyp_SerOpony where zlo_id=@pId";
                    SqlCommand cmd = new SqlCommand(sql, cnn);
                    cmd.Parameters.AddWithValue("@pId", dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString());
                    cmd.ExecuteNonQuery();
                }
                catch { }
                cnn.Close();

                tabela("0");


            }
            else if (result == DialogResult.No)
            {
                return;
            }

        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // After a successful add the grid selects the new order and its customer printout
            // opens immediately.
            if (!uprawnieniaOdczt("91299001"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
            }

            oponyZlecenieAdd okno = new oponyZlecenieAdd();
            okno.ShowDialog();

            if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                tabela(okno.zlo_Id);
                Drukuj drukuj1 = new Drukuj();
                drukuj1.rodzajWydruku = "Przechowalnia opon - klient"; //zlecenie serwis klienta
                drukuj1.id = okno.zlo_Id;
                drukuj1.ShowDialog();
            }
        }

        private void dgvOpony_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the current row, not on the clicked cell from the event arguments.
            btPopraw_Click(null, null);
        }

        private void cbOpoStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabela("0");
        }





        private void dtDataOd_ValueChanged(object sender, EventArgs e)
        {
            tabela("0");
        }

        private void dtDataDo_ValueChanged(object sender, EventArgs e)
        {
            tabela("0");
        }

        private void label3_Click(object sender, EventArgs e)
        {
            // An empty or one-column grid is skipped so it cannot overwrite saved widths.
            if (dgvOpony.Columns.Count < 2) return;

            try
            {
                string rozmiar = "";
                foreach (DataGridViewColumn c in dgvOpony.Columns)
                {
                    // Widths 120, 80 and 60 become "120;80;60", the format tabela reads back.
                    rozmiar += c.Width.ToString() + ";";
                }
                rozmiar = rozmiar.TrimEnd(';');
                global::Program.Properties.Settings.Default.OknoOponyTabela = rozmiar;
                global::Program.Properties.Settings.Default.Save();
            }
            catch { }
        }

        private void btWylicz_Click(object sender, EventArgs e)
        {
            // Reload keeping the current order selected; without a current row it falls back to
            // the first row.
            try { tabela(dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString()); }
            catch { tabela("0"); }
        }

        private void opony_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves column widths first, then size and start date. The date is saved as display
            // text, which opony_Load parses back through the Text setter.
            label3_Click(null, null);

            global::Program.Properties.Settings.Default.OknoOponyWielkosc = Size;
            global::Program.Properties.Settings.Default.OknoOponyDataStart = dtDataOd.Text.ToString();
            global::Program.Properties.Settings.Default.Save();
        }

        private void btDrukujListe_Click(object sender, EventArgs e)
        {
            Drukuj drukuj1 = new Drukuj();
            drukuj1.rodzajWydruku = "Tabela";

            // Properties below are copied by column index, so both grids must generate columns in
            // the same order from this table.
            drukuj1.dgvNaglowek.DataSource = dgvOpony.DataSource;

            foreach (DataGridViewColumn c in dgvOpony.Columns)
            {
                drukuj1.dgvNaglowek.Columns[c.Index].Visible = c.Visible;
                drukuj1.dgvNaglowek.Columns[c.Index].HeaderCell.Style.Alignment = c.HeaderCell.Style.Alignment;
                drukuj1.dgvNaglowek.Columns[c.Index].HeaderText = c.HeaderText;
                drukuj1.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Format = c.DefaultCellStyle.Format;
                drukuj1.dgvNaglowek.Columns[c.Index].DefaultCellStyle.Alignment = c.DefaultCellStyle.Alignment;
                drukuj1.dgvNaglowek.Columns[c.Index].DefaultCellStyle.WrapMode = c.DefaultCellStyle.WrapMode;
                drukuj1.dgvNaglowek.Columns[c.Index].Width = c.Width;
                // Columns narrower than 10 px are left out of the printout even when visible on
                // screen.
                if (c.Width < 10) { drukuj1.dgvNaglowek.Columns[c.Index].Visible = false; }
            }

            drukuj1.ShowDialog();
        }

        private void btDrukEtykieta_Click(object sender, EventArgs e)
        {
            Drukuj drukuj1 = new Drukuj();
            drukuj1.rodzajWydruku = "Przechowalnia opon - etykiety"; //etykieta opon
            try
            {
                drukuj1.id = dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString();
                if (Convert.ToUInt64(dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString()) != 0)
                {
                    drukuj1.ShowDialog();
                }
                else
                {
                    ToolTip okienkoP = new ToolTip();
                    okienkoP.ToolTipTitle = "Zaznacz zlecenie";
                    okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                    okienkoP.Show("\r\nProszę zaznaczyć zlecenie", label2, 50, 50, 3000);
                }
            }
            catch
            {
                ToolTip okienkoP = new ToolTip();
                okienkoP.ToolTipTitle = "Zaznacz zlecenie";
                okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                okienkoP.Show("\r\nProszę zaznaczyć zlecenie", label2, 50, 50, 3000);
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            // More than two characters restarts a 750 ms timer, so typing "abcd" quickly gives one
            // reload 750 ms after the last key. One or two characters do nothing, and clearing the
            // box reloads at once.
            if (textSzukaj.Text.Length > 2)
            {
                timer1.Stop();
                timer1.Interval = 750;
                timer1.Start();
            }
            else if (textSzukaj.Text.Length == 0)
                btWylicz_Click(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // tabela stops the timer, so each burst of typing produces one tick.
            btWylicz_Click(null, null);
        }

        private void btPowiel_Click(object sender, EventArgs e)
        {
            try
            {
                // 1 sprawdzenie czy zaznaczyles zlecenie i czy masz uprawnienie
                if (dgvOpony.CurrentRow.Index < 0 || dgvOpony.CurrentCell.ColumnIndex < 0)
                    return;    //0 wiersz  1 kolumna

                // Duplicating uses the same permission code as editing.
                if (!uprawnieniaOdczt("91299002"))
                {
                    ToolTip okienkoP = new ToolTip();
                    okienkoP.ToolTipTitle = "Uwaga";
                    okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                    okienkoP.Show("\r\nNie masz uprawnień do poprawy dokumentu.", btPopraw, 50, 50, 3000);
                    return;
                }

                oponyZlecenieAdd okno = new oponyZlecenieAdd();

                okno.dodawanie = false;
                okno.zlo_Id = dgvOpony.CurrentRow.Cells["zlo_id"].Value.ToString();
                // powiel is set together with the source zlo_Id. After OK the grid selects
                // whatever zlo_Id the dialog holds.
                okno.powiel = true;
                okno.ShowDialog();

                if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    tabela(okno.zlo_Id);
                }
            }
            catch
            {
                ToolTip okienkoP = new ToolTip();
                okienkoP.ToolTipTitle = "Zaznacz wiersz";
                okienkoP.ToolTipIcon = ToolTipIcon.Warning;
                okienkoP.Show("\r\nProszę zaznaczyć zlecenie", btPopraw, 50, 50, 3000);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes designer components such as timer1.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a three-row table: a 93 px filter and button bar, the grid filling the
        /// middle, and a 30 px footer holding the save-widths label. rOpony is hidden, and its
        /// text, loaded from resources, is the query template tabela uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(opony));
            DataGridViewCellStyle stylNaglowka = new DataGridViewCellStyle();
            DataGridViewCellStyle stylKomorki = new DataGridViewCellStyle();
            DataGridViewCellStyle stylWiersza = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.btPowiel = new Button();
            this.btDrukEtykieta = new Button();
            this.laRekordow = new Label();
            this.textSzukaj = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.cbOpoStatus = new ComboBox();
            this.rOpony = new RichTextBox();
            this.btDruk = new Button();
            this.btPopraw = new Button();
            this.btUsun = new Button();
            this.btDodaj = new Button();
            this.btDrukujListe = new Button();
            this.label1 = new Label();
            this.tOddzial = new TextBox();
            this.dtDataDo = new DateTimePicker();
            this.label7 = new Label();
            this.dtDataOd = new DateTimePicker();
            this.btWylicz = new Button();
            this.panel2 = new Panel();
            this.dgvOpony = new DataGridView();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.timer1 = new Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgvOpony)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            Color kolorPrzycisku = Color.FromArgb(194, 217, 240);
            Color kolorTla = Color.FromArgb(217, 231, 247);

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 93F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(984, 612);
            this.tableLayoutPanel1.TabIndex = 101;

            // panel1
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btPowiel);
            this.panel1.Controls.Add(this.btDrukEtykieta);
            this.panel1.Controls.Add(this.laRekordow);
            this.panel1.Controls.Add(this.textSzukaj);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbOpoStatus);
            this.panel1.Controls.Add(this.rOpony);
            this.panel1.Controls.Add(this.btDruk);
            this.panel1.Controls.Add(this.btPopraw);
            this.panel1.Controls.Add(this.btUsun);
            this.panel1.Controls.Add(this.btDodaj);
            this.panel1.Controls.Add(this.btDrukujListe);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tOddzial);
            this.panel1.Controls.Add(this.dtDataDo);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.dtDataOd);
            this.panel1.Controls.Add(this.btWylicz);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(978, 87);
            this.panel1.TabIndex = 0;

            // btPowiel
            this.btPowiel.BackColor = kolorPrzycisku;
            this.btPowiel.FlatStyle = FlatStyle.Flat;
            this.btPowiel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btPowiel.ForeColor = Color.Red;
            this.btPowiel.Location = new Point(175, 59);
            this.btPowiel.Name = "btPowiel";
            this.btPowiel.Size = new Size(80, 23);
            this.btPowiel.TabIndex = 244;
            this.btPowiel.Text = "Powiel";
            this.btPowiel.UseVisualStyleBackColor = false;
            this.btPowiel.Click += new EventHandler(this.btPowiel_Click);

            // btDrukEtykieta
            this.btDrukEtykieta.BackColor = kolorPrzycisku;
            this.btDrukEtykieta.FlatStyle = FlatStyle.Flat;
            this.btDrukEtykieta.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btDrukEtykieta.Location = new Point(369, 59);
            this.btDrukEtykieta.Name = "btDrukEtykieta";
            this.btDrukEtykieta.Size = new Size(104, 23);
            this.btDrukEtykieta.TabIndex = 243;
            this.btDrukEtykieta.Text = "Drukuj etykiety";
            this.btDrukEtykieta.UseVisualStyleBackColor = false;
            this.btDrukEtykieta.Click += new EventHandler(this.btDrukEtykieta_Click);

            // laRekordow
            this.laRekordow.AutoSize = true;
            this.laRekordow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.laRekordow.ForeColor = Color.Navy;
            this.laRekordow.Location = new Point(873, 43);
            this.laRekordow.Name = "laRekordow";
            this.laRekordow.Size = new Size(63, 13);
            this.laRekordow.TabIndex = 242;
            this.laRekordow.Text = "rekordów: 0";

            // textSzukaj
            this.textSzukaj.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.textSzukaj.Location = new Point(303, 28);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new Size(170, 20);
            this.textSzukaj.TabIndex = 241;
            this.textSzukaj.TextChanged += new EventHandler(this.textSzukaj_TextChanged);

            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = Color.Navy;
            this.label4.Location = new Point(250, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(42, 13);
            this.label4.TabIndex = 240;
            this.label4.Text = "Szukaj:";

            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = Color.Navy;
            this.label2.Location = new Point(8, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 13);
            this.label2.TabIndex = 239;
            this.label2.Text = "Status:";

            // cbOpoStatus
            this.cbOpoStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOpoStatus.FlatStyle = FlatStyle.Flat;
            this.cbOpoStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cbOpoStatus.FormattingEnabled = true;
            this.cbOpoStatus.Location = new Point(54, 28);
            this.cbOpoStatus.Name = "cbOpoStatus";
            this.cbOpoStatus.Size = new Size(190, 21);
            this.cbOpoStatus.TabIndex = 238;
            this.cbOpoStatus.SelectedIndexChanged += new EventHandler(this.cbOpoStatus_SelectedIndexChanged);

            // rOpony
            this.rOpony.Location = new Point(654, 3);
            this.rOpony.Name = "rOpony";
            this.rOpony.Size = new Size(213, 74);
            this.rOpony.TabIndex = 106;
            this.rOpony.Text = resources.GetString("rOpony.Text");
            this.rOpony.Visible = false;

            // btDruk
            this.btDruk.BackColor = kolorPrzycisku;
            this.btDruk.FlatStyle = FlatStyle.Flat;
            this.btDruk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btDruk.Location = new Point(261, 59);
            this.btDruk.Name = "btDruk";
            this.btDruk.Size = new Size(102, 23);
            this.btDruk.TabIndex = 123;
            this.btDruk.Text = "Drukuj klient";
            this.btDruk.UseVisualStyleBackColor = false;
            this.btDruk.Click += new EventHandler(this.btDruk_Click);

            // btPopraw
            this.btPopraw.BackColor = kolorPrzycisku;
            this.btPopraw.FlatStyle = FlatStyle.Flat;
            this.btPopraw.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btPopraw.Location = new Point(89, 59);
            this.btPopraw.Name = "btPopraw";
            this.btPopraw.Size = new Size(80, 23);
            this.btPopraw.TabIndex = 121;
            this.btPopraw.Text = "Popraw";
            this.btPopraw.UseVisualStyleBackColor = false;
            this.btPopraw.Click += new EventHandler(this.btPopraw_Click);

            // btUsun
            this.btUsun.BackColor = kolorPrzycisku;
            this.btUsun.FlatStyle = FlatStyle.Flat;
            this.btUsun.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btUsun.Location = new Point(479, 59);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new Size(80, 23);
            this.btUsun.TabIndex = 120;
            this.btUsun.Text = "Usuń";
            this.btUsun.UseVisualStyleBackColor = false;
            this.btUsun.Click += new EventHandler(this.btUsun_Click);

            // btDodaj
            this.btDodaj.BackColor = kolorPrzycisku;
            this.btDodaj.FlatStyle = FlatStyle.Flat;
            this.btDodaj.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btDodaj.ForeColor = Color.Green;
            this.btDodaj.Location = new Point(3, 59);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new Size(80, 23);
            this.btDodaj.TabIndex = 119;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.UseVisualStyleBackColor = false;
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);

            // btDrukujListe
            this.btDrukujListe.BackColor = kolorPrzycisku;
            this.btDrukujListe.FlatStyle = FlatStyle.Flat;
            this.btDrukujListe.Location = new Point(876, 59);
            this.btDrukujListe.Name = "btDrukujListe";
            this.btDrukujListe.Size = new Size(92, 23);
            this.btDrukujListe.TabIndex = 118;
            this.btDrukujListe.Text = "Drukuj listę";
            this.btDrukujListe.UseVisualStyleBackColor = false;
            this.btDrukujListe.Click += new EventHandler(this.btDrukujListe_Click);

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = Color.Navy;
            this.label1.Location = new Point(250, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Oddział:";

            // tOddzial
            this.tOddzial.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tOddzial.Location = new Point(303, 2);
            this.tOddzial.Name = "tOddzial";
            this.tOddzial.Size = new Size(45, 20);
            this.tOddzial.TabIndex = 103;

            // dtDataDo
            this.dtDataDo.CustomFormat = "yyyyMMdd";
            this.dtDataDo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dtDataDo.Format = DateTimePickerFormat.Short;
            this.dtDataDo.Location = new Point(152, 2);
            this.dtDataDo.Name = "dtDataDo";
            this.dtDataDo.Size = new Size(92, 20);
            this.dtDataDo.TabIndex = 97;
            this.dtDataDo.ValueChanged += new EventHandler(this.dtDataDo_ValueChanged);

            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = Color.Navy;
            this.label7.Location = new Point(8, 6);
            this.label7.Name = "label7";
            this.label7.Size = new Size(33, 13);
            this.label7.TabIndex = 96;
            this.label7.Text = "Data:";

            // dtDataOd
            this.dtDataOd.CustomFormat = "yyyyMMdd";
            this.dtDataOd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dtDataOd.Format = DateTimePickerFormat.Short;
            this.dtDataOd.Location = new Point(54, 2);
            this.dtDataOd.Name = "dtDataOd";
            this.dtDataOd.Size = new Size(92, 20);
            this.dtDataOd.TabIndex = 95;
            this.dtDataOd.ValueChanged += new EventHandler(this.dtDataOd_ValueChanged);

            // btWylicz
            this.btWylicz.BackColor = kolorPrzycisku;
            this.btWylicz.FlatStyle = FlatStyle.Flat;
            this.btWylicz.Location = new Point(876, 1);
            this.btWylicz.Name = "btWylicz";
            this.btWylicz.Size = new Size(92, 40);
            this.btWylicz.TabIndex = 92;
            this.btWylicz.Text = "Odśwież";
            this.btWylicz.UseVisualStyleBackColor = false;
            this.btWylicz.Click += new EventHandler(this.btWylicz_Click);

            // panel2
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgvOpony);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 96);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(978, 483);
            this.panel2.TabIndex = 1;

            // dgvOpony
            this.dgvOpony.AllowUserToAddRows = false;
            this.dgvOpony.AllowUserToDeleteRows = false;
            this.dgvOpony.BackgroundColor = kolorTla;
            stylNaglowka.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylNaglowka.BackColor = SystemColors.Control;
            stylNaglowka.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            stylNaglowka.ForeColor = SystemColors.WindowText;
            stylNaglowka.SelectionBackColor = SystemColors.Highlight;
            stylNaglowka.SelectionForeColor = SystemColors.HighlightText;
            stylNaglowka.WrapMode = DataGridViewTriState.True;
            this.dgvOpony.ColumnHeadersDefaultCellStyle = stylNaglowka;
            this.dgvOpony.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            stylKomorki.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylKomorki.BackColor = SystemColors.Window;
            stylKomorki.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            stylKomorki.ForeColor = SystemColors.ControlText;
            stylKomorki.SelectionBackColor = SystemColors.Highlight;
            stylKomorki.SelectionForeColor = SystemColors.HighlightText;
            stylKomorki.WrapMode = DataGridViewTriState.False;
            this.dgvOpony.DefaultCellStyle = stylKomorki;
            this.dgvOpony.Dock = DockStyle.Fill;
            this.dgvOpony.Location = new Point(0, 0);
            this.dgvOpony.Name = "dgvOpony";
            this.dgvOpony.ReadOnly = true;
            stylWiersza.Alignment = DataGridViewContentAlignment.MiddleLeft;
            stylWiersza.BackColor = SystemColors.Control;
            stylWiersza.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            stylWiersza.ForeColor = SystemColors.WindowText;
            stylWiersza.SelectionBackColor = SystemColors.Highlight;
            stylWiersza.SelectionForeColor = SystemColors.HighlightText;
            stylWiersza.WrapMode = DataGridViewTriState.True;
            this.dgvOpony.RowHeadersDefaultCellStyle = stylWiersza;
            this.dgvOpony.RowHeadersWidth = 25;
            this.dgvOpony.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvOpony.Size = new Size(976, 481);
            this.dgvOpony.TabIndex = 1;
            this.dgvOpony.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvOpony_CellDoubleClick);

            // panel3
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 585);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(978, 24);
            this.panel3.TabIndex = 2;

            // label3
            this.label3.AutoSize = true;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = Color.Navy;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(104, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "Zapisz ustawienia tabeli";
            this.label3.Click += new EventHandler(this.label3_Click);

            // timer1
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            // opony
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = kolorTla;
            this.ClientSize = new Size(984, 612);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "opony";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Przechowalnia opon";
            this.FormClosed += new FormClosedEventHandler(this.opony_FormClosed);
            this.Load += new EventHandler(this.opony_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvOpony)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
