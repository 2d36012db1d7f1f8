/*
 * Edits the SMTP sending settings of one salesperson, kept as a row in
 * zenvodor_wyp__sl_handlowcyEmail keyed by rezhe_idh. Load copies the first matching row into the
 * controls. Save deletes the salesperson's rows and inserts one built from the controls, then
 * closes. Cancel closes without writing. idHandlowiec must be set before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class slownikiEmail : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idHandlowiec = "0";

        public slownikiEmail()
        {
            InitializeComponent();
        }

        private void slownikiEmail_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select * from zenvodor_wyp__sl_handlowcyEmail where rezhe_idh=@idh", con);
                da.SelectCommand.Parameters.AddWithValue("@idh", idHandlowiec);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // With no saved row, the controls keep their designer defaults: empty text, port
                // 25 and SSL off.
                if (dt.Rows.Count > 0)
                {
                    textNadawca.Text = dt.Rows[0]["rezhe_nadawca"].ToString();
                    textSmtp.Text = dt.Rows[0]["rezhe_smtp"].ToString();
                    // A port that isn't a number, or lies outside nrPort's range of 0 to 65535,
                    // throws here; the empty catch swallows it and leaves 25.
                    try { nrPort.Value = Convert.ToDecimal(dt.Rows[0]["rezhe_port"].ToString()); } catch { }
                    // Only the exact string "True", which is what a boolean value gives through
                    // ToString, checks the box.
                    chSsl.Checked = dt.Rows[0]["rezhe_ssl"].ToString() == "True";
                    textLogin.Text = dt.Rows[0]["rezhe_login"].ToString();
                    textHaslo.Text = dt.Rows[0]["rezhe_haslo"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Both statements run as one batch, deleting any earlier rows for this salesperson
                // before inserting the new one.
                SqlCommand cmd = new SqlCommand(" delete from zenvodor_wyp__sl_handlowcyEmail where rezhe_idh=@idh " +
                    " insert into zenvodor_wyp__sl_handlowcyEmail (rezhe_idh,rezhe_nadawca,rezhe_smtp,rezhe_port,rezhe_ssl,rezhe_login,rezhe_haslo) values (@idh,@nadawca,@smtp,@port,@ssl,@login,@haslo) ", con);
                cmd.Parameters.AddWithValue("@idh", idHandlowiec);
                // Sender, server and login are trimmed, while the password at @haslo is passed
                // exactly as entered.
                cmd.Parameters.AddWithValue("@nadawca", textNadawca.Text.Trim());
                cmd.Parameters.AddWithValue("@smtp", textSmtp.Text.Trim());
                cmd.Parameters.AddWithValue("@port", Convert.ToInt32(nrPort.Value));
                cmd.Parameters.AddWithValue("@ssl", chSsl.Checked);
                cmd.Parameters.AddWithValue("@login", textLogin.Text.Trim());
                cmd.Parameters.AddWithValue("@haslo", textHaslo.Text);
                cmd.ExecuteNonQuery();
                con.Close();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Closes without touching the database; the designer also makes this the form's
            // CancelButton, so Esc does the same.
            Close();
        }
    }
}
