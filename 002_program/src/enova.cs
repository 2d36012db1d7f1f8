/*
 * Edits the enova link settings and saves them in the application settings. When a database name
 * is already stored, Load fills the warehouse list straight away. Otherwise the Magazyny button
 * loads it from that database's Magazyny table. Zapisz writes all fields, stores a warehouse only
 * if a real one is picked, and saves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // ustawienia współpracy z enova (baza, podmiot, operator, magazyn, cena sprzedaży); dokumenty wypisuje enovaLaczenie
    public partial class enova : Form
    {
        string polacz = Properties.Settings.Default.connectString;

        public enova()
        {
            InitializeComponent();
        }

        private void enova_Load(object sender, EventArgs e)
        {
            textBaza.Text = Properties.Settings.Default.enovaBaza;
            textPodmiot.Text = Properties.Settings.Default.enovaPodmiot;
            textOperator.Text = Properties.Settings.Default.enovaOperator;
            textHaslo.Text = Properties.Settings.Default.enovaHaslo;
            textCena.Text = Properties.Settings.Default.enovaCenaSprzedazyNazwa;
            // Passes null for sender and e, which the handler does not use.
            if (textBaza.Text != "") btMagazyny_Click(null, null);
        }

        private void btMagazyny_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection cn = new SqlConnection(polacz);
                cn.Open();
                // The first row, with id -1, is a prompt. Order by id puts it ahead of any
                // warehouse with a non-negative ID. The database name goes in brackets with ']'
                // removed, so it cannot end the bracketed name.
                SqlDataAdapter da = new SqlDataAdapter("select -1 id, 'Wybierz magazyn' nazwa union all select ID id, Symbol nazwa from [" + textBaza.Text.Trim().Replace("]", "") + "].[dbo].[Magazyny] order by id", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cn.Close();
                cbMagazyn.ValueMember = "id";
                cbMagazyn.DisplayMember = "nazwa";
                cbMagazyn.DataSource = dt;
                // Reselects the stored warehouse by ID.
                cbMagazyn.SelectedValue = Properties.Settings.Default.enovaMagazynId;
            }
            catch (Exception ex)
            {
                // Any error, including a failed connection, is shown as "not an enova database".
                MessageBox.Show("To nie jest baza enova\r\nMagazyny enova: " + ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.enovaBaza = textBaza.Text.Trim();
            Properties.Settings.Default.enovaPodmiot = textPodmiot.Text.Trim();
            Properties.Settings.Default.enovaOperator = textOperator.Text.Trim();
            // The password is stored as typed, without trimming.
            Properties.Settings.Default.enovaHaslo = textHaslo.Text;
            Properties.Settings.Default.enovaCenaSprzedazyNazwa = textCena.Text.Trim();
            // The prompt row (-1) or no selection clears the stored warehouse to -1 and "".
            if (cbMagazyn.SelectedValue != null && Convert.ToInt32(cbMagazyn.SelectedValue) > 0)
            {
                Properties.Settings.Default.enovaMagazynId = Convert.ToInt32(cbMagazyn.SelectedValue);
                Properties.Settings.Default.enovaMagazynSymbol = cbMagazyn.Text;
            }
            else
            {
                Properties.Settings.Default.enovaMagazynId = -1;
                Properties.Settings.Default.enovaMagazynSymbol = "";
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
