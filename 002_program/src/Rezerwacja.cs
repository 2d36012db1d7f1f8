/*
 * Saves a rental reservation from the form to SQL Server in one transaction. The save click first
 * validates the hours, vehicle, counterparty, items, date ranges and required contact fields, then
 * checks availability through sprawdzTermin and the equipment grid. It builds a single SQL script
 * from text templates: a header insert, or an update when editing, then one child reservation row
 * per equipment row and one position row per goods row. It runs that script, recomputes the
 * vehicle's mileage and commits. After the commit it may run the automatic web synchronisation,
 * then closes the form with an OK result.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net.Mail;

namespace Program
{
public partial class Rezerwacja : Form
{
    /// <summary>
    /// Click handler for the save button. Validation steps return early with a message and change
    /// nothing; the database is only written after every check passes. All writes happen in one
    /// transaction: header, child rows, positions and the mileage update are committed or rolled
    /// back together.
    /// </summary>
    private void btZapisz_Click(object sender, EventArgs e)
    {
        // The pickup, return and collection hour fields must all be filled before any other check
        // runs.
        if (dtKalOdG.Text == "" || dtKalDoG.Text == "" || dtKalDoGOdbior.Text == "")
        {
            MessageBox.Show("Wybierz godziny rezerwacji i odbioru.");
            return;
        }

        // Runs on the raw vehicle id text before that text is validated below, so it also sees an
        // empty value or "-99".
        sprawdzeniePrzegladów(textPojID.Text);

        // An empty vehicle id and the value "-99" are both rejected as "no vehicle chosen".
        if (textPojID.Text.Trim() == "" || textPojID.Text.Trim() == "-99")
        {
            MessageBox.Show("Wybierz pojazd");
            return;
        }

        // Without a counterparty id the handler opens the counterparty picker by calling its
        // button handler with null sender and args. It then returns, so the user has to press save
        // again.
        if (textKhId.Text.Trim() == "")
        {
            MessageBox.Show("Wybierz kontrahenta");
            btOdbiorca_Click(null, null);
            return;
        }

        // Vehicle id "0" passes the check above, but such a reservation must then carry at least
        // one equipment row or goods row.
        if (textPojID.Text == "0" && dgvWyposazenie.Rows.Count == 0 && dgvTowary.Rows.Count == 0)
        {
            MessageBox.Show("Rezerwacja nie zawiera pozycji, nie można jej zapisać.");
            return;
        }

        // The return moment must be strictly after the start; an equal value counts as an empty
        // rental and is rejected.
        if (dataStart >= dataStop)
        {
            MessageBox.Show("Zakres wynajmu musi być dodatni. Zła data zwrotu.");
            return;
        }

        // The separate collection moment must also be strictly after the start.
        if (dataStart >= dataOdbior)
        {
            MessageBox.Show("Zakres wynajmu musi być dodatni. Zła inna data Odbioru.");
            return;
        }

        // Dashes are stripped and the rest is read as an integer. For a year-first date text,
        // integer order then matches calendar order. A same-day or reversed range is rejected only
        // in the per-day ("doba") mode. A non-numeric text throws here, outside the try block.
        if (Convert.ToInt64(dtRezOd.Text.ToString().Replace("-", "")) >= Convert.ToInt64(dtRezDo.Text.ToString().Replace("-", "")))
        {
            if (cbGodziny.Text == "doba")
            {
                MessageBox.Show("Czas rezerwacji jest mniejszy niż doba, zmień rezerwację na godziny.");
                return;
            }
        }

        // Phone and e-mail become required only when the matching setting is on and
        // programStandard is off. Because of the else-if, only one missing field is reported per
        // click, and phone is checked first.
        if (Properties.Settings.Default.oknoZlecenieTelefonWymuszaj &&
            textTelefon.Text.Trim() == "" &&
            !Properties.Settings.Default.programStandard)
        {
            toolTip1.ToolTipTitle = "Wypełnij pole telefon";
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            // The hint appears to the right of the field for 5000 ms, and focus moves to the field
            // with its text selected.
            toolTip1.Show("Pole wymagane.", textTelefon, textTelefon.Width, 0, 5000);
            textTelefon.SelectAll();
            textTelefon.Select();
            return;
        }
        else if (Properties.Settings.Default.oknoZlecenieEmailWymuszaj &&
             textEmail.Text.Trim() == "" &&
             !Properties.Settings.Default.programStandard)
        {
            toolTip1.ToolTipTitle = "Wypełnij pole e-mail";
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            toolTip1.Show("Pole wymagane.", textEmail, textEmail.Width, 0, 5000);
            textEmail.SelectAll();
            textEmail.Select();
            return;
        }

        #region polaczenie

        // The connection is opened before the availability checks, so every early return below
        // must close it itself.
        SqlConnection polaczenie = new SqlConnection(polacz);
        polaczenie.Open();

        #endregion polaczenie

        //sprawdz zgodnosc terminu
        if (!sprawdzTermin(false, dataStart, dataOdbior, textPojID.Text, rez_nr, false, null))
        {
            // If sprawdzTermin reports a conflict, the handler closes the connection and stops; no
            // transaction exists yet.
            polaczenie.Close();
            return;
        }

        // The equipment grid marks a conflicting row by putting text starting with "Błąd" in its
        // LP cell. One such row blocks the whole save.
        foreach (DataGridViewRow row in this.dgvWyposazenie.Rows)
        {
            if (row.Cells["LP"].Value.ToString().StartsWith("Błąd"))
            {
                MessageBox.Show("Zajęte teminy rezerwacji tabeli wyposażenie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                polaczenie.Close();
                return;
            }
        }

        // Everything from the id lookup to the mileage update runs inside this transaction, so the
        // new id and the inserts stay in one unit of work.
        SqlTransaction transakcja = polaczenie.BeginTransaction();

        try
        {
            // A single command object is reused. Its CommandText is replaced for the id query, the
            // main script and the mileage update in turn.
            SqlCommand cmd = new SqlCommand("", polaczenie, transakcja);

            // Round-tripping through long and decimal turns the ids and VAT into invariant-culture
            // SQL literals. For example, VAT text "5,5" becomes "5.5". A non-numeric value throws
            // here and ends in the rollback below.
            string pojIdSql = long.Parse(textPojID.Text, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string khIdSql = long.Parse(textKhId.Text, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string vatSql = decimal.Parse(cbVat2.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

            #region dodawanie rezerwacji na naglowek

            //dodawanie
            cmd.CommandText = @"select ISNULL( MAX(rez_id),0)+1 from [zenvodor_wyp__rezerwacje]";
            // The next header id is the table maximum plus one, or 1 on an empty table; a maximum
            // of 41 gives 42. The same number is used as rez_id, rez_nr and the start of
            // rez_nrpelny.
            maxIdRezerwacji = Convert.ToInt32(cmd.ExecuteScalar());
            // Kept as text because it becomes the parent id for child rows and positions. In edit
            // mode it is replaced by the existing header id.
            string maxIdRe0 = maxIdRezerwacji.ToString();

            // Each placeholder in the rGtInsert template is replaced by a SQL literal. Text values
            // are wrapped in single quotes with inner quotes doubled, and numbers use the
            // invariant culture with "f2" or "f0". So 12.5 becomes "12.50". The mode text maps
            // "godz." to 1, "doba" to 0 and "m-c" to 2. rez_nrpelny is the new id followed by the
            // label text with "Rezerwacja nr: (AUTO)" removed.
            string re0 = "\r\n" +

              rGtInsert.Text
            .Replace("<rez_id>", maxIdRezerwacji.ToString())
            .Replace("<rez_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
            .Replace("<rez_start>", dataStart.ToString())
            .Replace("<rez_stop>", dataStop.ToString())
            .Replace("<rez_dni>", nrDni.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_pojazd>", pojIdSql)
            .Replace("<rez_status>", "'" + cbStatusRez.SelectedValue.ToString() + "'")
            .Replace("<rez_rodzaj>", "'" + cbRodzajRez.SelectedValue.ToString() + "'")
            .Replace("<rez_nr>", maxIdRezerwacji.ToString())
            .Replace("<rez_nrroz>", "'" + textSymbolZlec.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_mc>", "'" + lbMc.Text.ToString() + "'")
            .Replace("<rez_rok>", "'" + lbRok.Text.ToString() + "'")
            .Replace("<rez_nrpelny>", "'" + maxIdRezerwacji.ToString() + lbZlecNrPelny.Text.Replace("Rezerwacja nr: (AUTO)", "") + "'")
            .Replace("<rez_data_wpisu>", "'" + dtZgloszenia.Text.ToString().Replace("-", "") + "'")
            .Replace("<rez_platnikid>", khIdSql)
            .Replace("<rez_cenanetto>", nrCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenabrutto>", nrCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_rabat>", nrRabat.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_zadatek>", nrZadatek.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_kaucja>", nrKaucja.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_limit>", nrLimitDzienny.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_limitcenanetto>", nrLimitCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_limitcenabrutto>", nrLimitCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_opis>", "'" + textUwagi.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_handlowiec>", "'" + cbHandlowiec.Text.Replace("'", "''") + "'")
            .Replace("<rez_mWydania>", "'" + textMWydania.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_mOdbioru>", "'" + textMOdbioru.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_licznikStart>", nrPojPrzebiegStart.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_licznikStop>", nrPojPrzebiegStop.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_odebral>", "'" + textOdebral.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_tel>", "'" + textTelefon.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_email>", "'" + textEmail.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_sms>", "''")
            .Replace("<rez_inne1>", "''")
            .Replace("<rez_inne2>", "''")
            .Replace("<rez_inne3>", "''")
            .Replace("<rez_inne4>", "''")
            .Replace("<rez_cenanettopo>", nrCenaNettoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenabruttopo>", nrCenaBruttoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscnettopo>", nrWartoscNettoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscbruttopo>", nrWartoscBruttoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_dozaplaty>", nrDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_pesel>", "'" + textPesel.Text.Trim().Replace("'", "''") + "'")
            .Replace("<rez_prawojazdy>", "'" + textPrawojazdy.Text.Trim().Replace("'", "''") + "'")
            .Replace("<rez_dowodosobisty>", "'" + textDowodOsobisty.Text.Trim().Replace("'", "''") + "'")
            .Replace("<rez_del>", "0")
            .Replace("<rez_idOjca>", "0")
            .Replace("<rez_godziny>", cbGodziny.Text.ToString().Replace("godz.", "1").Replace("doba", "0").Replace("m-c", "2"))
            .Replace("<rez_zlId>", rez_zlId)
            .Replace("<rez_vat>", vatSql)
            .Replace("<rez_vatid>", cbVat.SelectedValue.ToString())
            .Replace("<rez_stopOdbior>", dataOdbior.ToString())
            .Replace("<rez_limitDoZaplaty>", nrLimitDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_zbiornikPrzed>", tpZbiornikPrzed.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_zbiornikPo>", tpZbiornikPo.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoCena>", nrPaliwoCena.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoZuzyte>", nrPaliwoZuzyte.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoDoZaplaty>", nrPaliwoDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoDzienNow>", nrCenaBruttoDoba.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoGodzinaNow>", nrCenaBruttoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoMiesiacNow>", nrCenaBruttoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaKaucjaNow>", nrKaucjaDoba.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wyposazenieDolicz>", "'" + wyposazenieDolicz + "'")
            .Replace("<rez_wartoscNettoPoRazem>", nrWartoscNettoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscBruttoPoRazem>", nrWartoscBruttoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_adres>", "'" + textAdres.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne1>", "'" + textZlPw1.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne2>", "'" + textZlPw2.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne3>", "'" + textZlPw3.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne4>", "'" + textZlPw4.Text.ToString().Replace("'", "''") + "'")
             .Replace("<rez_wlasne5>", "'" + textZlPw5.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne6>", "'" + textZlPw6.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_reprezentant>", "'" + textReprezentant.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_uwagiUkryte>", "'" + textUwagiUkryte.Text.ToString().Replace("'", "''") + "'")
            .Replace("@@##$$", "")
            ;

            // Appends a delete of every child row whose rez_idOjca equals the header id. The
            // equipment rows added after it therefore replace earlier children instead of being
            // added next to them.
            re0 += "\r\n delete from zenvodor_wyp__rezerwacje where rez_idOjca=" + maxIdRe0;

            #endregion dodawanie rezerwacji na naglowek

            // When editing an existing reservation, the insert script built above is discarded and
            // replaced by the update template, keyed on the rez_id of the first row in
            // dgvNaglowek. The id query above has still run and set maxIdRezerwacji.
            if (!dodawanie)
            {
                #region updatowanie rezerwacji

                // This update fills no placeholders for rez_przeznaczenie, rez_nr, rez_nrroz,
                // rez_mc, rez_rok, rez_nrpelny or rez_zlId. It ends with the same delete of child
                // rows for the edited header.
                string r2 = " \r\n" + rGtUpdate.Text
                    .Replace("<rez_id>", dgvNaglowek.Rows[0].Cells["rez_id"].Value.ToString())
            .Replace("<rez_start>", dataStart.ToString())
            .Replace("<rez_stop>", dataStop.ToString())
            .Replace("<rez_dni>", nrDni.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_pojazd>", pojIdSql)
            .Replace("<rez_status>", "'" + cbStatusRez.SelectedValue.ToString() + "'")
            .Replace("<rez_rodzaj>", "'" + cbRodzajRez.SelectedValue.ToString() + "'")
            .Replace("<rez_data_wpisu>", "'" + dtZgloszenia.Text.ToString().Replace("-", "") + "'")
            .Replace("<rez_platnikid>", khIdSql)
            .Replace("<rez_cenanetto>", nrCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenabrutto>", nrCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_rabat>", nrRabat.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_zadatek>", nrZadatek.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_kaucja>", nrKaucja.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_limit>", nrLimitDzienny.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_limitcenanetto>", nrLimitCenaNetto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_limitcenabrutto>", nrLimitCenaBrutto.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_opis>", "'" + textUwagi.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_handlowiec>", "'" + cbHandlowiec.Text.Replace("'", "''") + "'")
            .Replace("<rez_mWydania>", "'" + textMWydania.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_mOdbioru>", "'" + textMOdbioru.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_licznikStart>", nrPojPrzebiegStart.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_licznikStop>", nrPojPrzebiegStop.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_odebral>", "'" + textOdebral.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_tel>", "'" + textTelefon.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_email>", "'" + textEmail.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_sms>", "''")
            .Replace("<rez_inne1>", "''")
            .Replace("<rez_inne2>", "''")
            .Replace("<rez_inne3>", "''")
            .Replace("<rez_inne4>", "''")
            .Replace("<rez_cenanettopo>", nrCenaNettoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenabruttopo>", nrCenaBruttoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscnettopo>", nrWartoscNettoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscbruttopo>", nrWartoscBruttoPo.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_dozaplaty>", nrDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_pesel>", "'" + textPesel.Text.Trim().Replace("'", "''") + "'")
            .Replace("<rez_prawojazdy>", "'" + textPrawojazdy.Text.Trim().Replace("'", "''") + "'")
            .Replace("<rez_dowodosobisty>", "'" + textDowodOsobisty.Text.Trim().Replace("'", "''") + "'")
             .Replace("<rez_del>", "0")
            .Replace("<rez_idOjca>", "0")
            .Replace("<rez_godziny>", cbGodziny.Text.ToString().Replace("godz.", "1").Replace("doba", "0").Replace("m-c", "2"))
            .Replace("<rez_vat>", vatSql)
            .Replace("<rez_vatid>", cbVat.SelectedValue.ToString())
            .Replace("<rez_stopOdbior>", dataOdbior.ToString())
            .Replace("<rez_limitDoZaplaty>", nrLimitDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_zbiornikPrzed>", tpZbiornikPrzed.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_zbiornikPo>", tpZbiornikPo.Value.ToString("f0", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoCena>", nrPaliwoCena.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoZuzyte>", nrPaliwoZuzyte.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_paliwoDoZaplaty>", nrPaliwoDoZaplaty.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoDzienNow>", nrCenaBruttoDoba.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoGodzinaNow>", nrCenaBruttoGodzina.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaBruttoMiesiacNow>", nrCenaBruttoMiesiac.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_cenaKaucjaNow>", nrKaucjaDoba.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wyposazenieDolicz>", "'" + wyposazenieDolicz + "'")
            .Replace("<rez_wartoscNettoPoRazem>", nrWartoscNettoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_wartoscBruttoPoRazem>", nrWartoscBruttoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
            .Replace("<rez_adres>", "'" + textAdres.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne1>", "'" + textZlPw1.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne2>", "'" + textZlPw2.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne3>", "'" + textZlPw3.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne4>", "'" + textZlPw4.Text.ToString().Replace("'", "''") + "'")
             .Replace("<rez_wlasne5>", "'" + textZlPw5.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_wlasne6>", "'" + textZlPw6.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_reprezentant>", "'" + textReprezentant.Text.ToString().Replace("'", "''") + "'")
            .Replace("<rez_uwagiUkryte>", "'" + textUwagiUkryte.Text.ToString().Replace("'", "''") + "'")
            .Replace("@@##$$", "")
                + "\r\n delete from zenvodor_wyp__rezerwacje where rez_idOjca=" + dgvNaglowek.Rows[0].Cells["rez_id"].Value.ToString();
                re0 = r2;

                // Child rows and positions must point at the edited header, so the parent id
                // switches from the freshly computed maximum to the existing rez_id.
                maxIdRe0 = dgvNaglowek.Rows[0].Cells["rez_id"].Value.ToString();

                #endregion updatowanie rezerwacji
            }

            #region dodawanie rezerwacji na pozycje

            // Each equipment grid row becomes a child reservation row linked through rez_idOjca.
            // Its price is taken from the column matching the rental mode: hourly, monthly or per
            // day.
            foreach (DataGridViewRow row in this.dgvWyposazenie.Rows)
            {
                string godzBrutto = "0", godzNetto = "0", godzBruttoPo = "0", godzNettoPo = "0",
                    sumaNetto = "0", sumaBrutto = "0";

                // In each branch the gross price is divided by mnoznik and rounded to two places
                // by formatting with "n2" and parsing back. With mnoznik equal to 2, a gross of
                // 50.00 gives a net of 25.00. The row's "Suma" is split the same way into net and
                // gross totals.
                if (cbGodziny.Text == "godz.")
                {
                    //uwzglednienie zmienionej liczby dni
                    decimal cenaNetto = Convert.ToDecimal(row.Cells["Godz. Brutto"].FormattedValue.ToString()) / mnoznik;
                    cenaNetto = Convert.ToDecimal(cenaNetto.ToString("n2"));

                    godzNetto = cenaNetto.ToString("n2");
                    godzBrutto = Convert.ToDecimal(row.Cells["Godz. Brutto"].FormattedValue.ToString()).ToString("n2");
                    godzNettoPo = (Convert.ToDecimal(row.Cells["Godz. Brutto"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    godzNettoPo = Convert.ToDecimal(godzNettoPo).ToString("n2");
                    godzBruttoPo = Convert.ToDecimal(row.Cells["Godz. Brutto"].FormattedValue.ToString()).ToString("n2");

                    sumaNetto = (Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    sumaNetto = Convert.ToDecimal(sumaNetto).ToString("n2");
                    sumaBrutto = Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()).ToString("n2");
                }
                else if (cbGodziny.Text == "m-c")
                {
                    //uwzglednienie zmienionej liczby dni
                    decimal cenaNetto = Convert.ToDecimal(row.Cells["Miesiąc Brutto"].FormattedValue.ToString()) / mnoznik;
                    cenaNetto = Convert.ToDecimal(cenaNetto.ToString("n2"));

                    godzNetto = cenaNetto.ToString("n2");
                    godzBrutto = Convert.ToDecimal(row.Cells["Miesiąc Brutto"].FormattedValue.ToString()).ToString("n2");
                    godzNettoPo = (Convert.ToDecimal(row.Cells["Miesiąc Brutto"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    godzNettoPo = Convert.ToDecimal(godzNettoPo).ToString("n2");
                    godzBruttoPo = Convert.ToDecimal(row.Cells["Miesiąc Brutto"].FormattedValue.ToString()).ToString("n2");

                    sumaNetto = (Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    sumaNetto = Convert.ToDecimal(sumaNetto).ToString("n2");
                    sumaBrutto = Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()).ToString("n2");
                }
                else
                {
                    //uwzglednienie zmienionej liczby dni
                    decimal cenaNetto = Convert.ToDecimal(row.Cells["Doba Brutto"].FormattedValue.ToString()) / mnoznik;
                    cenaNetto = Convert.ToDecimal(cenaNetto.ToString("n2"));

                    godzNetto = cenaNetto.ToString("n2");
                    godzBrutto = Convert.ToDecimal(row.Cells["Doba Brutto"].FormattedValue.ToString()).ToString("n2");
                    godzNettoPo = (Convert.ToDecimal(row.Cells["Doba Brutto"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    godzNettoPo = Convert.ToDecimal(godzNettoPo).ToString("n2");
                    godzBruttoPo = Convert.ToDecimal(row.Cells["Doba Brutto"].FormattedValue.ToString()).ToString("n2");

                    sumaNetto = (Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()) / mnoznik).ToString("n2");
                    sumaNetto = Convert.ToDecimal(sumaNetto).ToString("n2");
                    sumaBrutto = Convert.ToDecimal(row.Cells["Suma"].FormattedValue.ToString()).ToString("n2");
                }
                // These "n2" strings use the current culture. Commas are turned into dots and
                // non-breaking spaces are removed so the number reads as a SQL literal; for
                // example, "1 234,56" becomes "1234.56".
                re0 +=
                "\r\n" + rGtInsert.Text
                    .Replace("<rez_id>", "(select ISNULL( MAX(rez_id),0)+1 from [zenvodor_wyp__rezerwacje])")
                    .Replace("<rez_przeznaczenie>", "'" + Properties.Settings.Default.programWybranyPrzeznaczenie + "'")
                    .Replace("<rez_start>", row.Cells["Od"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_stop>", row.Cells["Do"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_dni>", row.Cells["Dni"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_pojazd>", row.Cells["pojId"].Value.ToString())
                    .Replace("<rez_status>", "'" + cbStatusRez.SelectedValue.ToString() + "'")
                    .Replace("<rez_rodzaj>", "'" + cbRodzajRez.SelectedValue.ToString() + "'")
                    .Replace("<rez_nr>", "null")
                    .Replace("<rez_nrroz>", "'" + textSymbolZlec.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_mc>", "null")
                    .Replace("<rez_rok>", "null")
                    .Replace("<rez_nrpelny>", "null")
                    .Replace("<rez_data_wpisu>", "'" + dtZgloszenia.Text.ToString().Replace("-", "") + "'")
                    .Replace("<rez_platnikid>", khIdSql)
                    .Replace("<rez_cenanetto>", godzNetto.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_cenabrutto>", godzBrutto.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_rabat>", "0")
                    .Replace("<rez_zadatek>", "0")
                    .Replace("<rez_kaucja>", row.Cells["Kaucja"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_limit>", "0")
                    .Replace("<rez_limitcenanetto>", "0")
                    .Replace("<rez_limitcenabrutto>", "0")
                    .Replace("<rez_opis>", "'" + textUwagi.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_handlowiec>", "'" + cbHandlowiec.Text.Replace("'", "''") + "'")
                    .Replace("<rez_mWydania>", "'" + textMWydania.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_mOdbioru>", "'" + textMOdbioru.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_licznikStart>", "0")
                    .Replace("<rez_licznikStop>", "0")
                    .Replace("<rez_odebral>", "'" + textOdebral.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_tel>", "'" + textTelefon.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_email>", "'" + textEmail.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_sms>", "''")
                    .Replace("<rez_inne1>", "''")
                    .Replace("<rez_inne2>", "''")
                    .Replace("<rez_inne3>", "''")
                    .Replace("<rez_inne4>", "''")
                    .Replace("<rez_cenanettopo>", godzNettoPo.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_cenabruttopo>", godzBruttoPo.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_wartoscnettopo>", sumaNetto.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_wartoscbruttopo>", sumaBrutto.Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_dozaplaty>", "0")
                    .Replace("<rez_pesel>", "'" + textPesel.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<rez_prawojazdy>", "'" + textPrawojazdy.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<rez_dowodosobisty>", "'" + textDowodOsobisty.Text.Trim().Replace("'", "''") + "'")
                    .Replace("<rez_del>", "0")
                    .Replace("<rez_idOjca>", maxIdRe0)
                    .Replace("<rez_godziny>", cbGodziny.Text.ToString().Replace("godz.", "1").Replace("doba", "0").Replace("m-c", "2"))
                    .Replace("<rez_zlId>", "0")
                    .Replace("<rez_vat>", vatSql)
                    .Replace("<rez_vatid>", cbVat.SelectedValue.ToString())
                    .Replace("<rez_stopOdbior>", row.Cells["Zwrot"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_limitDoZaplaty>", "0")
                    .Replace("<rez_zbiornikPrzed>", "0")
                    .Replace("<rez_zbiornikPo>", "0")
                    .Replace("<rez_paliwoCena>", "0")
                    .Replace("<rez_paliwoZuzyte>", "0")
                    .Replace("<rez_paliwoDoZaplaty>", "0")
                    .Replace("<rez_cenaBruttoDzienNow>", row.Cells["Doba Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_cenaBruttoGodzinaNow>", row.Cells["Godz. Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_cenaBruttoMiesiacNow>", row.Cells["Miesiąc Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_cenaKaucjaNow>", row.Cells["kaucja"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rez_wyposazenieDolicz>", "'" + wyposazenieDolicz + "'")
                    .Replace("<rez_wartoscNettoPoRazem>", nrWartoscNettoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
                    .Replace("<rez_wartoscBruttoPoRazem>", nrWartoscBruttoPoRazem.Value.ToString("f2", CultureInfo.InvariantCulture))
                    .Replace("<rez_adres>", "'" + textAdres.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_wlasne1>", "'" + textZlPw1.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_wlasne2>", "'" + textZlPw2.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_wlasne3>", "'" + textZlPw3.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_wlasne4>", "'" + textZlPw4.Text.ToString().Replace("'", "''") + "'")
                     .Replace("<rez_wlasne5>", "'" + textZlPw5.Text.ToString().Replace("'", "''") + "'")
                     .Replace("<rez_wlasne6>", "'" + textZlPw6.Text.ToString().Replace("'", "''") + "'")
                     .Replace("<rez_reprezentant>", "'" + textReprezentant.Text.ToString().Replace("'", "''") + "'")
                    .Replace("<rez_uwagiUkryte>", "'" + textUwagiUkryte.Text.ToString().Replace("'", "''") + "'")
                    .Replace("@@##$$", "")
                    ;
            }

            //usuwanie najpierw pozycji
            re0 += " delete from [zenvodor_wyp__rezerwacjePozycje] where [rezp_rezid]=" + rez_nr;

            // Each goods row becomes one INSERT into the positions table. rezp_lp is the row index
            // plus one, so the third row gets 3, and rezp_rezid is the header id held in maxIdRe0.
            foreach (DataGridViewRow row in dgvTowary.Rows)
            {
                // The net price, net price after discount and net value are written as the literal
                // 0. The "Licz" check box text becomes 1 or 0. Text cells are quoted with inner
                // single quotes doubled.
                string r7 =
                            (" \r\nINSERT INTO [zenvodor_wyp__rezerwacjePozycje]\r\n" +
                            "           ([rezp_id]\r\n" +
                            "           ,[rezp_rezid]\r\n" +
                            "           ,[rezp_twid]\r\n" +
                            "           ,[rezp_rodzaj]\r\n" +
                            "           ,[rezp_licz]\r\n" +
                            "           ,[rezp_czas]\r\n" +
                            "           ,[rezp_ilosc]\r\n" +
                            "           ,[rezp_cenaNetto]\r\n" +
                            "           ,[rezp_vat]\r\n" +
                            "           ,[rezp_cenaBrutto]\r\n" +
                            "           ,[rezp_rabat]\r\n" +
                            "           ,[rezp_cenaNettoPo]\r\n" +
                            "           ,[rezp_cenaBruttoPo]\r\n" +
                            "           ,[rezp_mechanik]\r\n" +
                            "           ,[rezp_opisNasz]\r\n" +
                            "           ,[rezp_opisUkryty]\r\n" +
                            "           ,[rezp_wartoscNetto]\r\n" +
                            "           ,[rezp_wartoscBrutto]\r\n" +
                            "           ,[rezp_kosztNetto]\r\n" +
                            "           ,[rezp_Symbol]\r\n" +
                            "           ,[rezp_Nazwa]\r\n" +
                            "           ,[rezp_Opis]\r\n" +
                            "           ,[rezp_vatid]\r\n" +
                            "           ,[rezp_lp]\r\n" +
                            "           ,[rezp_Material]\r\n" +
                            "           ,[rezp_materialDlaZlpId])\r\n" +
                            "     VALUES\r\n" +
                            "           (<rezp_id>\r\n" +
                            "           ,<rezp_rezid>\r\n" +
                            "           ,<rezp_twid>\r\n" +
                            "           ,<rezp_rodzaj>\r\n" +
                            "           ,<rezp_licz>\r\n" +
                            "           ,<rezp_czas>\r\n" +
                            "           ,<rezp_ilosc>\r\n" +
                            "           ,<rezp_cenaNetto>\r\n" +
                            "           ,<rezp_vat>\r\n" +
                            "           ,<rezp_cenaBrutto>\r\n" +
                            "           ,<rezp_rabat>\r\n" +
                            "           ,<rezp_cenaNettoPo>\r\n" +
                            "           ,<rezp_cenaBruttoPo>\r\n" +
                            "           ,<rezp_mechanik>\r\n" +
                            "           ,<rezp_opisNasz>\r\n" +
                            "           ,<rezp_opisUkryty>\r\n" +
                            "           ,<rezp_wartoscNetto>\r\n" +
                            "           ,<rezp_wartoscBrutto>\r\n" +
                            "           ,<rezp_kosztNetto>\r\n" +
                            "           ,<rezp_Symbol>\r\n" +
                            "           ,<rezp_Nazwa>\r\n" +
                            "           ,<rezp_Opis>\r\n" +
                            "           ,<rezp_vatid>\r\n" +
                            "           ,<rezp_lp>\r\n" +
                            "           ,<rezp_Material>\r\n" +
                            "           ,<rezp_materialDlaZlpId>) ")
                    .Replace("<rezp_lp>", (row.Index + 1).ToString())
                    .Replace("<rezp_id>", row.Cells["id"].Value.ToString())
                    .Replace("<rezp_rezid>", maxIdRe0)
                    .Replace("<rezp_twid>", row.Cells["tw_id"].Value.ToString())
                    .Replace("<rezp_rodzaj>", "'" + row.Cells["R"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_licz>", row.Cells["Licz"].FormattedValue.ToString().Replace("True", "1").Replace("False", "0"))
                    .Replace("<rezp_czas>", row.Cells["Czas"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_ilosc>", row.Cells["Ilość"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_cenaNetto>", "0".Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_vat>", row.Cells["Vat"].Value.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_cenaBrutto>", row.Cells["Cena Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_rabat>", row.Cells["Rabat"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_cenaNettoPo>", "0".Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_cenaBruttoPo>", row.Cells["Cena Brutto Po"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_mechanik>", "'" + row.Cells["Mechanik"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_opisNasz>", "'" + row.Cells["Opis nasz"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_opisUkryty>", "'" + row.Cells["Opis ukryty"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_wartoscNetto>", "0".Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_wartoscBrutto>", row.Cells["Wartość Brutto"].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_kosztNetto>", row.Cells["Koszt szt."].FormattedValue.ToString().Replace(",", ".").Replace("\x00A0", ""))
                    .Replace("<rezp_Symbol>", "'" + row.Cells["Symbol"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_Nazwa>", "'" + row.Cells["Nazwa"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_Opis>", "'" + row.Cells["Opis towaru"].Value.ToString().Replace("'", "''") + "'")
                    .Replace("<rezp_vatid>", "'" + row.Cells["vatid"].Value.ToString().Replace("'", "''") + "'")
                            .Replace("<rezp_Material>", "''")
                            .Replace("<rezp_materialDlaZlpId>", "0")
                    ;

                // The position statement is only appended to the script; nothing is sent to the
                // server until the whole script is complete.
                re0 += (r7);
            }

            #endregion dodawanie rezerwacji na pozycje

            //****** wykonywanie calego skryptu
            cmd.CommandText = re0;
            // The header insert or update, the deletes, the child rows and the positions run as
            // one batch in the transaction. Any SQL error throws to the catch below and rolls all
            // of it back.
            cmd.ExecuteNonQuery();

            try
            {
                // Sets the vehicle's mileage to the largest of three values, rounded to a whole
                // number. These are the numeric service-order mileage (non-numeric values count as
                // 0), the highest end-meter reading and the highest start-meter reading in
                // reservations for the vehicle. Inputs of 120400, 121000 and 120400 give 121000.
                string w0 = @"update zenvodor_wyp_pojazdy set poj_przebieg=
(
select cast(round(max(przebieg),0 ) as numeric(36,0))   przebieg from 
(
select max( case when ISNUMERIC( zl_przebieg)=0 then 0 else zl_przebieg end) przebieg  from zenvodor_wyp_SerZlecenia where zl_pojid={poj_id}
union all
select max( rez_licznikStop) from zenvodor_wyp__rezerwacje where rez_pojazd={poj_id}
union all
select max( rez_licznikStart) from zenvodor_wyp__rezerwacje where rez_pojazd={poj_id}
) as ppp  ) where poj_id={poj_id} "
.Replace("{poj_id}",pojIdSql)

            ;
                cmd.CommandText = w0;
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }

            // The commit comes before synchronisation. A synchronisation failure after this point
            // only shows a message and cannot undo the saved reservation.
            transakcja.Commit();
            try
            {
                // The synchroniser object is always created, but rezerwacje(true) runs only when
                // automatic synchronisation is enabled in the settings.
                ustawieniaWwwSynchronizacja wwwS = new
                    ustawieniaWwwSynchronizacja();

                if (Properties.Settings.Default.wypozyczalniaSynchronizacjaAutomat)
                {
                    wwwS.rezerwacje(true);

                    // A new local ToolTip is used here, not the form's toolTip1. It reports
                    // wwwS.wykonano, the synchroniser's record count, next to the save button for
                    // 5000 ms.
                    ToolTip toolTip1 = new ToolTip();
                    toolTip1.ToolTipTitle = "Info";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Zaktualizowano lub dodano: " + wwwS.wykonano + " rekordów", this.btZapisz, this.btZapisz.Width, 0, 5000);
                }
            }
            catch (Exception ex2)
            {
                // Synchronisation errors are shown with a prefix and then ignored, so the form
                // still closes with OK.
                MessageBox.Show("Synchronizacja rezerwacji automat:" + ex2.Message);
            }
            // The OK result lets the code that opened this form know the reservation was saved.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            // Rolls back everything written in this handler. This covers SQL errors as well as
            // parse and cell errors raised while the script was being built.
            transakcja.Rollback();
            MessageBox.Show(ex.Message);
        }
        finally
        {
            // Runs on success, on failure and after Close(), so the connection opened before the
            // transaction is always closed. Early returns before the try close it explicitly.
            polaczenie.Close();
        }
    }
}
}
