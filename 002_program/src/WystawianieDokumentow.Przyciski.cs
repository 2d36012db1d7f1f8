/*
 * Turns the order shown in the form's grids into output: the header grid dgvNaglowek, whose first
 * row is the only one ever read, and the item grid dgvPozycje. button1_Click picks a document kind
 * from rodzajDokumentuZewnetrznego and creates it through sgt.SuDokumentyManager. It fills the
 * remarks, subtitle and items, shows the document, then writes its id and number back to the order
 * row in SQL. btEpp_Click writes the same order as an EPP text file, and btKp_Click and btBp_Click
 * open a cash or bank deposit document. The document and deposit paths end with sgt.Zakoncz and
 * Close, so each opening of the form serves one such action.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class WystawianieDokumentow : Form
    {
        /// <summary>
        /// Creates the document and links it to order id. The outer try only sees exceptions that
        /// escape the inner block, such as ones thrown by sgt.Zakoncz or Close in the inner
        /// finally. The inner catch reports every other failure as "Błąd dodawania2".
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    InsERT.SuDokument dok = null;
                    InsERT.SuPozycja poz = null;

                    // The connection is never opened here; SqlDataAdapter.Fill opens a closed
                    // connection itself and closes it again afterwards.
                    SqlConnection polaczenie = new SqlConnection(polacz);
                    SqlCommand polecenie = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @symbol ", polaczenie);
                    // An unset symbol setting is sent as an empty string, since AddWithValue with
                    // a null value leaves the parameter unsent and the query fails.
                    polecenie.Parameters.AddWithValue("@symbol", Properties.Settings.Default.SubiektMagazynSymbol ?? "");
                    SqlDataAdapter adapter = new SqlDataAdapter(polecenie);
                    DataTable data = new DataTable();
                    adapter.Fill(data);
                    // The return still passes through the inner finally, so sgt is ended and the
                    // form closes even when no warehouse matched.
                    if (data.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Brak magazynu \r\nW Serwisie GT wybrano magazyn którego nie ma w SubiekcieGT", "Uwaga", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    // Takes the first column of the matched row as the warehouse id. If the
                    // conversion fails it is ignored and sgt.MagazynId keeps its earlier value.
                    try {
                        sgt.MagazynId = Convert.ToInt16(data.Rows[0][0].ToString());
                    }
                    catch {

                    }
                    // FV, PAi, ZK, ZD and WZv also take the contractor from the header's zl_khid;
                    // PA, the RW group, PWp and the MM group are created without one. A kind
                    // matching no branch leaves dok null, and the next line then throws into the
                    // inner catch.
                    if (rodzajDokumentuZewnetrznego == "FV")
                    {
                        dok = sgt.SuDokumentyManager.DodajFS();
                        dok.KontrahentId = Convert.ToInt64(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString());
                    }
                    else if (rodzajDokumentuZewnetrznego == "PAi")
                    {
                        dok = sgt.SuDokumentyManager.DodajPAi();
                        dok.KontrahentId = Convert.ToInt64(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString());
                    }
                    else if (rodzajDokumentuZewnetrznego == "ZK")
                    {
                        dok = sgt.SuDokumentyManager.DodajZK();
                        dok.KontrahentId = Convert.ToInt64(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString());
                    }
                    else if (rodzajDokumentuZewnetrznego == "ZD")
                    {
                        dok = sgt.SuDokumentyManager.DodajZD();
                        dok.KontrahentId = Convert.ToInt64(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString());
                    }
                    else if (rodzajDokumentuZewnetrznego == "PA")
                    {
                        dok = sgt.SuDokumentyManager.DodajPA();
                    }
                    else if (rodzajDokumentuZewnetrznego == "RW" || rodzajDokumentuZewnetrznego == "RWn" || rodzajDokumentuZewnetrznego == "RWnMat" || rodzajDokumentuZewnetrznego == "RWp")
                    {
                        // For RWp, sgt.MagazynId is switched to the warehouse named by RWpMag
                        // before DodajRW is called. Here a missing row or an unparsable id throws
                        // and ends the method through the inner catch.
                        if (rodzajDokumentuZewnetrznego == "RWp") {

                            polecenie = new SqlCommand("select * from sl_Magazyn where mag_Symbol = @symbol ", polaczenie);
                            polecenie.Parameters.AddWithValue("@symbol", RWpMag ?? "");
                            adapter = new SqlDataAdapter(polecenie);
                            data = new DataTable();
                            adapter.Fill(data);

                            sgt.MagazynId = Convert.ToInt16(data.Rows[0][0].ToString());

                        }

                        dok = sgt.SuDokumentyManager.DodajRW();
                    }
                    else if (rodzajDokumentuZewnetrznego == "PWp")
                    {
                        dok = sgt.SuDokumentyManager.DodajPW();
                    }
                    else if (rodzajDokumentuZewnetrznego == "MM" || rodzajDokumentuZewnetrznego == "MMn")
                    {
                        dok = sgt.SuDokumentyManager.DodajMM();
                    }
                    else if (rodzajDokumentuZewnetrznego == "WZv")
                    {
                        dok = sgt.SuDokumentyManager.DodajWZv();
                        dok.KontrahentId = Convert.ToInt64(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString());
                    }
                    // Gross pricing is the default. Net pricing is switched on only when the
                    // header cell zl_odNetto prints as "True", which is how a true bool converts
                    // to a string. A missing or null cell is swallowed and leaves gross pricing.
                    dok.LiczonyOdCenBrutto = true;
                    try {

                        if (dgvNaglowek.Rows[0].Cells["zl_odNetto"].Value.ToString() == "True")
                        {
                            dok.LiczonyOdCenNetto = true;
                        }
                            
                    }
                    catch
                    {

                    }
                    // RWp and PWp get no vehicle remark; each header value has its double quotes
                    // doubled. The string also ends with the vehicle fields from uwagi_budowa,
                    // where "::" becomes ":" so that a settings label already ending in a colon
                    // does not show two.
                    if (rodzajDokumentuZewnetrznego != "RWp" && rodzajDokumentuZewnetrznego != "PWp") {


                        string ee = "Dot.: " + dgvNaglowek.Rows[0].Cells["poj_nrrej"].Value.ToString().Replace("\"", "\"\"") + " " + dgvNaglowek.Rows[0].Cells["poj_marka"].Value.ToString().Replace("\"", "\"\"") + " " + dgvNaglowek.Rows[0].Cells["poj_model"].Value.ToString().Replace("\"", "\"\"") + " " + dgvNaglowek.Rows[0].Cells["poj_vin"].Value.ToString().Replace("\"", "\"\"") + ", " + " licznik:" + " " + dgvNaglowek.Rows[0].Cells["zl_przebieg"].Value.ToString().Replace("\"", "\"\"") + ", Nr Zlec.: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString().Replace("\"", "\"\"") + uwagi_budowa().Replace("::", ":");

                        // With plate, make, model and VIN all empty, the text starts "Dot.:"
                        // followed by four spaces, a comma and two spaces, and this replace drops
                        // that prefix. With mileage also empty, the next replace drops "licznik: ,
                        // ", so the text begins at "Nr Zlec.:".
                        ee = ee.Replace("Dot.:    ,  ", "");
                        ee = ee.Replace("licznik: , ", "");
                        // The salesperson from zl_handlowiec is appended after " / " only when the
                        // configured SubiektNIP equals one of these three values.
                        if (Properties.Settings.Default.SubiektNIP == "8521098655" || Properties.Settings.Default.SubiektNIP == "8522599709" || Properties.Settings.Default.SubiektNIP == "9550004752")
                        {

                            ee = ee + " / " + dgvNaglowek.Rows[0].Cells["zl_handlowiec"].Value.ToString().Replace("\"", "\"\"");

                        }

                        dok.Uwagi = ee;
                    }
                    // These overwrite the remark set above. RWnMat gets a materials line, and RWp
                    // or PWp take the description of the first item row, so those two kinds need
                    // at least one item.
                    if (rodzajDokumentuZewnetrznego == "RWnMat")
                    {
                        dok.Uwagi = "Materiały do zlecenia: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString().Replace("\"", "\"\"");
                    }
                    else if (rodzajDokumentuZewnetrznego == "RWp" || rodzajDokumentuZewnetrznego == "PWp")
                    {
                        dok.Uwagi = dgvPozycje.Rows[0].Cells["opis"].Value.ToString().Replace("\"", "\"\"");
                    }

                    // The default subtitle uses the order id. RWn, RWnMat, ZK and ZD replace it
                    // with the order's full number, and RWp and PWp get their own prefix.
                    dok.Podtytul = "Zlecenie: " + id;

                    if (rodzajDokumentuZewnetrznego == "RWn" || rodzajDokumentuZewnetrznego == "RWnMat" || rodzajDokumentuZewnetrznego == "ZK" || rodzajDokumentuZewnetrznego == "ZD")
                    {
                        dok.Podtytul = "Do zlecenia: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString();
                    }
                    else if (rodzajDokumentuZewnetrznego == "RWp")
                    {
                        dok.Podtytul = "Zlecenie RWp: " + id;
                    }
                    else if (rodzajDokumentuZewnetrznego == "PWp")
                    {
                        dok.Podtytul = "Zlecenie PWp: " + id;
                    }


                    // For this one SubiektNIP value, the category is set only when exactly one
                    // category is named 'Serwis'. Any error is ignored and the document keeps its
                    // default category.
                    if (Properties.Settings.Default.SubiektNIP == "8951835429")
                    {
                        try
                        {
                            polecenie = new SqlCommand("select kat_id from sl_Kategoria where kat_Nazwa='Serwis'", polaczenie);
                            adapter = new SqlDataAdapter(polecenie);
                            data = new DataTable();
                            adapter.Fill(data);
                            if (data.Rows.Count == 1)
                            {
                                dok.KategoriaId = Convert.ToInt16(data.Rows[0][0].ToString());


                            }
                            
                        }
                        catch
                        {

                        }
                    }

                    // Each grid row becomes one item. Numbers are parsed from FormattedValue
                    // strings with the current culture, and a row that fails to parse aborts the
                    // whole document before it is shown. Rows marked "J" become one-off services;
                    // all others add the stock item by tw_id.
                    foreach (DataGridViewRow r in dgvPozycje.Rows)
                    {
                        int idTowaru = Convert.ToInt32(r.Cells["tw_id"].FormattedValue.ToString());
                        decimal cenaBrutto = Convert.ToDecimal(r.Cells["zlp_cenabrutto"].FormattedValue.ToString());
                        decimal ilosc = Convert.ToDecimal(r.Cells["zlp_ilosc"].FormattedValue.ToString());
                        decimal rabat = Convert.ToDecimal(r.Cells["zlp_rabat"].FormattedValue.ToString());
                        if (r.Cells["zlp_rodzaj"].FormattedValue.ToString() != "J")
                        {
                            // A VAT id of 0, or one that cannot be parsed, is skipped, so the item
                            // keeps the VAT rate the item was added with.
                            poz = dok.Pozycje.Dodaj(idTowaru);
                            try
                            {
                                if (Convert.ToInt64(r.Cells["zlp_vatid"].FormattedValue.ToString()) == 0)
                                {

                                }
                                else
                                {
                                    poz.VatId = Convert.ToInt64(r.Cells["zlp_vatid"].FormattedValue.ToString());
                                }
                            }
                            catch
                            {

                            }
                            if (Properties.Settings.Default.oknoZleceniePozycjaMechanikPrzenosNaFV)
                            {
                                poz.Opis = r.Cells["zlp_mechanik"].FormattedValue.ToString();
                            }
                            // Quantity, gross price before discount and percent discount are set
                            // in that order. The discount is a percentage, so 10 on a price of 50
                            // means 10 percent and not 10 currency units.
                            poz.IloscJm = ilosc;
                            poz.CenaBruttoPrzedRabatem = cenaBrutto;
                            poz.RabatProcent = rabat;
                        }
                        else
                        {
                            // The one-off service is named from tw_nazwa and described by tw_opis,
                            // with its unit fixed to "szt.". When the mechanic setting is on, the
                            // mechanic overwrites that description.
                            poz = dok.Pozycje.DodajUslugeJednorazowa();
                            poz.UslJednNazwa = r.Cells["tw_nazwa"].FormattedValue.ToString();
                            poz.Opis = r.Cells["tw_opis"].FormattedValue.ToString();
                            if (Properties.Settings.Default.oknoZleceniePozycjaMechanikPrzenosNaFV)
                            {
                                poz.Opis = r.Cells["zlp_mechanik"].FormattedValue.ToString();
                            }
                            poz.Jm = "szt.";
                            try {
                                if (Convert.ToInt64(r.Cells["zlp_vatid"].FormattedValue.ToString())==0) {

                                }
                                else {
                                    poz.VatId = Convert.ToInt64(r.Cells["zlp_vatid"].FormattedValue.ToString());
                                }
                            }
                            catch
                            {

                            }
                            poz.IloscJm = ilosc;


                            poz.CenaBruttoPrzedRabatem = cenaBrutto;
                            poz.RabatProcent = rabat;


                        }



                    }


                    // The link back to the order is written only if dok.NumerPelny is not empty
                    // once Wyswietl returns. MMn, RWn, RWnMat, ZK and ZD go to the second branch,
                    // and every other kind goes to the first.
                    dok.Wyswietl(true);
                    try {
                        if (dok.NumerPelny != "" && (rodzajDokumentuZewnetrznego != "MMn" && rodzajDokumentuZewnetrznego != "RWn" && rodzajDokumentuZewnetrznego != "RWnMat" && rodzajDokumentuZewnetrznego != "ZK" && rodzajDokumentuZewnetrznego != "ZD"))
                        {


                            SqlConnection dca = new SqlConnection(polacz);
                            dca.Open();
                            try
                            {
                                // Two updates run in one batch. The first sets today's closing
                                // date only while the order's status is not yet the 'W' status for
                                // the selected purpose, so a reissued document keeps the first
                                // closing date. It must run before the second, which sets that
                                // status; in the other order the date would never be written.
                                string query = " update zenvodor_wyp_SerZlecenia set  zl_datazamkniecia=CONVERT(date, getdate())  where zl_status<> (select zlecs_id from zenvodor_wyp__sl_zlecStatus where  zlecs_symbol= 'W' and zlecs_przeznaczenie=@przeznaczenie) and zl_id=@id";
                                query += " update zenvodor_wyp_SerZlecenia set zl_dokid=@dokid, zl_doknrpelny=@doknrpelny" + ", zl_status=(select zlecs_id from zenvodor_wyp__sl_zlecStatus where  zlecs_symbol= 'W' and zlecs_przeznaczenie=@przeznaczenie) " + " where zl_id=@id";

                                SqlCommand cmd = new SqlCommand(query, dca);
                                cmd.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                                cmd.Parameters.AddWithValue("@id", id ?? "");
                                cmd.Parameters.AddWithValue("@dokid", Convert.ToString((object)dok.Identyfikator));
                                cmd.Parameters.AddWithValue("@doknrpelny", Convert.ToString((object)dok.NumerPelny));
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ee)
                            {
                                System.Windows.Forms.MessageBox.Show("Błąd 1 aktualizacja powiązania dok. ze zleceniem: \r\n" + ee.Message);


                            }
                            // The inner catch takes every query error, so Close is reached after
                            // success or failure. A failing Open happens before that try and is
                            // reported as "Błąd 2".
                            dca.Close();

                        }

                        else if (dok.NumerPelny != "" && ((rodzajDokumentuZewnetrznego == "MMn") || (rodzajDokumentuZewnetrznego == "RWn") || (rodzajDokumentuZewnetrznego == "RWnMat") || (rodzajDokumentuZewnetrznego == "ZK") || (rodzajDokumentuZewnetrznego == "ZD")))
                        {
                            SqlConnection dca = new SqlConnection(polacz);
                          
                            dca.Open();
                            try {
                                // The new line goes in front of the existing zl_uwagi, so the
                                // newest number comes first. For example, a document numbered "RW
                                // 5" for RWnMat adds "(Materiały): RW 5" and a line break above
                                // the older text.
                                string query = " update zenvodor_wyp_SerZlecenia set zl_uwagi=@wpis +zl_uwagi where zl_id=@id";
                                string wpis = Convert.ToString((object)dok.NumerPelny) + "\r\n";
                                if (rodzajDokumentuZewnetrznego == "RWnMat")
                                {
                                    wpis = "(Materiały): " + Convert.ToString((object)dok.NumerPelny) + "\r\n";
                                }

                                SqlCommand cmd = new SqlCommand(query, dca);
                                cmd.Parameters.AddWithValue("@wpis", wpis);
                                cmd.Parameters.AddWithValue("@id", id ?? "");
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ee)
                            {
                                System.Windows.Forms.MessageBox.Show("Błąd 1 aktualizacja powiązania dok. ze zleceniem: \r\n" + ee.Message);


                            }
                            dca.Close();
                        }
                    }
                    catch (Exception ee)
                    {
                        System.Windows.Forms.MessageBox.Show("Błąd 2 aktualizacja powiązania dok. ze zleceniem: \r\n" + ee.Message);


                    }

                    // Linking errors are caught above, so the document is still closed when the
                    // order update failed.
                    dok.Zamknij();

                }
                catch (Exception ee)
                {
                    System.Windows.Forms.MessageBox.Show("Błąd dodawania2: \r\n" + ee.Message);
                }
                finally
                {
                    // This runs after success, after any caught error and after the early return
                    // for a missing warehouse.
                    sgt.Zakoncz();
                    Close();
                }
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("Błąd dodawania1: \r\n" + ee.Message);
            }
        }
        /// <summary>
        /// Builds the vehicle-field part of the remark from the header cells poj_w1 to poj_w4, each
        /// with its label from settings pojPW1 to pojPW4. The result always starts with ", " and
        /// ends with ", " after each filled field. For example, w1 "ABC" and w3 "5" give ", L1:
        /// ABC, L3: 5, ", where L1 and L3 are the labels; with all fields empty it returns ", ".
        /// </summary>
        private string uwagi_budowa()
        {
            string ret = "";
            if (dgvNaglowek.Rows[0].Cells["poj_w1"].Value.ToString() != "") { ret += Properties.Settings.Default.pojPW1 + ": " + dgvNaglowek.Rows[0].Cells["poj_w1"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w2"].Value.ToString() != "") { ret += Properties.Settings.Default.pojPW2 + ": " + dgvNaglowek.Rows[0].Cells["poj_w2"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w3"].Value.ToString() != "") { ret += Properties.Settings.Default.pojPW3 + ": " + dgvNaglowek.Rows[0].Cells["poj_w3"].Value.ToString() + ", "; }
            if (dgvNaglowek.Rows[0].Cells["poj_w4"].Value.ToString() != "") { ret += Properties.Settings.Default.pojPW4 + ": " + dgvNaglowek.Rows[0].Cells["poj_w4"].Value.ToString() + ", "; }
            return ", " + ret;
        }

        /// <summary>
        /// Writes the order as an EPP file with three sections, INFO, NAGLOWEK and ZAWARTOSC,
        /// without using sgt. Items are built first because the header needs their count and
        /// totals. DialogResult is set to OK only after the file is written, and the form closes
        /// either way.
        /// </summary>
        void btEpp_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow n = dgvNaglowek.Rows[0];
                // One timestamp of the form yyyyMMddHHmmss fills every date field in INFO and in
                // the header, so they all match.
                string teraz = DateTime.Now.ToString("yyyyMMddHHmmss");
                string txt = "[INFO]\r\n\"1.05\",0,1250,\"Subiekt GT\",\"ValraNex\",\"ValraNex\",,,,,,\"" + Properties.Settings.Default.SubiektMagazynSymbol + "\",,,,1," + teraz + "," + teraz + ",\"" + Properties.Settings.Default.programUzytkownikNazwiskoImie + "\"," + teraz + ",\"Polska\",\"PL\",,0\r\n\r\n";
                // netto and brutto add up the row values, and lp ends as the number of item rows.
                // The header writes lp as the item count and brutto minus netto as the VAT total.
                decimal netto = 0, brutto = 0;
                string zawartosc = "";
                int lp = 0;
                foreach (DataGridViewRow r in dgvPozycje.Rows)
                {
                    lp++;
                    decimal ilosc = Convert.ToDecimal(r.Cells["zlp_ilosc"].FormattedValue.ToString());
                    decimal cenaNetto = Convert.ToDecimal(r.Cells["zlp_cenaNettoPo"].FormattedValue.ToString());
                    decimal cenaBrutto = Convert.ToDecimal(r.Cells["zlp_cenaBruttoPo"].FormattedValue.ToString());
                    decimal wartNetto = Convert.ToDecimal(r.Cells["zlp_wartoscNetto"].FormattedValue.ToString());
                    decimal wartBrutto = Convert.ToDecimal(r.Cells["zlp_wartoscBrutto"].FormattedValue.ToString());
                    netto += wartNetto; brutto += wartBrutto;
                    // Each line holds the position, a kind code (2 for "J" rows, otherwise 1), the
                    // quoted symbol, the discount, the quantity three times, the unit, unit net
                    // and gross prices, the values, the net cost and the quoted name. VAT is the
                    // gross value minus the net value: net 100 and gross 123 write
                    // "100.0000,23.0000,123.0000".
                    zawartosc += lp + "," + (r.Cells["zlp_rodzaj"].FormattedValue.ToString() == "J" ? "2" : "1") + ",\"" + r.Cells["tw_Symbol"].FormattedValue.ToString().Replace("\"", "\"\"") + "\",0,0,0,0,"
                        + epp(Convert.ToDecimal(r.Cells["zlp_rabat"].FormattedValue.ToString())) + ",0,0," + epp(ilosc) + "," + epp(ilosc) + "," + epp(ilosc) + ",\"szt.\"," + epp(cenaNetto) + "," + epp(cenaBrutto) + ","
                        + epp(wartNetto) + "," + epp(wartBrutto - wartNetto) + "," + epp(wartBrutto) + "," + epp(Convert.ToDecimal(r.Cells["zlp_kosztNetto"].FormattedValue.ToString())) + ",\"" + r.Cells["tw_Nazwa"].FormattedValue.ToString().Replace("\"", "\"\"") + "\"\r\n";
                }
                // The header type is "FS", and its remark is "Zlecenie: " plus the order id plus
                // the vehicle fields from uwagi_budowa, with quotes doubled once over the whole
                // remark.
                txt += "[NAGLOWEK]\r\n\"FS\",1,0,0,,,\"\",,,\"" + n.Cells["zl_nrpelny"].Value.ToString().Replace("\"", "\"\"") + "\",,\"" + n.Cells["kh_Symbol"].Value.ToString().Replace("\"", "\"\"") + "\",\"" + n.Cells["adr_Nazwa"].Value.ToString().Replace("\"", "\"\"")
                    + "\",\"" + n.Cells["adr_NazwaPelna"].Value.ToString().Replace("\"", "\"\"") + "\",\"" + n.Cells["adr_Miejscowosc"].Value.ToString().Replace("\"", "\"\"") + "\",\"" + n.Cells["adr_Kod"].Value.ToString() + "\",\"" + n.Cells["Ulica"].Value.ToString().Replace("\"", "\"\"")
                    + "\",\"" + n.Cells["adr_NIP"].Value.ToString() + "\",,,," + teraz + "," + teraz + "," + teraz + "," + lp + ",0,,"
                    + epp(netto) + "," + epp(brutto - netto) + "," + epp(brutto) + ",0,,0,,,,,,,\"" + ("Zlecenie: " + id + uwagi_budowa().Replace("::", ":")).Replace("\"", "\"\"") + "\"\r\n\r\n";
                txt += "[ZAWARTOSC]\r\n" + zawartosc + "\r\n";
                // CreateDirectory does nothing when the folder exists. WriteAllText replaces any
                // earlier export, in code page 1250 to match the 1250 declared in the INFO line.
                System.IO.Directory.CreateDirectory(@"C:\ValraNex");
                System.IO.File.WriteAllText(@"C:\ValraNex\SerwisGT.epp", txt, System.Text.Encoding.GetEncoding(1250));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("Błąd eksportu do epp: \r\n" + ee.Message);
            }
            Close();
        }

        /// <summary>
        /// Formats amounts for EPP with exactly four decimals, a dot separator and no grouping,
        /// whatever the Windows locale. For example, 12.5 becomes "12.5000" and 1234.56789 becomes
        /// "1234.5679".
        /// </summary>
        private string epp(decimal d)
        {
            return d.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
        }

        void btKp_Click(object sender, EventArgs e)
        {
            // true selects the cash document in zadatek.
            zadatek(true);
        }

        void btBp_Click(object sender, EventArgs e)
        {
            // false selects the bank document in zadatek.
            zadatek(false);
        }

        /// <summary>
        /// Opens a deposit document for the header's contractor, titled with the order's full
        /// number and with free settlement switched on. dok is dynamic, so its members are resolved
        /// at run time and a missing one throws into the catch. The finally ends sgt only when it
        /// is set, then closes the form whatever happened.
        /// </summary>
        private void zadatek(bool kasa)
        {
            try
            {
                dynamic dok = kasa ? sgt.FinManager.DodajDokumentKasowy(17) : sgt.FinManager.DodajDokumentBankowy(19);
                // The contractor id is converted to Int32 here, while button1_Click converts the
                // same cell to Int64.
                dok.ObiektPowiazanyWstaw(1, Convert.ToInt32(dgvNaglowek.Rows[0].Cells["zl_khid"].Value.ToString()));
                dok.Tytulem = "Zadatek do zlecenia: " + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString();
                dok.WolnaSplata = true;
                dok.Wyswietl(false);
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("Błąd dodawania zadatku: \r\n" + ee.Message);
            }
            finally
            {
                if (sgt != null) sgt.Zakoncz();
                Close();
            }
        }
    }


}
