/*
 * Dialog for writing one dated note: the caller reads the public date picker and text box after it
 * closes with OK, which happens only when the note text is not blank.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class ZlecenieHistoria : Form
    {
        public ZlecenieHistoria()
        {
            InitializeComponent();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Text made only of spaces or line breaks counts as empty and keeps the dialog open.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("Wpisz treść notatki");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
