/*
 * Loads dictionary tables from SQL Server into one shared grid and shows the matching edit group
 * box beside it. Each list button remembers the id of the current row, hides all edit controls
 * through ukryj, checks that the user's permission level is at least 8, then calls slownikPokaz
 * with its group box and query. slownikPokaz fills the grid, hides technical columns and simulates
 * a click on the first cell. znajdzWiersz then moves the selection back to the remembered id, so
 * the same record stays selected after a reload.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class Slowniki : Form
    {
        /// <summary>
        /// Connection string read from application settings when the form is constructed; every
        /// query in the form opens its own connection with it.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;
        string program = "SerwisGT";

        public Slowniki()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void ukryj()
        {
            // Hides every control in the edit panel and three controls outside it, so only the
            // group box that slownikPokaz shows afterwards remains visible.
            foreach (Control c in panelEdycja.Controls)
            {
                c.Visible = false;
            }
            cbWzorceWydrukowRodzajFiltr.Visible = false;
            laPrzenies.Visible = false;
            label35.Visible = false;
        }

        private void znajdzWiersz(string id)
        {
            // An empty id means no row was current before the reload, so the selection is left
            // where slownikPokaz put it.
            if (id == "")
            {
                return;
            }
            foreach (DataGridViewRow wiersz in dgvSlownik.Rows)
            {
                // Column 0 holds the id, since each query passed to slownikPokaz selects the id
                // first.
                if (wiersz.Cells[0].Value.ToString() == id)
                {
                    foreach (DataGridViewCell komorka in wiersz.Cells)
                    {
                        // The id column is hidden, and the grid refuses a current cell in a hidden
                        // column, so the first visible cell of the row is used instead.
                        if (komorka.Visible)
                        {
                            dgvSlownik.CurrentCell = komorka;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        private void dgvSlownik_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the mouse-click handler for cell clicks; it receives null event arguments, so
            // the clicked cell position is not forwarded.
            dgvSlownik_MouseClick(sender, null);
        }

        private void slownikPokaz(GroupBox gb, string sql)
        {
            gb.Dock = DockStyle.Fill;
            gb.BringToFront();
            gb.Visible = true;
            dgvSlownik.Visible = true;

            // A new connection per load; the @przeznaczenie parameter is always added, so each
            // query can filter rows by the currently selected purpose setting.
            SqlConnection con = new SqlConnection(polacz);
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, con);
            da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
            DataTable dt = new DataTable();
            da.Fill(dt);
            con.Close();
            dgvSlownik.RowHeadersVisible = false;
            dgvSlownik.DataSource = dt;
            foreach (DataGridViewColumn kol in dgvSlownik.Columns)
            {
                // Hides the id and the red, green and blue colour component columns; their values
                // stay in the row and the double-click handler reads them to paint the colour
                // swatch.
                if (kol.Name == "id" || kol.Name.EndsWith("_kR") || kol.Name.EndsWith("_kG") || kol.Name.EndsWith("_kB"))
                {
                    kol.Visible = false;
                }
            }
            try
            {
                // Simulates a click on the first cell so the edit controls react to the freshly
                // loaded grid; with an empty result there is no cell to click and the exception is
                // ignored.
                dgvSlownik_CellClick(dgvSlownik, new DataGridViewCellEventArgs(0, 0));
            }
            catch
            {
            }
        }

        private void btStatRez_Click(object sender, EventArgs e)
        {
            // Remembers the selected row's id before the grid is reloaded; with no current row the
            // exception is swallowed and id stays empty.
            string id = "";
            try
            {
                id = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }
            ukryj();
            // Only permission levels of 8 or higher may open this dictionary, so 7 is refused and
            // 8 passes; ukryj has already run, so a refused user is left with the edit panel
            // hidden.
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The id must stay the first column for znajdzWiersz, and the colour columns keep the
            // _kR, _kG and _kB suffixes that slownikPokaz hides.
            slownikPokaz(gbStatusRez, "select rezs_id id,rezs_nazwa Nazwa,rezs_statusglowny [Status główny],rezs_kolejnosc Kolejność,rezs_del Zablokowany,rezs_kR,rezs_kG,rezs_kB " +
                "from zenvodor_wyp__sl_rezstatus where rezs_przeznaczenie=@przeznaczenie order by rezs_kolejnosc,rezs_nazwa");
            // Reselects the remembered record if it still exists in the reloaded list.
            znajdzWiersz(id);
        }

        private void btZlecTyp_Click(object sender, EventArgs e)
        {
            string id = "";
            try
            {
                id = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }
            ukryj();
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            slownikPokaz(gbZlecTyp, "select zlecr_id id,zlecr_symbol Symbol,zlecr_nazwa Nazwa,zlecr_nazwa2 [Nazwa własna],zlecr_dom Kolejność,zlecr_kR,zlecr_kG,zlecr_kB,zlecr_del Zablokowany " +
                "from zenvodor_wyp__sl_zlecRodzaj where zlecr_przeznaczenie=@przeznaczenie order by zlecr_dom,zlecr_nazwa");
            znajdzWiersz(id);
        }

        private void btRodzWyp_Click(object sender, EventArgs e)
        {
            string id = "";
            try
            {
                id = dgvSlownik.CurrentRow.Cells[0].Value.ToString();
            }
            catch { }
            ukryj();
            if (Properties.Settings.Default.programUzytkownikUpr < 8)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            slownikPokaz(gbRodzWyp, "select rezr_id id,rezr_nazwa Nazwa,rezr_fakturowanie Fakturowanie,rezr_del Zablokowany,rezr_kR,rezr_kG,rezr_kB " +
                "from zenvodor_wyp__sl_rezrodzaj where rezr_przeznaczenie=@przeznaczenie order by rezr_nazwa");
            znajdzWiersz(id);
        }
    }
}
