/*
 * Edits nine per-program hide flags kept in the application settings. On load each checkbox takes
 * its flag's current value, and Zapisz writes every checkbox back to its own flag and then
 * persists the settings.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class ustawieniaWersje : Form
    {
        public ustawieniaWersje()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values are copied in only once, at load. A change to these settings made elsewhere while
        /// the dialog is open does not show up in the checkboxes.
        /// </summary>
        private void ustawieniaWersje_Load(object sender, EventArgs e)
        {
            chSprzedaz.Checked = Properties.Settings.Default.programUkryjSprzedaz;
            chSerwisGT.Checked = Properties.Settings.Default.programUkryjSerwisGT;
            chWypozyczalnia.Checked = Properties.Settings.Default.programUkryjWypozyczalnia;
            chOptyk.Checked = Properties.Settings.Default.programUkryjOptyk;
            chTimeZENVODOR.Checked = Properties.Settings.Default.programUkryjTimeZENVODOR;
            chRestoZENVODOR.Checked = Properties.Settings.Default.programUkryjRestoZENVODOR;
            chProdukcja.Checked = Properties.Settings.Default.programUkryjProdukcja;
            chMenadzer.Checked = Properties.Settings.Default.programUkryjMenadzer;
            chUstawienia.Checked = Properties.Settings.Default.programUkryjUstawienia;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.programUkryjSprzedaz = chSprzedaz.Checked;
            Properties.Settings.Default.programUkryjSerwisGT = chSerwisGT.Checked;
            Properties.Settings.Default.programUkryjWypozyczalnia = chWypozyczalnia.Checked;
            Properties.Settings.Default.programUkryjOptyk = chOptyk.Checked;
            Properties.Settings.Default.programUkryjTimeZENVODOR = chTimeZENVODOR.Checked;
            Properties.Settings.Default.programUkryjRestoZENVODOR = chRestoZENVODOR.Checked;
            Properties.Settings.Default.programUkryjProdukcja = chProdukcja.Checked;
            Properties.Settings.Default.programUkryjMenadzer = chMenadzer.Checked;
            Properties.Settings.Default.programUkryjUstawienia = chUstawienia.Checked;
            // Save persists the new values. Without it they would exist only in memory for the
            // current run.
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closing here skips every assignment, so the settings stay untouched and the caller
        /// receives Cancel instead of OK.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
