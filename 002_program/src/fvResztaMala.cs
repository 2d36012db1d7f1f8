/*
 * A change dialog: editing the paid amount updates the change label, which turns red when the
 * payment falls short of the amount due.
 */
using System;
using System.Windows.Forms;

namespace Program
{
    public partial class fvResztaMala : Form
    {
        public fvResztaMala()
        {
            InitializeComponent();
        }

        private void nrIlosc_ValueChanged(object sender, EventArgs e)
        {
            // For example, due 45.50 and paid 50 shows 4.50, while paid 40 shows -5.50 in red.
            laReszta.Text = (nrIlosc.Value - nrGotowka.Value).ToString("n2");
            laReszta.ForeColor = nrIlosc.Value < nrGotowka.Value ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }
    }
}
