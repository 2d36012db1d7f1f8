using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class rezerwacjaStatus : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idRezerwacji = "0";

        public rezerwacjaStatus()
        {
            InitializeComponent();
        }

        private void rezerwacjaStatus_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select rezs_id, rezs_nazwa from zenvodor_wyp__sl_rezstatus where rezs_nazwa<>'' and rezs_del=0 and rezs_przeznaczenie=@przeznaczenie order by rezs_kolejnosc, rezs_nazwa", con);
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                SqlCommand cmd = new SqlCommand("select rez_status from zenvodor_wyp__rezerwacje where rez_id=@id", con);
                cmd.Parameters.AddWithValue("@id", idRezerwacji);
                object status = cmd.ExecuteScalar();
                con.Close();
                cbStatus.ValueMember = "rezs_id";
                cbStatus.DisplayMember = "rezs_nazwa";
                cbStatus.DataSource = dt;
                foreach (DataRow r in dt.Rows)
                {
                    if (status != null && r["rezs_id"].ToString() == status.ToString()) { cbStatus.SelectedValue = r["rezs_id"]; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu statusów: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (cbStatus.SelectedValue == null) { return; }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlCommand cmd = new SqlCommand("update zenvodor_wyp__rezerwacje set rez_status=@status where rez_id=@id or rez_idOjca=@id", con);
                cmd.Parameters.AddWithValue("@status", cbStatus.SelectedValue);
                cmd.Parameters.AddWithValue("@id", idRezerwacji);
                cmd.ExecuteNonQuery();
                con.Close();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zmiany statusu: " + ex.Message);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
