/*
 * Edits the HTML body of one print template stored in zenvodor_wyp__sl_wzorceWydrukow under the
 * key idWzorca, which must be set before the form loads. Load puts the template's name in the
 * window title and its content in the text box. Save writes the box back to the same row and
 * closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class slownikiEdytorHtml : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idWzorca = "0";

        public slownikiEdytorHtml()
        {
            InitializeComponent();
        }

        private void slownikiEdytorHtml_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select rezw_nazwa, rezw_tresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_id=@id", con);
                da.SelectCommand.Parameters.AddWithValue("@id", idWzorca);
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                // If no row matches, the box stays empty and the title unchanged; saving then
                // updates nothing but still closes the form.
                if (dt.Rows.Count > 0)
                {
                    this.Text = this.Text + " - " + dt.Rows[0]["rezw_nazwa"].ToString();
                    textHtml.Text = dt.Rows[0]["rezw_tresc"].ToString();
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
                SqlCommand cmd = new SqlCommand("update zenvodor_wyp__sl_wzorceWydrukow set rezw_tresc=@tresc where rezw_id=@id", con);
                cmd.Parameters.AddWithValue("@id", idWzorca);
                // The text is stored exactly as typed, without trimming.
                cmd.Parameters.AddWithValue("@tresc", textHtml.Text);
                cmd.ExecuteNonQuery();
                con.Close();
                // The form closes only after the update succeeds; on an error it stays open with
                // the message shown.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
