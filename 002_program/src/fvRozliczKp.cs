/*
 * An edit dialog for one zenvodor_wyp_rozliczenia row picked by roId. On Load it reads that row
 * and fills the date, title, notes, caption and read-only amount. Zapisz writes back only the
 * date, its month, the title and the notes for the same id. The amount is shown but never saved.
 * The caller must set roId before the form loads, because Load queries with it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class fvRozliczKp : Form
    {
        /// <summary>
        /// Id of the row to edit. The default "0" and any id with no matching row leave the fields
        /// empty and disable Zapisz.
        /// </summary>
        public string roId = "0";
        string polacz = Properties.Settings.Default.connectString;

        public fvRozliczKp()
        {
            InitializeComponent();
        }

        private void fvRozliczKp_Load(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter("select ro_data, ro_tytulem, ro_uwagi, ro_splata, ro_typNazwa, ro_nrpelny from zenvodor_wyp_rozliczenia where ro_id=@ro_id", polacz);
            da.SelectCommand.Parameters.AddWithValue("@ro_id", roId);
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count == 0)
            {
                btOk.Enabled = false;
                return;
            }
            // The caption keeps the designer text and appends the row's ro_typNazwa and
            // ro_nrpelny.
            this.Text = this.Text + ": " + dt.Rows[0]["ro_typNazwa"].ToString() + " " + dt.Rows[0]["ro_nrpelny"].ToString();
            dtData.Value = Convert.ToDateTime(dt.Rows[0]["ro_data"]);
            textTytulem.Text = dt.Rows[0]["ro_tytulem"].ToString();
            textUwagi.Text = dt.Rows[0]["ro_uwagi"].ToString();
            laKwota.Text = Convert.ToDecimal(dt.Rows[0]["ro_splata"]).ToString("n2");
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(polacz))
                {
                    con.Open();
                    // The row's number, type and amount columns are not touched, so only the
                    // descriptive fields change.
                    SqlCommand cmd = new SqlCommand("update zenvodor_wyp_rozliczenia set ro_data=@ro_data, ro_mc=@ro_mc, ro_tytulem=@ro_tytulem, ro_uwagi=@ro_uwagi where ro_id=@ro_id", con);
                    cmd.Parameters.AddWithValue("@ro_data", dtData.Value.Date);
                    // ro_mc holds the month as two digits taken from the picked date, so March
                    // becomes "03", keeping it in step with ro_data.
                    cmd.Parameters.AddWithValue("@ro_mc", dtData.Value.ToString("MM"));
                    cmd.Parameters.AddWithValue("@ro_tytulem", textTytulem.Text);
                    cmd.Parameters.AddWithValue("@ro_uwagi", textUwagi.Text);
                    cmd.Parameters.AddWithValue("@ro_id", roId);
                    cmd.ExecuteNonQuery();
                }
                // The result is set only after the update succeeds. On an exception the message is
                // shown and the form stays open, so the user can retry.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu rozliczenia:\r\n" + ex.Message);
            }
        }
    }
}
