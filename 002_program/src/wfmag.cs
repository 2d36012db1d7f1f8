/*
 * Settings window for choosing a WF-Mag company and warehouse from the local SQL Server database
 * and starting a sync with it. On load the company list is filled with a placeholder of id -1.
 * Picking a company fills its warehouses, and both choices are stored in application settings.
 * Zapisz saves and closes; button1 checks the choices, saves them and runs wfmagSynchronizacja as
 * a dialog, then reports the result it returned.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Program
{
    public partial class wfmag : Form
    {
        /// <summary>
        /// One connection is shared by all handlers. Each handler opens it, closes it, and leaves
        /// the query itself to the adapter.
        /// </summary>
        SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);
        public wfmag()
        {
            InitializeComponent();
        }

        private void wfmag_Load(object sender, EventArgs e)
        {
         
            //baza mssql
            try
            {

                polaczenie.Open();

                // The placeholder row with id -1 sorts ahead of any non-negative company id
                // because of order by id.
                string sql = @"select -1 id,'Wybierz podmiot' nazwa union all SELECT [ID_FIRMY] ,[NAZWA]  FROM [FIRMA] order by id";
                SqlDataAdapter zapytanie = new SqlDataAdapter(sql, polaczenie);
                DataTable wynik = new DataTable();
                // Closing before Fill is allowed because Fill opens and closes a closed connection
                // itself. The earlier Open only checks that the database is reachable.
                polaczenie.Close();
                zapytanie.Fill(wynik);
                cbPodmiot.ValueMember = "id";
                cbPodmiot.DisplayMember = "nazwa";
                // Binding the list raises SelectedIndexChanged, which loads warehouses. The
                // buttons are enabled only after the company list has loaded.
                cbPodmiot.DataSource = wynik;
                btZapisz.Enabled = true;
                button1.Enabled = true;
              
                // Selecting the saved company reloads the warehouse list for that company.
                cbPodmiot.SelectedValue = Properties.Settings.Default.wfmagPodmiot;
          

            }
            catch (Exception x)
            {
                // A failed query, for example with no FIRMA table, resets the saved company to -1
                // and the warehouse to empty.
                Properties.Settings.Default.wfmagPodmiot = -1;
                Properties.Settings.Default.wfmagMagazyn = "";
                Properties.Settings.Default.Save();
                MessageBox.Show("To nie jest baza WF-Mag\r\nPodmioty WF-Mag: " + x.Message);
              
            }


        }

        private void cbPodmiot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                polaczenie.Open();

                string sql = @"SELECT [ID_MAGAZYNU] id,[SYMBOL]nazwa  FROM [MAGAZYN] where ID_FIRMY=@idFirmy";
                SqlDataAdapter zapytanie = new SqlDataAdapter(sql, polaczenie);
                zapytanie.SelectCommand.Parameters.AddWithValue("@idFirmy", cbPodmiot.SelectedValue);
                DataTable wynik = new DataTable();
                polaczenie.Close();
                zapytanie.Fill(wynik);
                cbMagazyn.ValueMember = "id";
                cbMagazyn.DisplayMember = "nazwa";
                cbMagazyn.DataSource = wynik;

                // Tries to select the saved warehouse symbol in the freshly loaded list.
                cbMagazyn.Text = Properties.Settings.Default.wfmagMagazyn;
            }
            catch (Exception x)
            {
                MessageBox.Show("magazyny wf-mag: " + x.Message);

            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws if the selected id lies outside the Int16 range.
            Properties.Settings.Default.wfmagPodmiot = Convert.ToInt16(cbPodmiot.SelectedValue);
            Properties.Settings.Default.wfmagMagazyn = cbMagazyn.Text;
            Properties.Settings.Default.Save();

            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The placeholder -1 or an empty warehouse stops the sync with a prompt.
            if (Convert.ToInt16(cbPodmiot.SelectedValue) < 0) { MessageBox.Show("Wybierz podmiot"); }
            else
            if (cbMagazyn.Text.Trim() == "") { MessageBox.Show("Wybierz magazyn"); }
            else
            {
                // Choices are saved before the dialog opens because the sync form reads them from
                // settings.
                Properties.Settings.Default.wfmagPodmiot = Convert.ToInt16(cbPodmiot.SelectedValue);
                Properties.Settings.Default.wfmagMagazyn = cbMagazyn.Text;
                Properties.Settings.Default.Save();

                wfmagSynchronizacja wfm = new wfmagSynchronizacja();
                wfm.ShowDialog();

                // The sync form sets OK only after its script ran. Closing it any other way gives
                // a different result and the error message.
                if (wfm.DialogResult == DialogResult.OK)
                {
                    MessageBox.Show("Wykonano synchronizację towarów, stanów i kontrahentów z WF-Mag.");
                }
                else MessageBox.Show("Błąd synchronizacji");
            }
        }
    }
}
