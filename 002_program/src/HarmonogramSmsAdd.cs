/*
 * Collects a send day, hour, phone and message, then opens the SMS window pre-filled with these
 * values and a send time built from the day and the hour. This dialog closes with OK only when
 * that SMS window also returned OK.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    //zaplanowanie przypomnienia SMS na wybrany dzień i godzinę (wysyłka przez okno SMS z datą wysłania)
    public partial class HarmonogramSmsAdd : Form
    {
        public string id = "";
        public string dokument = "";
        public string klient = "";
        public string pojazd = "";
        /// <summary>
        /// Copied into the hour spinner on Load, so a caller that changes it must stay within 0–23,
        /// the spinner's range, or setting Value throws.
        /// </summary>
        public int godz = 8;

        public HarmonogramSmsAdd()
        {
            InitializeComponent();
        }

        private void HarmonogramSmsAdd_Load(object sender, EventArgs e)
        {
            laOpis.Text = dokument + " " + id + "\r\n" + klient + "\r\n" + pojazd;
            nrGodz.Value = godz;
        }

        private void btZaplanuj_Click(object sender, EventArgs e)
        {
            SMSokno f = new SMSokno();
            f.textTelefon.Text = textTelefon.Text;
            f.textWiadomosc.Text = textWiadomosc.Text;
            // The send time is the picked day at 00:00 plus whole hours, e.g. hour 14 gives 14:00
            // on that day.
            f.dtSend.Value = dtData.Value.Date.AddHours((double)nrGodz.Value);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
