/*
 * Edits one text stored in zenvodor_wyp_ustawienia, keyed by the description "edycja " plus tryb
 * and by the selected przeznaczenie. Load copies the first matching us_wartosc1 into the box.
 * Zapisz replaces the stored text by deleting every matching row and inserting a new one. The
 * caller must set tryb before the form loads, because both the read and the write build their key
 * from it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // edycja treści (strona www, szablony e-mail) zapisywanej w zenvodor_wyp_ustawienia pod opisem "edycja <tryb>"
    public partial class wyslijEmailEdycja : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Key suffix; the default "email" gives the description "edycja email".
        /// </summary>
        public string tryb = "email";

        public wyslijEmailEdycja()
        {
            InitializeComponent();
        }

        private void wyslijEmailEdycja_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select us_wartosc1 from zenvodor_wyp_ustawienia where us_1opis=@opis and us_przeznaczenie=@przeznaczenie", con);
                da.SelectCommand.Parameters.AddWithValue("@opis", "edycja " + tryb);
                // A null przeznaczenie becomes an empty string, the same substitute used on save,
                // so reading and writing address the same key.
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // When no row exists the box stays empty, and saving will create the row.
                if (dt.Rows.Count > 0) textTresc.Text = dt.Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Delete and insert run as one batch, so at most one row per key remains after a
                // save; the new us_id is the current maximum plus one, or 1 in an empty table.
                SqlCommand cmd = new SqlCommand(@"delete from zenvodor_wyp_ustawienia where us_1opis=@opis and us_przeznaczenie=@przeznaczenie
 insert into zenvodor_wyp_ustawienia (us_id, us_wartosc1, us_1opis, us_przeznaczenie) values ((select isnull(max(us_id),0)+1 from zenvodor_wyp_ustawienia), @tresc, @opis, @przeznaczenie)", con);
                cmd.Parameters.AddWithValue("@opis", "edycja " + tryb);
                cmd.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                cmd.Parameters.AddWithValue("@tresc", textTresc.Text);
                cmd.ExecuteNonQuery();
                con.Close();
                // OK tells the caller the text was saved; closing through Anuluj leaves a modal
                // form with Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu: " + ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
