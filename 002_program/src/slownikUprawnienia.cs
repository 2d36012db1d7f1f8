/*
 * Shows every permission from zenvodor_wyp_Uprawnienia in a grid with a Dostęp checkbox for one
 * salesperson. On save, it replaces all of that salesperson's stored permission rows with the
 * grid's current state. The dt field links the two handlers: Load fills it and binds it to the
 * grid, checkbox edits flow into it through binding, and btZapisz_Click reads it back.
 * idHandlowiec must be set before the form loads, because Load reads it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class slownikUprawnienia : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public string idHandlowiec = "0";
        DataTable dt = new DataTable();

        public slownikUprawnienia()
        {
            InitializeComponent();
        }

        private void slownikUprawnienia_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // The left join keeps permissions that have no saved row for this salesperson. A
                // null up_wartosc or any value other than 'false' becomes 1, so for example null
                // gives 1 (granted) and 'false' gives 0.
                SqlDataAdapter da = new SqlDataAdapter("select upr_id, upr_nazwa Uprawnienie, cast(case when isnull(up_wartosc,'true')='false' then 0 else 1 end as bit) Dostęp " +
                    "from zenvodor_wyp_Uprawnienia left join zenvodor_wyp_UprawnieniaUser on upr_id=up_uprid and up_hid=@hid order by upr_id", con);
                da.SelectCommand.Parameters.AddWithValue("@hid", idHandlowiec);
                // A new table is created on each load, so the save handler iterates exactly the
                // rows now bound to the grid.
                dt = new DataTable();
                da.Fill(dt);
                con.Close();
                dgvUprawnienia.DataSource = dt;
                // upr_id is hidden but stays in dt because the save needs it, and only the Dostęp
                // checkbox remains editable.
                dgvUprawnienia.Columns["upr_id"].Visible = false;
                dgvUprawnienia.Columns["Uprawnienie"].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still in edit mode into dt; without it, the last click
            // could be missing from the save.
            dgvUprawnienia.EndEdit();
            SqlTransaction tr = null;
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // The delete and every insert share one transaction. Closing the connection in the
                // catch ends it uncommitted, so none of the changes take effect.
                tr = con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("delete from zenvodor_wyp_UprawnieniaUser where up_hid=@hid", con, tr);
                cmd.Parameters.AddWithValue("@hid", idHandlowiec);
                cmd.ExecuteNonQuery();
                // Every permission gets a row, granted ones included, stored as the strings "true"
                // or "false" that the load query reads back.
                foreach (DataRow r in dt.Rows)
                {
                    cmd = new SqlCommand("insert into zenvodor_wyp_UprawnieniaUser (up_hid,up_uprid,up_wartosc) values (@hid,@uprid,@wartosc)", con, tr);
                    cmd.Parameters.AddWithValue("@hid", idHandlowiec);
                    cmd.Parameters.AddWithValue("@uprid", r["upr_id"].ToString());
                    cmd.Parameters.AddWithValue("@wartosc", Convert.ToBoolean(r["Dostęp"]) ? "true" : "false");
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
                con.Close();
                Close();
            }
            catch (Exception ex)
            {
                if (tr != null && tr.Connection != null) tr.Connection.Close();
                MessageBox.Show(ex.Message);
            }
        }
    }
}
