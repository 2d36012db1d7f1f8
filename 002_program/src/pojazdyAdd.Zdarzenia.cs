/*
 * Event handlers and helpers for the vehicle form cover several areas. They load and manage the
 * vehicle's photo grid. They turn a registration-document 2D code, typed as keystrokes into fz,
 * into form fields. They keep the hourly net and gross prices in step and edit the extra-prices
 * grid. They fill fields from vehicles already in the database and show the vehicle's sales
 * documents with column totals. Database work opens a fresh SqlConnection from polacz for each
 * call, and the vehicle is identified by the id_pojazdu field. The odczyt, caps and liczcacadu
 * fields carry state between handlers, and every checkbox preference is written to
 * Settings.Default and saved immediately.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;


namespace Program
{
    public partial class pojazdyAdd : Form
    {
        /// <summary>
        /// Loads the photo rows of kind 'poj' for the given vehicle id into dgvFoto, then styles
        /// the columns and restores the saved widths. A null id is sent as DBNull.
        /// </summary>
        private void TabelaFoto(string idPojazdu)
        {
            SqlConnection conn = new SqlConnection(polacz);
            conn.Open();
            // The aliases Nazwa, Opis, Zdjęcie and Plik are the column names that the other
            // handlers and the image-layout cast below read by name, so renaming an alias breaks
            // those lookups.
            string zapytanie = "select  pojf_id,pojf_nazwa Nazwa,pojf_opis Opis,pojf_image Zdjęcie, pojf_plik Plik,pojf_dodano Dodano from zenvodor_wyp_pojazdyFoto where pojf_rodzaj='poj' and pojf_idpoj=@idpoj order by pojf_nazwa";
            SqlDataAdapter zapyta = new SqlDataAdapter(zapytanie, conn);
            zapyta.SelectCommand.Parameters.AddWithValue("@idpoj", (object)idPojazdu ?? DBNull.Value);
            DataTable ds = new DataTable();
            zapyta.Fill(ds);
            dgvFoto.DataSource = ds;
            // The next statement casts the Zdjęcie column to DataGridViewImageColumn, which holds
            // because the grid auto-generates an image column for the binary pojf_image field.
            conn.Close();
            ((DataGridViewImageColumn)dgvFoto.Columns["Zdjęcie"]).ImageLayout = DataGridViewImageCellLayout.Zoom;
            dgvFoto.RowTemplate.Height = 50;
            // Every column gets wrapped, top-left text. The named branches apply number formats:
            // n2 gives two decimals, n0 none and n3 three.
            foreach (DataGridViewColumn col in dgvFoto.Columns)
            {
                col.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                // pojf_id stays in the bound table, hidden, so the edit, delete and double-click
                // handlers can still read it from CurrentRow.
                if (col.Name == "pojf_id")
                {
                    col.Visible = false;

                }
                if (col.Name == "Netto" || col.Name == "Brutto" || col.Name == "Kaucja")
                {
                    col.DefaultCellStyle.Format = "n2";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (col.Name == "Przeg. Licznik")
                {
                    col.DefaultCellStyle.Format = "n0";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (col.Name == "Stan")
                {
                    col.DefaultCellStyle.Format = "n3";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }


            }
            string[] glebokosci;
            // The saved widths are a semicolon-separated list in which entry i belongs to column
            // index i; for example "0;150;200" makes column 1 150 pixels wide. An empty setting, a
            // missing entry, a non-number or a value above Int16 range throws, and the catch stops
            // the loop, so the remaining columns keep their default widths.
            glebokosci = global::Program.Properties.Settings.Default.TabelaPojazdyFoto.Split(';');
            foreach (DataGridViewColumn col in dgvFoto.Columns)
            {
                try
                {
                    col.Width = (int)Convert.ToInt16(glebokosci[col.Index]);
                }
                catch
                { break; }
            }
        }
        /// <summary>
        /// Saves the current photo-column widths in column order in the exact format TabelaFoto
        /// reads back. For example, widths 60, 120 and 200 become "60;120;200" once the trailing
        /// separator is trimmed. With no columns it returns early so an empty list is not saved,
        /// and save errors are ignored.
        /// </summary>
        private void label23_Click(object sender, EventArgs e)
        {
            if (dgvFoto.Columns.Count < 1) return;
            try
            {
                string gleboko = "";
                foreach (DataGridViewColumn a in dgvFoto.Columns)
                {
                    gleboko = gleboko + a.Width.ToString() + ";";
                }
                gleboko = gleboko.TrimEnd(';');
                global::Program.Properties.Settings.Default.TabelaPojazdyFoto = gleboko;
                global::Program.Properties.Settings.Default.Save();
            }
            catch
            { }
        }
        private void dgvFoto_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            global::Program.Properties.Settings.Default.TabelaPojazdyFotoWys = "130";
            global::Program.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens bibliotekaDodaj prefilled with the selected photo's id, file, name and
        /// description, and reloads the grid only when that dialog returns OK. Any exception,
        /// including a missing current row, is swallowed, so nothing opens.
        /// </summary>
        private void btFotoPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                bibliotekaDodaj wynik = new bibliotekaDodaj();
                // The Plik value fills both the editable path box and the file label.
                wynik.idZdjecia = dgvFoto.CurrentRow.Cells["pojf_id"].Value.ToString();
                wynik.textfotosciezka.Text = dgvFoto.CurrentRow.Cells["Plik"].Value.ToString();
                wynik.laPlik.Text = dgvFoto.CurrentRow.Cells["Plik"].Value.ToString();
                wynik.textFotonazwa.Text = dgvFoto.CurrentRow.Cells["Nazwa"].Value.ToString();
                wynik.textFotoopis.Text = dgvFoto.CurrentRow.Cells["Opis"].Value.ToString();
                wynik.ShowDialog();
                if (wynik.DialogResult == DialogResult.OK)
                    TabelaFoto(id_pojazdu);
            }
            catch
            { }

        }

        /// <summary>
        /// Deletes the selected photo record by its pojf_id after a Yes/No confirmation, then
        /// reloads the grid. All exceptions are swallowed.
        /// </summary>
        private void btFotoUsun_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 makes No the default, so pressing Enter on the prompt does not delete.
                DialogResult zapy = MessageBox.Show("Usunąć plik : " + dgvFoto.CurrentRow.Cells["Nazwa"].Value.ToString() + "?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (zapy == DialogResult.Yes)
                {
                    SqlConnection conn;
                    conn = new SqlConnection(polacz);
                    conn.Open();
                    SqlCommand zapytanie;

                    zapytanie = new SqlCommand("delete from zenvodor_wyp_pojazdyFoto  where pojf_id= @id", conn);
                    zapytanie.Parameters.AddWithValue("@id", dgvFoto.CurrentRow.Cells["pojf_id"].Value.ToString());
                    zapytanie.ExecuteNonQuery();
                    conn.Close();
                    TabelaFoto(id_pojazdu);
                }
            }
            catch
            { }
        }

        private void dgvFoto_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handling MouseClick runs after the click has toggled Checked, so the new state is the
        /// one saved. Toggling with the keyboard does not raise MouseClick and is not saved.
        /// </summary>
        private void chGenerujSymbolPojazd_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.oknoPojazdGenerujSymbol = chGenerujSymbolPojazd.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Header cells report index -1, so only data cells pass the row's pojf_id to
        /// biblioteka.odczytajPlik.
        /// </summary>
        private void dgvFoto_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                biblioteka cos = new biblioteka();
                cos.odczytajPlik(dgvFoto.CurrentRow.Cells["pojf_id"].Value.ToString());
            }
        }

        /// <summary>
        /// Uppercases a key only while the box is empty after trimming, which capitalises just the
        /// first letter. For example, typing "opel" gives "Opel"; leading spaces count as empty, so
        /// the first letter after them is also uppercased.
        /// </summary>
        private void textMarka_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (textMarka.Text.Trim().Length == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        private void textModel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (textModel.Text.Trim().Length == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        /// <summary>
        /// Same first-letter rule as textMarka_KeyPress, applied to the combo box text.
        /// </summary>
        private void cbRodzaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbRodzaj.Text.Trim().Length == 0)
                e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void cbNadwozie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbNadwozie.Text.Trim().Length == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        /// <summary>
        /// Same first-letter rule, applied to the capacity box.
        /// </summary>
        private void textPojemnosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (textPojemnosc.Text.Trim().Length == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        /// <summary>
        /// Persists checkBox1 in the same way as chGenerujSymbolPojazd_MouseClick.
        /// </summary>
        private void checkBox1_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.oknoPojazdGenerujPlomba = checkBox1.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reuses btCzytnik_Click, which does not read its sender or event arguments.
        /// </summary>
        private void liCzytnik_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btCzytnik_Click(null, null);
        }

        /// <summary>
        /// The 2D code arrives as a stream of keystrokes into fz. Each key release bumps liczcacadu
        /// and shows it as progress, and only Return starts decoding the collected text.
        /// </summary>
        private void fz_KeyUp(object sender, KeyEventArgs e)
        {
            liczcacadu++;
            liCzytnik.Text = "Czytnik 2D Stan: Przetwarzam proszę czekać " + liczcacadu.ToString();
            if ((e.KeyData).ToString() == "Return")
            {
                try
                {
                    dowody.PolishCarRegistrationDecoder decoder = new dowody.PolishCarRegistrationDecoder();
                    string Stringi = "";

                    // Tries up to 22 decodes, cutting j trailing characters each time: j = 0 tries
                    // the whole text and j = 3 drops the last three. The first success breaks out.
                    // A j larger than the text length makes Remove throw, and the loop simply
                    // moves on.
                    int j = 0;
                    while (j < 22)
                    {
                        try
                        {
                            Stringi = decoder.decode(fz.Text.Remove(fz.Text.Length - j, j));
                            break;
                        }
                        catch {
                        }
                        j++; 
                    }

                    // If every attempt failed, Stringi is still "" and splits into a single
                    // element, so bits[7] throws and the outer catch shows the message. Fields are
                    // taken by fixed pipe positions. An index past the end stops the assignments
                    // at that point, and fields set before it keep their values.
                    string[] bits = Stringi.Split('|');
                    textRej.Text = bits[7];
                    textMarka.Text = bits[8];
                    textModel.Text = bits[12];
                    textNrVin.Text = bits[13];
                    textRokprod.Text = bits[56];
                    cbRodzaj.Text = bits[54];
                    cbPaliwo.Text = bits[50];
                    textPojemnosc.Text = bits[48] + " cm3";
                    textMoc.Text = bits[49] + " kW";
                    try
                    {
                        // A seat count that is not a number or cannot be set on the control falls
                        // back to 0.
                        nrIloscOsob.Value = Convert.ToInt16(bits[52]);
                    }
                    catch { nrIloscOsob.Value = 0; }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
              
                // Runs after every Return, whether or not decoding succeeded. It resets the link
                // text, moves focus to the save button and clears fz for the next scan.
                liCzytnik.Text = "Wczytaj dane z czytnika 2D";
                bt_zapisz.Select();
                fz.Text = "";
                // Restores Caps Lock when btCzytnik_Click switched it off. Sending a key-down
                // followed by a key-up of the Caps Lock virtual key toggles it.
                if (caps)
                {
                    keybd_event(VK_CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY, (UIntPtr)0);
                    keybd_event(VK_CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, (UIntPtr)0);
                }

            }
        }

        private void chSamochodyAddPodpowidz_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.OknoPojazdyAddPodpowiedz = chSamochodyAddPodpowidz.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Because the scanned code arrives as keystrokes in fz, Caps Lock would change the case of
        /// the letters typed. It is switched off first, and caps records that it must be switched
        /// back on after the Return in fz_KeyUp.
        /// </summary>
        private void btCzytnik_Click(object sender, EventArgs e)
        {
            caps = false;
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                keybd_event(VK_CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY, (UIntPtr)0);
                keybd_event(VK_CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, (UIntPtr)0);
                caps = true;
            }
            // In the standard edition it shows a notice and stops before fz is prepared.
            if (global::Program.Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }

            // Clears fz and the progress counter, then gives fz focus so the scanner's keystrokes
            // land there. A tooltip shows 30 pixels above the button for 3000 ms.
            fz.Text = "";
            liCzytnik.Text = "Czytnik 2D: Stan: Gotowy.";
            liczcacadu = 0;
            fz.Select();
            ToolTip tip = new ToolTip();
            tip.ToolTipTitle = "Czytnik 2D - Gotowy";
            tip.ToolTipIcon = ToolTipIcon.Info;
            tip.Show("Czekam na kod z dowodu rejestracyjnego", this.btCzytnik, 0, -30, 3000);
        }

        private void chUzupelnijSzukaniem_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.oknoPojazdUzupelnijSzukanym = chUzupelnijSzukaniem.Checked;
            global::Program.Properties.Settings.Default.Save();
        }

        private void fz_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every change of textKhId, whether typed or set by btOdbiorca_Click, and passes
        /// the new text to wczytajKlienta.
        /// </summary>
        private void textKhId_TextChanged(object sender, EventArgs e)
        {
            wczytajKlienta(textKhId.Text);
        }
        /// <summary>
        /// Without the permission checked by uprawnieniaOdczt it informs the user and stops.
        /// Otherwise the contractor picker opens, and on OK the chosen kh_id goes into textKhId,
        /// which triggers textKhId_TextChanged.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("91200006"))
            { MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); return; };
            kontrahenci okno = new kontrahenci();
            okno.ShowDialog();
            if (okno.DialogResult == DialogResult.OK)
                this.textKhId.Text = okno.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
        }

        /// <summary>
        /// Exits silently unless textKhId parses as a 64-bit integer, so an empty or non-numeric id
        /// does nothing.
        /// </summary>
        private void btInfo_Click(object sender, EventArgs e)
        {
            try
            {
                Int64 a = Convert.ToInt64(textKhId.Text);
            }
            catch { return; }
            // The client edit window opens only when the cooperation-mode setting equals this one
            // value. On OK, the edited client data is copied back into the form.
            if (global::Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd okno = new klientAdd();

                okno.edycja = true;
                okno.khid = textKhId.Text;
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    this.lbSymbol.Text = okno.symbol.Text.Trim();
                    this.lbNazwa.Text = okno.nazwapelna.Text.Trim();
                    this.lbMiasto.Text = okno.kod.Text.Trim() + " " + okno.miejscowosc.Text.Trim();
                    // The street line is "street number/unit" with slashes trimmed from both ends.
                    // For example, street "Polna", number "5" and an empty unit give "Polna 5/",
                    // which becomes "Polna 5".
                    this.lbUlica.Text = (okno.ulica.Text.Trim() + " " + okno.nrdom.Text.Trim() + "/" + okno.nrlok.Text.Trim()).ToString().Trim('/');
                    this.textTelefon.Text = okno.textTelefon.Text.Trim().Trim();
                    this.textEmail.Text = okno.email.Text.Trim();
                    this.lbNip.Text = okno.nip.Text.Trim();

                }
            }
        }

        /// <summary>
        /// Opens the SMS window with the contact's phone number and a message that starts with a
        /// line break followed by the user's name. The caret is placed at position 0, so typed text
        /// goes above that signature. Only an OK result shows the sent tooltip, for 5000 ms.
        /// </summary>
        private void pcSMSszybkiKh_Click(object sender, EventArgs e)
        {
            SMSokno okno = new SMSokno();
            okno.ukryty = true;
            okno.zlecenieId = "0";
            okno.textTelefon.Text = textTelefon.Text.Trim();
            okno.textWiadomosc.Text = "\r\n" + global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
            okno.textWiadomosc.Select(0, 0);
            okno.textWiadomosc.Select();
            okno.ShowDialog();
            if (okno.DialogResult == DialogResult.OK)
            {
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", this.pcSMSszybkiKh, pcSMSszybkiKh.Width, 0, 5000);
            }

        }

        private void chAktywny_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking chAktywny enables both dependent boxes and checks chAktywnyWww;
        /// chAktywnyWyposazenie keeps its previous checked state. Unchecking disables and clears
        /// both.
        /// </summary>
        private void chAktywny_MouseClick(object sender, MouseEventArgs e)
        {
            if (chAktywny.Checked == true)
            {
                chAktywnyWyposazenie.Enabled = true;
                chAktywnyWww.Enabled = true;
                chAktywnyWww.Checked = true;
            }
            else
            {
                chAktywnyWyposazenie.Enabled = false;
                chAktywnyWyposazenie.Checked = false;
                chAktywnyWww.Enabled = false;
                chAktywnyWww.Checked = false;
            }
        }

        /// <summary>
        /// odczyt stops the two price handlers from re-triggering each other. Setting the gross
        /// value raises its ValueChanged, which sees odczyt set and returns. For example, with
        /// mnoznik at 1.23, a net of 100 gives a gross of 123. A result the control cannot hold
        /// throws, and the catch clears odczyt before showing the message, so the pair keeps
        /// working afterwards.
        /// </summary>
        private void nrCenaNettoGodzina_ValueChanged(object sender, EventArgs e)
        {
            if (odczyt == false)
            {
                try
                {
                    odczyt = true;
                    nrCenaBruttoGodzina.Value = nrCenaNettoGodzina.Value * mnoznik;
                    odczyt = false;
                }
                catch
                {
                    odczyt = false;
                    MessageBox.Show("Wartość daty musi być dodatnia");
                }
            }
        }
        /// <summary>
        /// Reverse of the handler above: net = gross / mnoznik, so a gross of 123 with mnoznik 1.23
        /// gives 100. A zero mnoznik throws into the same catch.
        /// </summary>
        private void nrCenaBruttoGodzina_ValueChanged(object sender, EventArgs e)
        {
            if (odczyt == false)
            {
                try
                {
                    odczyt = true;
                    nrCenaNettoGodzina.Value = nrCenaBruttoGodzina.Value / mnoznik;
                    odczyt = false;
                }
                catch
                {
                    odczyt = false;
                    MessageBox.Show("Wartość daty musi być dodatnia");
                }
            }
        }

        /// <summary>
        /// Hands the trimmed text to Process.Start; an empty or unusable value is ignored through
        /// the empty catch.
        /// </summary>
        private void btWwwGps_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(textWwwGps.Text.Trim());
            }
            catch
            { }
        }

        /// <summary>
        /// Loads a stored report query by its fixed zlz_id. The literal commented-out marker "--and
        /// poj_id=150" is replaced with an active filter on id_pojazdu, so the report covers only
        /// this vehicle. If the stored text lacks that exact marker, no filter is added. A missing
        /// row makes Rows[0] throw.
        /// </summary>
        private void btKosztyWylicz_Click(object sender, EventArgs e)
        {
            SqlConnection conn;
            conn = new SqlConnection(polacz);
            conn.Open();
            string sqlquery1 = "SELECT [zlz_tresc]   FROM  [zenvodor_wyp_Zestawienia] where zlz_id=2020001 ";

            SqlDataAdapter zapytanie1 = new SqlDataAdapter(sqlquery1, conn);

            DataTable tabela1 = new DataTable();
            zapytanie1.Fill(tabela1);
            conn.Close();
            ZestawieniaWynik form2 = new ZestawieniaWynik();
            form2.Size = new Size(1000, 800);
            form2.Text = "Historia rezerwacji Główne: " + textRej.Text + " " + textMarka.Text + " " + textModel.Text;
            form2.WindowState = FormWindowState.Normal;
            form2.zapytanie = tabela1.Rows[0][0].ToString().Replace(@"--and poj_id=150", @"and poj_id=" + id_pojazdu);
            form2.ShowDialog();
        }

        /// <summary>
        /// Same mechanism as btKosztyWylicz_Click, with the second stored query and a different
        /// window title.
        /// </summary>
        private void btKosztyWyliczWszystkie_Click(object sender, EventArgs e)
        {
            SqlConnection conn;
            conn = new SqlConnection(polacz);
            conn.Open();
            string sqlquery1 = "SELECT [zlz_tresc]   FROM  [zenvodor_wyp_Zestawienia] where zlz_id=2020002 ";

            SqlDataAdapter zapytanie1 = new SqlDataAdapter(sqlquery1, conn);

            DataTable tabela1 = new DataTable();
            zapytanie1.Fill(tabela1);
            conn.Close();
            ZestawieniaWynik form2 = new ZestawieniaWynik();
            form2.Size = new Size(1000, 800);
            form2.Text = "Historia rezerwacji Wszystkie: " + textRej.Text + " " + textMarka.Text + " " + textModel.Text;
            form2.WindowState = FormWindowState.Normal;
            form2.zapytanie = tabela1.Rows[0][0].ToString().Replace(@"--and poj_id=150", @"and poj_id=" + id_pojazdu);
            form2.ShowDialog();
            return;
        }

        private void pcPrzeniesOc_Click(object sender, EventArgs e)
        {
            dtUbezpieczenieAc.Value = dtUbezpieczenie.Value;
        }
        /// <summary>
        /// Wszelkie miejsca numer rejestracyjny Caps
        /// </summary>
        private void textNrVin_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// Kalendarze
        /// </summary>
        private void dtDzis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dtUbezpieczenie.Value = DateTime.Now;
            dtUbezpieczenieAc.Value = DateTime.Now;
            dtPrzegladTechniczny.Value = DateTime.Now;
            dtPrzegladOkresowy.Value = DateTime.Now;
            dtNabycia.Value = DateTime.Now;
            // The warranty ends one day before the second anniversary of purchase, so a purchase
            // on the 10th gives the 9th of the same month two years later. On a leap day, AddYears
            // lands on 28 February, and the result is 27 February.
            dtGwarancja.Value = dtNabycia.Value.AddYears(2).AddDays(-1); 
        }

        private void dtDzisOc_Click(object sender, EventArgs e)
        {
            dtUbezpieczenie.Value = DateTime.Now;
        }

        private void dtDzisAc_Click(object sender, EventArgs e)
        {
            dtUbezpieczenieAc.Value = DateTime.Now;
        }

        private void dtDzisTech_Click(object sender, EventArgs e)
        {
            dtPrzegladTechniczny.Value = DateTime.Now;
        }

        private void dtDzisOkres_Click(object sender, EventArgs e)
        {
            dtPrzegladOkresowy.Value = DateTime.Now;
        }

        private void dtDzisNabycie_Click(object sender, EventArgs e)
        {
            dtNabycia.Value = DateTime.Now;
        }

        private void dtDzisGwar_Click(object sender, EventArgs e)
        {
            // Derives the warranty date from the purchase date currently shown, not from today.
            dtGwarancja.Value = dtNabycia.Value.AddYears(2).AddDays(-1); 
        }

        /// <summary>
        /// Looks up earlier vehicle records to prefill fields; the standard edition only shows a
        /// notice. With poNazwie true, it matches the registration number and groups by make,
        /// model, group and body. Otherwise it matches the model, and the registration is also part
        /// of the group. Groups are sorted by count, so row 0 is the most frequent combination.
        /// Single quotes in the text are doubled before it is placed inside the quoted literal.
        /// </summary>
        private void uzupelnij(bool poNazwie)
        {
            if (global::Program.Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna w wersji PRO");
                return;
            }
            SqlConnection conn;
            conn = new SqlConnection(polacz);
            conn.Open();
            string sqlquery = @"
select poj_marka,poj_model,poj_rodzaj,poj_nadwozie, count(poj_nrrej) Ile from zenvodor_wyp_pojazdy where poj_nrrej='<nazwa>'
group by poj_marka,poj_model,poj_rodzaj,poj_nadwozie
order by ile desc
".Replace("'<nazwa>'", "'" + this.textRej.Text.Trim().Replace("'", "''") + "'");
            // Because poj_nrrej is in this grouping, Ile counts records per registration and
            // attribute set. For example, three records for one registration with identical
            // attributes give Ile 3.
            if (poNazwie == false)
            {
                sqlquery = @"
select poj_nrrej,poj_marka,poj_model,poj_rodzaj,poj_nadwozie, count(poj_nrrej) Ile from zenvodor_wyp_pojazdy where poj_model='<model>'
group by  poj_nrrej,poj_marka,poj_model,poj_rodzaj,poj_nadwozie
order by ile desc
".Replace("'<model>'", "'" + this.textModel.Text.Trim().Replace("'", "''") +"'" );
            }
            SqlDataAdapter zapytanie = new SqlDataAdapter(sqlquery, conn);

            DataTable tabela = new DataTable();
            zapytanie.Fill(tabela);
            conn.Close();
            // With no match it returns without a prompt. Otherwise only the top group is offered,
            // and Yes is the default button.
            if (tabela.Rows.Count > 0)
            {
                if (MessageBox.Show("Marka: " + tabela.Rows[0]["poj_marka"].ToString() +
                    "\r\nModel: " + tabela.Rows[0]["poj_model"].ToString() +
                    "\r\nGrupa: " + tabela.Rows[0]["poj_rodzaj"].ToString() +
                    "\r\nRodzaj: " + tabela.Rows[0]["poj_nadwozie"].ToString()
                    + "\r\nWypełnić?", "Znaleziono: " + tabela.Rows[0]["Ile"].ToString() + " wyniki: " + textRej.Text.Trim(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A registration match fills make, model, group and body. A model match leaves
                    // the model as typed and copies the registration only when the purpose setting
                    // is "Urządzenia" and textRej is empty.
                    if (poNazwie == true)
                    {
                        textMarka.Text = tabela.Rows[0]["poj_marka"].ToString();
                        textModel.Text = tabela.Rows[0]["poj_model"].ToString();
                        cbRodzaj.Text = tabela.Rows[0]["poj_rodzaj"].ToString();
                        cbNadwozie.Text = tabela.Rows[0]["poj_nadwozie"].ToString();

                    }
                    else
                    {
                        if (global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && textRej.Text == "")
                        {
                            textRej.Text = tabela.Rows[0]["poj_nrrej"].ToString();
                        }
                        textMarka.Text = tabela.Rows[0]["poj_marka"].ToString();
                        cbRodzaj.Text = tabela.Rows[0]["poj_rodzaj"].ToString();
                        cbNadwozie.Text = tabela.Rows[0]["poj_nadwozie"].ToString();

                    }

                }

            }
        }

        /// <summary>
        /// Auto-fills on leaving the registration box only in adding mode, with chUzupelniaj
        /// checked, in the "Urządzenia" purpose and outside the standard edition. The text must be
        /// longer than 3 characters, so "AB1" is skipped and "AB12" triggers a lookup.
        /// </summary>
        private void textRej_Leave(object sender, EventArgs e)
        {
            if (chUzupelniaj.Checked == true && dodawanie == true
                && textRej.Text.Length > 3 && global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia"
                && !global::Program.Properties.Settings.Default.programStandard)
                uzupelnij(true);
        }

        /// <summary>
        /// The manual button skips those conditions; uzupelnij still checks the edition itself.
        /// </summary>
        private void pcUzupelnij_Click(object sender, EventArgs e)
        {
            uzupelnij(true);
        }

        private void chUzupelniaj_MouseClick(object sender, MouseEventArgs e)
        {
            global::Program.Properties.Settings.Default.oknoPojazdUzupelniaj = chUzupelniaj.Checked;
            global::Program.Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Opens the price dialog defaulting to "Doba". On OK it refuses a second row with the same
        /// type and quantity. The first value is a sort key: 20000 plus the quantity for "Godz."
        /// and 10000 plus the quantity for any other type. For example, 3 days gives 10003 and 5
        /// hours gives 20005, so after sorting on column 0 the non-hour rows come first, ordered by
        /// quantity.
        /// </summary>
        private void btInneCenyAdd_Click(object sender, EventArgs e)
        {
            pojazdyAddCeny okno = new pojazdyAddCeny();
            okno.comboBox1.Text = "Doba";
            okno.ShowDialog();
            if (okno.DialogResult == DialogResult.OK)
            {
                foreach (DataGridViewRow row in dgvInneCeny.Rows)
                {
                    if (okno.comboBox1.Text == row.Cells["typ"].Value.ToString() && Convert.ToInt32(okno.numericUpDown1.Value) == Convert.ToInt32(row.Cells["Ilość"].FormattedValue.ToString()))
                    {
                        MessageBox.Show("Istnieje parametr dla tego okresu.", "Uwaga");
                        return;
                    }
                }
                // This local mnoznik hides the field of the same name that the net and gross
                // handlers use.
                int mnoznik = 10000;
                if (okno.comboBox1.Text == "Godz.")
                    mnoznik = 20000;
                inneCeny.Rows.Add(mnoznik + Convert.ToInt32(okno.numericUpDown1.Value.ToString("n0")), Convert.ToInt32(okno.numericUpDown1.Value), okno.comboBox1.Text, okno.nrCenaBrutto.Value);
            }
            // The sort also runs when the dialog is cancelled; sort errors are ignored.
            try
            {
                dgvInneCeny.Sort(dgvInneCeny.Columns[0], ListSortDirection.Ascending);
            }
            catch { }
        }

        /// <summary>
        /// Edits the selected extra-price row in place, using the same type-and-quantity uniqueness
        /// rule and sort key as btInneCenyAdd_Click. Any exception, including having no selected
        /// row, shows the selection prompt and returns before sorting.
        /// </summary>
        private void btInneCenyPopraw_Click(object sender, EventArgs e)
        {
            try
            {
                pojazdyAddCeny okno = new pojazdyAddCeny();
                okno.odczyt = false;
                okno.nrCenaBrutto.Value = Convert.ToDecimal(dgvInneCeny.CurrentRow.Cells["Cena brutto"].Value.ToString());
                okno.numericUpDown1.Value = Convert.ToDecimal(dgvInneCeny.CurrentRow.Cells["Ilość"].Value.ToString());
                okno.comboBox1.Text = dgvInneCeny.CurrentRow.Cells["Typ"].Value.ToString();
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in dgvInneCeny.Rows)
                    {
                        // The selected row is excluded from the check, so saving it without
                        // changing its type or quantity is not treated as a duplicate.
                        if (okno.comboBox1.Text == row.Cells["typ"].Value.ToString() && Convert.ToInt32(okno.numericUpDown1.Value) == Convert.ToInt32(row.Cells["Ilość"].FormattedValue.ToString()) && row.Index != dgvInneCeny.CurrentRow.Index)
                        {
                            System.Windows.Forms.MessageBox.Show("Istnieje parametr dla tego okresu.", "Uwaga");
                            return;
                        }
                    }
                    int mnozn = 10000;
                    if (okno.comboBox1.Text == "Godz.")
                        mnozn = 20000;
                    dgvInneCeny.CurrentRow.Cells["Lp"].Value = mnozn + Convert.ToInt32(okno.numericUpDown1.Value.ToString("n0"));
                    dgvInneCeny.CurrentRow.Cells["Ilość"].Value = Convert.ToInt32(okno.numericUpDown1.Value);
                    dgvInneCeny.CurrentRow.Cells["Typ"].Value = okno.comboBox1.Text;
                    dgvInneCeny.CurrentRow.Cells["Cena brutto"].Value = okno.nrCenaBrutto.Value;
                }
            }
            catch { MessageBox.Show("Wypierz pozycję do edycji.", "Popraw"); return; }
            try
            {
                dgvInneCeny.Sort(dgvInneCeny.Columns[0], ListSortDirection.Ascending);
            }
            catch { }
        }

        /// <summary>
        /// Removes the selected row; having no current row throws, and the catch turns that into
        /// the selection prompt.
        /// </summary>
        private void btInneCenyUsun_Click(object sender, EventArgs e)
        {
            try
            {
                dgvInneCeny.Rows.RemoveAt(dgvInneCeny.CurrentRow.Index);
            }
            catch
            { MessageBox.Show("Wypierz pozycję do usunięcia.", "Usuń"); }
        }

        private void dgvInneCeny_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btInneCenyPopraw_Click(null, null);
        }

        /// <summary>
        /// Adds up the displayed text of one column and appends the total on a new header line. For
        /// example, rows showing 100.00 and 23.50 turn the header "Netto" into "Netto" plus a line
        /// with 123.50. Empty cells are skipped, and any value that cannot be parsed sets the total
        /// to 0 and stops the loop.
        /// </summary>
        private void suma(DataGridViewColumn col, DataGridView dgv)
        {
            decimal suma = 0;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                try
                {
                    if (row.Cells[col.Name].FormattedValue.ToString() != "")
                        suma = suma + Convert.ToDecimal(row.Cells[col.Name].FormattedValue.ToString());
                }
                catch
                {
                    suma = 0;
                    break;
                }
            }
            col.HeaderText = col.HeaderText + "\r\n" + suma.ToString();
        }

        /// <summary>
        /// Binds the given grid to this vehicle's documents between zakresOd and zakresDo for the
        /// selected purpose, newest first. mnemonik is placed verbatim inside IN (...), so the
        /// caller supplies a ready comma-separated list of quoted codes. Any failure hides
        /// gbSprzedaz completely.
        /// </summary>
        private void TabelaSprzedazFull(DataGridView dgv, string zakresOd, string zakresDo, string mnemonik)
        {

            try
            {
                dgv.DataSource = null;
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                string zapytanie = "select dok_id,dok_dataWystawienia Data, dok_mnem+' '+dok_nrpelny Numer, kh_nazwa Klient, dok_wartoscNetto Netto,dok_wartoscBrutto Brutto  from zenvodor_wyp_dokumenty inner join zenvodor_wyp__kontrahenci on dok_khid=kh_id where dok_dataWystawienia between @zakresOd and @zakresDo and dok_mnem in (" + mnemonik + ") and dok_przeznaczenie =@przeznaczenie and dok_pojid=@pojid order by dok_dataWystawienia desc,Numer desc";
                // The standard edition swaps in a one-row query with a single Uwaga column. The
                // parameters added next are then unused by the query text.
                if (global::Program.Properties.Settings.Default.programStandard)
                {
                    zapytanie = "select 'Dostępne w wersji PRO' Uwaga";
                }
                SqlDataAdapter zapyta = new SqlDataAdapter(zapytanie, conn);
                zapyta.SelectCommand.Parameters.AddWithValue("@zakresOd", (object)zakresOd ?? DBNull.Value);
                zapyta.SelectCommand.Parameters.AddWithValue("@zakresDo", (object)zakresDo ?? DBNull.Value);
                zapyta.SelectCommand.Parameters.AddWithValue("@przeznaczenie", (object)global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? DBNull.Value);
                zapyta.SelectCommand.Parameters.AddWithValue("@pojid", (object)id_pojazdu ?? DBNull.Value);
                DataTable ds = new DataTable();
                zapyta.Fill(ds);
                dgv.DataSource = ds;
                conn.Close();
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    col.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    if (col.Name == "dok_id")
                    {
                        col.Visible = false;

                    }
                    // The total is computed after the n2 format is set, because suma reads each
                    // cell's formatted text.
                    if (col.Name == "Netto" || col.Name == "Brutto" || col.Name == "Kaucja")
                    {
                        col.DefaultCellStyle.Format = "n2";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                        suma(col, dgv);
                    }
                    if (col.Name == "Data")
                    {
                        col.Width = 100;
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    if (col.Name == "Klient")
                    {
                        col.Width = 300;
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    }

                    if (col.Name == "Przeg. Licznik")
                    {
                        col.DefaultCellStyle.Format = "n0";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                    if (col.Name == "Stan")
                    {
                        col.DefaultCellStyle.Format = "n3";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }

                }
            }
            catch (Exception)
            {
                gbSprzedaz.Visible = false;
            }
        }

        /// <summary>
        /// Each time the second tab (index 1) is selected, it calls laSprzWylicz_Click.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1) laSprzWylicz_Click(null, null);
        }
    }
}
