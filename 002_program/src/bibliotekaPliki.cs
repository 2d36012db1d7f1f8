/*
 * Lists the files attached to one record, chosen by the caller through rodzajKartoteki and
 * idKartoteki, in a read-only grid, and lets the user add, edit, delete or open them. tabela()
 * loads the list and is called on Load and again after each change that reports success. Add and
 * edit both go through the bibliotekaDodaj dialog: add passes the record keys, and edit fills the
 * dialog from the selected row. The grid's column names come from the SQL aliases, so the handlers
 * depend on the names pojf_id, Nazwa, Opis and Plik.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class bibliotekaPliki : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Set both fields before the form is shown, because Load reads them at once to build the
        /// query.
        /// </summary>
        public string rodzajKartoteki = "";
        public string idKartoteki = "0";

        public bibliotekaPliki()
        {
            InitializeComponent();
        }

        private void bibliotekaPliki_Load(object sender, EventArgs e)
        {
            tabela();
        }

        void tabela()
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Hides rows whose pojf_del is 1; a NULL flag counts as 0 through isnull, so it
                // stays visible.
                SqlDataAdapter da = new SqlDataAdapter("select pojf_id, pojf_nazwa Nazwa, pojf_opis Opis, pojf_plik Plik, pojf_dodano Dodano from zenvodor_wyp_pojazdyFoto where pojf_rodzaj=@rodzaj and pojf_idpoj=@id and isnull(pojf_del,0)=0 order by pojf_nazwa", conn);
                // The ?? turns a null field into an empty string, since AddWithValue cannot send a
                // null as a value.
                da.SelectCommand.Parameters.AddWithValue("@rodzaj", rodzajKartoteki ?? "");
                da.SelectCommand.Parameters.AddWithValue("@id", idKartoteki ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                conn.Close();
                dgvPliki.DataSource = dt;
                // The id column stays in the grid so the other handlers can read the row key from
                // it.
                dgvPliki.Columns["pojf_id"].Visible = false;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever it showed before.
                MessageBox.Show("Błąd odczytu plików: " + ex.Message);
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            bibliotekaDodaj f = new bibliotekaDodaj();
            f.idKartoteki = idKartoteki;
            f.typKartoteki = rodzajKartoteki;
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK) tabela();
        }

        private void btPopraw_Click(object sender, EventArgs e)
        {
            if (dgvPliki.CurrentRow == null) return;
            bibliotekaDodaj f = new bibliotekaDodaj();
            // A NULL Opis or Plik reaches the dialog as an empty string, because DBNull.ToString()
            // returns "".
            f.idZdjecia = dgvPliki.CurrentRow.Cells["pojf_id"].Value.ToString();
            f.textfotosciezka.Text = dgvPliki.CurrentRow.Cells["Plik"].Value.ToString();
            f.laPlik.Text = dgvPliki.CurrentRow.Cells["Plik"].Value.ToString();
            f.textFotonazwa.Text = dgvPliki.CurrentRow.Cells["Nazwa"].Value.ToString();
            f.textFotoopis.Text = dgvPliki.CurrentRow.Cells["Opis"].Value.ToString();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK) tabela();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (dgvPliki.CurrentRow == null) return;
            // Button2 makes No the default, so pressing Enter does not delete.
            if (MessageBox.Show("Usunąć plik : " + dgvPliki.CurrentRow.Cells["Nazwa"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Removes the row itself; the grid is then reloaded from the database.
                SqlCommand cmd = new SqlCommand("delete from zenvodor_wyp_pojazdyFoto where pojf_id=@id", conn);
                cmd.Parameters.AddWithValue("@id", dgvPliki.CurrentRow.Cells["pojf_id"].Value.ToString());
                cmd.ExecuteNonQuery();
                conn.Close();
                tabela();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd usunięcia pliku: " + ex.Message);
            }
        }

        private void dgvPliki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An index of -1 means a header was double-clicked, and that opens nothing.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                new biblioteka().odczytajPlik(dgvPliki.CurrentRow.Cells["pojf_id"].Value.ToString());
            }
        }
    }
}
