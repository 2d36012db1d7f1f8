using System;
using System.Windows.Forms;

namespace Program
{
    public partial class pojazdyAddCeny : Form
    {
        public bool odczyt = true;

        public pojazdyAddCeny()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text != "Doba" && comboBox1.Text != "Godz.")
            {
                MessageBox.Show("Wybierz typ: Doba lub Godz.");
                return;
            }
            if (numericUpDown1.Value < 1)
            {
                MessageBox.Show("Podaj ilość większą od zera.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
