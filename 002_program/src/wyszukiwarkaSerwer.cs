/*
 * Finds a SQL Server instance and a database, then writes the choice back into controls owned by
 * the calling form. The caller assigns the box fields and logowanie before showing the dialog.
 * Load copies their values in, btBazy lists databases over a connection built from the current
 * inputs, and btWybierz copies the inputs back out. Any of those fields may be left null; that
 * value is then neither read nor written.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // wyszukiwanie serwera SQL i bazy; wynik wpisuje do pól okna ustawień (box*, logowanie)
    public partial class wyszukiwarkaSerwer : Form
    {
        /// <summary>
        /// Controls of the calling form; assignments in btWybierz change the caller's boxes
        /// directly.
        /// </summary>
        public TextBox boxserwer;
        public TextBox boxlogin;
        public TextBox boxhaslo;
        public TextBox boxbaza;
        public CheckBox logowanie;

        public wyszukiwarkaSerwer()
        {
            InitializeComponent();
        }

        private void wyszukiwarkaSerwer_Load(object sender, EventArgs e)
        {
            if (boxserwer != null) cbSerwer.Text = boxserwer.Text;
            if (boxlogin != null) textLogin.Text = boxlogin.Text;
            if (boxhaslo != null) textHaslo.Text = boxhaslo.Text;
            if (logowanie != null) chWindows.Checked = logowanie.Checked;
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // An empty result and an exception both end with a hint to type the server name by
                // hand.
                DataTable dt = SqlDataSourceEnumerator.Instance.GetDataSources();
                cbSerwer.Items.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    string nazwa = r["ServerName"].ToString();
                    // Named instances are shown as server\instance, e.g. SRV with SQLEXPRESS gives
                    // "SRV\SQLEXPRESS"; a default instance has an empty InstanceName and shows the
                    // server only.
                    if (r["InstanceName"].ToString() != "") nazwa += "\\" + r["InstanceName"].ToString();
                    cbSerwer.Items.Add(nazwa);
                }
                if (cbSerwer.Items.Count == 0) MessageBox.Show("Nie znaleziono serwerów SQL w sieci. Wpisz nazwę serwera.");
                else cbSerwer.DroppedDown = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wyszukiwanie serwerów niedostępne: " + ex.Message + "\r\nWpisz nazwę serwera.");
            }
            // Reached after the catch as well, since the catch does not rethrow, so the wait
            // cursor is always cleared.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a connection string from the current inputs for the given database; with Windows
        /// logon checked, login and password are left out and integrated security is used.
        /// </summary>
        string polaczenie(string baza)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = cbSerwer.Text.Trim();
            b.InitialCatalog = baza;
            b.IntegratedSecurity = chWindows.Checked;
            if (!chWindows.Checked)
            {
                b.UserID = textLogin.Text.Trim();
                b.Password = textHaslo.Text;
            }
            // A 5 second timeout keeps a wrong server name from blocking the dialog for the
            // default 15 seconds.
            b.ConnectTimeout = 5;
            b.Encrypt = false;
            return b.ConnectionString;
        }

        private void btBazy_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Connects to master, which every instance has, in order to list the databases.
                SqlConnection cn = new SqlConnection(polaczenie("master"));
                cn.Open();
                // A database_id above 4 skips the system databases master, tempdb, model and msdb.
                SqlDataAdapter da = new SqlDataAdapter("select name from sys.databases where database_id > 4 order by name", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                lbBazy.DisplayMember = "name";
                lbBazy.DataSource = dt;
                // Preselects the caller's current database; FindStringExact returns -1 when it is
                // absent, which leaves nothing selected.
                if (boxbaza != null) lbBazy.SelectedIndex = lbBazy.FindStringExact(boxbaza.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Brak połączenia z serwerem: " + ex.Message);
            }
            Cursor = Cursors.Default;
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            // Only the server is required; with no database selected, boxbaza keeps its previous
            // text.
            if (cbSerwer.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz lub wyszukaj serwer");
                return;
            }
            if (boxserwer != null) boxserwer.Text = cbSerwer.Text.Trim();
            if (boxlogin != null) boxlogin.Text = textLogin.Text.Trim();
            if (boxhaslo != null) boxhaslo.Text = textHaslo.Text;
            if (logowanie != null) logowanie.Checked = chWindows.Checked;
            // The items are data rows, so GetItemText reads the "name" column through
            // DisplayMember.
            if (boxbaza != null && lbBazy.SelectedIndex > -1) boxbaza.Text = lbBazy.GetItemText(lbBazy.SelectedItem);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lbBazy_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a database acts like Wybierz, including the server check.
            btWybierz_Click(null, null);
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
