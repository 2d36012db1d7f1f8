/*
 * Form that adds a new contractor to zenvodor_wyp__kontrahenci or edits an existing one. The
 * caller sets edycja and khid before showing it, and in edit mode Load fills the text boxes from
 * that record. Saving needs a symbol and a full name, rejects a symbol held by another record, and
 * then runs an insert or an update and closes with OK. Any database error is shown in a message
 * box and the form stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class klientAdd : Form
    {
        public string polacz = Properties.Settings.Default.connectString;
        public bool edycja = false;
        /// <summary>
        /// Kept as text and passed as a parameter, and "-1" is used whenever no record is being
        /// edited.
        /// </summary>
        public string khid = "-1";

        public klientAdd()
        {
            InitializeComponent();
        }

        private void klientAdd_Load(object sender, EventArgs e)
        {
            // In add mode no query runs and the boxes stay empty.
            if (!edycja)
            {
                return;
            }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select * from zenvodor_wyp__kontrahenci where kh_id=@kh_id", con);
                da.SelectCommand.Parameters.AddWithValue("@kh_id", khid);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // If no record has this id, the boxes stay empty.
                if (dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    symbol.Text = r["kh_symbol"].ToString();
                    textNazwa1.Text = r["kh_nazwa"].ToString();
                    nazwapelna.Text = r["kh_nazwapelna"].ToString();
                    nip.Text = r["kh_nip"].ToString();
                    kod.Text = r["kh_kod"].ToString();
                    miejscowosc.Text = r["kh_miasto"].ToString();
                    ulica.Text = r["kh_ulica"].ToString();
                    nrdom.Text = r["kh_NrDomu"].ToString();
                    nrlok.Text = r["kh_NrLokalu"].ToString();
                    textTelefon.Text = r["kh_telefon"].ToString();
                    email.Text = r["kh_email"].ToString();
                    textUwagi.Text = r["kh_uwagi"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (symbol.Text.Trim() == "" || nazwapelna.Text.Trim() == "")
            {
                MessageBox.Show("Podaj symbol i nazwę kontrahenta");
                return;
            }
            // An empty short name is filled from the full name before saving.
            if (textNazwa1.Text.Trim() == "")
            {
                textNazwa1.Text = nazwapelna.Text.Trim();
            }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Excluding the edited record's own id lets it keep its symbol, while in add mode
                // the id "-1" excludes no record made by the insert below, whose ids start at 1.
                SqlDataAdapter da = new SqlDataAdapter("select kh_id from zenvodor_wyp__kontrahenci where kh_symbol=@kh_symbol and kh_id<>@kh_id", con);
                da.SelectCommand.Parameters.AddWithValue("@kh_symbol", symbol.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@kh_id", edycja ? khid : "-1");
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The connection is closed before the early return, because the normal close
                    // further down is skipped.
                    con.Close();
                    MessageBox.Show("Kontrahent o symbolu " + symbol.Text.Trim() + " już istnieje");
                    return;
                }

                // The new id is max(kh_id) + 1 computed inside the insert, so an empty table gives
                // 1, and kh_zablokowany starts at 0.
                string sql = " insert into zenvodor_wyp__kontrahenci (kh_id,kh_symbol,kh_nazwa,kh_nazwapelna,kh_nip,kh_kod,kh_miasto,kh_ulica,kh_NrDomu,kh_NrLokalu,kh_telefon,kh_email,kh_uwagi,kh_zablokowany) " +
                    " values ((select isnull(max(kh_id),0)+1 from zenvodor_wyp__kontrahenci),@kh_symbol,@kh_nazwa,@kh_nazwapelna,@kh_nip,@kh_kod,@kh_miasto,@kh_ulica,@kh_NrDomu,@kh_NrLokalu,@kh_telefon,@kh_email,@kh_uwagi,0) ";
                if (edycja)
                {
                    sql = " update zenvodor_wyp__kontrahenci set kh_symbol=@kh_symbol,kh_nazwa=@kh_nazwa,kh_nazwapelna=@kh_nazwapelna,kh_nip=@kh_nip,kh_kod=@kh_kod,kh_miasto=@kh_miasto," +
                        "kh_ulica=@kh_ulica,kh_NrDomu=@kh_NrDomu,kh_NrLokalu=@kh_NrLokalu,kh_telefon=@kh_telefon,kh_email=@kh_email,kh_uwagi=@kh_uwagi where kh_id=@kh_id ";
                }
                SqlCommand cmd = new SqlCommand(sql, con);
                // Added in both modes, though only the update text uses @kh_id.
                cmd.Parameters.AddWithValue("@kh_id", khid);
                cmd.Parameters.AddWithValue("@kh_symbol", symbol.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_nazwa", textNazwa1.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_nazwapelna", nazwapelna.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_nip", nip.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_kod", kod.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_miasto", miejscowosc.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_ulica", ulica.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_NrDomu", nrdom.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_NrLokalu", nrlok.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_telefon", textTelefon.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_email", email.Text.Trim());
                cmd.Parameters.AddWithValue("@kh_uwagi", textUwagi.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                // OK tells the caller that a record was written.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
