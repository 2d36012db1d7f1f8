using System;
using System.Windows.Forms;

namespace Program
{
    // ustawienia panelu powiadomień: co ile sekund odświeżać (0 = wyłączone) i dymki na pulpicie
    public partial class UstawieniaAutomatycznePowiadomienia : Form
    {
        public UstawieniaAutomatycznePowiadomienia()
        {
            InitializeComponent();
        }

        private void UstawieniaAutomatycznePowiadomienia_Load(object sender, EventArgs e)
        {
            nrOdswiez.Value = Math.Min(nrOdswiez.Maximum, Math.Max(0, Properties.Settings.Default.PanelPowiadomieniaOdswiez));
            chDymki.Checked = Properties.Settings.Default.PanelPowiadomieniaDymki > 0;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.PanelPowiadomieniaOdswiez = Convert.ToInt32(nrOdswiez.Value);
            Properties.Settings.Default.PanelPowiadomieniaDymki = chDymki.Checked ? 1 : 0;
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
