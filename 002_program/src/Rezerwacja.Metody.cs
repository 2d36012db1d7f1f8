/*
 * Keeps the reservation form's dates, unit count and prices consistent while the user edits them,
 * and runs the database lookups the form needs. Date and hour pickers are packed into long numbers
 * of the form yyyyMMddHHmm (dataGodzina) and unpacked again by naDate. Every date or hour change
 * goes through zmianaDaty, which recomputes dataStart, dataStop and dataOdbior, the unit count,
 * the tiered price (zmianaInneCeny), the totals (przelicz) and a silent overlap check
 * (sprawdzTermin). The price, discount, fuel and VAT handlers all go through
 * nrCenaBrutto_ValueChanged to przelicz. The flags odczyt and odczytLoadForm stop this
 * recalculation while the form is being filled. Discounts, VIP status, contract and inspection
 * dates are each read on their own short-lived connection, and errors in those lookups are
 * ignored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Program
{
    public partial class Rezerwacja : Form
    {
        /// <summary>
        /// When false, btZapisz_Click replaces the insert script with the rGtUpdate template and
        /// attaches child rows and positions to the id already shown in dgvNaglowek.
        /// </summary>
        public bool dodawanie = true;
        public bool powiel = false;
        public bool zapiszAutomatycznie = false;
        /// <summary>
        /// Id of the reservation being edited, kept as text. sprawdzTermin uses it to leave this
        /// reservation out of the overlap check, SprawczenieUmowy looks up its contract, and saving
        /// deletes positions keyed by it.
        /// </summary>
        public string rez_nr = "0";
        public string rez_pojID = "0";
        /// <summary>
        /// Customer symbol that btOdbiorca_Click copies into the picker's search box on its next
        /// opening; it is then cleared, so it is used once.
        /// </summary>
        public string kontrahentOnline = "";
        /// <summary>
        /// Set during save to MAX(rez_id)+1, read inside the save transaction.
        /// </summary>
        public int maxIdRezerwacji = 0;
        /// <summary>
        /// Written unchanged into the &lt;rez_zlId&gt; placeholder of the header insert.
        /// </summary>
        string rez_zlId = "0";
        string polacz = Properties.Settings.Default.connectString;
        /// <summary>
        /// Set to true by every user edit of dates, prices or customer.
        /// </summary>
        bool ZmianyDokonane = false;
        /// <summary>
        /// While true, zmianaDaty only mirrors the return date into the pickup picker and skips all
        /// recalculation.
        /// </summary>
        bool odczyt = true;
        /// <summary>
        /// While true, the unit combo, the price handlers and zmianaInneCeny do nothing, so filling
        /// controls during load does not overwrite stored prices.
        /// </summary>
        bool odczytLoadForm = true;
        /// <summary>
        /// Packed timestamps in the form yyyyMMddHHmm, refreshed by ustawDatyStartStop. Because
        /// they are plain numbers, the save code's checks and the SQL overlap query compare them
        /// directly.
        /// </summary>
        long dataStart = 0;
        long dataStop = 0;
        long dataOdbior = 0;
        /// <summary>
        /// Gross-to-net divisor parsed from cbVat2 in przelicz; every net field is gross / mnoznik.
        /// </summary>
        decimal mnoznik = 1.23m;
        decimal zbiornikPaliwa = 0;
        /// <summary>
        /// One of "dolicz", "osobno" or "gratis", taken from the radio buttons in przelicz and
        /// saved into &lt;rez_wyposazenieDolicz&gt;.
        /// </summary>
        string wyposazenieDolicz = "dolicz";
        /// <summary>
        /// Goods rows built by dodajTowarRowsAdd. przelicz adds their "Wartość Brutto" to the grand
        /// total.
        /// </summary>
        DataTable towary = new DataTable();
        /// <summary>
        /// Equipment rows holding Od, Zwrot and per-unit gross prices. przelicz rewrites their
        /// Daty, Dni and Suma columns.
        /// </summary>
        DataTable wyposazenie = new DataTable();

        public Rezerwacja()
        {
            InitializeComponent();
            AppSettingManager.InitAppSettingManager();
        }

        /// <summary>
        /// Strips dots and colons from the hour text and, unless exactly four characters remain,
        /// uses 0000. For example "08:30" becomes "0830" and is appended to the date, while "8:30"
        /// becomes "830" (three characters) and falls back to midnight.
        /// </summary>
        private static long dataGodzina(DateTimePicker data, ComboBox godzina)
        {
            string g = godzina.Text.Replace(".", "").Replace(":", "").Trim();
            if (g.Length != 4) g = "0000";
            return Convert.ToInt64(data.Value.ToString("yyyyMMdd") + g);
        }

        /// <summary>
        /// Inverse of dataGodzina. It throws FormatException when the number is not a valid
        /// 12-digit date-time (such as hour 25 or a zero value), so every caller wraps it in
        /// try/catch.
        /// </summary>
        private static DateTime naDate(long wartosc)
        {
            return DateTime.ParseExact(wartosc.ToString(), "yyyyMMddHHmm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// When the separate-pickup checkbox is off, the pickup picker and hour copy the return
        /// values and dataOdbior equals dataStop. The pickup controls are enabled only while the
        /// checkbox is on.
        /// </summary>
        private void ustawDatyStartStop()
        {
            dataStart = dataGodzina(dtRezOd, dtKalOdG);
            dataStop = dataGodzina(dtRezDo, dtKalDoG);
            if (chInnaDataOdbioru.Checked)
            {
                dataOdbior = dataGodzina(dtRezOdbior, dtKalDoGOdbior);
            }
            else
            {
                dtRezOdbior.Value = dtRezDo.Value;
                dtKalDoGOdbior.Text = dtKalDoG.Text;
                dataOdbior = dataStop;
            }
            dtRezOdbior.Enabled = chInnaDataOdbioru.Checked;
            dtKalDoGOdbior.Enabled = chInnaDataOdbioru.Checked;
        }

        /// <summary>
        /// Counts billing units between two packed timestamps: hours rounded up for "godz.", 30-day
        /// months rounded up for "m-c", and days rounded up otherwise. The result is never below 1,
        /// and a parse failure also gives 1. Example: a span of 25h30m gives 26 hours, 2 days or 1
        /// month.
        /// </summary>
        private decimal jednostki(long start, long stop)
        {
            try
            {
                TimeSpan czas = naDate(stop) - naDate(start);
                if (cbGodziny.Text == "godz.")
                    return Math.Max(1, (decimal)Math.Ceiling(czas.TotalHours));
                if (cbGodziny.Text == "m-c")
                    return Math.Max(1, (decimal)Math.Ceiling(czas.TotalDays / 30));
                return Math.Max(1, (decimal)Math.Ceiling(czas.TotalDays));
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// The first line runs even during load so the pickup picker keeps mirroring the return
        /// date. The order matters: the unit count must be set before zmianaInneCeny picks a tier
        /// by nrDni, and przelicz must run after the price is final.
        /// </summary>
        private void zmianaDaty()
        {
            if (!chInnaDataOdbioru.Checked) { dtRezOdbior.Value = dtRezDo.Value; dtKalDoGOdbior.Text = dtKalDoG.Text; }
            if (odczyt) return;
            ZmianyDokonane = true;
            ustawDatyStartStop();
            // Clamped because setting a NumericUpDown above its Maximum throws. The assignment
            // also fires nrDni_ValueChanged, which runs przelicz once more.
            nrDni.Value = Math.Min(nrDni.Maximum, jednostki(dataStart, dataStop));
            zmianaInneCeny();
            przelicz();
            sprawdzTermin(true, dataStart, dataOdbior, textPojID.Text, rez_nr, false, null);
        }

        private void dtRezOd_ValueChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void dtRezDo_ValueChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void dtRezOdbior_ValueChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void dtKalOdG_SelectedIndexChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void dtKalDoG_SelectedIndexChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void dtKalDoGOdbior_SelectedIndexChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        private void chInnaDataOdbioru_CheckedChanged(object sender, EventArgs e)
        {
            zmianaDaty();
        }

        /// <summary>
        /// A unit change reloads the catalog price for the new unit before zmianaDaty recounts the
        /// units, so the tier lookup runs with both the new unit and the new count.
        /// </summary>
        private void cbGodziny_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (odczytLoadForm) return;
            gbCeny.Text = zmianaPojazdu();
            wczytajCenyKartotekowe(true);
            zmianaDaty();
        }

        /// <summary>
        /// Shared handler for every price-related control; each edit marks the form as changed and
        /// recomputes the totals.
        /// </summary>
        private void nrCenaBrutto_ValueChanged(object sender, EventArgs e)
        {
            if (odczytLoadForm) return;
            ZmianyDokonane = true;
            przelicz();
        }

        private void nrDni_ValueChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void nrRabat_ValueChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void nrZadatek_ValueChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void nrPaliwoZuzyte_ValueChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void nrPaliwoCena_ValueChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void rbDolicz_CheckedChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void rbOsobno_CheckedChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void rbGratis_CheckedChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
        {
            nrCenaBrutto_ValueChanged(sender, e);
        }

        private void cbMwydania_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is never copied, so choosing it leaves the free-text place unchanged.
            if (cbMwydania.SelectedIndex > 0) textMWydania.Text = cbMwydania.Text;
        }

        private void cbModbioru_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbModbioru.SelectedIndex > 0) textMOdbioru.Text = cbModbioru.Text;
        }

        /// <summary>
        /// Derives all totals from the gross unit price, discount and unit count. Example with VAT
        /// "1,23", gross 123, discount 10 and 3 units: net 100.00, gross after discount 110.70, net
        /// after 90.00, gross value 332.10, net value 270.00. Equipment, goods, fuel and over-limit
        /// charges are then added, and the deposit is subtracted.
        /// </summary>
        private void przelicz()
        {
            try
            {
                // The comma is replaced so that "1,23" and "1.23" both parse under the invariant
                // culture. Unparseable text falls back to 1.23, and a zero or negative value
                // becomes 1 so the divisions below cannot divide by zero.
                mnoznik = decimal.Parse(cbVat2.Text.Replace(",", ".").Trim(), CultureInfo.InvariantCulture);
            }
            catch
            {
                mnoznik = 1.23m;
            }
            if (mnoznik <= 0) mnoznik = 1;

            wyposazenieDolicz = rbGratis.Checked ? "gratis" : rbOsobno.Checked ? "osobno" : "dolicz";

            nrCenaNetto.Value = Math.Round(nrCenaBrutto.Value / mnoznik, 2);
            nrCenaBruttoPo.Value = Math.Round(nrCenaBrutto.Value * (100 - nrRabat.Value) / 100, 2);
            nrCenaNettoPo.Value = Math.Round(nrCenaBruttoPo.Value / mnoznik, 2);
            // Clamped to the control's Maximum to avoid the out-of-range exception.
            nrWartoscBruttoPo.Value = Math.Min(nrWartoscBruttoPo.Maximum, nrCenaBruttoPo.Value * nrDni.Value);
            nrWartoscNettoPo.Value = Math.Round(nrWartoscBruttoPo.Value / mnoznik, 2);

            decimal razem = nrWartoscBruttoPo.Value;
            // Each equipment row is priced over its own Od–Zwrot span, or over the header span
            // when either value is missing or not numeric. Example: a day price of 20 over 3 days
            // gives Suma 60. This amount is added to razem only under "dolicz"; "osobno" shows it
            // without adding it, and "gratis" writes 0.
            foreach (DataRow w in wyposazenie.Rows)
            {
                long od, zwrot;
                if (!long.TryParse(w["Od"].ToString(), out od) || !long.TryParse(w["Zwrot"].ToString(), out zwrot))
                {
                    od = dataStart;
                    zwrot = dataOdbior;
                }
                decimal dni = jednostki(od, zwrot);
                string kolumna = cbGodziny.Text == "godz." ? "Godz. Brutto" : cbGodziny.Text == "m-c" ? "Miesiąc Brutto" : "Doba Brutto";
                decimal cena = w[kolumna] == DBNull.Value ? 0 : Convert.ToDecimal(w[kolumna]);
                w["Daty"] = naDateTekst(od) + " - " + naDateTekst(zwrot);
                w["Dni"] = dni.ToString("n0");
                w["Suma"] = rbGratis.Checked ? 0 : (double)(cena * dni);
                if (rbDolicz.Checked) razem += cena * dni;
            }
            // Goods values are added whatever equipment option is chosen; rows with a null value
            // are skipped.
            foreach (DataRow t in towary.Rows)
            {
                if (t["Wartość Brutto"] != DBNull.Value) razem += Convert.ToDecimal(t["Wartość Brutto"]);
            }
            nrWartoscBruttoPoRazem.Value = Math.Min(nrWartoscBruttoPoRazem.Maximum, razem);
            nrWartoscNettoPoRazem.Value = Math.Round(razem / mnoznik, 2);
            nrPaliwoDoZaplaty.Value = Math.Round(nrPaliwoZuzyte.Value * nrPaliwoCena.Value, 2);
            nrLimitCenaNetto.Value = Math.Round(nrLimitCenaBrutto.Value / mnoznik, 2);
            // Charge over the limit = max(0, end reading − start reading − daily limit × units) ×
            // gross limit price. Example: readings 1000→1500, limit 100, 3 units, price 0.50 → 200
            // × 0.50 = 100.00.
            nrLimitDoZaplaty.Value = Math.Round(Math.Max(0, nrPojPrzebiegStop.Value - nrPojPrzebiegStart.Value - nrLimitDzienny.Value * nrDni.Value) * nrLimitCenaBrutto.Value, 2);
            // Total = rental and equipment + goods + fuel + over-limit − deposit, floored at the
            // control's Minimum.
            nrDoZaplaty.Value = Math.Max(nrDoZaplaty.Minimum, razem + nrPaliwoDoZaplaty.Value + nrLimitDoZaplaty.Value - nrZadatek.Value);
        }

        /// <summary>
        /// Formats a packed timestamp for display; on a parse failure it shows the raw number.
        /// </summary>
        private static string naDateTekst(long wartosc)
        {
            try
            {
                return naDate(wartosc).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            {
                return wartosc.ToString();
            }
        }

        /// <summary>
        /// Returns false only when another live reservation of the same vehicle overlaps [start,
        /// odbior). It returns true when there is no vehicle (empty, "0" or "-99") or on any error.
        /// The overlap test is strict, so a booking ending exactly at our start counts as free. The
        /// reservation itself and rows whose rez_idOjca equals rezId are left out. The first
        /// conflict is reported to the grid row's Lp cell, to gbDaty in red when cicho is set, or
        /// in a message box.
        /// </summary>
        private bool sprawdzTermin(bool cicho, long start, long odbior, string pojId, string rezId, bool wyposazenieWiersz, DataGridViewRow wiersz)
        {
            try
            {
                if (pojId == "" || pojId == "0" || pojId == "-99") return true;
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                SqlDataAdapter adapter = new SqlDataAdapter("select rez_id, rez_nrpelny, rez_start, rez_stopOdbior from zenvodor_wyp__rezerwacje where rez_pojazd=@pojazd and rez_id<>@rezId and (rez_idOjca=0 or rez_idOjca<>@rezId) and rez_del=0 and rez_start<@odbior and rez_stopOdbior>@start", polaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("@pojazd", pojId);
                adapter.SelectCommand.Parameters.AddWithValue("@rezId", rezId ?? "0");
                adapter.SelectCommand.Parameters.AddWithValue("@start", start);
                adapter.SelectCommand.Parameters.AddWithValue("@odbior", odbior);
                DataTable dane = new DataTable();
                adapter.Fill(dane);
                polaczenie.Close();

                if (dane.Rows.Count > 0)
                {
                    string opis = "Termin zajęty przez rezerwację nr: " + dane.Rows[0]["rez_nrpelny"].ToString() + " okres: " + naDateTekst(Convert.ToInt64(dane.Rows[0]["rez_start"])) + " / " + naDateTekst(Convert.ToInt64(dane.Rows[0]["rez_stopOdbior"]));
                    if (wyposazenieWiersz && wiersz != null)
                    {
                        wiersz.Cells["Lp"].Value = "Błąd: " + opis;
                    }
                    else if (cicho)
                    {
                        gbDaty.Text = opis;
                        gbDaty.ForeColor = Color.Red;
                    }
                    else
                    {
                        MessageBox.Show(opis, "Termin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return false;
                }
                // A successful equipment-row check leaves the header label alone, so it does not
                // clear a conflict already shown there.
                if (!wyposazenieWiersz)
                {
                    gbDaty.Text = "Termin wolny";
                    gbDaty.ForeColor = Color.Green;
                }
                return true;
            }
            catch
            {
                // A database failure resets the label to a neutral state and reports the slot as
                // free, so saving can continue.
                gbDaty.Text = "Termin";
                gbDaty.ForeColor = Color.Navy;
                return true;
            }
        }

        /// <summary>
        /// With ustawCene set, copies the catalog price for the selected unit and the deposit into
        /// the editable fields. The tier override and totals follow in either case.
        /// </summary>
        private void wczytajCenyKartotekowe(bool ustawCene)
        {
            if (ustawCene)
            {
                if (cbGodziny.Text == "godz.")
                    nrCenaBrutto.Value = nrCenaBruttoGodzina.Value;
                else if (cbGodziny.Text == "m-c")
                    nrCenaBrutto.Value = nrCenaBruttoMiesiac.Value;
                else
                    nrCenaBrutto.Value = nrCenaBruttoDoba.Value;
                nrKaucja.Value = nrKaucjaDoba.Value;
            }
            zmianaInneCeny();
            przelicz();
        }

        /// <summary>
        /// Replaces the gross price with the tier for the largest threshold not above nrDni, for
        /// this vehicle and unit type. Example: thresholds 1, 7 and 30 with 10 units select the 7
        /// row. With no match it falls back to the catalog hour or day price. Monthly units and the
        /// loading phase are skipped, and errors leave the price unchanged.
        /// </summary>
        private void zmianaInneCeny()
        {
            if (odczytLoadForm || cbGodziny.Text == "m-c") return;
            try
            {
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                SqlDataAdapter adapter = new SqlDataAdapter("select pci_ilosc, pci_cenaB from zenvodor_wyp_pojazdyCenaInna where pci_pojId=@pojId and pci_typ=@typ and pci_ilosc<=@ilosc order by pci_ilosc desc", polaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("@pojId", textPojID.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@typ", cbGodziny.Text == "godz." ? "Godz." : "Doba");
                adapter.SelectCommand.Parameters.AddWithValue("@ilosc", nrDni.Value);
                DataTable dane = new DataTable();
                adapter.Fill(dane);
                polaczenie.Close();
                if (dane.Rows.Count > 0)
                {
                    nrCenaBrutto.Value = Convert.ToDecimal(dane.Rows[0]["pci_cenaB"]);
                    toolTip1.ToolTipTitle = "Inna cena";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("Cena dla okresu od " + dane.Rows[0]["pci_ilosc"].ToString() + ": " + nrCenaBrutto.Value.ToString("n2"), nrCenaBrutto, nrCenaBrutto.Width, 0, 4000);
                }
                else nrCenaBrutto.Value = cbGodziny.Text == "godz." ? nrCenaBruttoGodzina.Value : nrCenaBruttoDoba.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Value = round(price after discount × quantity × time, 2); if any of these fails to
        /// convert, it stays 0. The object array must follow the column order of towary.
        /// </summary>
        private void dodajTowarRowsAdd(string nr, string id, string rezid, string twid, string rodzaj, string mat, string symbol, string nazwa, bool licz, string czas, string ilosc, string vat, string cenabrutto, string rabat, string cenabruttopo, string mechanik, string opisnasz, string opisukryty, string opis, string dok, string kosztnetto, string vatId, string materialDlaZlpId)
        {
            decimal wartosc = 0;
            try
            {
                wartosc = Math.Round(Convert.ToDecimal(cenabruttopo) * Convert.ToDecimal(ilosc) * Convert.ToDecimal(czas), 2);
            }
            catch
            {
            }
            towary.Rows.Add(new object[] { nr, id, rezid, twid, rodzaj, mat, symbol, nazwa, licz, czas, ilosc, vat, cenabrutto, rabat, cenabruttopo, mechanik, opisnasz, opisukryty, opis, wartosc, kosztnetto, vatId, materialDlaZlpId });
        }

        /// <summary>
        /// The picker opens prefilled once with kontrahentOnline. On OK the selected customer's
        /// fields are copied, e-mail line breaks become "; ", and the recipient and address are
        /// filled only if they are empty. Discounts are reloaded and totals recomputed. vip runs
        /// whether or not the dialog was confirmed.
        /// </summary>
        private void btOdbiorca_Click(object sender, EventArgs e)
        {
            kontrahenci oknoKh = new kontrahenci();
            if (kontrahentOnline != "")
            {
                oknoKh.symbol.Text = kontrahentOnline;
                kontrahentOnline = "";
            }
            oknoKh.ShowDialog();
            if (oknoKh.DialogResult == DialogResult.OK)
            {
                ZmianyDokonane = true;
                textKhId.Text = oknoKh.dgvKH.CurrentRow.Cells["kh_id"].Value.ToString();
                lbSymbol.Text = oknoKh.dgvKH.CurrentRow.Cells["symbol"].Value.ToString();
                lbNazwa.Text = oknoKh.dgvKH.CurrentRow.Cells["nazwa"].Value.ToString();
                lbMiasto.Text = oknoKh.dgvKH.CurrentRow.Cells["miejscowosc"].Value.ToString();
                lbUlica.Text = oknoKh.dgvKH.CurrentRow.Cells["ulica"].Value.ToString();
                lbNip.Text = oknoKh.dgvKH.CurrentRow.Cells["NIP"].Value.ToString();
                textTelefon.Text = oknoKh.dgvKH.CurrentRow.Cells["telefon"].Value.ToString();
                textEmail.Text = oknoKh.dgvKH.CurrentRow.Cells["e-mail"].Value.ToString().Trim().Replace("\r\n", "; ").TrimEnd(';');
                if (textOdebral.Text == "") textOdebral.Text = lbNazwa.Text;
                if (textAdres.Text == "") textAdres.Text = lbUlica.Text + ", " + lbMiasto.Text;
                wczytajRabaty(textKhId.Text);
                przelicz();
            }
            vip();
        }

        /// <summary>
        /// Rows come ordered by rab_ogolny and rab_grupa, and the discount is taken from the second
        /// row. With fewer than two rows the current discount stays, and errors are ignored.
        /// </summary>
        private void wczytajRabaty(string kontrahent)
        {
            try
            {
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();
                SqlDataAdapter sdaRabaty = new SqlDataAdapter("select * from [zenvodor_wyp_rabaty] where rab_khid=@kh_id order by rab_ogolny, rab_grupa ", sqlPolaczenie);
                sdaRabaty.SelectCommand.Parameters.AddWithValue("@kh_id", kontrahent);
                DataTable dtRabaty = new DataTable();
                sdaRabaty.Fill(dtRabaty);
                sqlPolaczenie.Close();
                if (dtRabaty.Rows.Count > 1)
                {
                    nrRabat.Value = Convert.ToDecimal(dtRabaty.Rows[1]["rab_wartosc"].ToString());
                    toolTip1.ToolTipTitle = "Rabaty";
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip1.Show("Ustawiono rabat: " + nrRabat.Value.ToString("n2"), btOdbiorca, btOdbiorca.Width, 0, 5000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Skipped, with a plain label, when no customer is set, in standard mode, or when all
        /// three thresholds sum to less than 1. The HAVING clause returns a row only if the
        /// customer's documents with dok_typ below 1000 from the last VipDni days reach both the
        /// count and the value thresholds. Example: thresholds 90 days, 5 documents, 1000; six
        /// documents worth 1500 give a row and a red symbol.
        /// </summary>
        private void vip()
        {
            try
            {
                if (textKhId.Text == "" || Properties.Settings.Default.programStandard
                    || Properties.Settings.Default.VipDni + Properties.Settings.Default.VipDokumentow + Properties.Settings.Default.VipWartosc < 1)
                {
                    lbSymbol.ForeColor = Color.Navy;
                    return;
                }
                SqlConnection sqlPolaczenie = new SqlConnection(polacz);
                sqlPolaczenie.Open();
                // The threshold settings are written into the query text, while the customer id
                // goes in as a parameter.
                string sqlTytul = "select COUNT(dok_id) zlecen, CONVERT(DECIMAL(10,2),SUM(dok_wartoscBrutto)) wartosc from zenvodor_wyp_dokumenty where  dok_typ<1000 and dok_khid=@khid and dok_dataWystawienia >= GETDATE()-" + Properties.Settings.Default.VipDni.ToString() + " having COUNT(dok_id)>=" + Properties.Settings.Default.VipDokumentow.ToString() + " and SUM(dok_wartoscBrutto)>=" + Properties.Settings.Default.VipWartosc.ToString();
                SqlDataAdapter sdaTytul = new SqlDataAdapter(sqlTytul, sqlPolaczenie);
                sdaTytul.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                DataTable dt = new DataTable();
                sdaTytul.Fill(dt);
                sqlPolaczenie.Close();
                if (dt.Rows.Count > 0)
                {
                    toolTip1.ToolTipTitle = "Uwaga klient VIP";
                    toolTip1.ToolTipIcon = ToolTipIcon.Info;
                    toolTip1.Show("W ciągu ostatnich " + Properties.Settings.Default.VipDni + " dni\r\ndokumentów: " + dt.Rows[0]["zlecen"].ToString() + "\r\no wartości: " + dt.Rows[0]["wartosc"].ToString() + " pln", btOdbiorca, 0, 0, 5000);
                    lbSymbol.ForeColor = Color.Red;
                }
                else
                {
                    lbSymbol.ForeColor = Color.Navy;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the first contract number linked to rez_nr, or "Brak umowy" when there is none.
        /// Errors leave the label unchanged.
        /// </summary>
        private void SprawczenieUmowy()
        {
            try
            {
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                SqlCommand cmd = new SqlCommand("select top 1 umo_nrpelny from zenvodor_wyp_umowy where umo_idRez=@rezId", polaczenie);
                cmd.Parameters.AddWithValue("@rezId", rez_nr);
                object umowa = cmd.ExecuteScalar();
                polaczenie.Close();
                if (umowa != null && umowa != DBNull.Value)
                {
                    lbUmowa.Text = "Umowa: " + umowa.ToString();
                    lbUmowa.ForeColor = Color.Green;
                }
                else
                {
                    lbUmowa.Text = "Brak umowy";
                    lbUmowa.ForeColor = Color.Navy;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Warns when the vehicle's insurance or next inspection date falls before the pickup date.
        /// Dates with a year of 1900 or earlier are ignored, as are a missing vehicle and any
        /// error.
        /// </summary>
        private void sprawdzeniePrzegladów(string pojId)
        {
            try
            {
                SqlConnection polaczenie = new SqlConnection(polacz);
                polaczenie.Open();
                SqlDataAdapter adapter = new SqlDataAdapter("select poj_ubezpieczenie, poj_kolejnyprzegladTechniczny from zenvodor_wyp_pojazdy where poj_id=@pojId", polaczenie);
                adapter.SelectCommand.Parameters.AddWithValue("@pojId", pojId);
                DataTable dane = new DataTable();
                adapter.Fill(dane);
                polaczenie.Close();
                if (dane.Rows.Count == 0) return;
                string uwagi = "";
                DateTime data;
                if (DateTime.TryParse(dane.Rows[0]["poj_ubezpieczenie"].ToString(), out data) && data.Year > 1900 && data.Date < dtRezOdbior.Value.Date)
                    uwagi += "Ubezpieczenie ważne do: " + data.ToString("yyyy-MM-dd") + "\r\n";
                if (DateTime.TryParse(dane.Rows[0]["poj_kolejnyprzegladTechniczny"].ToString(), out data) && data.Year > 1900 && data.Date < dtRezOdbior.Value.Date)
                    uwagi += "Przegląd techniczny do: " + data.ToString("yyyy-MM-dd") + "\r\n";
                if (uwagi != "")
                    MessageBox.Show(uwagi, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remembers the selected main tab for the next opening of the window.
        /// </summary>
        private void Rezerwacja_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.OknoRezerwacjeZakladkaGlowna = tabControl2.SelectedIndex;
            Properties.Settings.Default.Save();
        }
    }
}
