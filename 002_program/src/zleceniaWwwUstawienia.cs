/*
 * Mirrors three boolean user settings, the ways web-site requests are confirmed, in three check
 * boxes. Load copies the stored values in; Zapisz writes them back, persists them with Save and
 * closes with OK, while Anuluj or Escape closes without saving, so unticked or ticked changes are
 * then lost.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class zleceniaWwwUstawienia : Form
    {
        public zleceniaWwwUstawienia()
        {
            InitializeComponent();
        }

        private void zleceniaWwwUstawienia_Load(object sender, EventArgs e)
        {
            chPoEmail.Checked = Properties.Settings.Default.zleceniaWwwUstawieniaPoEmail;
            chPoEmailNewsnex.Checked = Properties.Settings.Default.zleceniaWwwUstawieniaPoEmailNewsnex;
            chPoSms.Checked = Properties.Settings.Default.zleceniaWwwUstawieniaPoSms;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.zleceniaWwwUstawieniaPoEmail = chPoEmail.Checked;
            Properties.Settings.Default.zleceniaWwwUstawieniaPoEmailNewsnex = chPoEmailNewsnex.Checked;
            Properties.Settings.Default.zleceniaWwwUstawieniaPoSms = chPoSms.Checked;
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
