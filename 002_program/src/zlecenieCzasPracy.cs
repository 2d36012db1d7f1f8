/*
 * Keeps the work time sheet of one order: rows of zenvodor_wyp_ZleceniaCzasPracy whose zcp_zl_id
 * equals the public id field, which the caller sets before showing the form. Load fills the worker
 * list, then wczytaj fills the grid and the total. Adding and deleting each open their own
 * connection, write at once and then call wczytaj, so the grid is reread after every attempt,
 * whether the write worked or not.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class zlecenieCzasPracy : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string id = "0";

        public zlecenieCzasPracy()
        {
            InitializeComponent();
        }

        private void zlecenieCzasPracy_Load(object sender, EventArgs e)
        {
            dtStart.Value = DateTime.Now.AddHours(-1);
            dtStop.Value = DateTime.Now;
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Deleted workers and the one whose surname is the dotted string are left out;
                // nazwa joins surname and first name, and that text is what btDodaj stores.
                SqlDataAdapter da = new SqlDataAdapter("select rezm_id id, rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where rezm_del=0 and rezm_nazwisko<>' ..........' order by nazwa", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                cbPracownik.ValueMember = "id";
                cbPracownik.DisplayMember = "nazwa";
                cbPracownik.DataSource = dt;
            }
            catch (Exception ex)
            {
                // If this fails the list stays empty, btDodaj then refuses to add, and the grid is
                // still loaded.
                MessageBox.Show("Błąd odczytu pracowników: " + ex.Message);
            }
            wczytaj();
        }

        private void wczytaj()
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Minutes are converted to float before dividing by 60 so the result keeps its
                // fraction, rounded to two places: 08:00 to 09:45 is 105 minutes, 1.75 hours. An
                // entry with no end is counted up to the server's current time.
                SqlDataAdapter da = new SqlDataAdapter("select zcp_id, zcp_pracownik Pracownik, zcp_typ Typ, zcp_czas_rozpoczecia Rozpoczęcie, zcp_czas_zakonczenia Zakończenie, round(convert(float,datediff(minute,zcp_czas_rozpoczecia,isnull(zcp_czas_zakonczenia,getdate())))/60,2) Godziny from zenvodor_wyp_ZleceniaCzasPracy where zcp_zl_id=@id order by zcp_czas_rozpoczecia", con);
                da.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvCzas.DataSource = dt;
                // zcp_id stays in the grid, hidden, because btUsun reads it from the current row.
                dgvCzas.Columns["zcp_id"].Visible = false;
                dgvCzas.Columns["Rozpoczęcie"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
                dgvCzas.Columns["Zakończenie"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
                // The total adds the rounded per-row hours and skips nulls: 1.75 and 0.5 give
                // 2.25, shown with two decimals in the current culture.
                double razem = 0;
                foreach (DataRow r in dt.Rows)
                {
                    if (r["Godziny"] != DBNull.Value) { razem += Convert.ToDouble(r["Godziny"]); }
                }
                laRazem.Text = "Razem godzin: " + razem.ToString("n2");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu czasu pracy: " + ex.Message);
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            if (cbPracownik.Text == "")
            {
                MessageBox.Show("Wybierz pracownika");
                return;
            }
            // Equal times are rejected too, so no entry of zero length is saved.
            if (dtStop.Value <= dtStart.Value)
            {
                MessageBox.Show("Czas zakończenia musi być późniejszy od rozpoczęcia");
                return;
            }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // The new key is the highest zcp_id plus one, or 1 in an empty table; it goes into
                // the SQL text as a number while the entered values go in as parameters.
                string zcpId = new SqlCommand("select isnull(max(zcp_id),0)+1 from zenvodor_wyp_ZleceniaCzasPracy", con).ExecuteScalar().ToString();
                SqlCommand cmd = new SqlCommand("insert into zenvodor_wyp_ZleceniaCzasPracy (zcp_id,zcp_zl_id,zcp_pracownik,zcp_typ,zcp_czas_rozpoczecia,zcp_czas_zakonczenia) values (" + zcpId + ",@id,@pracownik,@typ,@start,@stop)", con);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@pracownik", cbPracownik.Text.Trim());
                cmd.Parameters.AddWithValue("@typ", textTyp.Text.Trim());
                cmd.Parameters.AddWithValue("@start", dtStart.Value);
                cmd.Parameters.AddWithValue("@stop", dtStop.Value);
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu czasu pracy: " + ex.Message);
            }
            wczytaj();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (dgvCzas.CurrentRow == null) { return; }
            if (MessageBox.Show("Usunąć zaznaczony wpis?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlCommand cmd = new SqlCommand("delete from zenvodor_wyp_ZleceniaCzasPracy where zcp_id=@zcp_id", con);
                cmd.Parameters.AddWithValue("@zcp_id", dgvCzas.CurrentRow.Cells["zcp_id"].Value);
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd usuwania: " + ex.Message);
            }
            wczytaj();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
