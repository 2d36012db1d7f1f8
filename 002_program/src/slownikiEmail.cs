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
                if (dt.Rows.Count > 0)
                {
                    textNadawca.Text = dt.Rows[0]["rezhe_nadawca"].ToString();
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
                SqlCommand cmd = new SqlCommand(" delete from zenvodor_wyp__sl_handlowcyEmail where rezhe_idh=@idh " +
                    " insert into zenvodor_wyp__sl_handlowcyEmail (rezhe_idh,rezhe_nadawca) values (@idh,@nadawca) ", con);
                cmd.Parameters.AddWithValue("@idh", idHandlowiec);
                cmd.Parameters.AddWithValue("@nadawca", textNadawca.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
