/*
 * Handles form events that keep a status combo box and five per-row checkboxes consistent, and
 * also copies a shelf value to every row, closes the form and saves a date setting. The shared
 * wczytuje flag marks when statusWeryfikacja sets the status itself, so
 * cbOpoStatus_SelectedIndexChanged skips its reaction. The status handler then cannot re-check
 * boxes in response to a change the code made.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml.XPath;

namespace Program
{
    public partial class oponyZlecenieAdd : Form
    {
        private void pcPolka0NaWszystkie_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not overwrite the five row
            // fields.
            DialogResult r = MessageBox.Show("Zmienić lokalizację na wszystkich pozycjach?", "Zmiana lokalizacji pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                polka1.Text = Polka0.Text;
                polka2.Text = Polka0.Text;
                polka3.Text = Polka0.Text;
                polka4.Text = Polka0.Text;
                polka5.Text = Polka0.Text;
            }
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Save persists the date right away, not only the in-memory setting.
            Properties.Settings.Default["oponyDataDo"] = this.dtKalDo.Value;
            Properties.Settings.Default.Save();
        }

        private void cbOpoStatus_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Derives the status from the checkboxes of rows whose quantity is above zero. Rows 1 and
        /// 3 filled, one checked and one not, give "TrueFalse" and value 2. All checked gives 3,
        /// and none checked gives 1. If no row has a quantity, the string stays empty and the
        /// status is left unchanged.
        /// </summary>
        private void statusWeryfikacja()
        {
            // Raised so the SelectedValue assignments below do not trigger the handler's
            // auto-checking.
            wczytuje = true;
            string ciag = "";
            if (nrIlosc1.Value > 0)
            {
                ciag = ciag + chZwrrot1.Checked;
            };
            if (nrIlosc2.Value > 0)
            {
                ciag = ciag + chZwrrot2.Checked;
            };
            if (nrIlosc3.Value > 0)
            {
                ciag = ciag + chZwrrot3.Checked;
            };
            if (nrIlosc4.Value > 0)
            {
                ciag = ciag + chZwrrot4.Checked;
            };
            if (nrIlosc5.Value > 0)
            {
                ciag = ciag + chZwrrot5.Checked;
            };
            if (ciag.Contains("True") && ciag.Contains("False"))
            {
                cbOpoStatus.SelectedValue = 2;

            }
            else if (ciag.Contains("True") && !ciag.Contains("False"))
            {
                cbOpoStatus.SelectedValue = 3;

            }
            else if (!ciag.Contains("True") && ciag.Contains("False"))
            {
                cbOpoStatus.SelectedValue = 1;

            }
            wczytuje = false;
        }

        private void chZwrrot1_MouseClick(object sender, MouseEventArgs e)
        {
            statusWeryfikacja();
        }

        private void cbOpoStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!wczytuje)
            {
                // Choosing 3 checks the box on every row with a quantity. Other values leave the
                // boxes as they are, and zero-quantity rows are never touched.
                if (cbOpoStatus.SelectedValue.ToString() == "3")
                {
                    if (nrIlosc1.Value > 0)
                    {
                        chZwrrot1.Checked = true;
                    };
                    if (nrIlosc2.Value > 0)
                    {
                        chZwrrot2.Checked = true;
                    };
                    if (nrIlosc3.Value > 0)
                    {
                        chZwrrot3.Checked = true;
                    };
                    if (nrIlosc4.Value > 0)
                    {
                        chZwrrot4.Checked = true;
                    };
                    if (nrIlosc5.Value > 0)
                    {
                        chZwrrot5.Checked = true;
                    };
                }
            }
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not on
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
