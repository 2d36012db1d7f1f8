/*
 * Login dialog. On load it fills the user combo from non-deleted rows, preselects the last saved
 * user id and focuses the password box. On confirm it counts rows that match the chosen id and the
 * typed password. If at least one row matches, it copies that user's data and the password into
 * application settings, saves them and closes with DialogResult.OK. Any other outcome leaves the
 * settings untouched and keeps the dialog open, or closes it without OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class logowanie : Form
    {
        /// <summary>
        /// Read once when the form is created; each handler opens its own connection with it.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;

        public logowanie()
        {
            InitializeComponent();
        }

        private void logowanie_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // btZaloguj_Click reads the aliases id, nazwa, upr, email, telefon and pilnuj from
                // the selected row, so renaming an alias breaks it. isnull turns a missing email
                // or phone into an empty string.
                SqlDataAdapter da = new SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa,rezh_uprawnienia upr,isnull(rezh_email,'') email,isnull(rezh_telefon,'') telefon,rezh_stanPilnuj pilnuj from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // Value and display members are set before DataSource so the combo binds with id
                // as value and the full name as text.
                cbUzytkownik.ValueMember = "id";
                cbUzytkownik.DisplayMember = "nazwa";
                cbUzytkownik.DataSource = dt;
                // Ids are compared as strings against the saved id. With no match the combo keeps
                // the selection binding gave it.
                foreach (DataRow r in dt.Rows)
                {
                    if (r["id"].ToString() == Properties.Settings.Default.programUzytkownikId) { cbUzytkownik.SelectedValue = r["id"]; }
                }
            }
            catch (Exception ex)
            {
                // On any read failure the combo stays empty, and confirming then only asks the
                // user to choose someone.
                MessageBox.Show("Błąd odczytu użytkowników: " + ex.Message);
            }
            textHaslo.Select();
        }

        private void btZaloguj_Click(object sender, EventArgs e)
        {
            // Items are DataRowView because the source is a DataTable; this is null when nothing
            // is selected.
            DataRowView r = cbUzytkownik.SelectedItem as DataRowView;
            if (r == null)
            {
                MessageBox.Show("Wybierz użytkownika", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool ok;
            try
            {
                using (SqlConnection con = new SqlConnection(polacz))
                {
                    con.Open();
                    // The binary collation makes the match case- and accent-exact, so "Abc" does
                    // not match a stored "abc". isnull makes a null password equal to an empty
                    // text box.
                    SqlCommand cmd = new SqlCommand("select count(*) from zenvodor_wyp__sl_handlowcy where rezh_id=@id and rezh_del=0 and isnull(rezh_haslo,'') collate Latin1_General_BIN = @haslo", con);
                    cmd.Parameters.AddWithValue("@id", r["id"]);
                    cmd.Parameters.AddWithValue("@haslo", textHaslo.Text);
                    ok = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd logowania: " + ex.Message);
                return;
            }
            if (!ok)
            {
                MessageBox.Show("Błędne hasło", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textHaslo.SelectAll();
                textHaslo.Select();
                return;
            }
            Properties.Settings.Default.programUzytkownikId = r["id"].ToString();
            Properties.Settings.Default.programUzytkownikNazwiskoImie = r["nazwa"].ToString().Trim();
            Properties.Settings.Default.programUzytkownikHaslo = textHaslo.Text;
            Properties.Settings.Default.programUzytkownikEmail = r["email"].ToString();
            Properties.Settings.Default.programUzytkownikTelefon = r["telefon"].ToString();
            // A null or non-numeric rights value is stored as 0.
            try { Properties.Settings.Default.programUzytkownikUpr = Convert.ToInt32(r["upr"]); }
            catch { Properties.Settings.Default.programUzytkownikUpr = 0; }
            // Accepts both an integer column ("1") and a bit column, which stringifies as "True".
            Properties.Settings.Default.programUzytkownikPilnujStan = r["pilnuj"].ToString() == "1" || r["pilnuj"].ToString() == "True";
            Properties.Settings.Default.Save();
            // The caller checks for OK; it is set only after the settings are saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
