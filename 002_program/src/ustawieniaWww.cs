/*
 * Edits the web panel identifier and four reservation-synchronisation options. Saving first writes
 * the trimmed identifier into a database settings row. Only when that write succeeds does it store
 * the identifier and the four checkbox states in the application settings and persist them.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    // ustawienia strony www wypożyczalni (identyfikator panelu, synchronizacja rezerwacji)
    public partial class ustawieniaWww : Form
    {
        string polacz = Properties.Settings.Default.connectString;

        public ustawieniaWww()
        {
            InitializeComponent();
        }

        private void ustawieniaWww_Load(object sender, EventArgs e)
        {
            textPanelId.Text = Properties.Settings.Default.wwwPanelId;
            // The label only displays the NIP setting as the fallback when no identifier is given;
            // this form never writes that setting.
            laNip.Text = "NIP (gdy brak identyfikatora): " + Properties.Settings.Default.SubiektNIP;
            chAutomat.Checked = Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat;
            chSms.Checked = Properties.Settings.Default.wypozyczalniaSynchronizacjaSMS;
            chMail0.Checked = Properties.Settings.Default.wypozyczalniaSynchronizacjaMail0;
            chMail1.Checked = Properties.Settings.Default.wypozyczalniaSynchronizacjaMail1;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // The database write comes first. On any error the method returns before touching the
            // local settings, so the dialog stays open and the local values are unchanged.
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Only the row with this fixed us_id is changed. If that row is missing, the
                // update affects no rows and raises no error, and the local settings are still
                // saved.
                SqlCommand cmd = new SqlCommand("update zenvodor_wyp_ustawienia set us_wartosc1=@panelId where us_id=8915", con);
                cmd.Parameters.AddWithValue("@panelId", textPanelId.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd zapisu ustawień: " + ex.Message);
                return;
            }
            // The identifier is trimmed the same way as for the database, so both places hold the
            // same text.
            Properties.Settings.Default.wwwPanelId = textPanelId.Text.Trim();
            Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat = chAutomat.Checked;
            Properties.Settings.Default.wypozyczalniaSynchronizacjaSMS = chSms.Checked;
            Properties.Settings.Default.wypozyczalniaSynchronizacjaMail0 = chMail0.Checked;
            Properties.Settings.Default.wypozyczalniaSynchronizacjaMail1 = chMail1.Checked;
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
