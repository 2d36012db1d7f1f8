/*
 * Sets up the reservation form when it loads. It resets the labels, applies settings-driven
 * visibility and defaults, builds the in-memory tables behind the item grid and the equipment
 * grid, and fills the lookup combo boxes from SQL Server over one shared connection. The dodawanie
 * flag picks the path: a new reservation is seeded from the vehicle row for rez_pojID, while an
 * existing one is read by rez_nr together with its child equipment reservations and item lines.
 * The contractor part of that read depends on the sqlProgram setting. When powiel is set, the
 * loaded reservation becomes a new copy that starts at the original's return time. Both paths then
 * finish with contractor, date, availability, fuel, tab and hour steps and an optional immediate
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Linq;
using System.Globalization;
using System.Data.OleDb;
using System.Net.Mail;
using System.Xml.Serialization;
using System.ServiceModel;

using Sql = MySql.Data.MySqlClient;
using SqlType = System.Data.SqlDbType;

namespace Program
{
    public partial class Rezerwacja : Form
    {
        private void Rezerwacja_Load(object sender, EventArgs e)
        {
            // The contractor labels start empty so a new reservation shows no payer; the edit path
            // below fills them from the joined contractor columns.
            lbSymbol.Text = "";
            lbNazwa.Text = "";
            lbMiasto.Text = "";
            lbUlica.Text = "";
            lbNip.Text = "";
            // Default rental unit. The edit path overwrites it from rez_godziny.
            cbGodziny.Text = "doba";

            #region Ceny  
            // The deposit and down-payment pickers appear only in stand-alone mode and only when
            // optimaPodmiot, enovaBaza and wfmagMagazyn are all empty strings; if any integration
            // setting is filled they keep their designer visibility.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "" && Properties.Settings.Default.wfmagMagazyn == "")
                {
                    pcKaucja.Visible = true;
                    pcZadatek.Visible = true;
                }
            }
            // The reservation-type label and combo are shown only when SubiekNIP equals this one
            // fixed value; for any other value they keep their designer visibility.
            if (Properties.Settings.Default.SubiektNIP == "7881671151")
            {
                label5.Visible = true;
                cbRodzajRez.Visible = true;
            }
            #endregion

            #region Doliczac wyposażenie do ceny auta   
            // Maps the stored equipment-pricing mode onto the three radio buttons. An empty or
            // unrecognised value falls through to the final else and selects rbDolicz, the same as
            // "dolicz". The edit path later overrides this from rez_wyposazenieDolicz.
            if (Properties.Settings.Default.wypoDoliczanie == "dolicz")
            {
                rbDolicz.Checked = true;
            }
            else if (Properties.Settings.Default.wypoDoliczanie == "osobno")
            {
                rbOsobno.Checked = true;
            }
            else if (Properties.Settings.Default.wypoDoliczanie == "gratis")
            {
                rbGratis.Checked = true;
            }
            else
            {
                rbDolicz.Checked = true;
            }

            #region W trybie samodzielnym pokaż przycisk na formie "Info" z przeniesieniem na Karte WYposażenia
            // This check reads sqlProgram through AppSettingManager, not programWspolpraca as the
            // Ceny region does, so the two conditions can disagree if the settings differ.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                btInfo.Visible = true;
                // With optimaPodmiot filled, the separate-equipment option cannot be chosen. If
                // the setting had already selected it, rbDolicz is checked first so one enabled
                // option stays selected before rbOsobno is disabled.
                if (Properties.Settings.Default.optimaPodmiot != "")
                {
                    if (rbOsobno.Checked == true)
                    {
                        rbDolicz.Checked = true;
                    }
                    rbOsobno.Enabled = false;
                }
            }
            #endregion
            #endregion

            #region Dodaj kolumny do tabeli   
            // The order of these Add calls fixes the column indexes. The width loop below gives
            // the n-th value of TabelaRezerwacjaTowary to the n-th column, so inserting a column
            // here shifts every saved width after it.
            towary.Columns.Add("Lp", typeof(int));
            towary.Columns.Add("id", typeof(string));
            towary.Columns.Add("zl_id", typeof(string));
            towary.Columns.Add("tw_id", typeof(int));
            towary.Columns.Add("R", typeof(string));
            towary.Columns.Add("Mat.", typeof(string));
            towary.Columns.Add("Symbol", typeof(string));
            towary.Columns.Add("Nazwa", typeof(string));
            towary.Columns.Add("Licz", typeof(bool));
            towary.Columns.Add("Czas", typeof(int));
            towary.Columns.Add("Ilość", typeof(double));
            towary.Columns.Add("Vat", typeof(double));
            towary.Columns.Add("Cena Brutto", typeof(double));
            towary.Columns.Add("Rabat", typeof(double));
            towary.Columns.Add("Cena Brutto Po", typeof(double));
            towary.Columns.Add("Mechanik", typeof(string));
            towary.Columns.Add("Opis nasz", typeof(string));
            towary.Columns.Add("Opis ukryty", typeof(string));
            towary.Columns.Add("Opis towaru", typeof(string));
            towary.Columns.Add("Wartość Brutto", typeof(double));
            towary.Columns.Add("Koszt szt.", typeof(double));
            towary.Columns.Add("vatid", typeof(int));
            towary.Columns.Add("dokp_materialDlaZlpId", typeof(string));

            // Binding generates one grid column per DataTable column with the same name, which is
            // what the name checks in the loop below rely on.
            dgvTowary.DataSource = towary;
            // Only the header text changes. The column is still named "Mechanik", so lookups by
            // name keep working.
            dgvTowary.Columns["Mechanik"].HeaderText = "Prowadzący";

            // Each grid column gets its styling from its name. A name can match several of the
            // independent if blocks, and each match adds its own settings on top of the TopLeft
            // default.
            foreach (DataGridViewColumn c in dgvTowary.Columns)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                // Identifier, VAT, cost and material-link columns stay in the table for saving and
                // calculation but are hidden from the user.
                if (c.Name == "id" || c.Name == "zl_id" || c.Name == "tw_id" || c.Name == "Vat" || c.Name == "vatid" || c.Name == "Koszt szt." || c.Name == "Mat." || c.Name == "dokp_materialDlaZlpId")
                {
                    c.Visible = false;
                }
                // Wrapping lets long descriptions and the person column grow the row height
                // instead of being cut off.
                if (c.Name == "Opis nasz" || c.Name == "Opis ukryty" || c.Name == "Opis towaruNIE" || c.Name == "Mechanik")
                {
                    c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                // Quantity, discount, discounted price and value columns get a light background to
                // set them apart from the rest.
                if (c.Name == "Ilość" || c.Name == "Rabat" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Brutto")
                {
                    c.DefaultCellStyle.BackColor = Color.GhostWhite;
                }
                if (c.Name == "Lp")
                {
                    c.DefaultCellStyle.Format = "n0";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                if (c.Name == "Czas")
                {
                    c.DefaultCellStyle.Format = "n0";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                if (c.Name == "Vat" || c.Name == "Rabat" || c.Name == "Cena Netto" || c.Name == "Cena Brutto" || c.Name == "Cena Netto Po" || c.Name == "Cena Brutto Po" || c.Name == "Wartość Netto" || c.Name == "Wartość Brutto" || c.Name == "Koszt szt." || c.Name == "Cena Netto")
                {
                    // Money and percentage columns show two decimals, right-aligned. For example,
                    // a Cena Brutto of 123.5 displays as 123.50 with the current culture's
                    // separators.
                    c.DefaultCellStyle.Format = "n2";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else if (c.Name == "Ilość")
                {
                    // Ilość is not in the two-decimal list, so it reaches this branch and shows
                    // three decimals. For example, 1.5 displays as 1.500.
                    c.DefaultCellStyle.Format = "n3";
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                else
                { }
                //Edytowalne kolumnyczy nie
                if (c.Name == "columny do edycji")
                {
                    // Only a column named exactly "columny do edycji" stays editable. None of the
                    // columns added above has that name, so every towary column ends up read-only.
                    c.ReadOnly = false;
                }
                else
                {
                    c.ReadOnly = true;
                }
            }
            // Saved widths are a semicolon-separated list in column-index order.
            string[] dgvRezTowarWidth = Properties.Settings.Default.TabelaRezerwacjaTowary.Split(';');
            foreach (DataGridViewColumn c in dgvTowary.Columns)
            {
                try
                {
                    // A missing entry (index past the array end) or a non-numeric or out-of-range
                    // value throws. The catch then stops the loop, so that column and every later
                    // one keep their default widths. For example, "40;60" sets only columns 0 and
                    // 1.
                    c.Width = Convert.ToInt16(dgvRezTowarWidth[c.Index]);
                }
                catch
                {
                    break;
                }
            }
            #endregion

            // Runs after the item grid is bound and styled.
            filtry();

            #region Ustaw Vat
            // The VAT combo is unlocked only in stand-alone mode with both optimaPodmiot and
            // enovaBaza empty. wfmagMagazyn is not part of this check.
            if (Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                if (Properties.Settings.Default.optimaPodmiot == "" && Properties.Settings.Default.enovaBaza == "")
                {
                    cbVat.Enabled = true;
                }
            }

            try
            {
                // Selects the VAT entry whose value equals the configured id. If vatWypozyczalnia
                // is not an integer, Convert throws and the fallback below writes a text of 23.
                cbVat.SelectedValue = Convert.ToInt32(Properties.Settings.Default.vatWypozyczalnia);
            }
            catch
            {
                try
                {
                    // The text is set only when the current text does not already contain "23". If
                    // setting "23" throws, the same is tried with "23%".
                    if (!cbVat.Text.Contains("23")) { cbVat.Text = "23"; }
                }
                catch
                {
                    if (!cbVat.Text.Contains("23")) { cbVat.Text = "23%"; }
                }
            }
            #endregion

            #region Wyłyczenie zakładek Urządzenia
            // These two pages are taken off the tab strip for every reservation opened through
            // this form.
            tabControl1.TabPages.Remove(tabPage2);
            tabControl1.TabPages.Remove(tabPage5);
            #endregion

            #region Rodzaj programu
            // In the devices variant, the vehicle captions are relabelled for devices. The
            // underlying fields and queries stay the same.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                tpRodzaj.Text = "Grupa:";
                tpNrRej.Text = "Nazwa:";
                tpNadwozie.Text = "Rodzaj:";
                tpPojemnosc.Text = "Dodatkowe:";
                tpRodzajPaliwa.Text = "Zasilanie:";
                tpIloscOsob.Text = "Il.biegów:";
                btPojazd.Text = "Urządzenie";

                label48.Text = "Uprawnienia:";

            }
            #endregion


            // One connection serves every query in the rest of the method and is closed after the
            // add and edit branches.
            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();

            #region Statusy rezerwacji   
            // Statuses are filtered by the program's purpose setting and sorted by rezs_kolejnosc
            // and then by name. They are aliased to id and nazwa for binding.
            SqlDataAdapter dataStatusRez = new SqlDataAdapter("select rezs_id id,rezs_nazwa nazwa, * from zenvodor_wyp__sl_rezstatus where rezs_del<>1 and rezs_przeznaczenie=@przeznaczenie order by rezs_kolejnosc, rezs_nazwa", polaczenie);
            // A null purpose setting is sent as an empty string rather than NULL, so the equality
            // filter is still applied.
            dataStatusRez.SelectCommand.Parameters.AddWithValue("@przeznaczenie", (object)Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable tblStatusRez = new DataTable();
            dataStatusRez.Fill(tblStatusRez);
            cbStatusRez.ValueMember = "id";
            cbStatusRez.DisplayMember = "nazwa";
            cbStatusRez.DataSource = tblStatusRez;
            // The default status after adding is applied only to new reservations, and only when
            // the setting is positive; zero or below leaves the first bound status selected.
            if (dodawanie && Properties.Settings.Default.rezerwacjeStatusPoDodaniu > 0)
            {
                try
                {
                    // If the configured id cannot be set on the bound combo, the exception is
                    // swallowed and the current selection stays.
                    cbStatusRez.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoDodaniu;
                }
                catch
                {

                }
            }
            #endregion
            #region Rodzaje rezerwacji  
            // Same purpose filter as the statuses, ordered by name only.
            SqlDataAdapter dataRodzajRez = new SqlDataAdapter("select rezr_id id,rezr_nazwa nazwa, * from zenvodor_wyp__sl_rezrodzaj where rezr_del<>1 and rezr_przeznaczenie=@przeznaczenie order by rezr_nazwa", polaczenie);
            dataRodzajRez.SelectCommand.Parameters.AddWithValue("@przeznaczenie", (object)Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            DataTable tblRodzajRez = new DataTable();
            dataRodzajRez.Fill(tblRodzajRez);
            cbRodzajRez.ValueMember = "id";
            cbRodzajRez.DisplayMember = "nazwa";
            cbRodzajRez.DataSource = tblRodzajRez;
            #endregion
            #region Wykonal 
            // The display name is surname, a space and first name, and the list is ordered by that
            // combined name. isnull turns a missing password into an empty string in the haslo
            // column.
            SqlDataAdapter dataHandlowiec = new SqlDataAdapter("select rezh_id id, rezh_nazwisko+' '+rezh_imie nazwa,isnull(rezh_haslo,'') haslo,rezh_uprawnienia upr from zenvodor_wyp__sl_handlowcy where rezh_del=0 order by nazwa", polaczenie);
            DataTable tblHandlowiec = new DataTable();
            dataHandlowiec.Fill(tblHandlowiec);
            cbHandlowiec.ValueMember = "id";
            cbHandlowiec.DisplayMember = "nazwa";
            cbHandlowiec.DataSource = tblHandlowiec;
            // Setting Text selects the entry whose display name matches the current user. The edit
            // path later replaces it with the stored rez_handlowiec.
            cbHandlowiec.Text = Properties.Settings.Default.programUzytkownikNazwiskoImie;
            #endregion

            #region Wyposazenie poje  
            // Each row is one equipment item reserved with the main vehicle. Od, Do and Zwrot keep
            // the raw start, stop and return values as strings and are hidden below; Daty and Dni
            // are the visible columns.
            wyposazenie.Columns.Add("rezId", typeof(string));
            wyposazenie.Columns.Add("pojId", typeof(string));
            wyposazenie.Columns.Add("Lp", typeof(string));
            wyposazenie.Columns.Add("Od", typeof(string));
            wyposazenie.Columns.Add("Do", typeof(string));
            wyposazenie.Columns.Add("Zwrot", typeof(string));
            wyposazenie.Columns.Add("Daty", typeof(string));
            wyposazenie.Columns.Add("Dni", typeof(string));
            wyposazenie.Columns.Add("Nr rej.", typeof(string));
            wyposazenie.Columns.Add("Marka", typeof(string));
            wyposazenie.Columns.Add("Model", typeof(string));
            wyposazenie.Columns.Add("Godz. Brutto", typeof(double));
            wyposazenie.Columns.Add("Doba Brutto", typeof(double));
            wyposazenie.Columns.Add("Miesiąc Brutto", typeof(double));
            wyposazenie.Columns.Add("Suma", typeof(double));
            wyposazenie.Columns.Add("Kaucja", typeof(double));
            dgvWyposazenie.DataSource = wyposazenie;
            dgvWyposazenie.Columns["rezId"].Visible = false;
            dgvWyposazenie.Columns["pojId"].Visible = false;
            dgvWyposazenie.Columns["Od"].Visible = false;
            dgvWyposazenie.Columns["Do"].Visible = false;
            dgvWyposazenie.Columns["Zwrot"].Visible = false;
            // Same index-based width restore as the item grid, using TabelaRezerwacjaWyposazenie.
            // It stops at the first missing or unparsable entry.
            string[] dgvRezWyposazenieWidth = Properties.Settings.Default.TabelaRezerwacjaWyposazenie.Split(';');
            foreach (DataGridViewColumn c in dgvWyposazenie.Columns)
            {
                try
                {
                    c.Width = Convert.ToInt16(dgvRezWyposazenieWidth[c.Index]);
                }
                catch
                {
                    break;
                }
            }
            // The three price columns hold hourly, daily and monthly gross rates, which matches
            // the rez_cenaBruttoGodzinaNow, DzienNow and MiesiacNow fields loaded into them later.
            dgvWyposazenie.Columns["Godz. Brutto"].ToolTipText = "Cena brutto za godzinę";
            dgvWyposazenie.Columns["Doba Brutto"].ToolTipText = "Cena brutto za dobę";
            dgvWyposazenie.Columns["Miesiąc Brutto"].ToolTipText = "Cena brutto za miesiąc";
            dgvWyposazenie.Columns["Lp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Daty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgvWyposazenie.Columns["Dni"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Nr rej."].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgvWyposazenie.Columns["Marka"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgvWyposazenie.Columns["Model"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgvWyposazenie.Columns["Daty"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvWyposazenie.Columns["Godz. Brutto"].DefaultCellStyle.Format = "n2";
            dgvWyposazenie.Columns["Godz. Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Doba Brutto"].DefaultCellStyle.Format = "n2";
            dgvWyposazenie.Columns["Doba Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Miesiąc Brutto"].DefaultCellStyle.Format = "n2";
            dgvWyposazenie.Columns["Miesiąc Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Suma"].DefaultCellStyle.Format = "n2";
            dgvWyposazenie.Columns["Suma"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            dgvWyposazenie.Columns["Kaucja"].DefaultCellStyle.Format = "n2";
            dgvWyposazenie.Columns["Kaucja"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            //Urządzenia-zmien nazewnictwo nagłówki
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                // In the devices variant, the registration column is headed as a name and the add
                // button text changes. Otherwise the header covers both meanings.
                dgvWyposazenie.Columns["Nr rej."].HeaderText = "Nazwa";
                btWyposazenieDodaj.Text = "Wstaw kolejny";
            }
            else
            {
                dgvWyposazenie.Columns["Nr rej."].HeaderText = "Nr rej./Nazwa";
            }
            #endregion

            // Cleared once the grids and lookups are in place and before the reservation data is
            // written into the controls.
            odczyt = false;

            #region Dodawanie            
            // New reservation: the vehicle identified by rez_pojID supplies the data, and there is
            // no reservation row to read yet.
            if (dodawanie)
            {
                // Month is two digits and year four digits. Both feed the full number built below.
                lbMc.Text = DateTime.Now.ToString("MM");
                lbRok.Text = DateTime.Now.ToString("yyyy");

                #region Symbol zlecenia   
                textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;
                // The full number is built as lbZlecenie/symbol/month/year and replaces the
                // "(AUTO)" marker. If the label text does not contain "(AUTO)", Replace leaves it
                // unchanged.
                lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", lbZlecenie.Text + "/" + textSymbolZlec.Text + "/" + lbMc.Text + "/" + lbRok.Text);
                #endregion

                #region Poje informacje   
                string polecenie1 = " select * from zenvodor_wyp_pojazdy where poj_id=@pojId";
                SqlDataAdapter dataPoj = new SqlDataAdapter(polecenie1, polaczenie);
                // A null rez_pojID is sent as DBNull, which matches no poj_id.
                dataPoj.SelectCommand.Parameters.AddWithValue("@pojId", (object)rez_pojID ?? DBNull.Value);
                DataTable tblPoj = new DataTable();
                dataPoj.Fill(tblPoj);
                dgvNaglowek.DataSource = tblPoj;
                // The two price columns get the "n2" format before FormattedValue is read below.
                // The decimal conversion then parses that formatted text.
                foreach (DataGridViewColumn c in dgvNaglowek.Columns)
                {
                    if (c.Name == "poj_cenanetto" || c.Name == "poj_cenabrutto")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                dgvNaglowek.Refresh();
                // Every read here assumes the vehicle query returned at least one row; with none,
                // Rows[0] throws.
                textPojID.Text = dgvNaglowek.Rows[0].Cells["poj_id"].Value.ToString();
                textPojSymbol.Text = dgvNaglowek.Rows[0].Cells["poj_symbol"].Value.ToString();
                textPojRodzaj.Text = dgvNaglowek.Rows[0].Cells["poj_rodzaj"].Value.ToString();
                textPojNrRej.Text = dgvNaglowek.Rows[0].Cells["poj_nrrej"].Value.ToString();
                textPojNadwozie.Text = dgvNaglowek.Rows[0].Cells["poj_nadwozie"].Value.ToString();
                textPojMarka.Text = dgvNaglowek.Rows[0].Cells["poj_marka"].Value.ToString();
                textPojModel.Text = dgvNaglowek.Rows[0].Cells["poj_model"].Value.ToString();
                textPojPojemnosc.Text = dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].Value.ToString();
                textPojRokprod.Text = dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].Value.ToString();
                textPojPaliwo.Text = dgvNaglowek.Rows[0].Cells["poj_paliwo"].Value.ToString();
                textPojOsob.Text = dgvNaglowek.Rows[0].Cells["poj_osob"].Value.ToString();
                textPojOpis.Text = dgvNaglowek.Rows[0].Cells["poj_opis"].Value.ToString();
                // zmianaPojazdu returns the text used as the price group caption.
                gbCeny.Text = zmianaPojazdu();
                // poj_cenabrutto fills both nrCenaBrutto and nrCenaBruttoDoba, and poj_kaucja
                // fills both nrKaucja and nrKaucjaDoba. The hourly and monthly rates come from
                // their own columns.
                nrCenaBrutto.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_cenabrutto"].FormattedValue.ToString());
                nrKaucja.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_kaucja"].FormattedValue.ToString());
                nrCenaBruttoDoba.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_cenabrutto"].FormattedValue.ToString());
                nrCenaBruttoGodzina.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_cenabruttoGodz"].FormattedValue.ToString());
                nrCenaBruttoMiesiac.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_cenabruttoMiesiac"].FormattedValue.ToString());
                nrKaucjaDoba.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_kaucja"].FormattedValue.ToString());
                // If the tank column is missing or not a number, zbiornikPaliwa keeps its previous
                // value. That value decides later whether the fuel group is enabled.
                try
                {
                    zbiornikPaliwa = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_zbiornik"].FormattedValue.ToString());
                }
                catch { }
                // In list mode, a new reservation runs from now until the same time tomorrow.
                // Otherwise the date pickers keep the values they already hold.
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                {
                    dtRezOd.Value = DateTime.Now;
                    dtRezDo.Value = dtRezOd.Value.AddDays(1);
                }
                // Whole days between the two dates, ignoring the time. For example, today to
                // tomorrow gives 1.
                nrDni.Value = (int)(dtRezDo.Value.Date - dtRezOd.Value.Date).TotalDays;

                #endregion

                // The two price calls run with odczytLoadForm cleared, and it is set back to true
                // right after.
                odczytLoadForm = false;
                zmianaInneCeny();
                // The argument true is passed on the add path; the edit path calls
                // wczytajCenyKartotekowe with false.
                wczytajCenyKartotekowe(true);
                odczytLoadForm = true;
            }
            #endregion
            #region Poprawa  
            // Existing reservation: read rez_nr together with its contract and vehicle, plus a
            // contractor join chosen by the sqlProgram setting.
            if (!dodawanie)
            {
                // The default query takes the contractor and its address from kh__Kontrahent and
                // adr__Ewid. The inner join requires an address of type 1 on an unblocked
                // contractor, so a reservation without one returns no row. Miasto combines postal
                // code and town. Ulica combines street and house number, plus "/" and the flat
                // number when that is not empty.
                string polecenie = " select *,adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join kh__Kontrahent on kh_Id=rez_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************'  where rez_nr=@rezNr";

                #region podmioty
                // Each sqlProgram value below replaces the whole query. Each query exposes the
                // same aliases (kh_id, kh_symbol, adr_nazwa, adr_nip, Miasto, Ulica), which the
                // field reads further down use regardless of the source.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // Of the address rows joined here, only main addresses or rows with no address
                    // type pass the where clause.
                    polecenie = " select *, podm.id kh_id,podm.NazwaSkrocona adr_nazwa,podm.NIP adr_nip, podm.Sygnatura_PelnaSygnatura kh_symbol, KodPocztowy+' '+Miejscowosc Miasto,Ulica +' '+ NrDomu + case when NrLokalu <>'' then '/'+NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id inner join [ModelDanychContainer].[Podmioty] podm on rez_platnikid=podm.id left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id left join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id    left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id   left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id   left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id   left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id   left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id   left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id   left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id where (typadresu.Nazwa='główny' or typadresu.Nazwa is null) and rez_nr=@rezNr";
                }
                #endregion

                #region valraNex
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                {
                    // Contractor data comes from the program's own zenvodor_wyp__kontrahenci table
                    // through a left join, so a reservation without a payer still returns a row.
                    polecenie = "select *,kh_nazwa adr_nazwa,kh_nip adr_nip ,kh_kod+' '+kh_miasto Miasto,kh_Ulica +' '+ kh_NrDomu + case when kh_NrLokalu <>'' then '/'+kh_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid where rez_nr=@rezNr";
                }
                #endregion

                #region wfmag
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    // No contractor table is joined in this mode. kh_id is taken from
                    // rez_platnikid, and the other contractor fields come back as empty strings.
                    polecenie = "select *, rez_platnikid kh_id, '' kh_symbol, '' adr_nazwa, '' adr_nip, '' Miasto, '' Ulica from zenvodor_wyp__rezerwacje left join zenvodor_wyp_umowy on rez_id=umo_idRez left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id where rez_nr=@rezNr";
                }
                #endregion

                SqlDataAdapter dataRez = new SqlDataAdapter(polecenie, polaczenie);
                // A null rez_nr is sent as DBNull and matches no reservation.
                dataRez.SelectCommand.Parameters.AddWithValue("@rezNr", (object)rez_nr ?? DBNull.Value);
                dataRez.SelectCommand.Parameters.AddWithValue("@firma", (object)AppSettingManager.GetApplicationSettingActual("WfMagFirma") ?? DBNull.Value);
                DataTable tblRez = new DataTable();
                dataRez.Fill(tblRez);
                dgvNaglowek.DataSource = tblRez;
                dgvNaglowek.Refresh();

                // Stored unit codes: "1" shows as hours, "2" as months, and anything else,
                // including NULL, as days.
                if (dgvNaglowek.Rows[0].Cells["rez_godziny"].Value.ToString() == "1")
                {
                    cbGodziny.Text = "godz.";
                }
                else if (dgvNaglowek.Rows[0].Cells["rez_godziny"].Value.ToString() == "2")
                {
                    cbGodziny.Text = "m-c";
                }
                else
                {
                    cbGodziny.Text = "doba";
                }
                // Fills the number label from rez_nrpelny by replacing the "(AUTO)" marker.
                lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", dgvNaglowek.Rows[0].Cells["rez_nrpelny"].Value.ToString());
                // If the stored VAT id cannot be read or set, the current VAT selection stays.
                // Should the combo text end up empty, it is set to 23, or to 23% if setting 23
                // throws.
                try { cbVat.SelectedValue = Convert.ToInt32(dgvNaglowek.Rows[0].Cells["rez_vatid"].Value.ToString()); }
                catch { }
                try
                {
                    if (cbVat.Text == "") { cbVat.Text = "23"; }
                }
                catch { }
                try
                {
                    if (cbVat.Text == "") { cbVat.Text = "23%"; }
                }
                catch { }
                // The stored equipment-pricing mode of this reservation overrides the default from
                // settings. Any value other than "gratis" or "osobno" selects rbDolicz.
                if (dgvNaglowek.Rows[0].Cells["rez_wyposazenieDolicz"].Value.ToString() == "gratis")
                {
                    rbGratis.Checked = true;
                }
                else if (dgvNaglowek.Rows[0].Cells["rez_wyposazenieDolicz"].Value.ToString() == "osobno")
                {
                    rbOsobno.Checked = true;
                }
                else
                {
                    rbDolicz.Checked = true;
                }
                // Both conversions throw if rez_status or rez_rodzaj is NULL or not an integer.
                cbStatusRez.SelectedValue = Convert.ToInt32(dgvNaglowek.Rows[0].Cells["rez_status"].Value.ToString());
                cbRodzajRez.SelectedValue = Convert.ToInt32(dgvNaglowek.Rows[0].Cells["rez_rodzaj"].Value.ToString());
                textSymbolZlec.Text = dgvNaglowek.Rows[0].Cells["rez_nrroz"].Value.ToString();
                // textKhId must be filled before wczytajRabaty, because its text is the argument
                // passed to that call.
                textKhId.Text = dgvNaglowek.Rows[0].Cells["kh_id"].Value.ToString();
                lbSymbol.Text = dgvNaglowek.Rows[0].Cells["kh_symbol"].Value.ToString();
                lbNazwa.Text = dgvNaglowek.Rows[0].Cells["adr_nazwa"].Value.ToString();
                lbMiasto.Text = dgvNaglowek.Rows[0].Cells["miasto"].Value.ToString();
                lbUlica.Text = dgvNaglowek.Rows[0].Cells["ulica"].Value.ToString();
                lbNip.Text = dgvNaglowek.Rows[0].Cells["adr_nip"].Value.ToString();
                wczytajRabaty(textKhId.Text);
                textOdebral.Text = dgvNaglowek.Rows[0].Cells["rez_odebral"].Value.ToString();
                textTelefon.Text = dgvNaglowek.Rows[0].Cells["rez_tel"].Value.ToString();
                textPesel.Text = dgvNaglowek.Rows[0].Cells["rez_pesel"].Value.ToString();
                textEmail.Text = dgvNaglowek.Rows[0].Cells["rez_email"].Value.ToString();
                textPrawojazdy.Text = dgvNaglowek.Rows[0].Cells["rez_prawojazdy"].Value.ToString();
                textDowodOsobisty.Text = dgvNaglowek.Rows[0].Cells["rez_dowodosobisty"].Value.ToString();
                textAdres.Text = dgvNaglowek.Rows[0].Cells["rez_adres"].Value.ToString();
                textZlPw1.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne1"].Value.ToString();
                textZlPw2.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne2"].Value.ToString();
                textZlPw3.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne3"].Value.ToString();
                textZlPw4.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne4"].Value.ToString();
                textZlPw5.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne5"].Value.ToString();
                textZlPw6.Text = dgvNaglowek.Rows[0].Cells["rez_wlasne6"].Value.ToString();
                textReprezentant.Text = dgvNaglowek.Rows[0].Cells["rez_reprezentant"].Value.ToString();
                textUwagiUkryte.Text = dgvNaglowek.Rows[0].Cells["rez_uwagiUkryte"].Value.ToString();

                #region Pojazd
                // The vehicle id comes from rez_pojazd. Because the vehicle table is left-joined,
                // the poj_ columns can be empty while this id is still set.
                textPojID.Text = dgvNaglowek.Rows[0].Cells["rez_pojazd"].Value.ToString();
                textPojSymbol.Text = dgvNaglowek.Rows[0].Cells["poj_symbol"].Value.ToString();
                textPojRodzaj.Text = dgvNaglowek.Rows[0].Cells["poj_rodzaj"].Value.ToString();
                textPojNrRej.Text = dgvNaglowek.Rows[0].Cells["poj_nrrej"].Value.ToString();
                textPojNadwozie.Text = dgvNaglowek.Rows[0].Cells["poj_nadwozie"].Value.ToString();
                textPojMarka.Text = dgvNaglowek.Rows[0].Cells["poj_marka"].Value.ToString();
                textPojModel.Text = dgvNaglowek.Rows[0].Cells["poj_model"].Value.ToString();
                textPojPojemnosc.Text = dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].Value.ToString();
                textPojRokprod.Text = dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].Value.ToString();
                textPojPaliwo.Text = dgvNaglowek.Rows[0].Cells["poj_paliwo"].Value.ToString();
                textPojOsob.Text = dgvNaglowek.Rows[0].Cells["poj_osob"].Value.ToString();
                textPojOpis.Text = dgvNaglowek.Rows[0].Cells["poj_opis"].Value.ToString();
                gbCeny.Text = zmianaPojazdu();
                // Odometer readings at start and stop.
                nrPojPrzebiegStart.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_licznikstart"].FormattedValue.ToString());
                nrPojPrzebiegStop.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_licznikstop"].FormattedValue.ToString());


                // The rates stored on the reservation are loaded, not the vehicle's current
                // prices. The vehicle card prices are read later by wczytajCenyKartotekowe(false).
                nrCenaBruttoDoba.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenaBruttoDzienNow"].FormattedValue.ToString());
                nrCenaBruttoGodzina.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenaBruttoGodzinaNow"].FormattedValue.ToString());
                nrCenaBruttoMiesiac.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenaBruttoMiesiacNow"].FormattedValue.ToString());
                nrKaucjaDoba.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenaKaucjaNow"].FormattedValue.ToString());

                try
                {
                    zbiornikPaliwa = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["poj_zbiornik"].FormattedValue.ToString());
                }
                catch { }
                #endregion

                #region Daty
                // Dashes are removed before parsing, so the registration date must format to
                // exactly yyyyMMdd once they are gone.
                dtZgloszenia.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_data_wpisu"].FormattedValue.ToString().Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture);
                // After dashes are removed, the first eight characters are parsed as the date. The
                // time part after them is applied separately below.
                dtRezOd.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_start"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                dtRezDo.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_stop"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                // Characters 8–9 and 10–11 of the raw value become the hour and minute, shown as
                // "HH.mm". A value shaped yyyyMMddHHmm gives, for example, "10.30" for ten thirty.
                dtKalOdG.Text = dgvNaglowek.Rows[0].Cells["rez_start"].Value.ToString().Substring(8, 2) + "." + dgvNaglowek.Rows[0].Cells["rez_start"].Value.ToString().Substring(10, 2);
                dtKalDoG.Text = dgvNaglowek.Rows[0].Cells["rez_stop"].Value.ToString().Substring(8, 2) + "." + dgvNaglowek.Rows[0].Cells["rez_stop"].Value.ToString().Substring(10, 2);
                // A return time that differs from the stop time turns on the separate return date.
                // If that value cannot be parsed, the checkbox is switched off again.
                if (dgvNaglowek.Rows[0].Cells["rez_stop"].Value.ToString() != dgvNaglowek.Rows[0].Cells["rez_stopOdbior"].Value.ToString())
                {
                    try
                    {
                        chInnaDataOdbioru.Checked = true;
                        dtRezOdbior.Value = DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_stopOdbior"].Value.ToString().Replace("-", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                        dtKalDoGOdbior.Text = dgvNaglowek.Rows[0].Cells["rez_stopOdbior"].Value.ToString().Substring(8, 2) + "." + dgvNaglowek.Rows[0].Cells["rez_stopOdbior"].Value.ToString().Substring(10, 2);
                    }
                    catch
                    {
                        chInnaDataOdbioru.Checked = false;
                    }
                }
                textMWydania.Text = dgvNaglowek.Rows[0].Cells["rez_mwydania"].Value.ToString();
                textMOdbioru.Text = dgvNaglowek.Rows[0].Cells["rez_modbioru"].Value.ToString();
                #endregion

                #region Ceny
                // Net and gross price, discount, down payment, deposit, limits and amount due are
                // restored from the reservation row.
                nrCenaNetto.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenanetto"].FormattedValue.ToString());
                nrCenaBrutto.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_cenaBrutto"].FormattedValue.ToString());
                nrRabat.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_rabat"].FormattedValue.ToString());
                nrZadatek.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_zadatek"].FormattedValue.ToString());
                nrKaucja.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_kaucja"].FormattedValue.ToString());
                nrLimitDzienny.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limit"].FormattedValue.ToString());
                nrLimitCenaNetto.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString());
                nrLimitCenaBrutto.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString());
                textUwagi.Text = dgvNaglowek.Rows[0].Cells["rez_opis"].Value.ToString();
                cbHandlowiec.Text = dgvNaglowek.Rows[0].Cells["rez_handlowiec"].Value.ToString();
                nrLimitDoZaplaty.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_limitDoZaplaty"].FormattedValue.ToString());

                // The fuel-level controls take the stored before and after values as 16-bit
                // integers. Fuel price and fuel used are decimals.
                tpZbiornikPrzed.Value = Convert.ToInt16(dgvNaglowek.Rows[0].Cells["rez_zbiornikPrzed"].FormattedValue.ToString());
                tpZbiornikPo.Value = Convert.ToInt16(dgvNaglowek.Rows[0].Cells["rez_zbiornikPo"].FormattedValue.ToString());
                nrPaliwoCena.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoCena"].FormattedValue.ToString());
                nrPaliwoZuzyte.Value = Convert.ToDecimal(dgvNaglowek.Rows[0].Cells["rez_paliwoZuzyte"].FormattedValue.ToString());

                #endregion


                #region wyposazenie
                // Equipment items are stored as separate reservations whose rez_idOjca points to
                // this reservation. They are read in rez_id order.
                string polecenie2 = " select * from zenvodor_wyp__rezerwacje inner join zenvodor_wyp_pojazdy on rez_pojazd=poj_id where rez_idOjca=@rezNr order by rez_id";
                SqlDataAdapter datahhp = new SqlDataAdapter(polecenie2, polaczenie);
                datahhp.SelectCommand.Parameters.AddWithValue("@rezNr", (object)rez_nr ?? DBNull.Value);
                DataTable tblthp = new DataTable();
                datahhp.Fill(tblthp);
                foreach (DataRow w1 in tblthp.Rows)
                {
                    // Lp is the grid's current row count plus one. Daty and Dni receive their own
                    // header texts and Suma receives "0".
                    wyposazenie.Rows.Add(new object[] { w1["rez_id"].ToString(), w1["poj_id"].ToString(), (dgvWyposazenie.Rows.Count + 1).ToString(), w1["rez_start"].ToString(), w1["rez_stop"].ToString(), w1["rez_stopOdbior"].ToString(), "Daty", "Dni", w1["poj_nrrej"].ToString(), w1["poj_marka"].ToString(), w1["poj_model"].ToString(), w1["rez_cenaBruttoGodzinaNow"].ToString(), w1["rez_cenaBruttoDzienNow"].ToString(), w1["rez_cenaBruttoMiesiacNow"].ToString(), "0", w1["rez_cenaKaucjaNow"].ToString() });
                }
                #endregion

                #region Towary  

                // Item lines for this reservation, in rezp_lp order.
                string polecenie3 = " select * from zenvodor_wyp__rezerwacjePozycje where rezp_rezid=@rezNr order by rezp_lp";
                SqlDataAdapter data3 = new SqlDataAdapter(polecenie3, polaczenie);
                data3.SelectCommand.Parameters.AddWithValue("@rezNr", (object)rez_nr ?? DBNull.Value);
                DataTable tbl3 = new DataTable();
                data3.Fill(tbl3);

                foreach (DataRow dr in tbl3.Rows)
                {
                    // rezp_licz must be a text that Convert.ToBoolean accepts, such as "True" or
                    // "False"; anything else throws.
                    Boolean licz = Convert.ToBoolean(dr["rezp_licz"].ToString());
                    String nr = dr["rezp_lp"].ToString();
                    String id = dr["rezp_id"].ToString();
                    String rezid = dr["rezp_rezid"].ToString();
                    String twid = dr["rezp_twid"].ToString();
                    String rodzaj = dr["rezp_rodzaj"].ToString();
                    String mat = "";
                    String symbol = dr["rezp_symbol"].ToString();
                    String nazwa = dr["rezp_Nazwa"].ToString();
                    String vat = dr["rezp_vat"].ToString();
                    String vatId = dr["rezp_vatid"].ToString();
                    String czas;
                    if (licz)
                    {
                        // For counted lines, a decimal time such as "3,0000" becomes "3" by
                        // removing the ",0000" ending.
                        czas = dr["rezp_czas"].ToString().Replace(",0000", "");
                    }
                    else
                    {
                        // Lines that are not counted get a time of 1.
                        czas = "1";
                    }
                    String ilosc = dr["rezp_ilosc"].ToString();
                    String cenabrutto = dr["rezp_cenabrutto"].ToString();
                    String rabat = dr["rezp_rabat"].ToString();
                    String cenabruttopo = dr["rezp_cenabruttopo"].ToString();
                    String mechanik = dr["rezp_mechanik"].ToString();
                    String opisnasz = dr["rezp_opisnasz"].ToString();
                    String opisukryty = dr["rezp_opisukryty"].ToString();
                    String opis = dr["rezp_opis"].ToString();
                    // dok, and the last argument, are passed as "0"; mat is passed as an empty
                    // string.
                    String dok = "0";
                    String kosztnetto = dr["rezp_kosztnetto"].ToString();
                    // dodajTowarRowsAdd receives the values as strings, in the argument order it
                    // declares.
                    dodajTowarRowsAdd(nr, id, rezid, twid, rodzaj, mat, symbol, nazwa, licz, czas, ilosc, vat, cenabrutto, rabat, cenabruttopo, mechanik, opisnasz, opisukryty, opis, dok, kosztnetto, vatId, "0");
                }
                #endregion 

                #region Powielanie soboty - wyzerowanie
                // Copying: the loaded reservation becomes a new one placed right after the
                // original.
                if (powiel == true)
                {
                    // Clearing rez_nr and rez_zlId makes the later save treat the copy as a
                    // separate record.
                    rez_nr = "0";
                    rez_zlId = "0";
                    foreach (DataGridViewRow dr in dgvTowary.Rows)
                    {
                        // Each item line gets a new id built from the current time plus its row
                        // index in seconds. For example, rows 0 and 1 get ids one second apart, so
                        // lines copied in the same moment do not share an id.
                        dr.Cells["id"].Value = DateTime.Now.AddSeconds(dr.Index).ToString("yyMMddHHmmssfff");
                    }
                    lbMc.Text = DateTime.Now.ToString("MM");
                    lbRok.Text = DateTime.Now.ToString("yyyy");

                    textSymbolZlec.Text = Properties.Settings.Default.ProgramSymbolZlec;
                    // The label is reset to contain "(AUTO)" again, because the edit path has
                    // already replaced the marker with the original's number.
                    lbZlecNrPelny.Text = "Rezerwacja nr: (AUTO)";
                    lbZlecNrPelny.Text = lbZlecNrPelny.Text.Replace("(AUTO)", lbZlecenie.Text + "/" + textSymbolZlec.Text + "/" + lbMc.Text + "/" + lbRok.Text);
                    dgvNaglowek.DataSource = null;
                    // The day count is captured before the dates move and written back after the
                    // date pickers are changed, so nrDni ends with the original's count.
                    int dni = (int)nrDni.Value;
                    // okres is the original's length, from start date and hour to stop date and
                    // hour.
                    TimeSpan okres = naDate(dataGodzina(dtRezDo, dtKalDoG)) - naDate(dataGodzina(dtRezOd, dtKalOdG));
                    // The copy starts at the original's return date and hour, and its stop is that
                    // start plus okres. For example, a 48-hour rental returned at 12.00 yields a
                    // copy running 48 hours from that 12.00.
                    dtRezOd.Value = dtRezOdbior.Value;
                    dtKalOdG.Text = dtKalDoGOdbior.Text;
                    DateTime zwrot = naDate(dataGodzina(dtRezOd, dtKalOdG)) + okres; // kopia od zwrotu oryginału na jego okres
                    dtRezDo.Value = zwrot.Date;
                    dtKalDoG.Text = zwrot.ToString("HH.mm");
                    nrDni.Value = dni;
                    // The copy starts with no separate return date.
                    chInnaDataOdbioru.Checked = false;

                    // The form now behaves as if adding. A positive rezerwacjeStatusPoPowielaniu
                    // replaces the status taken from the original; a failure to set it keeps the
                    // original's status.
                    dodawanie = true;
                    if (dodawanie && Properties.Settings.Default.rezerwacjeStatusPoPowielaniu > 0)
                    {
                        try
                        {
                            cbStatusRez.SelectedValue = Properties.Settings.Default.rezerwacjeStatusPoPowielaniu;
                        }
                        catch
                        {

                        }
                    }
                }
                #endregion

                // Runs for both a plain edit and a copy, after all reservation fields are loaded.
                SprawczenieUmowy();
                wczytajCenyKartotekowe(false);
            }
            #endregion

            // Closing here releases the connection used by every query above, before the following
            // calls run.
            polaczenie.Close();

            // Resets the changed flag after all the programmatic changes above.
            ZmianyDokonane = false;
            // When kontrahentOnline is not empty, the payer-selection handler is run as if its
            // button had been clicked.
            if (kontrahentOnline != "")
            {
                btOdbiorca_Click(null, null);
            }
            vip();
            // Called before sprawdzTermin, which is passed the dataStart and dataOdbior fields as
            // they stand once this call returns, together with the vehicle id and rez_nr.
            ustawDatyStartStop();
            sprawdzTermin(true, dataStart, dataOdbior, textPojID.Text, rez_nr, false, null);

            // The fuel group is usable only with a known tank size above zero. For example, 50
            // shows "zbiornik: 50L".
            if (zbiornikPaliwa > 0)
            {
                gbPaliwo.Enabled = true;
                gbPaliwo.Text = "Stan paliwa przed i po - zbiornik: " + zbiornikPaliwa.ToString("n0") + "L";
            }
            else
            {
                gbPaliwo.Enabled = false;
                gbPaliwo.Text = "Stan paliwa przed i po";
            }
            try
            {
                // Reopens the main tab saved in settings. An index the tab control rejects is
                // ignored and the current tab stays.
                tabControl2.SelectedIndex = Properties.Settings.Default.OknoRezerwacjeZakladkaGlowna;
            }
            catch { }
            // Hour pickers left empty, for example after a new reservation, get their first entry.
            if (dtKalOdG.Text == "")
            {
                dtKalOdG.SelectedIndex = 0;
            }
            if (dtKalDoG.Text == "")
            {
                dtKalDoG.SelectedIndex = 0;
            }
            // Cleared again before the optional save, so btZapisz_Click runs with odczytLoadForm
            // false.
            odczytLoadForm = false;
            // When zapiszAutomatycznie is set, the form saves immediately after loading, using the
            // values prepared above.
            if (zapiszAutomatycznie)
            {
                btZapisz_Click(null, null);
            }

        }

    }

}
