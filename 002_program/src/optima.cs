/*
 * Edits the settings used to reach a second company database: its name, an operator, a password, a
 * program folder and a default warehouse. Load fills the fields from application settings and
 * lists that database's warehouses when a name is already stored. Zapisz writes the fields back,
 * saves the settings and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // ustawienia współpracy z Comarch Optima (firma, operator, katalog programu, magazyn)
    public partial class optima : Form
    {
        /// <summary>
        /// Connection string of the program's own server; the warehouse query reaches the other
        /// database by naming it inside this connection.
        /// </summary>
        string polacz = Properties.Settings.Default.connectString;

        public optima()
        {
            InitializeComponent();
        }

        private void optima_Load(object sender, EventArgs e)
        {
            textPodmiot.Text = Properties.Settings.Default.optimaPodmiot;
            textOperator.Text = Properties.Settings.Default.optimaOperator;
            textHaslo.Text = Properties.Settings.Default.optimaHaslo;
            textKatalog.Text = Properties.Settings.Default.optimaKatalog;
            // The click handler does not read its arguments, so it is called here with nulls to
            // fill the warehouse list on opening.
            if (textPodmiot.Text != "") btMagazyny_Click(null, null);
        }

        private void btMagazyny_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                // The first row, id -1, is a prompt that order by id puts ahead of warehouses with
                // higher ids; the database name is trimmed and has ']' removed before it goes
                // inside the brackets.
                SqlDataAdapter da = new SqlDataAdapter("select -1 id, 'Wybierz magazyn' nazwa union all select Mag_MagID id, Mag_Symbol nazwa from [" + textPodmiot.Text.Trim().Replace("]", "") + "].[CDN].[Magazyny] order by id", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                cbMagazyn.ValueMember = "id";
                cbMagazyn.DisplayMember = "nazwa";
                cbMagazyn.DataSource = dt;
                // Reselects the stored warehouse; a stored -1 selects the prompt row.
                cbMagazyn.SelectedValue = Properties.Settings.Default.optimaMagazynId;
            }
            catch (Exception ex)
            {
                // Any error, such as a database without this table, ends here before the list is
                // rebound.
                MessageBox.Show("To nie jest baza firmy Optima\r\nMagazyny Optima: " + ex.Message);
            }
        }

        private void btKatalog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = textKatalog.Text;
            if (dlg.ShowDialog() == DialogResult.OK) textKatalog.Text = dlg.SelectedPath;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.optimaPodmiot = textPodmiot.Text.Trim();
            Properties.Settings.Default.optimaOperator = textOperator.Text.Trim();
            // The password is kept exactly as typed, without the trimming the other fields get.
            Properties.Settings.Default.optimaHaslo = textHaslo.Text;
            Properties.Settings.Default.optimaKatalog = textKatalog.Text.Trim();
            // Only an id above zero counts as a choice; the prompt row (-1) or no selection stores
            // -1 and an empty symbol.
            if (cbMagazyn.SelectedValue != null && Convert.ToInt32(cbMagazyn.SelectedValue) > 0)
            {
                Properties.Settings.Default.optimaMagazynId = Convert.ToInt32(cbMagazyn.SelectedValue);
                Properties.Settings.Default.optimaMagazynSymbol = cbMagazyn.Text;
            }
            else
            {
                Properties.Settings.Default.optimaMagazynId = -1;
                Properties.Settings.Default.optimaMagazynSymbol = "";
            }
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
