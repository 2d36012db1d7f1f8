using System;
using System.Windows.Forms;

namespace Program
{
    // pierwsze uruchomienie: wybór bazy danych; OK = serwer lokalny, Yes = baza demonstracyjna on-line, Cancel = ustawienia ręczne
    public partial class UstawieniaDanePodstawowe : Form
    {
        public UstawieniaDanePodstawowe()
        {
            InitializeComponent();
        }

        private void btLokalny_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btDemo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btRecznie_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
