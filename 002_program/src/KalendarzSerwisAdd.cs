/*
 * Provides the handlers of a Windows Forms dialog that books or edits one entry in the service
 * calendar table, for a customer, vehicle and work station over a time range. Customer and vehicle
 * data reach the text boxes through picker dialogs. Optional helpers copy phone and e-mail from
 * the newest earlier order and flag customers whose recent turnover passes the VIP thresholds in
 * settings. Saving validates the fields, can run an overlap check on the same station, then fills
 * the placeholders of an INSERT or UPDATE template held in a text control and runs it on an open
 * connection. The form can also open a full order dialog, save the calendar entry linked to the
 * new order, and persist its checkbox choices when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace Program
{
    public partial class KalendarzSerwisAdd : Form
    {
        /// <summary>
        /// Sets the customer label to a red VIP marker when the customer in textKhId passed the VIP
        /// thresholds over the last VipDni days. Any exception is swallowed, so a failed query
        /// leaves the label as it was.
        /// </summary>
        private void vip()
        {
            try
            {
                // Customer ids "5000" and "4900" and the temporary-client symbol from settings are
                // never rated, so the label goes back to its normal text.
                if (textKhId.Text == "5000" || textKhId.Text == "4900" || lbSymbol.Text == Properties.Settings.Default.programKlientTymczasowy)
                {
                    label7.ForeColor = Color.Navy;
                    label7.Text = "Symbol:";
                    return;
                }

                // With all three thresholds at 0 the sum is 0 and VIP rating is off; any one value
                // of at least 1 turns it on.
                if (Properties.Settings.Default.VipDni + Properties.Settings.Default.VipDokumentow + Properties.Settings.Default.VipWartosc < 1)
                {
                    label7.ForeColor = Color.Navy;
                    label7.Text = "Symbol:";
                    return;
                }

                // In the standard variant the method returns without touching the label at all.
                if (Properties.Settings.Default.programStandard)
                    return;

                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                // The thresholds are set into the SQL text, and only the customer id goes in as a
                // parameter. Example: VipDni 30, VipDokumentow 3, VipWartosc 1000 counts the
                // customer's orders opened in the last 30 days; the HAVING clause returns one row
                // only when there are at least 3 of them and their goods plus services total is at
                // least 1000, and no row otherwise. The first column only echoes VipDni.
                string sql = "select (select '" + Properties.Settings.Default.VipDni.ToString() + "') dni, COUNT(zl_id)zlecen, CONVERT(DECIMAL(10,2),SUM(zl_wartoscTowaryB+zl_wartoscUslugiB)) wartosc from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_dataOtwarcia >= GETDATE()-" + Properties.Settings.Default.VipDni.ToString() + " having COUNT(zl_id)>=" + Properties.Settings.Default.VipDokumentow.ToString() + " and SUM(zl_wartoscTowaryB+zl_wartoscUslugiB)>=" + Properties.Settings.Default.VipWartosc.ToString();

                SqlDataAdapter adapter = new SqlDataAdapter(sql, polaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                DataSet dane = new DataSet();
                adapter.Fill(dane);
                polaczenie.Close();

                // A row exists only when both HAVING limits were met, so row count alone decides
                // VIP status; the tooltip stays for 5000 ms next to the customer button.
                if (dane.Tables[0].Rows.Count > 0)
                {
                    toolTip2.Show("Uwaga klient VIP\r\n\r\nW ciągu ostatnich " + Properties.Settings.Default.VipDni + " dni\r\nwykonał zleceń: " + dane.Tables[0].Rows[0]["zlecen"].ToString() + "\r\no wartości: " + dane.Tables[0].Rows[0]["wartosc"].ToString() + " pln", btOdbiorca, 0, 0, 5000);
                    label7.ForeColor = Color.Red;
                    label7.Text = "--VIP--";
                }
                else
                {
                    label7.ForeColor = Color.Navy;
                    label7.Text = "Symbol:";
                }
            }
            catch (Exception)
            {
                
            }
            
        }
        /// <summary>
        /// Opens the vehicle picker for the current customer and copies the chosen row into the
        /// vehicle fields, then can find the vehicle owner and copy contact data from the last
        /// order.
        /// </summary>
        private void btPojazd_Click(object sender, EventArgs e)
        {
            // The picker is told the customer id and the current vehicle id before it is shown, so
            // it can open filtered and positioned on them.
            oknoPojazdy.Size = Properties.Settings.Default.OknoPojazdy;
            oknoPojazdy.kh_id = textKhId.Text;
            oknoPojazdy.textPojId.Text = textPojID.Text;            
            oknoPojazdy.ShowDialog();
            if (oknoPojazdy.DialogResult == DialogResult.OK)
            {
                // The values are read by column header text from the picker grid's current row, so
                // these names must match the grid's columns exactly.
                textPojID.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
                textPojNrRej.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Nr rej."].Value.ToString();
                textPojMarka.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["marka"].Value.ToString();
                textPojModel.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["model"].Value.ToString();
                textPojPojemnosc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["pojemność"].Value.ToString();
                textPojRokprod.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["dt. prod."].Value.ToString();
                textPojPaliwo.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["paliwo"].Value.ToString();
                textPojVin.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["VIN"].Value.ToString();
                textPojW1.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW1"].Value.ToString();
                textPojW2.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW2"].Value.ToString();
                textPojW3.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW3"].Value.ToString();
                textPojW4.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["PW4"].Value.ToString();
                textMoc.Text = oknoPojazdy.dgvPojazdy.CurrentRow.Cells["Moc"].Value.ToString();

                
                // Only when no customer is chosen yet: the vehicle's owner is looked up, and ids
                // that are null or 0 are excluded so they count as no owner.
                if (textKhId.Text == "" && textPojID.Text != "")
                {
                    SqlConnection polaczenie = new SqlConnection(Properties.Settings.Default.connectString);
                    polaczenie.Open();
                    // This lookup uses connectString from settings, while the other queries in
                    // this document use polacz.
                    SqlDataAdapter adapter = new SqlDataAdapter("select poj_khid from zenvodor_wyp_pojazdy where poj_id=@pojid and poj_khid is not null and poj_khid<>0", polaczenie);
                    adapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
                    DataTable dane = new DataTable();
                    adapter.Fill(dane);
                    polaczenie.Close();

                    if (dane.Rows.Count > 0)
                    {
                        // The owner id is put into the customer picker and btOdbiorca_Click is
                        // called with null arguments, so it runs as if the button had been clicked
                        // with that id already filled.
                        oknoKh.textKhId.Text = dane.Rows[0][0].ToString();
                        btOdbiorca_Click(null,null);
                    }
                }

                // Copying phone and e-mail comes after the owner lookup, because both helpers need
                // a customer id and stop with a tooltip without one.
                if(chPrzepiszNrZostatniejSerwis.Checked)
                {
                przepiszTelOstatnieZlecenie();
                }
                if(chPrzepiszEmailZostatniejSerwis.Checked)
                {
                przepiszEmailOstatnieZlecenie();
                }
            }
            // The picker is replaced by a new instance on every click, OK or not, so each opening
            // starts from a fresh object.
            oknoPojazdy = new pojazdy();
            rZgloszenieKlienta.Select();
            podlaczZlecenie();
            informacje();
        }
        /// <summary>
        /// Fills the order phone from the newest earlier order of this customer and vehicle that
        /// has a phone, or shows a tooltip when a required choice is missing or nothing is found.
        /// </summary>
        void przepiszTelOstatnieZlecenie()
        {
            // A vehicle is required except in the Optyk variant, where orders are matched by
            // customer alone; an id of "0" counts as no choice.
            if ((textPojID.Text == "" || textPojID.Text == "0") && Properties.Settings.Default.programWybrany != "Optyk")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }

            if (textKhId.Text == "" || textKhId.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz klienta", btOdbiorca, btOdbiorca.Width, 0, 5000);
                return;
            }

            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            // Sorting by zl_nr descending puts the newest order first, and zl_telefon<>'' skips
            // orders with an empty phone, so row 0 is the latest one that has a number.
            string sql="select zl_telefon, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_pojid=@pojid and zl_telefon<>'' order by zl_nr desc";

            // The Optyk query drops the vehicle condition; the @pojid parameter is still added
            // below but this text does not use it.
            if(Properties.Settings.Default.programWybrany=="Optyk")
                sql="select zl_telefon, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_telefon<>'' order by zl_nr desc";
            SqlDataAdapter adapter = new SqlDataAdapter(sql, polaczenie);
            adapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
            DataTable dane = new DataTable();
            adapter.Fill(dane);
            polaczenie.Close();

            // No matching order is shown as a first-visit hint and the phone field stays
            // unchanged.
            if (dane.Rows.Count == 0)
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("To jest pierwsza wizyta", textZlTelefon, textZlTelefon.Width, 0, 5000);
                return;
            }

            textZlTelefon.Text = dane.Rows[0]["zl_telefon"].ToString();

        }
        /// <summary>
        /// Same steps as przepiszTelOstatnieZlecenie, applied to the e-mail column and the e-mail
        /// field.
        /// </summary>
        void przepiszEmailOstatnieZlecenie()
        {
            if ((textPojID.Text == "" || textPojID.Text == "0") && Properties.Settings.Default.programWybrany != "Optyk")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }

            if (textKhId.Text == "" || textKhId.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("Wybierz klienta", btOdbiorca, btOdbiorca.Width, 0, 5000);
                return;
            }

            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            string sql = "select zl_email, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_pojid=@pojid and zl_email<>'' order by zl_nr desc";

            if (Properties.Settings.Default.programWybrany == "Optyk")
                sql = "select zl_email, * from zenvodor_wyp_SerZlecenia where zl_khid=@khid and zl_email<>'' order by zl_nr desc";
            SqlDataAdapter adapter = new SqlDataAdapter(sql, polaczenie);
            adapter.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@pojid", textPojID.Text);
            DataTable dane = new DataTable();
            adapter.Fill(dane);
            polaczenie.Close();

            if (dane.Rows.Count == 0)
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                toolTip1.Show("To jest pierwsza wizyta", textEmail, textEmail.Width, 0, 5000);
                return;
            }

            textEmail.Text = dane.Rows[0]["zl_email"].ToString();

        }
        /// <summary>
        /// Returns false when another calendar entry on the selected station overlaps the chosen
        /// range; with cicho true the conflict is shown in the group box caption, otherwise in a
        /// message box.
        /// </summary>
        private bool sprawdzTermin(bool cicho)
        {
            try
            {
            SqlConnection polaczenie = new SqlConnection(polacz);            
            polaczenie.Open();

            // Two ranges overlap when the existing stop is after the new start and the existing
            // start is before the new stop. Example: existing 0800 to 1000 and new 0930 to 1100
            // overlap, while a new 1000 to 1100 does not, because 1000 > 1000 is false. Excluding
            // rez_nr keeps an edited entry from clashing with itself.
            string query = "select * from ( select * from [zenvodor_wyp_SerKalendarz] where  zlk_stop> @start  and zlk_stanowisko = @stanowisko and zlk_id <> @reznr ) as gg where zlk_start< @stop ";

                SqlDataAdapter adapter = new SqlDataAdapter(query, polaczenie);
                // Start and stop are built as date text without dashes followed by time text
                // without dots, parsed to one Int64, so later moments give larger numbers; a time
                // text of 08.30 adds the digits 0830.
                adapter.SelectCommand.Parameters.AddWithValue("@start", Convert.ToInt64(dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "")));
                adapter.SelectCommand.Parameters.AddWithValue("@stanowisko", cbStanowiska.SelectedValue);
                adapter.SelectCommand.Parameters.AddWithValue("@reznr", rez_nr);
                adapter.SelectCommand.Parameters.AddWithValue("@stop", Convert.ToInt64(dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "")));
                DataTable dane = new DataTable();
                adapter.Fill(dane);                
                polaczenie.Close();

                if (dane.Rows.Count > 0)
                {
                    // Only the first conflicting row is reported, even when several overlap.
                    if (cicho)
                    {
                        groupBox1.Text = "Termin zajęty przez wizytę nr: " + dane.Rows[0]["zlk_id"].ToString() + " okres: " + dane.Rows[0]["zlk_start"].ToString() + " / " + dane.Rows[0]["zlk_stop"].ToString();
                        groupBox1.ForeColor = Color.Red;

                    }
                    else
                        MessageBox.Show("Termin zajęty przez wizytę nr: " + dane.Rows[0]["zlk_id"].ToString() + "\r\nokres: " + dane.Rows[0]["zlk_start"].ToString() + " / " + dane.Rows[0]["zlk_stop"].ToString());
                    return false;
                }

                // The caption is always rewritten on success, which clears a red conflict message
                // left by an earlier check.
                groupBox1.Text = "Termin wolny";
                groupBox1.ForeColor = Color.Green;
                return true;

            }
            catch
            {
                // Any failure here, such as a date or time text that does not parse as a number,
                // is reported as free: the caption shows the neutral text and the method returns
                // true.
                groupBox1.Text = "Zakres dat";
                groupBox1.ForeColor = Color.Navy;
                return true;
            }
        }
        /// <summary>
        /// Turns a text into a decimal integer for direct use in SQL text. Null, empty or
        /// whitespace gives "". Example: " 42 " gives "42", "+7" gives "7", "-5" gives "-5", and
        /// "4a" or "1.5" throws FormatException.
        /// </summary>
        private static string liczbaSql(string wartosc)
        {
            if (wartosc == null || wartosc.Trim() == "")
                return "";
            long liczba;
            // Only a leading sign is accepted, with invariant culture, so thousands separators,
            // decimals and inner spaces are rejected; values beyond the Int64 range also fail.
            if (!long.TryParse(wartosc.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out liczba))
                throw new FormatException("Nieprawidłowa wartość liczbowa: " + wartosc);
            return liczba.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Validates the form, optionally checks for overlaps, then builds and runs the INSERT or
        /// UPDATE for the calendar entry and closes the dialog with OK on success.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // " Wybierz", with its leading space, is the combo's placeholder, so the comparison
            // needs the exact text.
            if (cbStanowiska.Text == " Wybierz")
            {
                MessageBox.Show("Wybierz stanowisko");
                return;
            }
            // With the dots removed, an empty result means the time field holds no digits.
            if (dtKalOdG.Text.Replace(".", "") == "" || dtKalDoG.Text.Replace(".", "") == "")
            {
                MessageBox.Show("Podaj godziny");
                return;
            }



            // Urlop, Zmiana and Zwolnienie entries may be saved without a customer; they get the
            // fixed id -999999999, which stays in the text box even if a later check stops the
            // save.
            if (textKhId.Text.Trim() == "")
            {
                if (cbWizyta.Text == "Urlop")
                {
                    textKhId.Text = "-999999999";
                }
                else if (cbWizyta.Text == "Zmiana")
                {
                    textKhId.Text = "-999999999";
                }
                else if (cbWizyta.Text == "Zwolnienie")
                {
                    textKhId.Text = "-999999999";
                }
                else
                {
                    MessageBox.Show("Wybierz kontrahenta");
                    return;
                }
            }
            // Uses the same date plus time number as sprawdzTermin; a start equal to or after the
            // stop is refused, so every saved entry has a positive length.
            if (Convert.ToInt64(dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", "")) >= Convert.ToInt64(dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", "")))
            {
                MessageBox.Show("Zerowy czas wykonania. Wybierz zakres dat i godzin.");
                return;
            }

            // Saving is blocked in the standard variant, after the field checks and before any
            // database work.
            if (Properties.Settings.Default.programStandard)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }

            SqlConnection polaczenie = new SqlConnection(polacz);

            polaczenie.Open();
            // The overlap check opens its own connection; the one opened above must be closed by
            // hand here because this return comes before the try whose finally closes it.
            if(Properties.Settings.Default.oknoTerminarzSprawdzajZajetosc)
            {
            if(sprawdzTermin(false)==false)
            {
                polaczenie.Close();
                return;
            }
            }

            try
            {
                // A missing vehicle is written as -1.
                string pojId="-1";
                if (textPojID.Text != "")
                {
                    pojId = textPojID.Text;
                }
                
                // Each numeric value goes through liczbaSql before it is placed in the SQL text; a
                // FormatException lands in the catch below, which shows the message and leaves the
                // entry unsaved.
                pojId = liczbaSql(pojId);
                string khId = liczbaSql(textKhId.Text);
                string zlId = liczbaSql(textZlId.Text);
                string stanowisko = liczbaSql(Convert.ToString(cbStanowiska.SelectedValue));

                // rGtInsert holds the INSERT text with <column> placeholders, each replaced by a
                // literal or subquery. Text values are wrapped in single quotes with inner quotes
                // doubled, so O'Neil becomes 'O''Neil'. zlk_id and zlk_nr become MAX plus 1
                // subqueries, and the colour is stored as three quoted 0 to 255 parts. The marker
                // is removed last, and a placeholder missing from the template is simply left out.
                string query = rGtInsert.Text
                    .Replace("<zlk_id>", "(select ISNULL( MAX(zlk_id),0)+1 from [zenvodor_wyp_SerKalendarz])")
                    .Replace("<zlk_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                    .Replace("<zlk_stanowisko>", stanowisko)
                    .Replace("<zlk_start>", dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", ""))
                    .Replace("<zlk_stop>", dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", ""))
                    .Replace("<zlk_polowek>", "0")
                    .Replace("<zlk_pojazd>", pojId)
                    .Replace("<zlk_status>", "''")
                    .Replace("<zlk_rodzaj>", "''")
                    .Replace("<zlk_nr>", "(select ISNULL( MAX(zlk_nr),0)+1 from [zenvodor_wyp_SerKalendarz])")
                    .Replace("<zlk_nrroz>", "''")
                    .Replace("<zlk_mc>", "''")
                    .Replace("<zlk_rok>", "0")
                    .Replace("<zlk_nrpelny>", "''")
                    .Replace("<zlk_data_wpisu>", "getdate()")
                    .Replace("<zlk_platnikid>", khId)
                    .Replace("<zlk_cenanetto>", "0")
                    .Replace("<zlk_cenabrutto>", "0")
                    .Replace("<zlk_rabat>", "0")
                    .Replace("<zlk_zadatek>", "0")
                    .Replace("<zlk_kaucja>", "0")
                    .Replace("<zlk_opis>", "''")
                    .Replace("<zlk_handlowiec>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_mechanik>", "'" + cbMechanik.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_tel>", "'" + textZlTelefon.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<zlk_email>", "'" + textEmail.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<zlk_sms>", "''")
                    .Replace("<zlk_inne1>", "''")
                    .Replace("<zlk_inne2>", "''")
                    .Replace("<zlk_inne3>", "''")
                    .Replace("<zlk_inne4>", "''")
                    .Replace("<zlk_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_w1>", "'"+textZlPw1.Text.Replace("'", "''")+"'")
                    .Replace("<zlk_w2>", "'"+ textZlPw2.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_w3>", "''")
                    .Replace("<zlk_w4>", "''")
                    .Replace("<zlk_w5>", "''")
                    .Replace("<zlk_w6>", "''")
                    .Replace("<zlk_del>", "0")
                    .Replace("<zlk_smshist>", "''")
                    .Replace("<zlk_zgloszenieKlienta>", "'" + rZgloszenieKlienta.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_opisSerwisu>", "'" + rOpisSerwisu.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_zlid>", zlId)    
                    .Replace("<zlk_kontrahentNazwa>","'"+lbNazwa.Text.Trim().Replace("'","''")+"'")
                    .Replace("<zlk_kontrahentSymbol>", "'" + lbSymbol.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<zlk_kR>","'"+panelKolor.BackColor.R.ToString()+"'")
                    .Replace("<zlk_kG>", "'" + panelKolor.BackColor.G.ToString() + "'")
                    .Replace("<zlk_kB>", "'" + panelKolor.BackColor.B.ToString() + "'")
                    .Replace("<zlk_typ>","'"+ cbWizyta.Text.Trim().Replace("'", "''")+"'")
                    .Replace("<zlk_trasa>", chTrasa.Checked.ToString().Replace("True","1").Replace("False","0"))
                    .Replace("<zlk_trasaNazwa>", "'" + textTrasaKlient.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaMiasto>", "'" + textTrasaMiasto.Text.Replace("'","''") + "'")
                    .Replace("<zlk_trasaUlica>", "'" + textTrasaUlica.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaUwagi>", "'" + textTrasaUwagi.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaWspolrzedne>", "'" + textTrasaWspolrzedne.Text.Replace("'", "''") + "'")
                    
                
                    .Replace("@@##$$", "");

                // When editing, the INSERT text is discarded and the UPDATE template gets the same
                // replacements plus <where>, which limits the change to the row whose zlk_id
                // equals rez_nr.
                if (dodawanie == false)
                {
                    query = rGtUpdate.Text
                    .Replace("<zlk_id>", "(select ISNULL( MAX(zlk_id),0)+1 from [zenvodor_wyp_SerKalendarz])")
                    .Replace("<zlk_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                    .Replace("<zlk_stanowisko>", stanowisko)
                    .Replace("<zlk_start>", dtKalOd.Text.ToString().Replace("-", "") + dtKalOdG.Text.Replace(".", ""))
                    .Replace("<zlk_stop>", dtKalDo.Text.ToString().Replace("-", "") + dtKalDoG.Text.Replace(".", ""))
                    .Replace("<zlk_polowek>", "0")
                    .Replace("<zlk_pojazd>", pojId)
                    .Replace("<zlk_status>", "''")
                    .Replace("<zlk_rodzaj>", "''")
                    .Replace("<zlk_nr>", "(select ISNULL( MAX(zlk_nr),0)+1 from [zenvodor_wyp_SerKalendarz])")
                    .Replace("<zlk_nrroz>", "''")
                    .Replace("<zlk_mc>", "''")
                    .Replace("<zlk_rok>", "0")
                    .Replace("<zlk_nrpelny>", "''")
                    .Replace("<zlk_data_wpisu>", "getdate()")
                    .Replace("<zlk_platnikid>", khId)
                    .Replace("<zlk_cenanetto>", "0")
                    .Replace("<zlk_cenabrutto>", "0")
                    .Replace("<zlk_rabat>", "0")
                    .Replace("<zlk_zadatek>", "0")
                    .Replace("<zlk_kaucja>", "0")
                    .Replace("<zlk_opis>", "''")
                    .Replace("<zlk_handlowiec>", "'" + cbUzytkownik.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_mechanik>", "'" + cbMechanik.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_odebral>", "'" + cbOdebral.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_tel>", "'" + textZlTelefon.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<zlk_email>", "'" + textEmail.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<zlk_sms>", "''")
                    .Replace("<zlk_inne1>", "''")
                    .Replace("<zlk_inne2>", "''")
                    .Replace("<zlk_inne3>", "''")
                    .Replace("<zlk_inne4>", "''")
                    .Replace("<zlk_uwagi>", "'" + textUwagi.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_uwagiukryte>", "'" + textUwagiUkryte.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_w1>", "'" + textZlPw1.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_w2>", "'" + textZlPw2.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_w3>", "''")
                    .Replace("<zlk_w4>", "''")
                    .Replace("<zlk_w5>", "''")
                    .Replace("<zlk_w6>", "''")
                    .Replace("<zlk_del>", "0")
                    .Replace("<zlk_smshist>", "''")
                    .Replace("<zlk_zgloszenieKlienta>", "'" + rZgloszenieKlienta.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_opisSerwisu>", "'" + rOpisSerwisu.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_zlid>", zlId)
                    .Replace("<where>", " where zlk_id=" + liczbaSql(Convert.ToString(rez_nr)))                    
                    .Replace("<zlk_kontrahentNazwa>", "'" + lbNazwa.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<zlk_kontrahentSymbol>", "'" + lbSymbol.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<zlk_kR>", "'" + panelKolor.BackColor.R.ToString() + "'")
                    .Replace("<zlk_kG>", "'" + panelKolor.BackColor.G.ToString() + "'")
                    .Replace("<zlk_kB>", "'" + panelKolor.BackColor.B.ToString() + "'")
                    .Replace("<zlk_typ>", "'" + cbWizyta.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<zlk_trasa>", chTrasa.Checked.ToString().Replace("True", "1").Replace("False", "0"))
                    .Replace("<zlk_trasaNazwa>", "'" + textTrasaKlient.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaMiasto>", "'" + textTrasaMiasto.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaUlica>", "'" + textTrasaUlica.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaUwagi>", "'" + textTrasaUwagi.Text.Replace("'", "''") + "'")
                    .Replace("<zlk_trasaWspolrzedne>", "'" + textTrasaWspolrzedne.Text.Replace("'", "''") + "'")

                    .Replace("@@##$$", "");
                }


                // The command runs on the connection opened before the overlap check.
                SqlCommand q = new SqlCommand(query, polaczenie);

                q.ExecuteNonQuery();
             
                // DialogResult is set before Close so the caller can tell a completed save from a
                // cancel.
                DialogResult = DialogResult.OK;
                Close();

            }
            catch (Exception loh)
            {
                // Any failure while building or running the query is shown as its message, and the
                // dialog stays open.
                MessageBox.Show(loh.Message);
                return;
            }
            finally
            {
                // The finally block closes the connection after both success and failure inside
                // the try.
                polaczenie.Close();
            }
        }
        /// <summary>
        /// Depending on its caption, the button either creates a new order prefilled from this form
        /// and then saves the linked calendar entry, or works on the already linked order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (textKhId.Text == "")
            {
                MessageBox.Show("Wybierz klienta");
                return;
            }

            // The caption selects the branch, so this text must match the one set on the button.
            if (button1.Text == "Wypisz zlecenie")
            {

                Zlecenie okno = new Zlecenie();
                okno.Size = Properties.Settings.Default.OknoZlecenieSerwis;
                okno.WybranyOdebral = cbOdebral.Text;
                okno.textKhId.Text = textKhId.Text;
                okno.lbSymbol.Text = lbSymbol.Text;
                okno.lbNazwa.Text = lbNazwa.Text;
                okno.lbUlica.Text = lbUlica.Text;
                okno.lbMiasto.Text = lbMiasto.Text;
                okno.lbNip.Text = lbNip.Text;
                okno.textTelefon.Text = textTelefon.Text;
                okno.textEmail.Text = textEmail.Text;
                okno.textPojID.Text = textPojID.Text;
                okno.textPojNrRej.Text = textPojNrRej.Text;
                okno.textPojMarka.Text = textPojMarka.Text;
                okno.textPojModel.Text = textPojModel.Text;
                okno.textPojVin.Text = textPojVin.Text;
                okno.textPojPojemnosc.Text = textPojPojemnosc.Text;
                okno.textPojRokprod.Text = textPojRokprod.Text;
                okno.textPojW1.Text = textPojW1.Text;
                okno.textPojW2.Text = textPojW2.Text;
                okno.textPojW3.Text = textPojW3.Text;
                okno.textPojW4.Text = textPojW4.Text;
                okno.textMoc.Text = textMoc.Text;
                okno.rZgloszenieKlienta.Text = rZgloszenieKlienta.Text;
                okno.rOpisSerwisu.Text = rOpisSerwisu.Text;
                okno.textUwagi.Text = textUwagi.Text;
                okno.textUwagiUkryte.Text = textUwagiUkryte.Text;
                // SelectedValue must not be null here, or ToString throws; nothing in this handler
                // catches it.
                okno.WybranyStanowisko = cbStanowiska.SelectedValue.ToString();
                okno.wybranyMechanik = cbMechanik.Text;
                okno.textZlTelefon.Text = textZlTelefon.Text;
                // The order dialog hides its own add-to-calendar control, since this form adds the
                // calendar entry itself.
                okno.pcAddKalendarz.Visible = false;
                okno.textZlPw1.Text = textZlPw1.Text;
                okno.textZlPw2.Text = textZlPw2.Text;                
                okno.ShowDialog();

                if (okno.DialogResult == DialogResult.OK)
                {
                    // The client copy and the service copy are separate settings, so zero, one or
                    // two print dialogs open in sequence; a variant other than the two named
                    // leaves rodzajWydruku unset.
                    if (Properties.Settings.Default.oknoZlecenieDrukujKlient)
                    {
                        Drukuj okno2 = new Drukuj();
                        if (Properties.Settings.Default.programWybrany == "SerwisGT")
                            okno2.rodzajWydruku = "Zlecenie serwisowe - klient";
                        if (Properties.Settings.Default.programWybrany == "Optyk")
                            okno2.rodzajWydruku = "Zlecenie optyk - klient";
                        okno2.id = okno.zl_id;
                        okno2.ShowDialog();
                    }
                    if (Properties.Settings.Default.oknoZlecenieDrukujSerwis)
                    {
                        Drukuj okno2 = new Drukuj();
                        if (Properties.Settings.Default.programWybrany == "SerwisGT")
                            okno2.rodzajWydruku = "Zlecenie serwisowe - serwis";
                        if (Properties.Settings.Default.programWybrany == "Optyk")
                            okno2.rodzajWydruku = "Zlecenie optyk - produkcja";
                        okno2.id = okno.zl_id;
                        okno2.ShowDialog();
                    }
                    // The new order id is stored before the save runs, so zlk_zlid in the query
                    // links the calendar entry to that order; the save then closes this form when
                    // it succeeds.
                    textZlId.Text = okno.zl_id;
                    btZapisz_Click(null, null);
                }
            }
            else
            {
                // zleceniePopraw is called for the linked order id only when
                // czyEdytowanyDokumentZlecenie returns false for it.
                if (!zlecenieClass.czyEdytowanyDokumentZlecenie(textZlId.Text))
                {
                    zlecenieClass.zleceniePopraw(textZlId.Text,false,false,true,false);
                }
            }
        }

        /// <summary>
        /// Saves the four automation checkboxes into user settings on every close, whether saved or
        /// cancelled, so the next opening of the form starts with the same choices.
        /// </summary>
        private void KalendarzSerwisAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatPojazd = chAutomatPojazd.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisAutomatOdbiorca = chAutomatOdbiorca.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszNrZostatniego = chPrzepiszNrZostatniejSerwis.Checked;
            Properties.Settings.Default.oknoKalendarzSerwisAddSerwisPrzepiszEmailZostatniego = chPrzepiszEmailZostatniejSerwis.Checked;
            Properties.Settings.Default.Save();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds the chosen stock complaint to the complaint text box and resets the combo to its
        /// placeholder, so the same item can be picked again.
        /// </summary>
        private void cbZgloszenia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only text is replaced outright, and otherwise the item is added
            // on a new line; the placeholder itself is never added.
            if (rZgloszenieKlienta.Text.Trim() == "" && cbZgloszenia.Text != " Wybierz")
            {
                rZgloszenieKlienta.Text = "";
                rZgloszenieKlienta.Text = cbZgloszenia.Text.ToString();
            }
            else if (cbZgloszenia.Text != " Wybierz")
                rZgloszenieKlienta.Text += "\r\n" + cbZgloszenia.Text.ToString();
            // If this reset raises the event again, the placeholder checks above make that second
            // run add nothing.
            cbZgloszenia.Text = " Wybierz";
        }

        /// <summary>
        /// Opens the complaint list editor and then reloads the combo from the database, whatever
        /// the dialog returned.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            zgloszenia okno = new zgloszenia();
            okno.ShowDialog();
            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();

            // Only entries whose target is empty or 'klient' are listed, in alphabetical order of
            // description, with id as value and description as display text.
            string query = "select zwz_id id,zwz_opis nazwa  from zenvodor_wyp_zgloszeniaopis where (zwz_cel is null or zwz_cel='klient') order by zwz_opis ";


            SqlDataAdapter adapter = new SqlDataAdapter(query, polaczenie);
            DataTable dane = new DataTable();
            adapter.Fill(dane);

            cbZgloszenia.ValueMember = "id";
            cbZgloszenia.DisplayMember = "nazwa";
            cbZgloszenia.DataSource = dane;

            polaczenie.Close();


        }

        /// <summary>
        /// Opens the edit form of the chosen vehicle and copies its edited fields back into this
        /// form on OK; any exception is swallowed and the fields stay as they were.
        /// </summary>
        private void btPojazdKarta_Click(object sender, EventArgs e)
        {
            if (textPojID.Text == "" || textPojID.Text == "0")
            {
                toolTip1.ToolTipTitle = "Uwaga";
                toolTip1.ToolTipIcon = ToolTipIcon.Error;
                toolTip1.Show("Wybierz " + btPojazd.Text, btPojazd, btPojazd.Width, 0, 5000);
                return;
            }

            try
            {

                pojazdyAdd okno = new pojazdyAdd();
                okno.dodawanie = false;
                okno.id_pojazdu = textPojID.Text;
                okno.ShowDialog();


                if (okno.DialogResult == DialogResult.OK)
                {
                    textPojNrRej.Text = okno.textRej.Text;
                    textPojMarka.Text = okno.textMarka.Text;
                    textPojModel.Text = okno.textModel.Text;
                    textPojPojemnosc.Text = okno.textPojemnosc.Text;
                    textPojRokprod.Text = okno.textRokprod.Text;
                    textPojPaliwo.Text = okno.cbPaliwo.Text;
                    textPojVin.Text = okno.textNrVin.Text;
                    textPojW1.Text = okno.textPw1.Text;
                    textPojW2.Text =  okno.textPw2.Text;
                    textPojW3.Text= okno.textPw3.Text;
                    textPojW4.Text=okno.textPw4.Text;
                    textMoc.Text=okno.textMoc.Text;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts the system mail handler for the order e-mail through a mailto URI with an empty
        /// subject.
        /// </summary>
        private void pcEmail_Click(object sender, EventArgs e)
        {
            string email = "";
            string topic = "";
            try
            {
                email = textEmail.Text;
            }
            catch { }
            System.Diagnostics.Process.Start("mailto:" + email + "?subject=" + topic);
        }

        /// <summary>
        /// Copies the customer's phone from the contractor record into the order phone field.
        /// </summary>
        private void pcTelKartoteka_Click(object sender, EventArgs e)
        {
            textZlTelefon.Text = textTelefon.Text;
        }

        /// <summary>
        /// Runs the same newest-order phone lookup used after choosing a vehicle, on demand.
        /// </summary>
        private void pcTelPoprzedniaWizyta_Click(object sender, EventArgs e)
        {
            przepiszTelOstatnieZlecenie();
        }



    }
}
