/*
 * Closes with OK only when the typed current password equals the stored setting and the two
 * new-password boxes match; any other outcome leaves the form open after a warning.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    // zmiana hasła zalogowanego użytkownika: nowe hasło w textBox2 zapisuje wywołujący
    public partial class ustawieniaHaslo : Form
    {
        public ustawieniaHaslo()
        {
            InitializeComponent();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive string comparison. Two empty new-password boxes
            // also pass the match check.
            if (textBox1.Text != Properties.Settings.Default.programUzytkownikHaslo)
            {
                MessageBox.Show("Błędne obecne hasło", "Zmiana hasła", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (textBox2.Text != textBox3.Text)
            {
                MessageBox.Show("Nowe hasło i jego powtórzenie różnią się", "Zmiana hasła", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return Cancel to the caller.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
