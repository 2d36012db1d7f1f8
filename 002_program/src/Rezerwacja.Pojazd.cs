/*
 * Reservation-form code that picks the vehicle and fills the form's lookup lists. btPojazd_Click
 * opens the vehicle picker and passes it two filters: a list of ids to exclude and an SQL fragment
 * that hides vehicles booked in this reservation's period. On OK it copies the chosen row's
 * details and prices into the form, then re-checks the term. filtry loads the settings labels,
 * binds both VAT combo boxes to one of three queries chosen by the integration setting, and fills
 * the two place lists through wczytajMiejsca.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class Rezerwacja : Form
    {
        /// <summary>
        /// Opens the picker modally. On OK it overwrites the vehicle fields and price defaults with
        /// the selected row, asks whether to replace the reservation price and deposit, and re-runs
        /// the term check.
        /// </summary>
        private void btPojazd_Click(object sender, EventArgs e)
        {
            pojazdy pojazdy = new pojazdy();
            pojazdy.Size = Properties.Settings.Default.OknoPojazdy;
            // Shows the picker's "only available" checkbox, which is hidden by default in other
            // uses of the picker.
            pojazdy.chTylkoDostepne.Visible=true;

            // Seeded with "0" so every id can be appended with a leading ", ". For example, main
            // vehicle 12 and equipment rows 5 and 7 give "0, 12, 5, 7".
            pojazdy.wybraneDoRezerwacji = "0";
            pojazdy.wybraneDoRezerwacji = pojazdy.wybraneDoRezerwacji + ", " + textPojID.Text;
            // Vehicles already attached as equipment go into the same list as the main vehicle.
            foreach (DataGridViewRow wrowPojazdu in dgvWyposazenie.Rows)
            {
                pojazdy.wybraneDoRezerwacji = pojazdy.wybraneDoRezerwacji + ", " + wrowPojazdu.Cells["pojId"].Value.ToString();
            }

            // Starts with " and " so it can follow an existing condition. Take dataStart 100 and
            // dataOdbior 105: a booking clashes when its start falls in 100..104 or its end falls
            // in 101..105. rez_id<>rez_nr keeps the reservation being edited from blocking its own
            // vehicle.
            pojazdy.tylkoDostepne = " and poj_id not in (  select rez_pojazd from zenvodor_wyp__rezerwacje where (rez_start between '"
                                    + dataStart.ToString() + "' and '"
                                    + (dataOdbior - 1).ToString() + "'  or rez_stopOdbior between '"
                                    + (dataStart + 1).ToString() + "' and '"
                                    + dataOdbior.ToString() + "') and rez_id<>"
                                    + rez_nr + "";

            // The second branch catches bookings that cover the inner points 101 or 104, for
            // example one running 90..120, which the endpoint tests above miss. The closing
            // parenthesis ends the "not in (" opened above.
            pojazdy.tylkoDostepne = pojazdy.tylkoDostepne
                + " union all select rez_pojazd from zenvodor_wyp__rezerwacje where ('"
                + (dataStart + 1).ToString() + "' between rez_start and rez_stopOdbior or  '"
                + (dataOdbior - 1).ToString() + "' between rez_start and rez_stopOdbior ) and rez_id<>"
                + rez_nr + ") ";

            // ShowDialog blocks until the picker closes, so the reads below see its final current
            // row.
            pojazdy.ShowDialog();
            if (pojazdy.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Marks the form as having unsaved edits.
                ZmianyDokonane = true;
                // Cell names must match the picker grid's column names exactly, including the
                // Polish labels.
                textPojID.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["poj_id"].Value.ToString();
                textPojSymbol.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["symbol"].Value.ToString();
                textPojRodzaj.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["rodzaj"].Value.ToString();
                textPojNrRej.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["Nr rej."].Value.ToString();
                textPojNadwozie.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["Nadwozie"].Value.ToString();
                textPojMarka.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["marka"].Value.ToString();
                textPojModel.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["model"].Value.ToString();
                textPojPojemnosc.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["pojemność"].Value.ToString();
                textPojRokprod.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["dt. prod."].Value.ToString();
                textPojPaliwo.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["paliwo"].Value.ToString();
                textPojOsob.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["osób"].Value.ToString();
                textPojOpis.Text = pojazdy.dgvPojazdy.CurrentRow.Cells["opis"].Value.ToString();
                // Must follow the text-box assignments, because zmianaPojazdu reads the
                // registration, make and model just set.
                gbCeny.Text = zmianaPojazdu();
                // These conversions have no try block, so a blank or non-numeric price cell throws
                // out of the handler. Values parse in the current culture.
                nrCenaNettoDoba.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Netto doba"].FormattedValue.ToString());
                nrCenaBruttoDoba.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto doba"].FormattedValue.ToString());
                nrCenaNettoGodzina.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Netto godz."].FormattedValue.ToString());
                nrCenaBruttoGodzina.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto godz."].FormattedValue.ToString());
                nrCenaNettoMiesiac.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Netto m-c"].FormattedValue.ToString());
                nrCenaBruttoMiesiac.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto m-c"].FormattedValue.ToString());
                nrKaucjaDoba.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Kaucja"].FormattedValue.ToString());
                // A missing or unparsable tank capacity falls back to 0, which disables the fuel
                // group below.
                try
                {
                    zbiornikPaliwa= Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["poj_zbiornik"].FormattedValue.ToString());
                }
                catch
                {
                    zbiornikPaliwa=0;
                }
                if( zbiornikPaliwa > 0 ) {
                    gbPaliwo.Enabled = true;
                    // "n0" drops decimals and adds group separators, so 45 shows as "zbiornik:
                    // 45L".
                    gbPaliwo.Text = "Stan paliwa przed i po - zbiornik: "+ zbiornikPaliwa.ToString("n0")+"L";
                } else
                {
                    gbPaliwo.Enabled = false;
                    gbPaliwo.Text = "Stan paliwa przed i po";
                }

                // Only the purposes "Urządzenia" and "Samochody" prompt the user. With any other
                // purpose, the reservation's own price and deposit are left unchanged.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                {
                    DialogResult dialogResult = MessageBox.Show("Zmieniono urządzenie czy zaktualicować cenę i kaucję?", "Zmiana urządzenia", MessageBoxButtons.YesNo);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The copied price follows the unit in cbGodziny: "godz." takes the hourly
                        // price, "m-c" the monthly one, and anything else the daily one.
                        // zmianaPojazdu uses the same rule.
                        if (cbGodziny.Text == "godz.")
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto godz."].FormattedValue.ToString());
                        }
                        else if (cbGodziny.Text == "m-c")
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto m-c"].FormattedValue.ToString());
                        }
                        else
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto doba"].FormattedValue.ToString());
                        }
                        nrKaucja.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Kaucja"].FormattedValue.ToString());
                    }
                }

                // Same steps as the "Urządzenia" branch; only the prompt text differs.
                if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                {
                    DialogResult dialogResult = MessageBox.Show("Zmieniono pojazd czy zaktualicować cenę i kaucję?", "Zmiana pojazu", MessageBoxButtons.YesNo);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (cbGodziny.Text == "godz.")
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto godz."].FormattedValue.ToString());
                        }
                        else if (cbGodziny.Text == "m-c")
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto m-c"].FormattedValue.ToString());
                        }
                        else
                        {
                            nrCenaBrutto.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Brutto doba"].FormattedValue.ToString());
                        }
                        nrKaucja.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Kaucja"].FormattedValue.ToString());
                        nrKaucja.Value = Convert.ToDecimal(pojazdy.dgvPojazdy.CurrentRow.Cells["Kaucja"].FormattedValue.ToString());
                    }
                }

                // Re-validates the term for the newly chosen vehicle with the same dates and
                // reservation number.
                sprawdzTermin(true, dataStart, dataOdbior, textPojID.Text, rez_nr, false, null);
            }
        }


        /// <summary>
        /// Call after the form's controls exist. It opens its own connection, and each
        /// wczytajMiejsca call opens a separate one.
        /// </summary>
        private void filtry()
        {
            laZlPW1.Text = Properties.Settings.Default.oknoZleceniePw1;
            laZlPW2.Text = Properties.Settings.Default.oknoZleceniePw2;
            laZlPW3.Text = Properties.Settings.Default.oknoZleceniePw3;
            laZlPW4.Text = Properties.Settings.Default.oknoZleceniePw4;
            laZlPW5.Text = Properties.Settings.Default.oknoZleceniePw5;
            laZlPW6.Text = Properties.Settings.Default.oknoZleceniePw6;

            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            conn.Open();
            // Turns a percentage rate into multiplier text and replaces the dot with a comma so
            // the value displays with a comma as the decimal separator.
            string vatVeldania = 
                "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from zenvodor_wyp__sl_vat " 
                + "where vat_CzyWidoczna=1 order by vat_PozDomyslna";
            string vatGT =    
                "select vat_Id,vat_Symbol,REPLACE( convert (varchar(30),(100+vat_Stawka)/100,1),'.',',')stawka from sl_StawkaVAT "
                + "where vat_CzyWidoczna=1 order by vat_PozDomyslna";
            // Here the rate is stored as a fraction, so 0.23 gives (23+100)/100 = 1.23, shown as
            // "1,23" after left(...,4). Id goes through varbinary to int so the result has the
            // same three columns as the other two queries.
            string vatSQ =
                    "SELECT Convert(int, Convert(varbinary(36), [Id])) vat_id,[Symbol] vat_Symbol,left( REPLACE( convert (varchar(30),(((100*[Stawka])+100))/100,1),'.',','),4)  stawka  FROM [ModelDanychContainer].[StawkiVat] order by [NumerPorzadkowy] ";
            // The integration setting picks one of the three queries. Each returns the same column
            // names, so the binding code is identical in every branch.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                SqlDataAdapter da = new SqlDataAdapter(vatVeldania, conn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Both combos share one DataTable in the same BindingContext, so their selected
                // rows stay in sync. cbVat shows the symbol and cbVat2 shows the rate of the same
                // row.
                cbVat.DataSource = ds.Tables[0];
                cbVat2.DataSource = ds.Tables[0];
                cbVat.DisplayMember = ds.Tables[0].Columns["vat_Symbol"].ToString();
                // "vat_id" still finds the vat_Id column because DataTable column lookup ignores
                // case.
                cbVat.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
                cbVat2.DisplayMember = ds.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
            }

            else if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                SqlDataAdapter da = new SqlDataAdapter(vatGT, conn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                cbVat.DataSource = ds.Tables[0];
                cbVat2.DataSource = ds.Tables[0];
                cbVat.DisplayMember = ds.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
                cbVat2.DisplayMember = ds.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
            }

            else if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                SqlDataAdapter da = new SqlDataAdapter(vatSQ, conn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                cbVat.DataSource = ds.Tables[0];
                cbVat2.DataSource = ds.Tables[0];
                cbVat.DisplayMember = ds.Tables[0].Columns["vat_Symbol"].ToString();
                cbVat.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
                cbVat2.DisplayMember = ds.Tables[0].Columns["stawka"].ToString();
                cbVat2.ValueMember = ds.Tables[0].Columns["vat_id"].ToString();
            }

            else
            {
                // Any unrecognised mode leaves both combos unbound and disabled.
                cbVat.Enabled = false;
                cbVat2.Enabled = false;
            }

            conn.Close();
            wczytajMiejsca(cbModbioru);
            wczytajMiejsca(cbMwydania);
        }
        /// <summary>
        /// Binds the combo to the active places for the selected purpose and program, with a
        /// placeholder row first.
        /// </summary>
        private void wczytajMiejsca(ComboBox cb)
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
            conn.Open();
            string sqltextOddzial;
            // The placeholder has id -1 and order -100, so it sorts ahead of every real place. The
            // leading space in ' Wybierz' only matters if order values tie.
            sqltextOddzial =
                "select -1 id, ' Wybierz' nazwa,-100 kolejnosc\r\n"
                + "union all \r\n"
                + "SELECT [wypm_id] id ,[wypm_nazwa] nazwa,wypm_kolejnosc\r\n"
                + "  FROM [zenvodor_wyp__sl_wypozyczalniaMiejsce] \r\n"
                + "where wypm_przeznaczenie=@przeznaczenie"
                + " and wypm_program=@program"
                + "  order by kolejnosc, nazwa";
            SqlDataAdapter daOddzial = new SqlDataAdapter(sqltextOddzial, conn);
            // A null setting is sent as DBNull. An equality test against NULL matches nothing, so
            // only the placeholder row is returned.
            daOddzial.SelectCommand.Parameters.AddWithValue("@przeznaczenie", (object)Properties.Settings.Default.programWybranyPrzeznaczenie ?? DBNull.Value);
            daOddzial.SelectCommand.Parameters.AddWithValue("@program", (object)Properties.Settings.Default.programWybrany ?? DBNull.Value);
            DataTable dsOddzial = new DataTable();
            daOddzial.Fill(dsOddzial);
            // Display and value members are set before DataSource, so the combo binds with the
            // right columns at once.
            cb.DisplayMember = "nazwa";
            cb.ValueMember = "id";
            cb.DataSource = dsOddzial;
            conn.Close();
        }
        /// <summary>
        /// Loads staff for the client id in textKhId through classZlecenieEdytuj. Any exception
        /// leaves the combo with no data source instead of propagating.
        /// </summary>
        private void wczytajPracownikow(ComboBox cb)
        {
            try
            {
                classZlecenieEdytuj classZlecenieEdytuj = new classZlecenieEdytuj();
                classZlecenieEdytuj.wczytajPracownicyTabela(textKhId.Text, true);
                cb.DisplayMember = "nazwa";
                cb.ValueMember = "id";
                cb.DataSource = classZlecenieEdytuj.pracownicyTabela;
            }
            catch
            {
                cb.DataSource = null;
            }
        }
        /// <summary>
        /// Builds the price group caption from the current vehicle fields and the unit chosen in
        /// cbGodziny.
        /// </summary>
        private string zmianaPojazdu()
        {
            string rodzajJednostki = "";
            if (cbGodziny.Text == "godz.")
            {
                rodzajJednostki = "Ceny za godzinę";
            }
            else if (cbGodziny.Text == "m-c")
            {
                rodzajJednostki = "Ceny za miesiąc";
            }
            else
            {
                rodzajJednostki = "Ceny za dobę";
            }
            // For example, registration "WA 12345", Ford Transit and unit "m-c" give "Rez. główna:
            // WA 12345, Ford Transit - Ceny za miesiąc".
            return "Rez. główna: " + textPojNrRej.Text + ", " + textPojMarka.Text + " " + textPojModel.Text + " - " + rodzajJednostki;
        }    
    }
}
