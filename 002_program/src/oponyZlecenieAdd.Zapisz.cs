/*
 * Edit form for a tyre-storage order: its handlers fill contact fields from earlier orders, open
 * helper dialogs (vehicle card, SMS, reminder schedule, history printout), and unlock tyre
 * position groups as quantities are entered. The main path is the save button, which checks the
 * inputs and then runs two commands in one transaction on a connection built from polacz. The
 * first command deletes the order's old tyre rows and inserts five new ones. The second writes the
 * header row, from the add or the edit template depending on dodawanie. Both commands are built
 * the same way: SQL templates held in hidden text controls get their angle-bracket placeholders
 * swapped for parameter names through parametr.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class oponyZlecenieAdd : Form
    {
        /// <summary>
        /// Fills textEmail with the address from the client's most recent earlier order for this
        /// vehicle. Both the vehicle and the client must be picked first; an empty or "0" id only
        /// shows a tooltip by the matching button and queries nothing.
        /// </summary>
        void przepiszEmailOstatnieZlecenie()
        {
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, this.btPojazd, btPojazd.Width, 0, 5000);
            }
            else if (textKhId.Text == "" || textKhId.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz klienta", this.btOdbiorca, btOdbiorca.Width, 0, 5000);
            }
            else
            {
                // The connection is opened and closed by hand around the single Fill, so it stays
                // open only for the query.
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();

                // Rows with an empty zl_email are excluded, and zl_nr descending puts the newest
                // order first, so row 0 is the latest order for this client and vehicle that has
                // an address. Both ids are passed as the raw text of their boxes.
                string zap = "select zl_email, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_pojid=@pojid and zl_email<>'' order by zl_nr desc";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(zap, conn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                conn.Close();
                // No matching row means no earlier order with an email, so the box is left
                // untouched and a tooltip on it says so.
                if (dataTable.Rows.Count == 0)
                {
                    toolTip1.ToolTipTitle = "Uwaga";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("To jest pierwsza wizyta", textEmail, textEmail.Width, 0, 5000);
                }
                else
                {
                    textEmail.Text = dataTable.Rows[0]["zl_email"].ToString();
                }
            }
        }

        /// <summary>
        /// Stores the four automation and copy-from-last checkboxes in user settings on every
        /// close, whichever way the form is closed, so they come back the next time it opens.
        /// </summary>
        private void KalendarzSerwisAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatPojazd = chAutomatPojazd.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatOdbiorca = chAutomatOdbiorca.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszNrZostatniego = chPrzepiszNrZostatniejSerwis.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszEmailZostatniego = chPrzepiszEmailZostatniejSerwis.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Plain close with no confirmation, unlike Escape, which asks first. DialogResult is left
        /// as it is, so a caller waiting for OK sees no save.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the vehicle card in edit mode for the chosen vehicle. When that dialog returns OK,
        /// its registration, make, model, engine, year, fuel, VIN, power and four user fields are
        /// copied back into this form's vehicle labels.
        /// </summary>
        private void btPojazdKarta_Click(object sender, EventArgs e)
        {
            // Without a vehicle id there is nothing to open, so an error tooltip points at the
            // vehicle button and the method returns early.
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Wybierz " + btPojazd.Text, this.btPojazd, btPojazd.Width, 0, 5000);
                return;
            }
            try
            {
                pojazdyAdd frm = new pojazdyAdd();
                frm.dodawanie = false;
                frm.id_pojazdu = textPojID.Text;
                frm.ShowDialog();
                // Fields are copied only on OK; a cancelled card leaves this form's vehicle data
                // as it was before the dialog.
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.textPojNrRej.Text = frm.textRej.Text;
                    this.textPojMarka.Text = frm.textMarka.Text;
                    this.textPojModel.Text = frm.textModel.Text;
                    this.textPojPojemnosc.Text = frm.textPojemnosc.Text;
                    this.textPojRokprod.Text = frm.textRokprod.Text;
                    this.textPojPaliwo.Text = frm.cbPaliwo.Text;
                    this.textPojVin.Text = frm.textNrVin.Text;
                    this.textPojW1.Text = frm.textPw1.Text;
                    this.textPojW2.Text = frm.textPw2.Text;
                    this.textPojW3.Text = frm.textPw3.Text;
                    this.textPojW4.Text = frm.textPw4.Text;
                    this.textMoc.Text = frm.textMoc.Text;
                }
            }
            catch { }
        }
        /// <summary>
        /// Starts a mail message to the address in textEmail by handing a mailto URI to the shell.
        /// </summary>
        private void pcEmail_Click(object sender, EventArgs e)
        {
            string mailAdress = "";
            string tenis = "";
            try
            {
                mailAdress = textEmail.Text;
            }
            catch { }
            // The subject comes from tenis, which stays empty here, so with an address of a@b the
            // URI is mailto:a@b?subject= and the message opens with a blank subject.
            System.Diagnostics.Process.Start("mailto:" + mailAdress + "?subject=" + tenis);
        }
        /// <summary>
        /// Copies the phone number from the client's card into the order's own phone field.
        /// </summary>
        private void pcTelKartoteka_Click(object sender, EventArgs e)
        {
            textZlTelefon.Text = textTelefon.Text;
        }
        /// <summary>
        /// Delegates to przepiszTelOstatnieZlecenie, the phone counterpart of the email lookup.
        /// </summary>
        private void pcTelPoprzedniaWizyta_Click(object sender, EventArgs e)
        {
            przepiszTelOstatnieZlecenie();
        }

        /// <summary>
        /// Opens the SMS dialog aimed at the order's own phone number, with ukryty set on the
        /// dialog before it is shown.
        /// </summary>
        private void pcSMSszybki_Click(object sender, EventArgs e)
        {
            SMSokno frm = new SMSokno();
            frm.ukryty = true;
            // The dialog gets an order id only when this order already has one; for a new order
            // ("" or "0") zlecenieId is left at the dialog's own default.
            if (textZlId.Text == "0" || textZlId.Text == "") { }
            else
            {
                frm.zlecenieId = textZlId.Text;
            }
            frm.textTelefon.Text = textZlTelefon.Text;
            // The body starts with an empty line followed by the user's name from cbUzytkownik.
            // Select(0, 0) puts the caret on that empty first line, so typing starts above the
            // signature.
            frm.textWiadomosc.Text = "\r\n" + cbUzytkownik.Text;
            frm.textWiadomosc.Select(0, 0);
            frm.textWiadomosc.Select();
            frm.ShowDialog();
            // The confirmation tooltip appears only when the dialog closes with OK.
            if (frm.DialogResult == DialogResult.OK)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", this.pcSMSszybki, pcSMSszybki.Width, 0, 5000);
            }
        }
        /// <summary>
        /// Same flow as the quick SMS above, but it sends to the phone stored on the client's card
        /// (textTelefon) instead of the order's phone.
        /// </summary>
        private void pcSMSszybkiKh_Click(object sender, EventArgs e)
        {
            SMSokno frm = new SMSokno();
            frm.ukryty = true;
            if (textZlId.Text == "0" || textZlId.Text == "") { }
            else
            {
                frm.zlecenieId = textZlId.Text;
            }
            frm.textTelefon.Text = textTelefon.Text;
            frm.textWiadomosc.Text = "\r\n" + cbUzytkownik.Text;
            frm.textWiadomosc.Select(0, 0);
            frm.textWiadomosc.Select();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", this.pcSMSszybki, pcSMSszybki.Width, 0, 5000);
            }
        }
        /// <summary>
        /// Same copy as pcTelKartoteka_Click: the client-card phone goes into the order's phone
        /// field.
        /// </summary>
        private void pcTelKartotekaKh_Click(object sender, EventArgs e)
        {
            textZlTelefon.Text = textTelefon.Text;
        }
        /// <summary>
        /// Button wrapper around the email lookup; the checks for a picked vehicle and client
        /// happen inside it.
        /// </summary>
        private void pcEmailPoprzedniaWizyta_Click(object sender, EventArgs e)
        {
            przepiszEmailOstatnieZlecenie();
        }

        /// <summary>
        /// Opens the print dialog in its repair-history mode for the chosen vehicle. rodzajWydruku
        /// selects the report and id passes the vehicle id as text.
        /// </summary>
        private void btHistoria_Click(object sender, EventArgs e)
        {
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, this.btPojazd, btPojazd.Width, 0, 5000);
            }
            else
            { //nie dodawac miejsca w nazwie
                try
                {
                    Drukuj serwDrukuj = new Drukuj();
                    serwDrukuj.rodzajWydruku = "Historia napraw";
                    serwDrukuj.id = this.textPojID.Text;
                    serwDrukuj.ShowDialog();
                }
                catch { }
            }
        }

        private void cbZlecenieWybierz_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void cbZlecenieWybierz_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the SMS reminder scheduler for this order. It needs a saved order and a plausible
        /// phone number, and fills the message from the template in textWiadomoscOponyAdd.
        /// </summary>
        private void btPowiadomienieSMS_Click(object sender, EventArgs e)
        {
            // zlo_Id of "0" marks an order that has not been saved yet, so there is no record for
            // a reminder to point at.
            if (zlo_Id == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Możliwość wygenerowania przypomnienia\r\nmożliwa po zapisie wizyty", btPowiadomienieSMS, btPowiadomienieSMS.Width, 0, 5000);
                return;
            }
            // Any trimmed phone shorter than 7 characters is rejected; for example "12 34 5" trims
            // to 7 characters and passes, while "12345" fails. The empty-string test is already
            // covered by the length test.
            if (textZlTelefon.Text.Trim() == "" || textZlTelefon.Text.Trim().Length < 7)
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wypełnij poprawnie nr telefonu do wizyty", textZlTelefon, textZlTelefon.Width, 0, 5000);
                return;
            }
            // The scheduler gets the order id, a fixed document kind, the client as symbol plus
            // name, the registration number, and the order's start date with hour 8 as the default
            // send time.
            HarmonogramSmsAdd frm = new HarmonogramSmsAdd();
            frm.id = zlo_Id;
            frm.dokument = "SerwisWizyta";
            frm.klient = lbSymbol.Text.Trim() + " " + lbNazwa.Text.Trim();
            frm.pojazd = textPojNrRej.Text.Trim();
            frm.dtData.Value = dtKalOd.Value;
            frm.godz = 8;
            frm.textTelefon.Text = textZlTelefon.Text;
            // Placeholders are swapped in order: {data} becomes the start date as the picker shows
            // it, and {zgloszenie} becomes the template's own text flattened to one line. That
            // inserted copy still holds its placeholders, so the later swaps fill its {marka},
            // {model} and {zalogowany}, while its {data} stays as written.
            frm.textWiadomosc.Text = textWiadomoscOponyAdd.Text.Replace("{data}", dtKalOd.Text)
                .Replace("{zgloszenie}", textWiadomoscOponyAdd.Text.ToString().Replace("\n", " "))
                .Replace("{marka}", textPojMarka.Text)
                .Replace("{model}", textPojModel.Text)
                .Replace("{zalogowany}", Properties.Settings.Default.programUzytkownikNazwiskoImie);
            frm.ShowDialog();
        }

        /// <summary>
        /// Saves the current reminder text as the user's default template in settings, so it is
        /// kept across sessions.
        /// </summary>
        private void lbZapiszSmsSzablon_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisWiadomoscSMS = textWiadomoscOponyAdd.Text;
            Properties.Settings.Default.Save();

        }
        /// <summary>
        /// Escape asks for confirmation and closes the form only on Yes; the dialog defaults to No,
        /// so pressing Enter on it keeps the form open.
        /// </summary>
        private void KalendarzSerwisAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // The comparison is on the key's string name, so only a bare Escape matches; with a
            // modifier held, KeyData prints as, for example, "Escape, Shift" and nothing happens.
            if (e.KeyData.ToString() == "Escape")
            {
                DialogResult pytanie = MessageBox.Show("Zaniechać zmian.", "Zamknij", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (pytanie == DialogResult.Yes)
                {
                    this.Close();
                }
                else if (pytanie == DialogResult.No)
                {
                }
            }
        }

        /// <summary>
        /// A positive quantity in position 1 reveals the group for position 2. Setting it back to 0
        /// does not hide the group again.
        /// </summary>
        private void nrIlosc1_ValueChanged(object sender, EventArgs e)
        {
            if (nrIlosc1.Value > 0)
            {
                gbPoz2.Visible = true;
            }
            // Runs on every change, even to zero, and resets position 1's location to the main
            // location in Polka0, overwriting anything typed into polka1.
            polka1.Text = Polka0.Text;
        }

        /// <summary>
        /// A positive quantity in position 2 reveals group 3 and enables position 2's fields, its
        /// copy button and its DOT, tread-depth and series boxes. Going back to 0 leaves them all
        /// enabled and visible.
        /// </summary>
        private void nrIlosc2_ValueChanged(object sender, EventArgs e)
        {
            if (nrIlosc2.Value > 0)
            {
                gbPoz3.Visible = true;
                wczytaj2.Visible = true;
                Rozmiar2.Enabled = true;
                Producent2.Enabled = true;
                Model2.Enabled = true;
                cbPrzeznaczenie2.Enabled = true;
                cbFelgi2.Enabled = true;
                Uwagi2.Enabled = true;
                polka2.Enabled = true;
                chZwrrot2.Enabled = true;
                //z tyla
                dot2.Visible = true;
                dot2.Enabled = true;
                biezGl2.Visible = true;
                biezGl2.Enabled = true;
                seria2.Visible = true;
                seria2.Enabled = true;
            }
        }

        /// <summary>
        /// Same unlocking step for position 3, which also reveals group 4; like the others it never
        /// locks anything again.
        /// </summary>
        private void nrIlosc3_ValueChanged(object sender, EventArgs e)
        {
            if (nrIlosc3.Value > 0)
            {
                gbPoz4.Visible = true;
                wczytaj3.Visible = true;
                Rozmiar3.Enabled = true;
                Producent3.Enabled = true;
                Model3.Enabled = true;
                cbPrzeznaczenie3.Enabled = true;
                cbFelgi3.Enabled = true;
                Uwagi3.Enabled = true;
                polka3.Enabled = true;
                chZwrrot3.Enabled = true;
                //z tyla
                dot3.Visible = true;
                dot3.Enabled = true;
                biezGl3.Visible = true;
                biezGl3.Enabled = true;
                seria3.Visible = true;
                seria3.Enabled = true;
            }
        }

        /// <summary>
        /// Same unlocking step for position 4, which also reveals group 5, the last group.
        /// </summary>
        private void nrIlosc4_ValueChanged(object sender, EventArgs e)
        {
            if (nrIlosc4.Value > 0)
            {
                gbPoz5.Visible = true;
                wczytaj4.Visible = true;
                Rozmiar4.Enabled = true;
                Producent4.Enabled = true;
                Model4.Enabled = true;
                cbPrzeznaczenie4.Enabled = true;
                cbFelgi4.Enabled = true;
                Uwagi4.Enabled = true;
                polka4.Enabled = true;
                chZwrrot4.Enabled = true;
                //z tyla
                dot4.Visible = true;
                dot4.Enabled = true;
                biezGl4.Visible = true;
                biezGl4.Enabled = true;
                seria4.Visible = true;
                seria4.Enabled = true;
            }
        }

        /// <summary>
        /// Position 5 is the last one, so a positive quantity only enables its own fields and there
        /// is no next group to reveal.
        /// </summary>
        private void nrIlosc5_ValueChanged(object sender, EventArgs e)
        {
            if (nrIlosc5.Value > 0)
            {
                wczytaj5.Visible = true;
                Rozmiar5.Enabled = true;
                Producent5.Enabled = true;
                Model5.Enabled = true;
                cbPrzeznaczenie5.Enabled = true;
                cbFelgi5.Enabled = true;
                Uwagi5.Enabled = true;
                polka5.Enabled = true;
                chZwrrot5.Enabled = true;
                //z tyla
                dot5.Visible = true;
                dot5.Enabled = true;
                biezGl5.Visible = true;
                biezGl5.Enabled = true;
                seria5.Visible = true;
                seria5.Enabled = true;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Save handler. It checks the inputs in a fixed order and stops at the first failure, then
        /// writes the tyre positions and the header in one transaction. On success it sets
        /// DialogResult to OK and closes, which the caller can test.
        /// </summary>
        private void btZapisz_Click_1(object sender, EventArgs e)
        {
            //walidacja    
            if (textPojID.Text.Trim() == "")
            {
                MessageBox.Show("Wybierz pojazd");
                return;
            }
            if (textKhId.Text.Trim() == "")
            {
                MessageBox.Show("Wybierz kontrahenta");
                return;
            }
            // The main location must be filled and must not still show the combo's placeholder
            // prompt; its value is written to the header and copied into position 1 by the
            // quantity handler.
            if (Polka0.Text.Trim() == "" || Polka0.Text.Trim() == "Wybierz lub wpisz")
            {
                MessageBox.Show("Wskaż lokalizację główną");
                return;
            }
            // The storage end date must fall on a later calendar day than the start date; only
            // dates are compared, so the same day with different times is still rejected.
            if (dtKalDo.Value.Date <= dtKalOd.Value.Date)
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz prawidłowy zakres dat przechowywania\r\nData Do misi być większa od daty Od", this.dtKalDo, dtKalDo.Width, 0, 8000);
                return;
            }
            // In the standard edition saving is refused outright, after the other checks have
            // passed.
            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }

            // The connection is opened outside the try; the finally below closes it whether the
            // save commits or fails.
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The new position ids start from a timestamp string of two-digit year, month, day,
            // hour, minute and second, followed by the minutes again: 14 digits that
            // Convert.ToInt64 can parse. Position i gets that number plus i, so the five rows of
            // one save get five consecutive ids.
            try
            {
                //dopisanie na start bierzącego rozmiaru/pola
                string dopiszPrimary = System.DateTime.Now.ToString("yyMMddHHmmssmmm");
                // One transaction spans both commands, so the deleted positions, the inserted
                // positions and the header row are committed together or not at all.
                SqlTransaction transakcja = conn.BeginTransaction();
                // A single command gathers the delete plus five inserts, so every parameter added
                // to it needs a unique name; the i suffix keeps position 1's @zlop_rozmiar1 apart
                // from position 2's @zlop_rozmiar2.
                SqlCommand myCommandReUnikalneid = new SqlCommand("", conn, transakcja);
                // All existing position rows of this order are removed first, so a re-save
                // replaces the positions instead of adding to them. @zlo_id is added here once and
                // reused by every insert through the <zlop_zloid> swap.
                string stringUsunstarepozycje = "  delete from [zenvodor_wyp_SerOponyPoz] where zlop_zloid= " + parametr(myCommandReUnikalneid, "@zlo_id", zlo_Id);
                // The loop always appends all five positions, empty ones included, so every save
                // leaves exactly five position rows; a row with quantity 0 is written as 0.
                for (int i = 1; i <= 5; ++i)
                {
                    if (i == 1)
                    {
                        // Position 1 is built from the rPozycjeDodaj template text. Quantity is
                        // written as a plain integer ("f0", invariant culture, so 4 gives 4) and
                        // the return flag as the quoted text of a bool ('True' or 'False'). Every
                        // other field becomes a parameter whose name replaces its placeholder; any
                        // leftover "<>" is stripped. The next four blocks repeat this for
                        // positions 2 to 5 with their own controls.
                        stringUsunstarepozycje = stringUsunstarepozycje + rPozycjeDodaj.Text
                            .Replace("<zlop_id>", (Convert.ToInt64(dopiszPrimary) + i).ToString())
                            .Replace("<zlop_zloid>", "@zlo_id")
                            .Replace("<zlop_lp>", i.ToString())
                            .Replace("<zlop_ilosc>", nrIlosc1.Value.ToString("f0", CultureInfo.InvariantCulture))
                            .Replace("<zlop_rozmiar>", parametr(myCommandReUnikalneid, "@zlop_rozmiar" + i, Rozmiar1.Text.ToString().Trim()))
                            .Replace("<zlop_producent>", parametr(myCommandReUnikalneid, "@zlop_producent" + i, Producent1.Text.ToString().Trim()))
                            .Replace("<zlop_model>", parametr(myCommandReUnikalneid, "@zlop_model" + i, Model1.Text.ToString().Trim()))
                            .Replace("<zlop_przeznaczenie>", parametr(myCommandReUnikalneid, "@zlop_przeznaczenie" + i, cbPrzeznaczenie1.Text.ToString().Trim()))
                            .Replace("<zlop_felgi>", parametr(myCommandReUnikalneid, "@zlop_felgi" + i, cbFelgi1.Text.ToString().Trim()))
                            .Replace("<zlop_uwagi>", parametr(myCommandReUnikalneid, "@zlop_uwagi" + i, Uwagi1.Text.ToString().Trim()))
                            .Replace("<zlop_lokalizacja>", parametr(myCommandReUnikalneid, "@zlop_lokalizacja" + i, polka1.Text.ToString().Trim()))
                            .Replace("<zlop_status>", "'" + chZwrrot1.Checked.ToString() + "'")
                            .Replace("<zlop_dot>", parametr(myCommandReUnikalneid, "@zlop_dot" + i, dot1.Text.ToString()))
                            .Replace("<zlop_bieznikGlebokosc>", parametr(myCommandReUnikalneid, "@zlop_bieznikGlebokosc" + i, biezGl1.Text.ToString()))
                            .Replace("<zlop_seria>", parametr(myCommandReUnikalneid, "@zlop_seria" + i, seria1.Text.ToString()))
                            .Replace("<>", "")
                            ;
                    }
                    // Position 2: same template and swaps as position 1, reading from the controls
                    // numbered 2.
                    if (i == 2)
                    {
                        stringUsunstarepozycje = stringUsunstarepozycje + rPozycjeDodaj.Text
                            .Replace("<zlop_id>", (Convert.ToInt64(dopiszPrimary) + i).ToString())
                            .Replace("<zlop_zloid>", "@zlo_id")
                            .Replace("<zlop_lp>", i.ToString())
                            .Replace("<zlop_ilosc>", nrIlosc2.Value.ToString("f0", CultureInfo.InvariantCulture))
                            .Replace("<zlop_rozmiar>", parametr(myCommandReUnikalneid, "@zlop_rozmiar" + i, Rozmiar2.Text.ToString().Trim()))
                            .Replace("<zlop_producent>", parametr(myCommandReUnikalneid, "@zlop_producent" + i, Producent2.Text.ToString().Trim()))
                            .Replace("<zlop_model>", parametr(myCommandReUnikalneid, "@zlop_model" + i, Model2.Text.ToString().Trim()))
                            .Replace("<zlop_przeznaczenie>", parametr(myCommandReUnikalneid, "@zlop_przeznaczenie" + i, cbPrzeznaczenie2.Text.ToString().Trim()))
                            .Replace("<zlop_felgi>", parametr(myCommandReUnikalneid, "@zlop_felgi" + i, cbFelgi2.Text.ToString().Trim()))
                            .Replace("<zlop_uwagi>", parametr(myCommandReUnikalneid, "@zlop_uwagi" + i, Uwagi2.Text.ToString().Trim()))
                            .Replace("<zlop_lokalizacja>", parametr(myCommandReUnikalneid, "@zlop_lokalizacja" + i, polka2.Text.ToString().Trim()))
                            .Replace("<zlop_status>", "'" + chZwrrot2.Checked.ToString() + "'")
                            .Replace("<zlop_dot>", parametr(myCommandReUnikalneid, "@zlop_dot" + i, dot2.Text.ToString()))
                            .Replace("<zlop_bieznikGlebokosc>", parametr(myCommandReUnikalneid, "@zlop_bieznikGlebokosc" + i, biezGl2.Text.ToString()))
                            .Replace("<zlop_seria>", parametr(myCommandReUnikalneid, "@zlop_seria" + i, seria2.Text.ToString()))
                            .Replace("<>", "")
                            ;
                    }
                    // Position 3: same template and swaps, reading from the controls numbered 3.
                    if (i == 3)
                    {
                        stringUsunstarepozycje = stringUsunstarepozycje + rPozycjeDodaj.Text
                            .Replace("<zlop_id>", (Convert.ToInt64(dopiszPrimary) + i).ToString())
                            .Replace("<zlop_zloid>", "@zlo_id")
                            .Replace("<zlop_lp>", i.ToString())
                            .Replace("<zlop_ilosc>", nrIlosc3.Value.ToString("f0", CultureInfo.InvariantCulture))
                            .Replace("<zlop_rozmiar>", parametr(myCommandReUnikalneid, "@zlop_rozmiar" + i, Rozmiar3.Text.ToString().Trim()))
                            .Replace("<zlop_producent>", parametr(myCommandReUnikalneid, "@zlop_producent" + i, Producent3.Text.ToString().Trim()))
                            .Replace("<zlop_model>", parametr(myCommandReUnikalneid, "@zlop_model" + i, Model3.Text.ToString().Trim()))
                            .Replace("<zlop_przeznaczenie>", parametr(myCommandReUnikalneid, "@zlop_przeznaczenie" + i, cbPrzeznaczenie3.Text.ToString().Trim()))
                            .Replace("<zlop_felgi>", parametr(myCommandReUnikalneid, "@zlop_felgi" + i, cbFelgi3.Text.ToString().Trim()))
                            .Replace("<zlop_uwagi>", parametr(myCommandReUnikalneid, "@zlop_uwagi" + i, Uwagi3.Text.ToString().Trim()))
                            .Replace("<zlop_lokalizacja>", parametr(myCommandReUnikalneid, "@zlop_lokalizacja" + i, polka3.Text.ToString().Trim()))
                            .Replace("<zlop_status>", "'" + chZwrrot3.Checked.ToString() + "'")
                            .Replace("<zlop_dot>", parametr(myCommandReUnikalneid, "@zlop_dot" + i, dot3.Text.ToString()))
                            .Replace("<zlop_bieznikGlebokosc>", parametr(myCommandReUnikalneid, "@zlop_bieznikGlebokosc" + i, biezGl3.Text.ToString()))
                            .Replace("<zlop_seria>", parametr(myCommandReUnikalneid, "@zlop_seria" + i, seria3.Text.ToString()))
                            .Replace("<>", "")
                            ;
                    }
                    // Position 4: same template and swaps, reading from the controls numbered 4.
                    if (i == 4)
                    {
                        stringUsunstarepozycje = stringUsunstarepozycje + rPozycjeDodaj.Text
                            .Replace("<zlop_id>", (Convert.ToInt64(dopiszPrimary) + i).ToString())
                            .Replace("<zlop_zloid>", "@zlo_id")
                            .Replace("<zlop_lp>", i.ToString())
                            .Replace("<zlop_ilosc>", nrIlosc4.Value.ToString("f0", CultureInfo.InvariantCulture))
                            .Replace("<zlop_rozmiar>", parametr(myCommandReUnikalneid, "@zlop_rozmiar" + i, Rozmiar4.Text.ToString().Trim()))
                            .Replace("<zlop_producent>", parametr(myCommandReUnikalneid, "@zlop_producent" + i, Producent4.Text.ToString().Trim()))
                            .Replace("<zlop_model>", parametr(myCommandReUnikalneid, "@zlop_model" + i, Model4.Text.ToString().Trim()))
                            .Replace("<zlop_przeznaczenie>", parametr(myCommandReUnikalneid, "@zlop_przeznaczenie" + i, cbPrzeznaczenie4.Text.ToString().Trim()))
                            .Replace("<zlop_felgi>", parametr(myCommandReUnikalneid, "@zlop_felgi" + i, cbFelgi4.Text.ToString().Trim()))
                            .Replace("<zlop_uwagi>", parametr(myCommandReUnikalneid, "@zlop_uwagi" + i, Uwagi4.Text.ToString().Trim()))
                            .Replace("<zlop_lokalizacja>", parametr(myCommandReUnikalneid, "@zlop_lokalizacja" + i, polka4.Text.ToString().Trim()))
                            .Replace("<zlop_status>", "'" + chZwrrot4.Checked.ToString() + "'")
                            .Replace("<zlop_dot>", parametr(myCommandReUnikalneid, "@zlop_dot" + i, dot4.Text.ToString()))
                            .Replace("<zlop_bieznikGlebokosc>", parametr(myCommandReUnikalneid, "@zlop_bieznikGlebokosc" + i, biezGl4.Text.ToString()))
                            .Replace("<zlop_seria>", parametr(myCommandReUnikalneid, "@zlop_seria" + i, seria4.Text.ToString()))
                            .Replace("<>", "")
                            ;
                    }
                    // Position 5: same template and swaps, reading from the controls numbered 5.
                    if (i == 5)
                    {
                        stringUsunstarepozycje = stringUsunstarepozycje + rPozycjeDodaj.Text
                            .Replace("<zlop_id>", (Convert.ToInt64(dopiszPrimary) + i).ToString())
                            .Replace("<zlop_zloid>", "@zlo_id")
                            .Replace("<zlop_lp>", i.ToString())
                            .Replace("<zlop_ilosc>", nrIlosc5.Value.ToString("f0", CultureInfo.InvariantCulture))
                            .Replace("<zlop_rozmiar>", parametr(myCommandReUnikalneid, "@zlop_rozmiar" + i, Rozmiar5.Text.ToString().Trim()))
                            .Replace("<zlop_producent>", parametr(myCommandReUnikalneid, "@zlop_producent" + i, Producent5.Text.ToString().Trim()))
                            .Replace("<zlop_model>", parametr(myCommandReUnikalneid, "@zlop_model" + i, Model5.Text.ToString().Trim()))
                            .Replace("<zlop_przeznaczenie>", parametr(myCommandReUnikalneid, "@zlop_przeznaczenie" + i, cbPrzeznaczenie5.Text.ToString().Trim()))
                            .Replace("<zlop_felgi>", parametr(myCommandReUnikalneid, "@zlop_felgi" + i, cbFelgi5.Text.ToString().Trim()))
                            .Replace("<zlop_uwagi>", parametr(myCommandReUnikalneid, "@zlop_uwagi" + i, Uwagi5.Text.ToString().Trim()))
                            .Replace("<zlop_lokalizacja>", parametr(myCommandReUnikalneid, "@zlop_lokalizacja" + i, polka5.Text.ToString().Trim()))
                            .Replace("<zlop_status>", "'" + chZwrrot5.Checked.ToString() + "'")
                            .Replace("<zlop_dot>", parametr(myCommandReUnikalneid, "@zlop_dot" + i, dot5.Text.ToString()))
                            .Replace("<zlop_bieznikGlebokosc>", parametr(myCommandReUnikalneid, "@zlop_bieznikGlebokosc" + i, biezGl5.Text.ToString()))
                            .Replace("<zlop_seria>", parametr(myCommandReUnikalneid, "@zlop_seria" + i, seria5.Text.ToString()))
                            .Replace("<>", "")
                            ;
                    }

                }

                // The whole delete-and-insert batch runs as one statement; a timeout of 0 lets it
                // run without a time limit.
                myCommandReUnikalneid.CommandText = stringUsunstarepozycje;
                myCommandReUnikalneid.CommandTimeout = 0;
                // The rethrow sends any SQL error to the outer catch, where the message is shown
                // and the transaction is never committed.
                try
                {
                    myCommandReUnikalneid.ExecuteNonQuery();
                }
                catch
                {
                    throw;
                }

                // The insert template is the default, and the update template replaces it when
                // dodawanie is false, so editing an existing order updates its header instead of
                // adding one.
                string stringWypelnijnaglowek = rNaglowekDodaj.Text;
                if (dodawanie == false)
                    stringWypelnijnaglowek = rNaglowekPopraw.Text;

                // The header uses a second command on the same connection and transaction, with
                // its own parameter set, so names such as @zlo_id can be added again here without
                // clashing with the positions command.
                SqlCommand myCommandNaglowek = new SqlCommand("", conn, transakcja);
                // parametr runs for every Replace argument before the swap happens, so each header
                // parameter is added even when the chosen template lacks its placeholder. That is
                // how @zlo_rok exists for the full-number subquery. Dates are written as quoted
                // literals from the picker text with dashes removed, so yyyy-MM-dd becomes
                // yyyyMMdd. Each placeholder ends with ">", so <zlo_nr> cannot match inside
                // <zlo_nrroz> or <zlo_nrpelny>. The order number is MAX(zlo_nr)+1, worked out by
                // SQL inside the same statement. The full number is the next number for this year
                // and symbol turned into text, followed by the label text without "Nr: (AUTO)": a
                // maximum of 41 with suffix "/X" yields "42/X". A null SelectedValue on
                // cbOpoStatus throws here and ends up in the outer catch.
                string stringReUnikalneid = stringWypelnijnaglowek
                   .Replace("<zlo_id>", parametr(myCommandNaglowek, "@zlo_id", zlo_Id))
                   .Replace("<zlo_przeznaczenie>", parametr(myCommandNaglowek, "@zlo_przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie))
                   .Replace("<zlo_status>", parametr(myCommandNaglowek, "@zlo_status", cbOpoStatus.SelectedValue.ToString()))
                   .Replace("<zlo_rodzaj>", "0") //domyślnie 0 gdyż program ksiegowy nie potreafii tego obsłużyc prosto. 
                   .Replace("<zlo_dataDokumentu>", "'" + dtKalZdnia.Text.ToString().Replace("-", "") + "'")
                   .Replace("<zlo_dataOd>", "'" + dtKalOd.Text.ToString().Replace("-", "") + "'")
                    .Replace("<zlo_dataDo>", "'" + dtKalDo.Text.ToString().Replace("-", "") + "'")
                    .Replace("<zlo_lokalizacja>", parametr(myCommandNaglowek, "@zlo_lokalizacja", Polka0.Text.Trim()))
                    .Replace("<zlo_nr>", "(select ISNULL( MAX(zlo_nr),0)+1 from [zenvodor_wyp_SerOpony])")
                    .Replace("<zlo_nrroz>", parametr(myCommandNaglowek, "@zlo_nrroz", textSymbolZlec.Text.Trim()))
                    .Replace("<zlo_mc>", parametr(myCommandNaglowek, "@zlo_mc", lbMc.Text.Trim()))
                    .Replace("<zlo_rok>", parametr(myCommandNaglowek, "@zlo_rok", lbRok.Text))
                    .Replace("<zlo_nrpelny>", "(select CONVERT(varchar(10), (select ISNULL( MAX(zlo_nr),0)+1 from [zenvodor_wyp_SerOpony] where zlo_rok=@zlo_rok and zlo_nrroz=" + parametr(myCommandNaglowek, "@zlo_nrrozPelny", textSymbolZlec.Text) + ")) +" + parametr(myCommandNaglowek, "@zlo_nrpelnySufiks", lbZlecNrPelny.Text.Replace("Nr: (AUTO)", "")) + ")")
                    .Replace("<zlo_khid>", parametr(myCommandNaglowek, "@zlo_khid", textKhId.Text))
                    .Replace("<zlo_khSymbol>", parametr(myCommandNaglowek, "@zlo_khSymbol", lbSymbol.Text.Trim()))
                   .Replace("<zlo_KhNazwa>", parametr(myCommandNaglowek, "@zlo_KhNazwa", lbNazwa.Text.Trim()))
                    .Replace("<zlo_KhMiasto>", parametr(myCommandNaglowek, "@zlo_KhMiasto", lbMiasto.Text.Trim()))
                    .Replace("<zlo_KhUlica>", parametr(myCommandNaglowek, "@zlo_KhUlica", lbUlica.Text.Trim()))
                    .Replace("<zlo_KhNip>", parametr(myCommandNaglowek, "@zlo_KhNip", lbNip.Text.Trim()))
                    .Replace("<zlo_pojid>", parametr(myCommandNaglowek, "@zlo_pojid", textPojID.Text))
                    .Replace("<zlo_zgloszenieklienta>", "''") //wycofanie tego opisu z programu , id=7 wykorzysatno 
                    .Replace("<zlo_uwagi>", parametr(myCommandNaglowek, "@zlo_uwagi", textUwagi.Text))
                    .Replace("<zlo_uwagiukryte>", parametr(myCommandNaglowek, "@zlo_uwagiukryte", textUwagiUkryte.Text))
                    .Replace("<zlo_handlowiec>", parametr(myCommandNaglowek, "@zlo_handlowiec", cbUzytkownik.Text))
                    .Replace("<zlo_mechanik>", "''")
                    .Replace("<zlo_telefon>", parametr(myCommandNaglowek, "@zlo_telefon", textZlTelefon.Text.ToString()))
                    .Replace("<zlo_email>", parametr(myCommandNaglowek, "@zlo_email", textEmail.Text.ToString()))
                    .Replace("<zlo_wlasne1>", parametr(myCommandNaglowek, "@zlo_wlasne1", textZlPw1.Text)) //tutaj specjalnie zostawilem bo mozna wpisywac dla wlasnej swiadomosci
                    .Replace("<zlo_wlasne2>", parametr(myCommandNaglowek, "@zlo_wlasne2", textZlPw2.Text)) //tutaj specjalnie zostawilem bo mozna wpisywac dla wlasnej swiadomosci
                    .Replace("<zlo_wlasne3>", "''") //wycofanie tego opisu z programu , id=12
                    .Replace("<zlo_wlasne4>", "''") //wycofanie tego opisu z programu , id=13
                    .Replace("<zlo_wlasne5>", "''") //wycofanie tego opisu z programu , id=20 to jest najazd km
                    .Replace("<zlo_wlasne6>", "''") //wycofanie tego opisu z programu , id=26
                    .Replace("<zlo_dokid>", "-100")
                    .Replace("<zlo_doknrpelny>", "''")
                    .Replace("<zlo_wartoscUslugiN>", "0")
                ;

                // Prices go in as literal numbers with two decimals in invariant culture, so 12.5
                // becomes 12.50 whatever the machine's decimal separator. Any "@@##$$" marker left
                // in the template is then removed.
                string stringWypelnijOponyCenaPrzeechowania = stringReUnikalneid
                    .Replace("<zlo_cenaPrzechowania>", nrCenaPrzechowania.Value.ToString("f2", CultureInfo.InvariantCulture))
                    .Replace("<zlo_cenaWymiany>", nrCenaKolejnaWymiana.Value.ToString("f2", CultureInfo.InvariantCulture))
                    .Replace("<zlo_wartoscOpon>", nrCenaWartoscOpon.Value.ToString("f2", CultureInfo.InvariantCulture))
                    .Replace("<zlo_khTelefon>", parametr(myCommandNaglowek, "@zlo_khTelefon", textTelefon.Text))
                    .Replace("@@##$$", "");

                // This is the last statement before the commit, so if the header fails, the
                // position rows written earlier in the transaction are not committed either.
                myCommandNaglowek.CommandText = stringWypelnijOponyCenaPrzeechowania;
                myCommandNaglowek.ExecuteNonQuery();
                // Commit comes first, then DialogResult OK and the close, so the caller sees OK
                // only after both commands have succeeded.
                transakcja.Commit();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exx)
            {
                // Any failure from either command, or from building them, is shown as a message
                // and the form stays open. The transaction is left uncommitted, and closing the
                // connection in the finally discards its changes.
                MessageBox.Show(exx.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Adds a value to the command under the given name, turning null into DBNull.Value, and
        /// returns that name. This lets a call sit directly inside a Replace, so the placeholder in
        /// the SQL text becomes the parameter reference.
        /// </summary>
        private static string parametr(SqlCommand polecenie, string nazwa, object wartosc)
        {
            polecenie.Parameters.AddWithValue(nazwa, wartosc ?? DBNull.Value);
            return nazwa;
        }

        private void btPowiadomienieSMS_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates storage places numbered 1 to the count in nrPolkaGeneruj, each on its own
        /// auto-committed insert, and shows a message before it starts and another when it is done.
        /// </summary>
        private void liGenerujMagazyn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Czekaj cierpliwie może to chwilę zająć, wynik wyświetli się po wykonaniu");
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();

            // The numeric box's value is cut to an int, and a count of 0 inserts nothing.
            int ile = (int)nrPolkaGeneruj.Value;
            for (int i = 1; i <= ile; ++i)
            {
                string reString = " INSERT INTO [zenvodor_wyp_SerOponyMagazyn]([zlop_miejsce])"
            + "VALUES( @miejsce ) ";

                SqlCommand myCommandRe = new SqlCommand(reString, conn);
                // Each place is named number/symbol/OPONY, so with the symbol S and a count of 3
                // the rows are 1/S/OPONY, 2/S/OPONY and 3/S/OPONY.
                myCommandRe.Parameters.AddWithValue("@miejsce", i.ToString() + "/" + Properties.Settings.Default.ProgramSymbolZlec + "/OPONY");
                myCommandRe.CommandTimeout = 0;
                // A failed insert is skipped and the loop goes on, so a repeated run adds only the
                // places the database accepts, and the final message does not say how many were
                // inserted.
                try
                {
                    myCommandRe.ExecuteNonQuery();
                }
                catch
                {
                }
            }

            conn.Close(); //zamykanie połączenia        
            MessageBox.Show("Wykonano");
        }

        /// <summary>
        /// Each click on the available-places checkbox calls filtry again.
        /// </summary>
        private void chPolkiDostepne_MouseClick(object sender, MouseEventArgs e)
        {
            filtry();
        }

        /// <summary>
        /// Copies every field of position 1 into position 2, so a set of identical tyres is filled
        /// in once and copied down one position at a time.
        /// </summary>
        private void wczytaj2_Click(object sender, EventArgs e)
        {
            Rozmiar2.Text = Rozmiar1.Text;
            Producent2.Text = Producent1.Text;
            Model2.Text = Model1.Text;
            cbPrzeznaczenie2.Text = cbPrzeznaczenie1.Text;
            cbFelgi2.Text = cbFelgi1.Text;
            Uwagi2.Text = Uwagi1.Text;
            polka2.Text = polka1.Text;
            dot2.Text = dot1.Text;
            biezGl2.Text = biezGl1.Text;
            seria2.Text = seria1.Text;
        }

        /// <summary>
        /// Copies position 2 into position 3; each copy button reads only the position just above
        /// it.
        /// </summary>
        private void wczytaj3_Click(object sender, EventArgs e)
        {
            Rozmiar3.Text = Rozmiar2.Text;
            Producent3.Text = Producent2.Text;
            Model3.Text = Model2.Text;
            cbPrzeznaczenie3.Text = cbPrzeznaczenie2.Text;
            cbFelgi3.Text = cbFelgi2.Text;
            Uwagi3.Text = Uwagi2.Text;
            polka3.Text = polka2.Text;
            dot3.Text = dot2.Text;
            biezGl3.Text = biezGl2.Text;
            seria3.Text = seria2.Text;
        }

        /// <summary>
        /// Copies position 3 into position 4.
        /// </summary>
        private void wczytaj4_Click(object sender, EventArgs e)
        {
            Rozmiar4.Text = Rozmiar3.Text;
            Producent4.Text = Producent3.Text;
            Model4.Text = Model3.Text;
            cbPrzeznaczenie4.Text = cbPrzeznaczenie3.Text;
            cbFelgi4.Text = cbFelgi3.Text;
            Uwagi4.Text = Uwagi3.Text;
            polka4.Text = polka3.Text;
            dot4.Text = dot3.Text;
            biezGl4.Text = biezGl3.Text;
            seria4.Text = seria3.Text;
        }

        /// <summary>
        /// Copies position 4 into position 5.
        /// </summary>
        private void wczytaj5_Click(object sender, EventArgs e)
        {
            Rozmiar5.Text = Rozmiar4.Text;
            Producent5.Text = Producent4.Text;
            Model5.Text = Model4.Text;
            cbPrzeznaczenie5.Text = cbPrzeznaczenie4.Text;
            cbFelgi5.Text = cbFelgi4.Text;
            Uwagi5.Text = Uwagi4.Text;
            polka5.Text = polka4.Text;
            dot5.Text = dot4.Text;
            biezGl5.Text = biezGl4.Text;
            seria5.Text = seria4.Text;
        }

        private void Polka0_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
