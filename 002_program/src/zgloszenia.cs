/*
 * Maintains the description entries of zenvodor_wyp_zgloszeniaopis through a grid, a text box and
 * two buttons. The grid shows rows whose zwz_cel is null or 'klient'. Adding inserts a row marked
 * 'klient', and deleting removes the selected row by its hidden id. Load, each add and each delete
 * all refill the grid through tabela, so the grid stays in step with the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    //słownik opisów zgłoszeń klienta (lista cbZgloszenia w oknach wizyt)
    public partial class zgloszenia : Form
    {
        string polacz = Properties.Settings.Default.connectString;

        public zgloszenia()
        {
            InitializeComponent();
        }

        private void zgloszenia_Load(object sender, EventArgs e)
        {
            tabela();
        }

        private void tabela()
        {
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // Rows with no zwz_cel count as 'klient' too; the alias Opis is the grid header and
            // the column name btUsun reads.
            SqlDataAdapter da = new SqlDataAdapter("select zwz_id, zwz_opis Opis from zenvodor_wyp_zgloszeniaopis where (zwz_cel is null or zwz_cel='klient') order by zwz_opis", cnn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cnn.Close();
            dgvZgloszenia.DataSource = dt;
            // The id column stays in the grid but hidden, so btUsun can take it from the current
            // row.
            dgvZgloszenia.Columns["zwz_id"].Visible = false;
            dgvZgloszenia.Columns["Opis"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Blank input is ignored; other input is trimmed before the insert.
            if (textOpis.Text.Trim() == "")
                return;
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            // The new id is the highest zwz_id plus one, or 1 when the table is empty, computed
            // within the same insert statement.
            SqlCommand cmd = new SqlCommand("insert into zenvodor_wyp_zgloszeniaopis (zwz_id, zwz_opis, zwz_cel) select isnull(max(zwz_id),0)+1, @opis, 'klient' from zenvodor_wyp_zgloszeniaopis", cnn);
            cmd.Parameters.AddWithValue("@opis", textOpis.Text.Trim());
            cmd.ExecuteNonQuery();
            cnn.Close();
            textOpis.Text = "";
            tabela();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (dgvZgloszenia.CurrentRow == null)
                return;
            // Button2 makes No the default, so pressing Enter does not delete.
            if (MessageBox.Show("Usunąć: " + dgvZgloszenia.CurrentRow.Cells["Opis"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            SqlCommand cmd = new SqlCommand("delete from zenvodor_wyp_zgloszeniaopis where zwz_id=@id", cnn);
            // Deletes by id rather than by text, so a description that appears twice loses only
            // the selected row.
            cmd.Parameters.AddWithValue("@id", dgvZgloszenia.CurrentRow.Cells["zwz_id"].Value.ToString());
            cmd.ExecuteNonQuery();
            cnn.Close();
            tabela();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
