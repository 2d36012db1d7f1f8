using System;
using System.Windows.Forms;

namespace Program
{
    public partial class rezerwacjaPowiel : Form
    {
        public rezerwacjaPowiel()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
