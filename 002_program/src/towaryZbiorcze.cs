/*
 * Dialog that returns DialogResult.OK only through the Zmień button, leaving the choice readable
 * in the public cbZbiorcze combo box.
 */
using System;
using System.Windows.Forms;


namespace Program
{
    public partial class towaryZbiorcze : Form
    {
        public towaryZbiorcze()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // For a modal dialog, closing without setting DialogResult yields Cancel.
            Close();
        }
    }
}
