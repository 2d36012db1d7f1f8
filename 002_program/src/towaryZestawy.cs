/*
 * Lists product sets in a grid and lets the user add, edit or delete them. Add and edit open
 * towaryZestawyAdd as a modal dialog and reload the grid only when it returns OK. The column
 * aliases chosen in tabela (twz_id, Symbol, Nazwa, Opis, Aktywny) are the names the edit and
 * delete handlers use to read row cells, so renaming an alias means changing those lookups too.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Program
{
    public partial class towaryZestawy : Form
    {
        string polacz = Properties.Settings.Default.connectString;

        public towaryZestawy()
        {
            InitializeComponent();
        }

        private void towaryZestawy_Load(object sender, EventArgs e)
        {
            tabela();
        }

        /// <summary>
        /// Reloads every row whose twz_rodzaj is 'zestaw', sorted by symbol, and replaces the
        /// grid's data source. Any error, including a failed connection, is only shown in a message
        /// box, and the grid keeps the data it had before.
        /// </summary>
        private void tabela()
        {
            try
            {
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                SqlDataAdapter da = new SqlDataAdapter("SELECT [twz_id],[twz_symbol] Symbol,[twz_nazwa] Nazwa,[twz_opis] Opis,[twz_del] Aktywny FROM [zenvodor_wyp__towaryZestawy] where twz_rodzaj='zestaw' order by twz_symbol", polaczenie);
                DataTable dt = new DataTable();
                da.Fill(dt);
                polaczenie.Close();
                dgvZestawy.DataSource = dt;
                // The id column stays in the bound data so the edit and delete handlers can read
                // it, but the user does not see it.
                dgvZestawy.Columns["twz_id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Zestawy: " + ex.Message);
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            towaryZestawyAdd dod = new towaryZestawyAdd();
            dod.ShowDialog();
            if (dod.DialogResult == DialogResult.OK)
            {
                tabela();
            }
        }

        private void btPopraw_Click(object sender, EventArgs e)
        {
            if (dgvZestawy.CurrentRow == null)
            {
                return;
            }
            towaryZestawyAdd dod = new towaryZestawyAdd();
            // Sets nowy to false and passes the set's id. The text fields are filled before
            // ShowDialog, so the dialog opens already showing the current values.
            dod.nowy = false;
            dod.zestId = dgvZestawy.CurrentRow.Cells["twz_id"].Value.ToString();
            dod.symbol.Text = dgvZestawy.CurrentRow.Cells["Symbol"].Value.ToString();
            dod.nazwa.Text = dgvZestawy.CurrentRow.Cells["Nazwa"].Value.ToString();
            dod.opis.Text = dgvZestawy.CurrentRow.Cells["Opis"].Value.ToString();
            // The active flag is compared as text, so both a bit column ("True") and a numeric one
            // ("1") count as checked. Any other value, including a database null (which prints as
            // an empty string), leaves the box unchecked.
            dod.chAktywny.Checked = dgvZestawy.CurrentRow.Cells["Aktywny"].Value.ToString() == "1" || dgvZestawy.CurrentRow.Cells["Aktywny"].Value.ToString() == "True";
            dod.ShowDialog();
            if (dod.DialogResult == DialogResult.OK)
            {
                tabela();
            }
        }

        private void dgvZestawy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the column header was double-clicked, so that click is
            // ignored.
            if (e.RowIndex < 0) { return; }
            btPopraw_Click(null, null);
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (dgvZestawy.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("Usunąć zestaw: " + dgvZestawy.CurrentRow.Cells["Symbol"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                using (SqlConnection polaczenie = new SqlConnection(polacz))
                {
                    try
                    {
                        // One batch deletes the set's items first and then the set row itself.
                        // Because it runs inside a single transaction, either both deletes take
                        // effect or neither does.
                        SqlCommand cmd = new SqlCommand("delete from [zenvodor_wyp__towaryZestawyPozycje] where [twzp_twzid]=@zestId delete from [zenvodor_wyp__towaryZestawy] where [twz_id]=@zestId", polaczenie);
                        cmd.Parameters.AddWithValue("@zestId", dgvZestawy.CurrentRow.Cells["twz_id"].Value.ToString());
                        polaczenie.Open();
                        using (SqlTransaction tr = polaczenie.BeginTransaction())
                        {
                            cmd.Transaction = tr;
                            cmd.ExecuteNonQuery();
                            tr.Commit();
                        }
                        polaczenie.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Zestawy: " + ex.Message);
                    }
                }
                // The grid is reloaded whether or not the delete succeeded, so it reflects the
                // database in both cases.
                tabela();
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
