/*
 * Handles the events of a form that books a service-calendar appointment: quick SMS, linking an
 * order, printing history, looking up and editing the customer, picking a colour, geocoding the
 * route, and checking the chosen time slot. Most handlers read the same shared text boxes.
 * textKhId holds the customer, textPojID the vehicle, and textZlId the linked order, and together
 * they decide which dialogs open and which database rows are queried. informacje runs six queries
 * over one connection to fill three history grids and four summary labels, each inside its own try
 * so one failure does not stop the rest. Any change to the dates, hours or station reruns
 * sprawdzTermin(true), and a new customer ID reloads the employee list into cbOdebral.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    public partial class KalendarzSerwisAdd : Form
    {
        /// <summary>
        /// Opens the SMS dialog for the phone number written on the order and shows a confirmation
        /// tooltip only if the dialog closes with OK.
        /// </summary>
        private void pcSMSszybki_Click(object sender, EventArgs e)
        {
            SMSokno f = new SMSokno();
            f.ukryty = true;

            // zlecenieId is set only when textZlId holds something other than empty or "0", so a
            // message from a form with no linked order has no order ID.
            if (textZlId.Text == "0" || textZlId.Text == "")
            {
                
            }
            else
            {
                f.zlecenieId = textZlId.Text;
            }

            f.textTelefon.Text = textZlTelefon.Text;
            // The message starts with a line break followed by the user name, so the name sits as
            // a signature on the second line.
            f.textWiadomosc.Text = "\r\n" + cbUzytkownik.Text;
            // Select(0, 0) puts the caret at the very start and Select() gives the box focus, so
            // typed text goes above the signature.
            f.textWiadomosc.Select(0, 0);
            f.textWiadomosc.Select();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
             
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", (IWin32Window)this.pcSMSszybki, pcSMSszybki.Width, 0, 5000);
            }

        }

        /// <summary>
        /// Works like the quick SMS above, but the number comes from the customer's card phone
        /// (textTelefon) instead of the order phone.
        /// </summary>
        private void pcSMSszybkiKh_Click(object sender, EventArgs e)
        {
            SMSokno f = new SMSokno();
            f.ukryty = true;

            if (textZlId.Text == "0" || textZlId.Text == "")
            {

            }
            else
            {
                f.zlecenieId = textZlId.Text;
            }

            f.textTelefon.Text = textTelefon.Text;
            f.textWiadomosc.Text = "\r\n" + cbUzytkownik.Text;
            f.textWiadomosc.Select(0, 0);
            f.textWiadomosc.Select();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
         
                toolTip1.ToolTipTitle = "SMS";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wysłano wiadomość SMS", (IWin32Window)this.pcSMSszybki, pcSMSszybki.Width, 0, 5000);
            }
        }

        /// <summary>
        /// Copies the customer's card phone into the order phone field.
        /// </summary>
        private void pcTelKartotekaKh_Click(object sender, EventArgs e)
        {
            textZlTelefon.Text = textTelefon.Text;
        }

        private void pcEmailPoprzedniaWizyta_Click(object sender, EventArgs e)
        {
            przepiszEmailOstatnieZlecenie();
        }

        private void btHistoria_Click(object sender, EventArgs e)
        {
            // The repair history is tied to a vehicle, so with no vehicle chosen (empty or "0")
            // only a hint tooltip appears beside btPojazd.
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, (IWin32Window)this.btPojazd, btPojazd.Width, 0, 5000);
            }
            else
            {
                // Any failure while opening the print window is swallowed, and the form stays as
                // it was.
                try
                {
                    Drukuj f = new Drukuj();
                    f.rodzajWydruku = "Historia napraw";
                    f.id = textPojID.Text;
                    f.ShowDialog();
                }
                catch { }
            }
        }

        private void cbZlecenieWybierz_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void cbZlecenieWybierz_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only while the button still reads "Wypisz zlecenie", meaning no order is
            // linked yet. Once an order is picked the caption changes, so later selection changes
            // are ignored.
            if (button1.Text == "Wypisz zlecenie")
            {
                // The compared text has a leading space and must match the placeholder item
                // exactly; any other item links the order whose ID is in SelectedValue.
                if (cbZlecenieWybierz.Text != " Podłącz zlecenie")
                {
                    textZlId.Text = cbZlecenieWybierz.SelectedValue.ToString();
                    button1.Text = "Popraw zlecenie";

                    laZlecenie.Text = cbZlecenieWybierz.Text;
                }
                else
                {
                    // Picking the placeholder unlinks the order by resetting the ID to "0", which
                    // the SMS handlers treat as "no order".
                    textZlId.Text = "0";
                    button1.Text = "Wypisz zlecenie";

                    laZlecenie.Text = "Nie wypisano zlecenia";
                }
            }
        }

        private void cbZlecenieWybierz_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void btPowiadomienieSMS_Click(object sender, EventArgs e)
        {
            
            // Both start empty, so if reading the text boxes fails the dialog still opens with
            // blank values.
            string nr = "";
            string zid = "";

            try
            {
                nr = textZlTelefon.Text;
                zid = textZlId.Text;
            }
            catch { }

            SMSokno f = new SMSokno();
            f.textTelefon.Text = nr;
            f.zlecenieId = zid;
            // The send time is built from the appointment date and hour text, with dots turned
            // into colons so it parses. For example, hour "10.30" becomes 10:30, and the next line
            // moves it one hour earlier to 9:30.
            f.dtSend.Text = dtKalOd.Text + " " + dtKalOdG.Text.Replace(".", ":");
            f.dtSend.Value = f.dtSend.Value.AddHours(-1);
            // Replaces the placeholders in the saved template with the appointment data. Bare \n
            // in the customer's complaint text become \r\n line breaks. The placeholder list
            // matches the one shown by label5_Click.
            f.textWiadomosc.Text = textWiadomosc.Text
                .Replace("{data}", dtKalOd.Text)
                .Replace("{godzina}", dtKalOdG.Text)
                .Replace("{marka}", textPojMarka.Text)
                .Replace("{model}", textPojModel.Text)
                .Replace("{zgloszenie}", rZgloszenieKlienta.Text.ToString().Replace("\n", "\r\n"))
                .Replace("{zalogowany}", Properties.Settings.Default.programUzytkownikNazwiskoImie);
            f.textWiadomosc.Select(0, 0);
            f.textWiadomosc.Select();
            f.ShowDialog();
            
        }

        private void lbZapiszSmsSzablon_Click(object sender, EventArgs e)
        {
            // Stores the current text as the SMS template in user settings and saves it, so later
            // openings of the form start with this template.
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisWiadomoscSMS=textWiadomosc.Text;
            Properties.Settings.Default.Save();
        }

        private void KalendarzSerwisAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Comparing the key name as a string matches only plain Escape. With a modifier held
            // the name becomes something like "Escape, Shift", so the check fails.
            if (e.KeyData.ToString() == "Escape")
            {
                // The default button is No, so pressing Enter on the prompt keeps the form open.
                DialogResult dialogResult = MessageBox.Show("Zaniechać zmian.", "Zamknij", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.Yes)
                {
                    this.Close();


                }
                else if (dialogResult == DialogResult.No)
                {

                }
            }
        }

        private void panelKolor_MouseClick(object sender, MouseEventArgs e)
        {
            // The dialog opens on the panel's current colour and changes the panel only on OK, so
            // Cancel keeps the old colour.
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = panelKolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                panelKolor.BackColor = colorDialog.Color;
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // The mouse handler does not use its arguments, so passing null is enough for the
            // label to open the same picker.
            panelKolor_MouseClick(null, null);
        }

        /// <summary>
        /// Adds both parameters to every query, even one that uses only one of them. The values go
        /// in as the raw text of the ID boxes.
        /// </summary>
        private void dodajParametry(SqlDataAdapter da)
        {
            da.SelectCommand.Parameters.AddWithValue("@khIdParam", textKhId.Text);
            da.SelectCommand.Parameters.AddWithValue("@pojIdParam", textPojID.Text);
        }

        private void informacje()
        {
            // Statistics are skipped for the temporary customer, whose symbol comes from settings,
            // and all three labels say so.
            if (lbSymbol.Text == Properties.Settings.Default.programKlientTymczasowy)
            {
                laWizyty.Text = "Nie analizujemy Klienta tymczasowego";
                laSprzedaz.Text = "Nie analizujemy Klienta tymczasowego";
                laZlecenia.Text = "Nie analizujemy Klienta tymczasowego";
            }
            else
            {
                // One connection serves all six queries and is closed at the end. Opening it is
                // outside any try, so a connection error leaves this method.
                SqlConnection cs = new SqlConnection(polacz);
                cs.Open();

                string sql = "";
                SqlDataAdapter da = new SqlDataAdapter(sql, cs);
                DataTable dt = new DataTable();

                try
                {
                    // The start and stop fields are text. The first eight characters are turned
                    // into a date, and the last four become hh:mm. For example, a value ending in
                    // "1030" gives "10" and "30", shown as 10:30.
                    sql = " select CONVERT(DATETIME, CONVERT(CHAR(10), left(zlk_start,8)))[Data],left(right(zlk_start,4),2)+':'+right(zlk_start,2)Od,CONVERT(DATETIME, CONVERT(CHAR(10), left(zlk_stop,8)))[Data],left(right(zlk_stop,4),2)+':'+right(zlk_stop,2)Od,zlk_zgloszenieKlienta,zlk_opisSerwisu,zlk_typ from zenvodor_wyp_SerKalendarz where zlk_platnikid=@khIdParam order by zlk_start desc";
                    // With a vehicle chosen, the visit list is filtered by vehicle instead of by
                    // payer.
                    if (textPojID.Text != "0")
                    {
                        sql = " select CONVERT(DATETIME, CONVERT(CHAR(10), left(zlk_start,8)))[Data],left(right(zlk_start,4),2)+':'+right(zlk_start,2)Od,CONVERT(DATETIME, CONVERT(CHAR(10), left(zlk_stop,8)))[Data],left(right(zlk_stop,4),2)+':'+right(zlk_stop,2)Od,zlk_zgloszenieKlienta,zlk_opisSerwisu,zlk_typ from zenvodor_wyp_SerKalendarz where zlk_pojazd=@pojIdParam order by zlk_start desc";
                    }

                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.dgvWizytyHistoria.DataSource = dt;
                    // Widths are set by column index, so they depend on the order of the columns
                    // in the select list above.
                    dgvWizytyHistoria.Columns[0].Width = 67;
                    dgvWizytyHistoria.Columns[1].Width = 35;
                    dgvWizytyHistoria.Columns[2].Width = 67;
                    dgvWizytyHistoria.Columns[3].Width = 35;
                    dgvWizytyHistoria.Columns[6].Width = 30;
                }
                catch { }

                try
                {
                    // The sales history is always for the customer, even when a vehicle is chosen.
                    // It covers only documents with a type code below 2000, newest first, with
                    // items in line order.
                    sql = " select dok_dataWystawienia Data,dokp_Nazwa Nazwa,dokp_ilosc Ilość,dokp_cenaBruttoPo Cena,dokp_rabat Rabat from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid where dok_khid=@khIdParam and dok_typ<2000 order by dok_dataWystawienia desc, dokp_lp";
                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.dgvSprzedazHistoria.DataSource = dt;
                    // "n3" shows three decimals, "C" shows currency in the current culture, and
                    // "0\\%" adds a literal percent sign without multiplying. A discount of 15
                    // therefore shows as 15%.
                    dgvSprzedazHistoria.Columns[2].DefaultCellStyle.Format = "n3";
                    dgvSprzedazHistoria.Columns[3].DefaultCellStyle.Format = "C";
                    dgvSprzedazHistoria.Columns[4].DefaultCellStyle.Format = "0\\%";
                    dgvSprzedazHistoria.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedazHistoria.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedazHistoria.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvSprzedazHistoria.Columns[0].Width = 67;
                    dgvSprzedazHistoria.Columns[1].Width = 240;
                    dgvSprzedazHistoria.Columns[2].Width = 50;
                    dgvSprzedazHistoria.Columns[3].Width = 70;
                    dgvSprzedazHistoria.Columns[4].Width = 30;
                }
                catch { }

                try
                {
                    // Order items are joined to their orders and listed newest first; as with
                    // visits, a chosen vehicle replaces the customer filter.
                    sql = " select zl_dataOtwarcia Data,zlp_Nazwa Nazwa,zlp_ilosc Ilość,zlp_cenaBruttoPo Cena,zlp_rabat Rabat from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp_SerZleceniaPozycje on zl_id=zlp_zlid where zl_khid=@khIdParam order by zl_dataOtwarcia desc, zlp_lp";
                    if (textPojID.Text != "0")
                    {
                       sql = " select zl_dataOtwarcia Data,zlp_Nazwa Nazwa,zlp_ilosc Ilość,zlp_cenaBruttoPo Cena,zlp_rabat Rabat from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp_SerZleceniaPozycje on zl_id=zlp_zlid where zl_pojid=@pojIdParam order by zl_dataOtwarcia desc, zlp_lp";
                    }

                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvZleceniaHistoria.DataSource = dt;
                    dgvZleceniaHistoria.Columns[2].DefaultCellStyle.Format = "n3";
                    dgvZleceniaHistoria.Columns[3].DefaultCellStyle.Format = "C";
                    dgvZleceniaHistoria.Columns[4].DefaultCellStyle.Format = "0\\%";
                    dgvZleceniaHistoria.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZleceniaHistoria.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZleceniaHistoria.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dgvZleceniaHistoria.Columns[0].Width = 67;
                    dgvZleceniaHistoria.Columns[1].Width = 240;
                    dgvZleceniaHistoria.Columns[2].Width = 50;
                    dgvZleceniaHistoria.Columns[3].Width = 70;
                    dgvZleceniaHistoria.Columns[4].Width = 30;
                }
                catch { }

                try
                {
                    // Counts all visits and the visits whose type is 'Anulowane'. In the vehicle
                    // branch the local @khId holds the vehicle ID despite its name.
                    sql = " DECLARE @khId numeric  set @khId=@khIdParam select (select COUNT(zlk_id)  from [zenvodor_wyp_SerKalendarz] where zlk_platnikid=@khId) Wszystkie, (select COUNT(zlk_id) from [zenvodor_wyp_SerKalendarz] where zlk_platnikid=@khId and zlk_typ='Anulowane' )Anulowane";
                    if (textPojID.Text != "0")
                    {
                        sql = " DECLARE @khId numeric  set @khId=@pojIdParam select (select COUNT(zlk_id)  from [zenvodor_wyp_SerKalendarz] where zlk_pojazd=@khId) Wszystkie, (select COUNT(zlk_id) from [zenvodor_wyp_SerKalendarz] where zlk_pojazd=@khId and zlk_typ='Anulowane' )Anulowane";
                    }

                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Both columns are scalar subqueries, so the result has exactly one row and
                    // Rows[0] exists.
                    laWizyty.Text = "Wizyty: Wszystkie: " + dt.Rows[0]["Wszystkie"].ToString() + ", Anulowane: " + dt.Rows[0]["Anulowane"].ToString();
                }
                catch { }

                try
                {
                    // The average is the summed goods and services gross value divided by the
                    // order count. With no matching orders this gives an empty value or an SQL
                    // error, and either one ends in the catch.
                    sql = " DECLARE @khId numeric  set @khId=@khIdParam select (select COUNT(zl_id)  from zenvodor_wyp_SerZlecenia where zl_khid=@khId) Wszystkie,(select sum(zl_wartoscTowaryB+zl_wartoscUslugiB)/(select COUNT(zl_id)  from zenvodor_wyp_SerZlecenia where zl_khid=@khId) from zenvodor_wyp_SerZlecenia where zl_khid=@khId)Srednio";
                    if (textPojID.Text != "0")
                    {
                        sql = " DECLARE @khId numeric  set @khId=@pojIdParam select (select COUNT(zl_id)  from zenvodor_wyp_SerZlecenia where zl_pojid=@khId) Wszystkie,(select sum(zl_wartoscTowaryB+zl_wartoscUslugiB)/(select COUNT(zl_id)  from zenvodor_wyp_SerZlecenia where zl_pojid=@khId) from zenvodor_wyp_SerZlecenia where zl_pojid=@khId)Srednio";
                    }

                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Substring drops the last two characters of the average text, so a value
                    // printed as "250.5000" shows as "250.50". An empty value makes Substring
                    // throw, and the label then keeps its previous text.
                    laZlecenia.Text = "Zlecenia: " + dt.Rows[0]["Wszystkie"].ToString() +
                       ", Średnio: " + dt.Rows[0]["Srednio"].ToString().Substring(0,dt.Rows[0]["Srednio"].ToString().Length-2) + " pln";
                }
                catch { }

                try
                {
                    // The sales summary always uses the customer and counts only documents with a
                    // type code below 1000, a narrower range than the sales grid uses.
                    sql = " DECLARE @khId numeric  set @khId=@khIdParam select (select COUNT(dok_id)  from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000) Wszystkie,(select sum(dok_wartoscBrutto)/(select COUNT(dok_id)  from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000) from zenvodor_wyp_dokumenty where dok_khid=@khId and dok_typ<1000)Srednio";
                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    laSprzedaz.Text = "Srzedaż: " + dt.Rows[0]["Wszystkie"].ToString() +
                       ", Średnio: " + dt.Rows[0]["Srednio"].ToString().Substring(0, dt.Rows[0]["Srednio"].ToString().Length - 2) + " pln";
                }
                catch { }

                try
                {
                    sql = " DECLARE @khId numeric  set @khId=@khIdParam select (select COUNT(poj_id)  from zenvodor_wyp_pojazdy where poj_khid=@khId ) Wszystkie";

                    da = new SqlDataAdapter(sql, cs);
                    dodajParametry(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    laPojazdy.Text = "Pojazdów: " + dt.Rows[0]["Wszystkie"].ToString();
                    // The same count is labelled as devices instead of vehicles when the program's
                    // purpose setting is "Urządzenia".
                    if (Properties.Settings.Default.programWybranyPrzeznaczenie =="Urządzenia")
                    {
                        laPojazdy.Text = "Urządzeń: " + dt.Rows[0]["Wszystkie"].ToString();
                    }
                }
                catch { }

                cs.Close();
            }

        }

        private void btPojazdy_Click(object sender, EventArgs e)
        {
            // Only an empty customer ID is blocked here. A non-numeric or otherwise failing ID
            // reaches the catch below, which shows the same hint.
            if (textKhId.Text == "")
            {
                ToolTip t = new ToolTip();
                t.ToolTipTitle = "Uwaga";
                t.ToolTipIcon = ToolTipIcon.Info;
                t.Show("Najpierw wybierz klienta", (IWin32Window)btPojazdy, btPojazdy.Width, 0, 5000);
            }
            else
            {
                try
                {
                    pojazdy okno = new pojazdy();
                    okno.Size = Properties.Settings.Default.OknoPojazdy;
                    okno.kh_id = textKhId.Text;
                    okno.ShowDialog();
                    // The statistics are reloaded after the vehicle window closes, so counts and
                    // histories reflect any vehicles added or changed there.
                    informacje();
                }
                catch
                {
                    ToolTip t = new ToolTip();
                    t.ToolTipTitle = "Uwaga";
                    t.ToolTipIcon = ToolTipIcon.Info;
                    t.Show("Najpierw wybierz klienta", (IWin32Window)btPojazdy, btPojazdy.Width, 0, 5000);
                }
            }
        }

        private void lbSymbol_Click(object sender, EventArgs e)
        {      
            try{
                // The conversion serves only as a check: a customer ID that is empty or not a
                // whole number ends the handler without doing anything.
                Convert.ToInt64(textKhId.Text);
            }
            catch{
                return;
            }

            // The customer edit window opens only in this cooperation mode. In any other mode the
            // click does nothing.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                klientAdd okno = new klientAdd();
                okno.edycja = true;
                okno.khid = this.textKhId.Text;
                okno.ShowDialog();
                if (okno.DialogResult == DialogResult.OK)
                {
                    // Fields are copied back only on OK, so cancelling leaves the displayed
                    // customer unchanged.
                    this.lbSymbol.Text = okno.symbol.Text.Trim();
                    this.lbNazwa.Text = okno.nazwapelna.Text.Trim();
                    this.lbMiasto.Text = okno.kod.Text.Trim() + " " + okno.miejscowosc.Text.Trim();
                    // The outer Trim removes a trailing slash when there is no apartment number,
                    // so "Street 5/" becomes "Street 5".
                    this.lbUlica.Text = (okno.ulica.Text.Trim() + " " + okno.nrdom.Text.Trim() + "/" + okno.nrlok.Text.Trim()).Trim(new char[] { '/' });
                    this.textTelefon.Text = okno.textTelefon.Text.Trim();
                    this.textEmail.Text = okno.email.Text.Trim();
                    this.lbNip.Text = okno.nip.Text.Trim();
                }
            }

        }

        private void btInfo_Click(object sender, EventArgs e)
        {
            lbSymbol_Click(null,null);
        }

        private void label5_Click(object sender, EventArgs e)
        {
            // Lists the placeholders that btPowiadomienieSMS_Click replaces in the SMS template.
            MessageBox.Show("Autoteksty:\r\n{data}\r\n{godzina}\r\n{zgloszenie}\r\n{marka}\r\n{model}\r\n{zalogowany}");
        }

        private void label7_Click(object sender, EventArgs e)
        {
            vip();
        }

        private void cbWizyta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of these three visit types forces a silver colour. Any other type leaves the
            // current colour alone.
            if (cbWizyta.Text=="Urlop")
            {
                panelKolor.BackColor = Color.Silver;
            }
            if (cbWizyta.Text == "Zmiana")
            {
                panelKolor.BackColor = Color.Silver;
            }
            if (cbWizyta.Text == "Zwolnienie")
            {
                panelKolor.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// Each date, hour and station handler calls sprawdzTermin(true), so the slot is checked
        /// again after any change to the booked time.
        /// </summary>
        private void dtKalOd_ValueChanged(object sender, EventArgs e)
        {
            sprawdzTermin(true);
        }

        private void dtKalOdG_SelectedIndexChanged(object sender, EventArgs e)
        {
            sprawdzTermin(true);
        }

        private void dtKalDo_ValueChanged(object sender, EventArgs e)
        {
            sprawdzTermin(true);
        }

        private void dtKalDoG_SelectedIndexChanged(object sender, EventArgs e)
        {
            sprawdzTermin(true);
        }

        private void cbStanowiska_SelectedIndexChanged(object sender, EventArgs e)
        {
            sprawdzTermin(true);
        }

        private void wczytajPracownikow(ComboBox cbp)
        {
            try
            {
                // Loads the customer's employees through classZlecenieEdytuj and binds them by
                // "nazwa" and "id". If loading fails the combo is cleared instead of keeping a
                // stale list.
                classZlecenieEdytuj cze = new classZlecenieEdytuj();
                cze.wczytajPracownicyTabela(this.textKhId.Text,false);
                cbp.DisplayMember = "nazwa";
                cbp.ValueMember = "id";
                cbp.DataSource = cze.pracownicyTabela;
            }
            catch
            {
                cbp.DataSource = null;
            }
        }

        private void textKhId_TextChanged(object sender, EventArgs e)
        {
            // Each change of the customer ID, including clearing it, reloads the employee list,
            // which can in turn fire cbOdebral's selection handler.
            this.wczytajPracownikow(this.cbOdebral);
        }

        private void cbOdebral_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt64 turns a null SelectedValue into 0, so an empty list is skipped. The
            // wczytuje flag also skips this while the form is loading data.
            if (Convert.ToInt64(this.cbOdebral.SelectedValue) > 0 && !wczytuje)
            {
                classZlecenieEdytuj cze = new classZlecenieEdytuj();
                if (cze.wczytajPracownika(this.cbOdebral.SelectedValue.ToString()))
                {
                    // The phone is overwritten silently when the order phone is blank or already
                    // equal. Otherwise the user is asked, with No as the default.
                    if (this.textZlTelefon.Text.Trim() != "" && this.textZlTelefon.Text != cze.pracownikTelefon)
                    {
                        if (MessageBox.Show("Zmiana nr tel. z: " + this.textZlTelefon.Text + " na " + cze.pracownikTelefon + "\r\nWczytać telefon wybranego pracownika?", "Zmień telefon", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.textZlTelefon.Text = cze.pracownikTelefon;                           
                        }
                    }
                    else
                    {
                        this.textZlTelefon.Text = cze.pracownikTelefon;
                    }

                    // The e-mail follows the same rule: it is replaced without asking only when
                    // empty or unchanged.
                    if (this.textEmail.Text.Trim() != "" && this.textEmail.Text != cze.pracownikEmail)
                    {
                        if (MessageBox.Show("Zmiana e-mail z: " + this.textEmail.Text + " na " + cze.pracownikEmail + "\r\nWczytać e-mail wybranego pracownika?", "Zmień email", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.textEmail.Text = cze.pracownikEmail;
                        }
                    }
                    else
                    {
                        this.textEmail.Text = cze.pracownikEmail;
                    }
                }
            }
        }

        private void btOdebralAdd_Click(object sender, EventArgs e)
        {
            if (this.textKhId.Text.Trim() == "")
            {
                ToolTip t = new ToolTip();
                t.ToolTipTitle = "Uwaga";
                t.ToolTipIcon = ToolTipIcon.Info;
                t.Show("Wybierz kontrahenta", (IWin32Window)this.btOdebralAdd, 50, 0, 5000);
            }
            else
            {
                try
                {
                    // A customer ID of 0 does nothing. A non-numeric ID throws and ends up showing
                    // the same hint as an empty one.
                    if (Convert.ToInt64(this.textKhId.Text) != 0)
                    {
                        slownik1 o = new slownik1();
                        
                        o.idGlowny = this.textKhId.Text;
                        o.laOpis.Text = "Pracownicy kontrahenta:\r\n" + this.lbNazwa.Text;
                        o.typSlownik = "Pracownicy kontrahenta";
                        o.ShowDialog();
                        // The selected text is remembered before the reload and written back
                        // afterwards, so the same employee stays selected if it is still in the
                        // list.
                        string stra = this.cbOdebral.Text;

                        this.wczytajPracownikow(this.cbOdebral);
                        this.cbOdebral.Text = stra;
                    }
                }
                catch
                {
                    ToolTip t = new ToolTip();
                    t.ToolTipTitle = "Uwaga";
                    t.ToolTipIcon = ToolTipIcon.Info;
                    t.Show("Wybierz kontrahenta", (IWin32Window)this.btOdebralAdd, 50, 0, 5000);
                }
            }
        }

        private void pcTrasaPrzepiszOdbiorce_Click(object sender, EventArgs e)
        {
            // Copies the customer's name and address into the route fields, then geocodes them at
            // once.
            this.textTrasaKlient.Text = this.lbNazwa.Text;
            this.textTrasaMiasto.Text = this.lbMiasto.Text;
            this.textTrasaUlica.Text = this.lbUlica.Text;
            pcTrasaZnajdzWspolrzedne_Click(null,null);
            
        }

        private void pcTrasaZnajdzWspolrzedne_Click(object sender, EventArgs e)
        {
            // The licencja window, run with lokalizacja set, looks up the address as "city,
            // street" and returns its answer in adresWynik.
            licencja f = new licencja();
            f.lokalizacja = true;
            f.adres = this.textTrasaMiasto.Text.Trim() + ", " + this.textTrasaUlica.Text.Trim();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                // Parentheses are stripped from the result, so "(52.1, 21.0)" is stored as "52.1,
                // 21.0".
                this.textTrasaWspolrzedne.Text = f.adresWynik.Replace("(", "").Replace(")", "");
            }
            else if (f.DialogResult == DialogResult.No)
            {
                // A No result clears the coordinates and shows the returned text as a message.
                this.textTrasaWspolrzedne.Text = "";
                MessageBox.Show(f.adresWynik.Replace("(", "").Replace(")", ""));
            }
            else
            {
                // Any other result clears the coordinates and reports that nothing was found in
                // time, with the dialog result appended.
                this.textTrasaWspolrzedne.Text = "";
                MessageBox.Show("Nic nie znaleziono, czas minął." + f.DialogResult);
            }
        }

        private void chTrasa_MouseClick(object sender, MouseEventArgs e)
        {
            // Ticking the route option fills the route from the customer only when the route
            // client field is still empty, so manual entries are not overwritten.
            if (this.textTrasaKlient.Text.Trim() == "")
            {
                this.pcTrasaPrzepiszOdbiorce_Click(null,null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container of the form's components only on an explicit dispose, then
            // lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
