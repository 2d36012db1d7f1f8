/*
 * Edits one table's name, seat count, position, size, colour and hidden flag in a modal dialog
 * whose input controls are public fields. Saving succeeds only with a non-blank name.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class RestoStolikEdit : Form
    {
        public RestoStolikEdit()
        {
            InitializeComponent();
        }

        private void panelKolor_Click(object sender, EventArgs e)
        {
            ColorDialog kolor = new ColorDialog();
            // Opens the colour picker on the panel's current colour; the panel keeps it unless OK
            // is chosen.
            kolor.Color = panelKolor.BackColor;
            if (kolor.ShowDialog() == DialogResult.OK)
            {
                panelKolor.BackColor = kolor.Color;
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Trimming makes a name of only spaces count as empty, so the dialog stays open with
            // no result set.
            if (textNazwa.Text.Trim() == "")
            {
                MessageBox.Show("Podaj nazwę stolika");
                return;
            }
            // ShowDialog returns OK only through this path; Anuluj's plain Close yields Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
