/*
 * Event handlers for the pojazdyAdd form. They fill two document grids for a date range and keep
 * the gross and net monthly price boxes in step, using the shared odczyt flag to stop the two
 * handlers from triggering each other. They also manage a grid of custom fields whose value cells
 * can get a pop-up combo box, and open powiadomienieDodaj dialogs prefilled from the form's text
 * fields. Finally, they call AutoData and read its results back from files in the temp folder.
 */
using System;
using System.Data;

using System.Drawing;

using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class pojazdyAdd : Form
    {
        /// <summary>
        /// Fills both grids with the same range taken from dtSprzOd and dtSprzDo, and the same
        /// TabelaSprzedazFull method. Only the quoted code list differs: the first set goes to
        /// dgvSprzedazFull, the second to dgvZakupFull.
        /// </summary>
        private void laSprzWylicz_Click(object sender, EventArgs e)
        {
            // Gives focus to the clicked label, taking it away from whichever editor held it
            // before the tables are built.
            laSprzWylicz.Select();
            // Dates are passed as eight digits, year then month then day, so text order matches
            // date order.
            this.TabelaSprzedazFull(this.dgvSprzedazFull, this.dtSprzOd.Value.ToString("yyyyMMdd"),
                this.dtSprzDo.Value.ToString("yyyyMMdd"), "'FV','PA','SI','PW','FVkr','PAkr','SIkr'");
            this.TabelaSprzedazFull(this.dgvZakupFull, this.dtSprzOd.Value.ToString("yyyyMMdd"),
                this.dtSprzDo.Value.ToString("yyyyMMdd"), "'FZ','FZk','FZkr','FZkkr','RW'");
        }

        /// <summary>
        /// Opens the edit view for the clicked row through edycjeKartotek, passing the grid itself
        /// and false.
        /// </summary>
        private void dgvSprzedazFull_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            new edycjeKartotek().edycjaZ_Grida(dgvSprzedazFull, false);
        }

        /// <summary>
        /// Same as the sales grid handler, but for the purchase grid.
        /// </summary>
        private void dgvZakupFull_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            new edycjeKartotek().edycjaZ_Grida(dgvZakupFull, false);
        }

        /// <summary>
        /// Having any handler attached stops DataGridView from showing its default error dialog for
        /// bad cell data in dgvFoto.
        /// </summary>
        private void dgvFoto_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Derives net from gross as gross / mnoznik; with mnoznik 1.23, a gross of 123 gives a net
        /// of 100.
        /// </summary>
        private void nrCenaBruttoMiesiac_ValueChanged(object sender, EventArgs e)
        {
            // While odczyt is set, another handler is already writing, so this change is not
            // propagated again.
            if (this.odczyt) return;
            try
            {
                // Set before the assignment, so the net box's ValueChanged handler returns at once
                // instead of recomputing gross.
                this.odczyt = true;
                this.nrCenaNettoMiesiac.Value = this.nrCenaBruttoMiesiac.Value/this.mnoznik;
                this.odczyt = false;
            }
            catch
            {
                // Cleared on failure too, such as a result outside the NumericUpDown range or a
                // zero mnoznik; otherwise every later edit would be ignored.
                this.odczyt = false;
                MessageBox.Show("Wartość daty musi być dodatnia");
            }
        }

        /// <summary>
        /// Inverse of the gross handler: net × mnoznik, so 100 × 1.23 gives 123, with the same
        /// odczyt guard and error path.
        /// </summary>
        private void nrCenaNettoMiesiac_ValueChanged(object sender, EventArgs e)
        {
            if (this.odczyt) return;
            try
            {
                this.odczyt = true;
                this.nrCenaBruttoMiesiac.Value = this.nrCenaNettoMiesiac.Value*this.mnoznik;
                this.odczyt = false;
            }
            catch
            {
                this.odczyt = false;
                MessageBox.Show("Wartość daty musi być dodatnia");
            }
        }

        /// <summary>
        /// Sets the warranty end to two years after purchase, minus one day. A purchase on the 10th
        /// of a month ends the warranty on the 9th of that month two years later. This is skipped
        /// while odczyt is set.
        /// </summary>
        private void dtNabycia_ValueChanged(object sender, EventArgs e)
        {
            if (this.odczyt) return;
            this.dtGwarancja.Value = this.dtNabycia.Value.AddYears(2).AddDays(-1);

            // A five-second info tooltip appears at the right edge of dtGwarancja to show that the
            // date was changed.
            new ToolTip() {ToolTipTitle = "Info", ToolTipIcon = ToolTipIcon.Info}.Show("Zaktualizowano datę gwarancji",
                this.dtGwarancja, this.dtGwarancja.Width, 0 , 5000);
        }


        /// <summary>
        /// Rebinds dgvPolaWlasne to a fresh view of polaWlasneDT. When the box is unchecked, only
        /// rows whose st is 1 are shown; when checked, all rows are shown.
        /// </summary>
        private void chPolaWlasneAll_CheckedChanged(object sender, EventArgs e)
        {
            DataView dv;
            if (!this.chPolaWlasneAll.Checked)
            {
                dv = new DataView(this.polaWlasneDT);
                String rowToFilter = "st=1 ";
                dv.RowFilter = rowToFilter;
                this.dgvPolaWlasne.DataSource = dv;
            }
            else
            {
                dv = new DataView(this.polaWlasneDT);
                this.dgvPolaWlasne.DataSource = dv;
            }
        }

        /// <summary>
        /// Copies a non-empty pick into the current cell and sets the row's ST to 1, so the row
        /// passes the st=1 filter. The combo box is hidden whether or not anything was picked.
        /// </summary>
        private void cbPolaWlasne_DropDownClosed(object sender, EventArgs e)
        {
            if (cbPolaWlasne.Text != "")
            {
                dgvPolaWlasne.CurrentCell.Value = cbPolaWlasne.Text;
                dgvPolaWlasne.CurrentRow.Cells["ST"].Value = 1;
            }
            cbPolaWlasne.Visible = false;
        }

        private void cbPolaWlasne_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a pick list for a click in the Wartość column. The click must be on a data row,
        /// since RowIndex is -1 for the header, and the combo box must not already be showing.
        /// </summary>
        private void dgvPolaWlasne_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dgvPolaWlasne.Columns["Wartość"].Index && !cbPolaWlasne.Visible && e.RowIndex > -1)
                {
                    DataView dv = new DataView(this.polaWlasneWybor);
                    // The options are the rows of polaWlasneWybor whose pws_id matches the clicked
                    // row's pws_id.
                    String rowToFilter = "pws_id=" + dgvPolaWlasne.CurrentRow.Cells["pws_id"].Value.ToString();
                    dv.RowFilter = rowToFilter;

                    DataTable dt = new DataTable();

                    dt = dv.ToTable();

                    // Bindings are cleared before Items.Clear, because Items cannot be changed
                    // while a DataSource is set.
                    cbPolaWlasne.ValueMember = null;
                    cbPolaWlasne.DisplayMember = null;
                    cbPolaWlasne.DataSource = null;

                    cbPolaWlasne.ValueMember = "id";
                    cbPolaWlasne.DisplayMember = "nazwa";
                    cbPolaWlasne.Items.Clear();

                    // The list is not shown when there are no options or the row's K cell reads
                    // "False"; the cell then stays a plain grid cell.
                    if (dt.Rows.Count == 0 || dgvPolaWlasne.CurrentRow.Cells["K"].Value.ToString() == "False")
                    {
                        return;
                    }

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each item is the first column's value of a matching row.
                        cbPolaWlasne.Items.Add(dt.Rows[i][0]);
                    }

                    Controls.Add(cbPolaWlasne);
                    cbPolaWlasne.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
                    cbPolaWlasne.DropDownWidth = 200;

                    cbPolaWlasne.BringToFront();
                    cbPolaWlasne.Visible = false;
                    // Places the box near the mouse by turning screen coordinates into coordinates
                    // relative to the form's Location.
                    cbPolaWlasne.Location = new Point(Control.MousePosition.X - Location.X,
                        Control.MousePosition.Y - Location.Y - 40);

                    cbPolaWlasne.DropDownStyle = ComboBoxStyle.DropDownList;

                    // The box is made visible only long enough to open its list, then hidden
                    // again.
                    cbPolaWlasne.Visible = true;
                    cbPolaWlasne.DroppedDown = true;

                    cbPolaWlasne.Visible = false;
                }
                else
                {
                    // Any other click closes an open list and hides the box.
                    cbPolaWlasne.Visible = false;
                    cbPolaWlasne.DroppedDown = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A non-empty Wartość after a typed edit also marks the row with ST 1, as a combo pick
        /// does.
        /// </summary>
        private void dgvPolaWlasne_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvPolaWlasne.CurrentRow.Cells["Wartość"].Value.ToString() != "")
            {
                dgvPolaWlasne.CurrentRow.Cells["ST"].Value = 1;
            }
        }

        /// <summary>
        /// Hands off to uzupelnij with false.
        /// </summary>
        private void pcUzupelnijModel_Click(object sender, EventArgs e)
        {
            uzupelnij(false);
        }

        /// <summary>
        /// The dialog opens on the panel's current color. Only OK copies the new color to both
        /// panelKolor and label29; Cancel leaves both unchanged.
        /// </summary>
        private void panelKolor_MouseClick(object sender, MouseEventArgs e)
        {
            ColorDialog kol = new ColorDialog();
            kol.FullOpen = true;
            kol.Color = this.panelKolor.BackColor;

            if (kol.ShowDialog() == DialogResult.OK)
            {
                this.panelKolor.BackColor = kol.Color;
                this.label29.BackColor = kol.Color;
            }
        }

        /// <summary>
        /// Opens a notification dialog for the date in dtUbezpieczenie. It is refused while
        /// dodawanie is set, since the notification is keyed by id_pojazdu.
        /// </summary>
        private void pcPowiadomieniaOc_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                // The send time is the picker's text plus " 08:00". The message holds the
                // registration, make, model and VIN on one line, then the date and label13's
                // caption without its colon. The type is the configured program purpose plus "
                // D1".
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    dtSend = {Text = this.dtUbezpieczenie.Text + " 08:00"},
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n" + this.dtUbezpieczenie.Text + " " + this.label13.Text.Replace(":", "") + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " D1",
                    idDokumentu = this.id_pojazdu
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for dtUbezpieczenieAc and label44, with type suffix " D2".
        /// </summary>
        private void pcPowiadomieniaAc_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    dtSend = {Text = this.dtUbezpieczenieAc.Text + " 08:00"},
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n" + this.dtUbezpieczenieAc.Text + " " + this.label44.Text.Replace(":", "") + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " D2",
                    idDokumentu = this.id_pojazdu
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for dtPrzegladTechniczny and label8, with type suffix " D3".
        /// </summary>
        private void pcPowiadomieniaPot_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    dtSend = {Text = this.dtPrzegladTechniczny.Text + " 08:00"},
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n" + this.dtPrzegladTechniczny.Text + " " +
                            this.label8.Text.Replace(":", "") + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " D3",
                    idDokumentu = this.id_pojazdu
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for dtPrzegladOkresowy and label9, with type suffix " D4".
        /// </summary>
        private void pcPowiadomieniaPod_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    dtSend = {Text = this.dtPrzegladOkresowy.Text + " 08:00"},
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n" + this.dtPrzegladOkresowy.Text + " " +
                            this.label9.Text.Replace(":", "") + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " D4",
                    idDokumentu = this.id_pojazdu
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for dtGwarancja and label25, with type suffix " D5".
        /// </summary>
        private void pcPowiadomieniaGw_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    dtSend = {Text = this.dtGwarancja.Text + " 08:00"},
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n" + this.dtGwarancja.Text + " " +
                            this.label25.Text.Replace(":", "") + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " D5",
                    idDokumentu = this.id_pojazdu
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A general notification. It sets no send time, its message holds only the identification
        /// line, and it uses suffix " NP" with idDokumentu "-1". The dodawanie check still applies.
        /// </summary>
        private void pcPowiadomieniaNp_Click(object sender, EventArgs e)
        {
            if (this.dodawanie)
            {
                MessageBox.Show("Dodawanie do powiadomień możliwe po zapisie zlecenia");
                return;
            }
            try
            {
                powiadomienieDodaj pow = new powiadomienieDodaj()
                {
                    textWiadomosc =
                    {
                        Text =
                            this.textRej.Text + " " + this.textMarka.Text + " " + this.textModel.Text + " " +
                            this.textNrVin.Text + "\r\n"
                    },
                    typDokumentu = global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie + " NP",
                    idDokumentu = "-1"
                };
                pow.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs AutoData in one of three modes. Mode "2" is a real click with a MID longer than 3
        /// characters. Mode "3" is a call with null event args, which is how liMidZmien calls it.
        /// Mode "1" is any other click.
        /// </summary>
        private void btAutodata_Click(object sender, EventArgs e)
        {
            if (global::Program.Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }

            // Both sides are yyyyMMdd numbers, so comparing them as integers compares the dates;
            // an expiry earlier than today blocks the call.
            if (global::Program.Properties.Settings.Default.programAbonamentData <
                Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show(
                    "Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
                return;
            }

            if (this.textMid.Text.Length > 3 && e != null)
            {
                try
                {
                    AutoData o = new AutoData();
                    // Only this mode skips reading the temp files back, so the form fields stay as
                    // they are.
                    o.otworzAutodata("2", "", this.textMid.Text);
                }
                catch
                {
                }
            }
            else
            {
                if (e == null)
                {
                    try
                    {
                        AutoData o = new AutoData();
                        o.otworzAutodata("3", "", this.textMid.Text);
                    }
                    catch
                    {
                    }
                }
                else

                {
                    try
                    {
                        AutoData o = new AutoData();
                        o.otworzAutodata("1", "", "");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // A missing or unreadable auto.aad leaves textMid unchanged; the catch
                    // swallows the error.
                    string mid = System.IO.File.ReadAllText(System.IO.Path.GetTempPath() + "auto.aad");
                    this.textMid.Text = mid;
                }
                catch
                {
                }

                try
                {
                    bool zmiana = true;
                    // The lines of auto_dane.aad are read in order: make, model, capacity,
                    // horsepower, kilowatts, capacity unit, engine code and fuel.
                    string[] dane = System.IO.File.ReadAllLines(System.IO.Path.GetTempPath() + "auto_dane.aad");
                    // The user is asked only if make or model already holds text; the default
                    // button is No.
                    if ((this.textMarka.Text + this.textModel.Text).Length > 0)
                    {
                        if (MessageBox.Show("Czy zmienić dane pojazdu na dane z AutoDaty?", "Zmiana danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            zmiana = true;
                        }
                        else
                        {
                            zmiana = false;
                        }
                    }

                    if (zmiana)
                    {
                        // Fields are written one by one, so a short file stops part way. With five
                        // lines, make and model change, then reading dane[5] throws and the rest
                        // stay as they were.
                        this.textMarka.Text = dane[0];
                        this.textModel.Text = dane[1];
                        this.textPojemnosc.Text = dane[2] + " " + dane[5];
                        this.textMoc.Text = dane[3] + "KM / " + dane[4] + "KW - kod silnika: " + dane[6];
                        this.cbPaliwo.Text = dane[7];
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same more-than-3-characters rule as btAutodata_Click, so the tooltip and link
        /// text show a MID exactly when a click would use mode "2".
        /// </summary>
        private void textMid_TextChanged(object sender, EventArgs e)
        {
            if (textMid.Text.Length > 3)
            {
                toolTip1.SetToolTip(btAutodata, "MID AutoData: " + textMid.Text);
                liMidZmien.Text = "Zmień MID AutoData (" + textMid.Text + ")";
            }
            else
            {
                toolTip1.SetToolTip(btAutodata, "Wczytaj dane pojazdu z AutoData");
                liMidZmien.Text = "Zmień MID AutoData";
            }
        }

        private void liMidZmien_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Null event args select mode "3", which passes the current MID and then reads the
            // files back.
            btAutodata_Click(null, null);
        }

        /// <summary>
        /// Disposes the designer's components container, if one exists, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
