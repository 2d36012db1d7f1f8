/*
 * Sets one status on a group of orders at once. The caller puts the order ids into the public id
 * field as a comma-separated string; Load lists the named, undeleted statuses of the chosen
 * przeznaczenie, and Zapisz writes the picked one to zl_status of all listed orders in one update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class zlecenieZmienStatus : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string id = "-909";

        public zlecenieZmienStatus()
        {
            InitializeComponent();
        }

        private void zlecenieZmienStatus_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("select zlecs_id, zlecs_nazwa from zenvodor_wyp__sl_zlecstatus where zlecs_nazwa<>'' and zlecs_del=0 and zlecs_przeznaczenie=@przeznaczenie order by zlecs_dom, zlecs_nazwa", con);
                // A null setting becomes an empty string, since SqlClient does not send a
                // parameter whose value is null and the query would fail.
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                cbStatus.ValueMember = "zlecs_id";
                cbStatus.DisplayMember = "zlecs_nazwa";
                cbStatus.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd odczytu statusów: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (cbStatus.SelectedValue == null) { return; }
            // lista id zleceń: "-909, 12, 15"
            string lista = "";
            // Pieces are trimmed and kept only if they parse as a long, so only digits and minus
            // signs reach the IN clause: "-909, 12, x" gives "-909,12".
            foreach (string s in id.Split(','))
            {
                long n;
                if (long.TryParse(s.Trim(), out n)) { lista += n.ToString() + ","; }
            }
            lista = lista.TrimEnd(',');
            // With no valid id nothing is written and the form stays open.
            if (lista == "") { return; }
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                SqlCommand cmd = new SqlCommand("update zenvodor_wyp_SerZlecenia set zl_status=@status where zl_id in (" + lista + ")", con);
                cmd.Parameters.AddWithValue("@status", cbStatus.SelectedValue);
                cmd.ExecuteNonQuery();
                con.Close();
                // OK is set only after a successful update; on error the form stays open for
                // another try.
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
