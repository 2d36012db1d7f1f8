/*
 * Imports the lines of a supplier's purchase document into the form's goods grid, choosing the
 * reader from the text selected in cbWczytajDane. Each source first turns its file into rows,
 * either with XmlDocument, with regular expressions over the raw XML, by splitting
 * semicolon-separated text, or through a separate import class whose rows are bound to dgvImport.
 * Each remaining row is then looked up by symbol in zenvodor_wyp__towary. When it is absent, it is
 * inserted from the SQL template held in rImportDodajTw. It is then read back for its tw_id and
 * passed as 25 text values to dodajTowarRowsAdd. The VAT rates 23, 8 and 0 map to the ids 1000,
 * 1001 and 1002 throughout, and cenaZPliku converts price text for SQL parameters. Unless the
 * edition check returns early, the handler ends by clearing wczytuje, calling podsumowanie() and
 * resetting the combo box.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class fv : Form
    {
        // cena z pliku dostawcy (przecinek lub kropka dziesiętna, spacje tysięcy) jako liczba dla parametru SQL
        private static decimal cenaZPliku(string cena)
        {
            // Commas become points and ordinary and non-breaking spaces are removed before an
            // invariant-culture parse, so the result does not depend on the machine's regional
            // settings: "1 234,50" gives 1234.50 and "12.5" gives 12.5. Text holding both
            // separators, such as "1.234,50", becomes "1.234.50" and throws FormatException, as
            // does an empty string. The result is used only as a SQL parameter value; the values
            // shown on the document line are parsed separately with the current culture.
            return decimal.Parse(cena.Replace(",", ".").Replace(" ", "").Replace("\u00A0", ""), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The if blocks below are not chained with else. Each compares cbWczytajDane.Text with its
        /// own source names, and since the names all differ, at most one block does any work before
        /// control reaches the closing steps at the end. The choice is read from Text rather than
        /// from SelectedIndex, so the combo entries must match these literals exactly, apart from
        /// the Inter Cars entries, which are matched by substring.
        /// </summary>
        private void cbWczytajDane_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In the standard edition only the default entry may be chosen. Any other source shows
            // a notice, puts the default text back and returns before the closing summary, so no
            // file is read and the grid is left as it was.
            if (Properties.Settings.Default.programStandard == true && cbWczytajDane.Text != "Wczytaj z pliku wymiany")
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                // The default text equals none of the source names tested below, so with it
                // selected the handler goes straight to the closing steps.
                cbWczytajDane.Text = "Wczytaj z pliku wymiany";
                return;
            }

            // Inter Cars variants are recognised by substring and S-Auto by exact name. All of
            // them read positions from poz elements whose children lp, indeks, nazwa, vat,
            // cenadet, cena and ilosc are required, while opis and nr_wz are optional.
            if (  cbWczytajDane.Text.Contains("Inter Cars")  || cbWczytajDane.Text == "S-Auto FV - plik xml"  )
            {

                OpenFileDialog o = new OpenFileDialog();
                // One .xml dialog serves the three Inter Cars variants and S-Auto.
                o.Filter = "Pliki (*.xml)|*.xml";

                // Unlike the later branches that test FileName for an empty string, this one
                // imports only when the dialog returns OK, so cancelling leads straight to the
                // closing steps.
                if (o.ShowDialog(this) == DialogResult.OK)
                {
                    var sciezka = o.FileName;
                    // A path that no longer exists is skipped silently: nothing is imported and no
                    // connection is opened.
                    if (File.Exists(sciezka))
                    {
                        // The file is first decoded as Windows-1250, which the Inter Cars variants
                        // keep; for S-Auto the text is read again below as UTF-8 and this first
                        // read is discarded.
                        string xmlSrc = File.ReadAllText(sciezka, System.Text.Encoding.GetEncoding("Windows-1250"));
                        if( cbWczytajDane.Text == "S-Auto FV - plik xml"  )
                        {
                            xmlSrc = File.ReadAllText(sciezka, System.Text.Encoding.GetEncoding("UTF-8")); 
                        }

                        XmlDocument oXml = new XmlDocument();
                        // LoadXml runs outside every try in this block, so malformed XML raises an
                        // exception that leaves the handler before any position is read and before
                        // the closing steps.
                        oXml.LoadXml(xmlSrc);
                        XmlNodeList oNodeList = null;
                        // The WZ export keeps its positions under the root VFPDataSet, and the
                        // order and invoice exports keep them under DocumentElement. SelectNodes
                        // returns the poz children of that root, or an empty list when there are
                        // none.
                        if (cbWczytajDane.Text == "Inter Cars WZ - plik xml")
                        {
                            oNodeList = oXml.SelectNodes("/VFPDataSet/poz");
                        }
                        else if (cbWczytajDane.Text == "Inter Cars Zam. - plik xml")
                        {
                            oNodeList = oXml.SelectNodes("/DocumentElement/poz");                            
                        }
                        else if (cbWczytajDane.Text == "Inter Cars FV - plik xml" || cbWczytajDane.Text == "S-Auto FV - plik xml")
                        {
                            oNodeList = oXml.SelectNodes("/DocumentElement/poz");
                        }

                        // One connection, opened before the loop and closed after it, is shared by
                        // both look-ups and the insert of every position.
                        SqlConnection zenvodorConn = new SqlConnection(polacz);
                        zenvodorConn.Open();

                        // a, b and c keep the lp, indeks and nazwa of the position being
                        // processed, so the error message in the catch names the position that
                        // failed; they are overwritten at the start of each pass.
                        string a = "";
                        string b = "";
                        string c = "";

                        // Positions are processed in document order, each inside its own try, so a
                        // failure stops only that position and the next one is still imported.
                        foreach (XmlNode oNode in oNodeList)
                        {                            
                            try
                            {
                                // oNode["lp"] is null when the element is absent, so a position
                                // missing lp, indeks or nazwa throws NullReferenceException here.
                                // The catch then reports it with whatever a, b and c held before,
                                // which is empty for the first position.
                                a = oNode["lp"].InnerText.ToString().Replace("'","''");
                                b = oNode["indeks"].InnerText.ToString().Replace("'", "''");
                                c = oNode["nazwa"].InnerText.ToString().Replace("'", "''");
                                // The look-up passes the raw symbol as a parameter, so it needs no
                                // quote doubling; the doubled copies in b and c serve only the
                                // error message.
                                var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                                adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", oNode["indeks"].InnerText.ToString());
                                DataTable dtCustomer = new DataTable();
                                // Fill on a connection that is already open leaves it open, so no
                                // position opens or closes the connection itself.
                                adapCustomer.Fill(dtCustomer);

                                // The defaults are those of the 23% rate. A vat text other than
                                // exactly "23", "8" or "0", for example "23.00" or "5", keeps
                                // them.
                                string vatId = "1000";
                                // Convert.ToDecimal parses with the current culture, so "1,23" is
                                // read as 1.23 only where the comma is the decimal separator, as
                                // in Polish regional settings. Every multiplier in this handler
                                // relies on that.
                                Decimal vatOp = Convert.ToDecimal("1,23");
                                Decimal CenaBrutto = 0;
                                Decimal CenaBruttoEwid = 0;
                                string opis = "";

                                // No catalogue entry has this symbol yet, so one is created from
                                // the file's data before the document line is built. The read-back
                                // below depends on this insert having succeeded.
                                if (dtCustomer.Rows.Count == 0)
                                {
                                    // The rate text selects the catalogue VAT id and the gross
                                    // multiplier: "23" gives 1000 and 1.23, "8" gives 1001 and
                                    // 1.08, and "0" gives 1002 and 1.00.
                                    if (oNode["vat"].InnerText.ToString()  == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (oNode["vat"].InnerText.ToString()  == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (oNode["vat"].InnerText.ToString()  == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    // Points become commas and ordinary spaces are removed so the
                                    // current-culture parse accepts either notation. Under a
                                    // comma-decimal culture, cenadet "12.50" becomes "12,50", that
                                    // is 12.50. At 23%, CenaBrutto is 12.50 × 1.23 = 15.375,
                                    // written into the template as "15.38". Non-breaking spaces
                                    // are kept here, unlike in cenaZPliku.
                                    CenaBrutto = Convert.ToDecimal(oNode["cenadet"].InnerText.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    // CenaBruttoEwid applies the same multiplier to cena, so 10.00
                                    // at 8% gives 10.80. It is not written to the catalogue; it
                                    // becomes td_netto and td_nettoAr on the document line.
                                    CenaBruttoEwid = Convert.ToDecimal(oNode["cena"].InnerText.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                     
                                    try
                                    {
                                        // opis is optional. When the element is missing,
                                        // oNode["opis"] is null, reading InnerText throws, and the
                                        // empty catch leaves opis empty.
                                        opis = oNode["opis"].InnerText.ToString().Replace("'", "''");
                                    }
                                    catch
                                    {
                                    }

                                    // rImportDodajTw holds the INSERT statement as text with
                                    // <tw_...> placeholders, and each Replace swaps one
                                    // placeholder for a value. tw_id becomes a subquery giving the
                                    // largest stored tw_id plus one: 1 for an empty table, or 58
                                    // when the largest is 57. Text values are spliced in with
                                    // single quotes doubled, so an apostrophe cannot end a quoted
                                    // literal. The gross price goes in as invariant text such as
                                    // 15.38, and the two net prices go in as parameter names.
                                    string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", oNode["indeks"].InnerText.ToString().Replace("'", "''")).Replace("<tw_nazwa>", oNode["nazwa"].InnerText.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNettoEwidencyjna").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                                    SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                    // Only this source fills the two net-price parameters from
                                    // different fields: cenadet becomes @tw_cenaNetto and cena
                                    // becomes @tw_cenaNettoEwidencyjna, both converted by
                                    // cenaZPliku.
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(oNode["cenadet"].InnerText.ToString()));
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNettoEwidencyjna", cenaZPliku(oNode["cena"].InnerText.ToString()));
                                    // If the insert throws, the rest of this position is skipped
                                    // and the catch reports it; nothing has been added to the grid
                                    // at that point.
                                    cmdCustomer.ExecuteNonQuery();                                    

                                }
                                else
                                {
                                    // The existing entry is left unchanged. The rate and both
                                    // gross values are still worked out because vatId, vatOp and
                                    // CenaBruttoEwid feed the document line below.
                                    if (oNode["vat"].InnerText.ToString()  == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (oNode["vat"].InnerText.ToString()  == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (oNode["vat"].InnerText.ToString()  == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(oNode["cenadet"].InnerText.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(oNode["cena"].InnerText.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                }

                                // The entry is read again to learn its tw_id, which the insert
                                // computed inside SQL and did not return. If no row comes back,
                                // dt2.Rows[0] below throws IndexOutOfRangeException, and the
                                // position is reported and left out of the grid. If several rows
                                // share the symbol, the first one returned is used.
                                var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                                adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", oNode["indeks"].InnerText.ToString());
                                DataTable dt2 = new DataTable();
                                adapCustomer2.Fill(dt2);

                                string nr_wz = "";
                                try
                                {
                                    // nr_wz is optional; a missing element leaves it empty through
                                    // the empty catch.
                                    nr_wz = oNode["nr_wz"].InnerText.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                }

                                // opis is read again here because the earlier read ran only when a
                                // new entry was created, and the document line needs it in both
                                // cases.
                                opis = "";
                                try
                                {
                                    opis = oNode["opis"].InnerText.ToString().Replace("'", "''");
                                }
                                catch
                                {
                                }

                                // The line number is one more than the rows already in dgvTowary,
                                // e.g. "4" when three rows are there.
                                string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                                // The id is the current time as two-digit year, month, day, hour,
                                // minute, second and hundredths of a second, followed by the
                                // number of rows already in dgvTowary.
                                string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                                string td_dokId = dok_id;
                                string td_twId = dt2.Rows[0]["tw_id"].ToString();
                                string td_rodzaj = "T";
                                string td_stanId = "";
                                string td_symbol = oNode["indeks"].InnerText.ToString().Replace("'", "''");
                                string td_nazwa = oNode["nazwa"].InnerText.ToString().Replace("'", "''");

                                // The quantity is parsed like the prices and written back with the
                                // current culture and two decimals. So "2.5" becomes "2,50" under
                                // Polish settings, and 1500 gets the culture's group separator;
                                // most other sources use three decimals instead.
                                string td_ilosc = Convert.ToDecimal(oNode["ilosc"].InnerText.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                              
                                // td_cenaMag is the net unit price taken from cena; td_cenaMagAr
                                // and td_CenaMagDokZakupu below repeat the same value.
                                string td_cenaMag = Convert.ToDecimal(oNode["cena"].InnerText.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                // The multiplier itself is passed as text, e.g. "1,23" for the 23%
                                // rate.
                                string td_cenaMagWal = vatOp.ToString("n2");
                                // The rate text keeps its source form with a percent sign
                                // appended, e.g. "23%", even when it fell outside the three mapped
                                // rates.
                                string td_vat = oNode["vat"].InnerText.ToString() + "%";
                                // td_netto and td_nettoAr receive the gross value CenaBruttoEwid,
                                // e.g. "10,80" for cena 10.00 at 8%.
                                string td_netto = CenaBruttoEwid.ToString("n2");
                                string td_rabatProc = "0";
                                string td_cenaMagAr = Convert.ToDecimal(oNode["cena"].InnerText.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_nettoAr = CenaBruttoEwid.ToString("n2");
                                string td_magazyn_docelowy = "";

                                string td_nr_wz = nr_wz;
                                string td_grupaTowarowa = "";
                                string td_opis = opis;
                                string td_szarzaId = "0";
                                string td_NrPartii = "0";
                                string td_CenaMagDokZakupu = Convert.ToDecimal(oNode["cena"].InnerText.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_vatId = vatId;
                                // wczytuje is raised before every call and cleared only once, at
                                // the end of the handler, so it stays set from the first added
                                // position until the import is over.
                                wczytuje = true;
                                // All 25 arguments are strings, with numbers already formatted by
                                // the current culture; the last one is always "0" here.
                                dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");

                            }
                            catch (Exception ex){
                                // The message lists lp, indeks and nazwa of the failing position
                                // and the exception text. One box appears per failed position, and
                                // the loop continues once it is closed.
                                MessageBox.Show("Błąd dodania pozycji.\r\n" + a + "\r\n" + b + "\r\n" + c + "\r\n" +  ex.Message);
                            }
                        }

                        // Closed once, after every position has been tried.
                        zenvodorConn.Close();
                    }
                }
            }

            // Semicolon-separated text whose first line names the columns. Positions are read into
            // a DataTable first and then addressed by the header names Kod Towaru, Nazwa, Kwota
            // Vat, Cena Netto and Ilość.
            if (cbWczytajDane.Text == "Auto Partner FV v 1.0 - plik txt")
            {
                OpenFileDialog o = new OpenFileDialog();
                o.Filter = "Pliki (*.txt)|*.txt";

                if (o.ShowDialog(this) == DialogResult.OK)
                {
                    var sciezka = o.FileName;
                    if (File.Exists(sciezka))
                    {
                        DataTable dt = new DataTable();

                        // StreamReader without an encoding decodes UTF-8 and honours a byte order
                        // mark, so the Polish header Ilość matches only in a UTF-8 file or one
                        // carrying such a mark.
                        using (StreamReader sr = new StreamReader(sciezka))
                        {
                            // An empty file makes ReadLine return null and Split throw. Reading
                            // runs outside any try in this block, so such a file leaves the
                            // handler before the closing steps.
                            string[] headers = sr.ReadLine().Split(';');
                            foreach (string header in headers)
                            {
                                // An empty name, such as the one after a trailing semicolon,
                                // creates no column. A repeated name makes Columns.Add throw
                                // DuplicateNameException.
                                if (header != "")
                                {
                                    dt.Columns.Add(header);
                                }
                            }
                            while (!sr.EndOfStream)
                            {
                                string[] rows = sr.ReadLine().Split(';');
                                DataRow dr = dt.NewRow();
                                // Fields are copied by position below headers.Length - 1, which
                                // expects the header to end with a semicolon. For "Kod
                                // Towaru;Nazwa;Ilość;" the split gives four entries, three columns
                                // are created and fields 0 to 2 are copied. A data line with fewer
                                // fields throws IndexOutOfRangeException, and extra fields are
                                // ignored.
                                for (int i = 0; i < headers.Length - 1; i++)
                                {
                                    dr[i] = rows[i];
                                }
                                dt.Rows.Add(dr);
                            }
                        }

                        // The database work starts only after the whole file has been read into
                        // the table, so an error while reading imports nothing.
                        SqlConnection zenvodorConn = new SqlConnection(polacz);
                        zenvodorConn.Open();

                        // wiersz is the 1-based number of the data row. It is incremented before
                        // anything can fail, so the error message points at the failing row.
                        int wiersz = 0;
                        string a = "";
                        string b = "";

                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                wiersz += 1;

                                // Symbol and name are trimmed for the message and for the
                                // catalogue. The look-up below trims the symbol too, so a code
                                // with surrounding spaces still finds its entry.
                                a = dr["Kod Towaru"].ToString().Replace("'", "''").Trim();
                                b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                                SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                                adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Kod Towaru"].ToString().Trim());
                                DataTable dtCustomer = new DataTable();
                                adapCustomer.Fill(dtCustomer);

                                string vatId = "1000";
                                Decimal vatOp = Convert.ToDecimal("1,23");
                                Decimal CenaBrutto = 0;
                                Decimal CenaBruttoEwid = 0;
                                string opis = "";

                                if (dtCustomer.Rows.Count == 0)
                                {

                                    // The Kwota Vat column is compared with the rate texts, so it
                                    // must hold the rate itself, "23", "8" or "0"; any other text
                                    // keeps the 23% defaults.
                                    if (dr["Kwota Vat"].ToString().Replace("'", "''") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Kwota Vat"].ToString().Replace("'", "''") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Kwota Vat"].ToString().Replace("'", "''") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    // Both gross values come from Cena Netto here, so CenaBrutto
                                    // and CenaBruttoEwid are equal: "40.00" at 23% gives 49.20 for
                                    // both.
                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    
                                    try
                                    {
                                        opis = "";
                                    }
                                    catch
                                    {
                                    }

                                    // Both net-price placeholders become the same @tw_cenaNetto
                                    // parameter, which SQL Server accepts in several places of one
                                    // statement. The unit is fixed to szt., and the description
                                    // and barcode are left empty.
                                    string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Kod Towaru"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                                    SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                    // One parameter value serves both net-price columns of the new
                                    // entry.
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                    cmdCustomer.ExecuteNonQuery();
                                }
                                else
                                {
                                    if (dr["Kwota Vat"].ToString().Replace("'", "''") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Kwota Vat"].ToString().Replace("'", "''") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Kwota Vat"].ToString().Replace("'", "''") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                }

                                var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                                adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Kod Towaru"].ToString());
                                DataTable dt2 = new DataTable();
                                adapCustomer2.Fill(dt2);

                                string nr_wz = "";                               

                                opis = "";
                                try
                                {
                                    opis = "";
                                }
                                catch
                                {
                                }

                                // The document line is built as in the XML import, from this
                                // file's columns; nr_wz and opis stay empty.
                                string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                                string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                                string td_dokId = dok_id;
                                string td_twId = dt2.Rows[0]["tw_id"].ToString();
                                string td_rodzaj = "T";
                                string td_stanId = "";
                                string td_symbol = dr["Kod Towaru"].ToString().Replace("'", "''").Trim();
                                string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                // The quantity keeps two decimals, as in the XML import.
                                string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMagWal = vatOp.ToString("n2");
                                // The rate text from Kwota Vat gets a percent sign, e.g. "8%".
                                string td_vat = dr["Kwota Vat"].ToString().Replace("'", "''") + "%";
                                string td_netto = CenaBruttoEwid.ToString("n2");
                                string td_rabatProc = "0";
                                string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_nettoAr = CenaBruttoEwid.ToString("n2");
                                string td_magazyn_docelowy = "";

                                string td_nr_wz = nr_wz;
                                string td_grupaTowarowa = "";
                                string td_opis = opis;
                                string td_szarzaId = "0";
                                string td_NrPartii = "0";
                                string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_vatId = vatId;
                                wczytuje = true;
                                dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");

                               
                            }
                            catch (Exception ex)
                            {
                                // Besides symbol and name, the message gives the row number from
                                // wiersz.
                                MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                            }
                        }

                        zenvodorConn.Close();
                    }
                }
            }

            // Reads the XML with regular expressions rather than an XML parser. Each POZYCJA
            // element is cut out as text, and its fields are taken by nested patterns into a
            // twelve-column table. The table then goes through the same look-up, insert and add
            // loop as the CSV sources.
            if (cbWczytajDane.Text == "Autostacja - plik xml")
            {
                // The regex stage and the database loop are linked only by these column names, so
                // renaming one side breaks the other.
                DataTable dt = new DataTable();
                
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Pliki XML|*.xml|Wszystkie pliki|*.*";
                oFD.Multiselect = false;
                // The dialog result is ignored; cancelling leaves FileName empty, and the check
                // below then skips the file.
                oFD.ShowDialog();

             
                try
                {
                    dt.Columns.Add("Typ");            
                    dt.Columns.Add("Symbol");
                    dt.Columns.Add("Nazwa");
                    dt.Columns.Add("Opis");
                    dt.Columns.Add("Ilość");
                    dt.Columns.Add("Jednostka miary");
                    dt.Columns.Add("Cena Netto");
                    dt.Columns.Add("Cena Brutto");
                    dt.Columns.Add("Wartosc Netto");
                    dt.Columns.Add("Wartosc Brutto");
                    dt.Columns.Add("Kwota VAT");
                    // The loop below reads "Stawka Vat" and still finds this "Stawka VAT" column,
                    // because DataRow's name lookup falls back to a case-insensitive match when no
                    // exact one exists.
                    dt.Columns.Add("Stawka VAT");

                    if (oFD.FileName != "")
                    {
                        // The file is decoded as UTF-8 whatever encoding its XML declaration
                        // names.
                        string xmlSrc = File.ReadAllText(oFD.FileName, System.Text.Encoding.GetEncoding("UTF-8"));

                        // Without RegexOptions.Singleline the dot does not match line breaks, so a
                        // POZYCJA element is found only when it sits on one line. The lazy .*?
                        // stops at the first closing tag, so each match is one position.
                        foreach (Match match in Regex.Matches(xmlSrc, "<POZYCJA(.*?)</POZYCJA>"))
                        {
                            // Any exception while reading one position drops it silently; message
                            // boxes appear only later, for rows that fail in the database loop.
                            try
                            {
                                // Each value starts at 0, empty or "szt.", so a field whose
                                // pattern finds nothing keeps that default. Where a pattern
                                // matches several times, the last match wins.
                                double cenaNetto = 0; double cenaBrutto = 0; double wartoscNetto = 0; double WartoscBrutto = 0;
                                double VATkwota = 0; double VATstawka = 0; string symbol = ""; string nazwa = ""; string jmiary = "szt.";
                                string opis = "";

                                // This pattern matches only the opening tag, e.g. <ILOSC
                                // JEDNOSTKA="kpl">, and stripping the attribute syntax leaves
                                // "kpl" in jmiary. The quantity itself is taken by the next loop.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<ILOSC JEDNOSTKA(.*?)>"))
                                {
                                    try
                                    {
                                        jmiary = match2.ToString().Replace("<ILOSC JEDNOSTKA=\"", "").Replace("\">","");

                                        VATkwota = Convert.ToDouble(match2.ToString().Replace("<ILOSC JEDNOSTKA=\"" + jmiary + "\">", "").Replace("</quantity>", ""));
                                    }
                                    catch { }
                                }

                                // The unit found above is built into this pattern, so <ILOSC
                                // JEDNOSTKA="kpl">2</ILOSC> yields 2. VATkwota holds this
                                // quantity, not a tax amount, and is written to the Ilość column.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<ILOSC JEDNOSTKA=\"" + jmiary +"\">(.*?)</ILOSC>"))
                                {
                                    try
                                    {
                                        VATkwota = Convert.ToDouble(match2.ToString().Replace("<ILOSC JEDNOSTKA=\"" + jmiary + "\">", "").Replace("</ILOSC>", ""));
                                    }
                                    catch { }
                                }

                                // NETTO and BRUTTO are searched only inside the CENA element, so
                                // the same tags under WARTOSC do not overwrite the unit prices.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<CENA(.*?)</CENA>"))
                                {                                    
                                    foreach (Match match3 in Regex.Matches(match2.ToString(), "<NETTO>(.*?)</NETTO>"))
                                    {
                                        try
                                        {
                                            cenaNetto = Convert.ToDouble(match3.ToString().Replace("<NETTO>", "").Replace("</NETTO>", ""));
                                        }
                                        catch { }
                                    }

                                    foreach (Match match3 in Regex.Matches(match2.ToString(), "<BRUTTO>(.*?)</BRUTTO>"))
                                    {
                                        try
                                        {
                                            cenaBrutto = Convert.ToDouble(match3.ToString().Replace("<BRUTTO>", "").Replace("</BRUTTO>", ""));
                                        }
                                        catch { }
                                    }

                                }

                                // The WARTOSC element gives the line totals, used only for the
                                // value columns and the tax amount.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<WARTOSC(.*?)</WARTOSC>"))
                                {
                                    foreach (Match match3 in Regex.Matches(match2.ToString(), "<NETTO>(.*?)</NETTO>"))
                                    {
                                        try
                                        {
                                            wartoscNetto = Convert.ToDouble(match3.ToString().Replace("<NETTO>", "").Replace("</NETTO>", ""));
                                        }
                                        catch { }
                                    }
                                    foreach (Match match3 in Regex.Matches(match2.ToString(), "<BRUTTO>(.*?)</BRUTTO>"))
                                    {
                                        try
                                        {
                                            WartoscBrutto = Convert.ToDouble(match3.ToString().Replace("<BRUTTO>", "").Replace("</BRUTTO>", ""));
                                        }
                                        catch { }
                                    }
                                }

                                // The catalogue number becomes the symbol under which the entry is
                                // looked up and created.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<NR_KATALOGOWY>(.*?)</NR_KATALOGOWY>"))
                                {
                                    try
                                    {
                                        symbol = match2.ToString().Replace("<NR_KATALOGOWY>", "").Replace("</NR_KATALOGOWY>","");
                                    }
                                    catch { }
                                }

                                // An absent NAZWA leaves the name empty, and a new catalogue entry
                                // is then created with an empty name.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<NAZWA>(.*?)</NAZWA>"))
                                {
                                    try
                                    {
                                        nazwa = match2.ToString().Replace("<NAZWA>", "").Replace("</NAZWA>", "");
                                    }
                                    catch { }
                                }

                                // INDEKS goes to the table's Opis column.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<INDEKS>(.*?)</INDEKS>"))
                                {
                                    try
                                    {
                                        opis = match2.ToString().Replace("<INDEKS>", "").Replace("</INDEKS>", "");
                                    }
                                    catch { }
                                }

                               
                             
                                // The rate is recovered from the unit prices: 12.30 / 10.00 × 100
                                // − 100 is 23, printed as "23" by F0 below. A zero net price makes
                                // the double division yield infinity or NaN instead of throwing.
                                // The row is still added, and none of the three rate texts matches
                                // it later.
                                VATstawka = (cenaBrutto / cenaNetto) * 100 - 100;
                       
                                // Numbers are formatted with the current culture, e.g. "12,30"
                                // under Polish settings, and the loop below parses them back the
                                // same way. The tax amount is the gross total minus the net total,
                                // so 24.60 − 20.00 gives "4,60".
                                dt.Rows.Add("T", symbol, nazwa, opis, VATkwota.ToString(), jmiary, cenaNetto.ToString("F2"),
                                    cenaBrutto.ToString("F2"), wartoscNetto.ToString("F2"), WartoscBrutto.ToString("F2"), (WartoscBrutto-wartoscNetto).ToString("F2"), VATstawka.ToString("F0"));
                                
                            }
                            catch { }
                        }

                        // Reached only when the file was read; an error before this point goes to
                        // the outer catch.
                        SqlConnection zenvodorConn = new SqlConnection(polacz);
                        zenvodorConn.Open();

                        int wiersz = 0;
                        string a = "";
                        string b = "";

                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                wiersz += 1;

                                // The message values are trimmed copies of the row's symbol and
                                // name.
                                a = dr["Symbol"].ToString().Replace("'", "''").Trim();
                                b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                                SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                                adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString().Trim());
                                DataTable dtCustomer = new DataTable();
                                adapCustomer.Fill(dtCustomer);

                                string vatId = "1000";
                                Decimal vatOp = Convert.ToDecimal("1,23");
                                Decimal CenaBrutto = 0;
                                Decimal CenaBruttoEwid = 0;
                                string opis = "";
                                string symbolInne = "";

                                if (dtCustomer.Rows.Count == 0)
                                {

                                    // Replace(",00", "") turns a rate such as "23,00" into "23";
                                    // the F0 text written above has no decimals, so here it
                                    // changes nothing.
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00","") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    // As in the text sources, both gross values come from the net
                                    // unit price.
                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                                    // The table built above has no Nr producenta or EAN column, so
                                    // these two look-ups throw and the empty catches leave opis
                                    // and symbolInne empty.
                                    try
                                    {
                                        opis = dr["Nr producenta"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    // The unit comes from the Jednostka miary column, so the unit
                                    // found in the ILOSC attribute reaches the catalogue.
                                    string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Symbol"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", dr["Jednostka miary"].ToString().Replace("'", "''").Trim()).Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                    SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                    // The net price is the F2 text written above, e.g. "12,30",
                                    // which cenaZPliku reads as 12.30.
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                    cmdCustomer.ExecuteNonQuery();
                                }
                                else
                                {
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                }

                                // The read-back supplies td_twId for the entry found or created
                                // above.
                                var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                                adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString());
                                DataTable dt2 = new DataTable();
                                adapCustomer2.Fill(dt2);

                                string nr_wz = "";
                               
                                opis = "";
                                try
                                {
                                    opis = dr["Nr producenta"].ToString().Replace("'", "''");
                                }
                                catch
                                {
                                }


                                string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                                string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                                string td_dokId = dok_id;
                                string td_twId = dt2.Rows[0]["tw_id"].ToString();
                                string td_rodzaj = "T";
                                string td_stanId = "";
                                string td_symbol = dr["Symbol"].ToString().Replace("'", "''").Trim();
                                string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                // The quantity keeps three decimals, so "1,5" becomes "1,500".
                                string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                                string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMagWal = vatOp.ToString("n2");
                                // The percent text is the rate without a ",00" tail, e.g. "23%".
                                string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                                string td_netto = CenaBruttoEwid.ToString("n2");
                                string td_rabatProc = "0";
                                string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_nettoAr = CenaBruttoEwid.ToString("n2");
                                string td_magazyn_docelowy = "";

                                string td_nr_wz = nr_wz;
                                string td_grupaTowarowa = "";
                                string td_opis = opis;
                                string td_szarzaId = "0";
                                string td_NrPartii = "0";
                                string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_vatId = vatId;
                                wczytuje = true;
                                dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");
                                
                            }
                            catch (Exception ex)
                            {
                                // One message per failing row, numbered by wiersz.
                                MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                            }
                        }

                        zenvodorConn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Reports failures outside the per-position and per-row handling, such as a
                    // file that cannot be read or a connection that cannot be opened.
                    MessageBox.Show("Błąd pliku Elite: " + ex.Message);
                }
            }

            // Same two-stage import as the Autostacja source, for a file read as Windows-1250. Its
            // positions are invoiceLine elements holding quantity, amount, vat, articleNo and
            // description, and the unit prices are derived from the line amount.
            if (cbWczytajDane.Text == "Elite - plik xml")
            {
                DataTable dt = new DataTable();
                
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Pliki XML|*.xml|Wszystkie pliki|*.*";
                oFD.Multiselect = false;
                oFD.ShowDialog();

             
                try
                {
                    dt.Columns.Add("Typ");            
                    dt.Columns.Add("Symbol");
                    dt.Columns.Add("Nazwa");
                    dt.Columns.Add("Opis");
                    dt.Columns.Add("Ilość");
                    dt.Columns.Add("Jednostka miary");
                    dt.Columns.Add("Cena Netto");
                    dt.Columns.Add("Cena Brutto");
                    dt.Columns.Add("Wartosc Netto");
                    dt.Columns.Add("Wartosc Brutto");
                    dt.Columns.Add("Kwota VAT");
                    dt.Columns.Add("Stawka VAT");

                    if (oFD.FileName != "")
                    {
                        string xmlSrc = File.ReadAllText(oFD.FileName, System.Text.Encoding.GetEncoding("Windows-1250"));

                        // Each invoiceLine must sit on one line of the file for this pattern to
                        // match, since the dot does not cross line breaks.
                        foreach (Match match in Regex.Matches(xmlSrc, "<invoiceLine>(.*?)</invoiceLine>"))
                        {
                            try
                            {
                                double cenaNetto = 0; double cenaBrutto = 0; double wartoscNetto = 0; double WartoscBrutto = 0;
                                double VATstawka = 0; string symbol = ""; string nazwa = ""; string jmiary = "szt.";
                                string opis = "";

                                // WartoscBrutto holds the quantity here. It becomes the Ilość
                                // column and the divisor for the unit price.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<quantity>(.*?)</quantity>"))
                                {
                                    try
                                    {
                                        WartoscBrutto = Convert.ToDouble(match2.ToString().Replace("<quantity>", "").Replace("</quantity>", ""));
                                    }
                                    catch { }
                                }

                                // amount is taken as the net line total.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<amount>(.*?)</amount>"))
                                {
                                    try
                                    {
                                        wartoscNetto = Convert.ToDouble(match2.ToString().Replace("<amount>", "").Replace("</amount>", ""));
                                    }
                                    catch { }
                                }

                                // vat is read as the rate itself, e.g. 23, and drives both gross
                                // figures below.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<vat>(.*?)</vat>"))
                                {
                                    try
                                    {
                                        VATstawka = Convert.ToDouble(match2.ToString().Replace("<vat>", "").Replace("</vat>", ""));
                                    }
                                    catch { }
                                }

                                // articleNo becomes the catalogue symbol.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<articleNo>(.*?)</articleNo>"))
                                {
                                    try
                                    {
                                        symbol = match2.ToString().Replace("<articleNo>", "").Replace("</articleNo>", "");
                                    }
                                    catch { }
                                }

                                // description becomes the name; the Opis column stays empty for
                                // this source.
                                foreach (Match match2 in Regex.Matches(match.ToString(), "<description>(.*?)</description>"))
                                {
                                    try
                                    {
                                        nazwa = match2.ToString().Replace("<description>", "").Replace("</description>", "");
                                    }
                                    catch { }
                                }
                                               
                          
                                // The unit net price is amount divided by quantity, so 100 over 4
                                // gives 25. A quantity of 0, including a missing quantity element,
                                // gives infinity or NaN. The row is still added, but its
                                // conversion in the database loop then throws and is reported.
                                cenaNetto = wartoscNetto / WartoscBrutto;
                                // The gross unit price adds the rate: 25 × (100 + 23) / 100 gives
                                // 30.75.
                                cenaBrutto = cenaNetto * ((100 + VATstawka) / 100);
                                // The gross line total is the net total raised by the rate: 100 at
                                // 23% gives 123, and the tax amount written next is 123 − 100 =
                                // 23.
                                double wartoscNetto2 = wartoscNetto * ((100 + VATstawka) / 100);
                         
                                // The quantity is written with ToString() and no format, so 4
                                // appears as "4" and 1.5 as "1,5" under Polish settings.
                                dt.Rows.Add("T", symbol, nazwa, opis, WartoscBrutto.ToString(), jmiary, cenaNetto.ToString("F2"),
                                    cenaBrutto.ToString("F2"), wartoscNetto.ToString("F2"), wartoscNetto2.ToString("F2"), (wartoscNetto2 - wartoscNetto).ToString("F2"), VATstawka.ToString("F0"));
                                
                            }
                            catch { }
                        }

                        // From here the loop matches the Autostacja one, including the ",00"
                        // stripping and the 23% defaults for other rates.
                        SqlConnection zenvodorConn = new SqlConnection(polacz);
                        zenvodorConn.Open();

                        int wiersz = 0;
                        string a = "";
                        string b = "";

                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                wiersz += 1;

                                a = dr["Symbol"].ToString().Replace("'", "''").Trim();
                                b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                                SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                                adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString().Trim());
                                DataTable dtCustomer = new DataTable();
                                adapCustomer.Fill(dtCustomer);

                                string vatId = "1000";
                                Decimal vatOp = Convert.ToDecimal("1,23");
                                Decimal CenaBrutto = 0;
                                Decimal CenaBruttoEwid = 0;
                                string opis = "";
                                string symbolInne = "";

                                if (dtCustomer.Rows.Count == 0)
                                {

                                    // The F0 rate text from vat is compared directly, so a vat of
                                    // 5 keeps the defaults of 1000 and 1.23.
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    
                                    try
                                    {
                                        // As in the Autostacja loop, this table has no Nr
                                        // producenta or EAN column, so opis and symbolInne stay
                                        // empty.
                                        opis = dr["Nr producenta"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    // The unit is the "szt." set for every invoiceLine, since this
                                    // source reads no unit from the file.
                                    string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Symbol"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", dr["Jednostka miary"].ToString().Replace("'", "''").Trim()).Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                    SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                    cmdCustomer.ExecuteNonQuery();
                                }
                                else
                                {
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                }

                                var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                                adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString());
                                DataTable dt2 = new DataTable();
                                adapCustomer2.Fill(dt2);

                                string nr_wz = "";
                              
                                opis = "";
                                try
                                {
                                    opis = dr["Nr producenta"].ToString().Replace("'", "''");
                                }
                                catch
                                {
                                }

                                string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                                string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                                string td_dokId = dok_id;
                                string td_twId = dt2.Rows[0]["tw_id"].ToString();
                                string td_rodzaj = "T";
                                string td_stanId = "";
                                string td_symbol = dr["Symbol"].ToString().Replace("'", "''").Trim();
                                string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                // Three decimals, as in the other table-based sources.
                                string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                                string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMagWal = vatOp.ToString("n2");
                                string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                                string td_netto = CenaBruttoEwid.ToString("n2");
                                string td_rabatProc = "0";
                                string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_nettoAr = CenaBruttoEwid.ToString("n2");
                                string td_magazyn_docelowy = "";

                                string td_nr_wz = nr_wz;
                                string td_grupaTowarowa = "";
                                string td_opis = opis;
                                string td_szarzaId = "0";
                                string td_NrPartii = "0";
                                string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_vatId = vatId;
                                wczytuje = true;
                                dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");
                                
                            }
                            catch (Exception ex)
                            {
                                // Each failing row shows its own message with its number, symbol
                                // and name.
                                MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                            }
                        }

                        zenvodorConn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Reports errors outside the per-line and per-row handling, such as an
                    // unreadable file or a failed connection.
                    MessageBox.Show("Błąd pliku Elite: " + ex.Message);
                }
            }

            // Both InterTeam CSV variants are parsed line by line from fixed field positions into
            // the same twelve-column table, and the first document number found is appended to
            // textNrOryginalu.
            if (cbWczytajDane.Text == "InterTeam WZ - plik csv" || cbWczytajDane.Text == "InterTeam FV - plik csv")
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Pliki InterTeam|*.csv|Wszystkie pliki|*.*";
                oFD.Multiselect = false;
                // The dialog result is ignored; an empty FileName after cancelling skips the whole
                // block.
                oFD.ShowDialog();

                if (oFD.FileName != "")
                {
                    DataTable dt = new DataTable();

                    try
                    {
                        // File.ReadAllLines without an encoding decodes UTF-8 and honours a byte
                        // order mark.
                        string[] lines = File.ReadAllLines(oFD.FileName);

                        dt.Columns.Add("Typ");
                        dt.Columns.Add("Symbol");
                        dt.Columns.Add("Nazwa");
                        dt.Columns.Add("Opis");
                        dt.Columns.Add("Ilość");
                        dt.Columns.Add("Jednostka miary");
                        dt.Columns.Add("Cena Netto");
                        dt.Columns.Add("Cena Brutto");
                        dt.Columns.Add("Wartosc Netto");
                        dt.Columns.Add("Wartosc Brutto");
                        dt.Columns.Add("Kwota Vat");
                        // The tax columns are spelt "Kwota Vat" and "Stawka Vat" here, exactly as
                        // the loop reads them.
                        dt.Columns.Add("Stawka Vat");

                        // numerOryginalu keeps the document number of the first accepted line
                        // only.
                        string numerOryginalu = "";

                        foreach (string item in lines)
                        {
                            try
                            {                               
                                // The line is split on every semicolon, so a semicolon inside a
                                // name changes the field count and the length tests below then
                                // skip the line.
                                var split = item.Split(';');                              
                                // A 13-field line is a position unless its first field is
                                // "Dokument", which marks the header. Field 1 is the document
                                // number, fields 3 and 4 the producer and its number, and 5 the
                                // symbol. Field 6 is the name, 7 the unit, 8 and 9 the net and
                                // gross unit prices, 10 the quantity, and 11 and 12 the net and
                                // gross totals. Lines of any other length are ignored.
                                if (split.Length == 13 && split[0] != "Dokument")
                                {                                    

                                    // Parsed with the current culture; a value that culture cannot
                                    // read throws, and the empty catch below drops the line
                                    // without a message.
                                    Double kwotaNetto = Convert.ToDouble(split[8].ToString());
                                    Double kwotaBrutto = Convert.ToDouble(split[9].ToString());

                                    // The rate comes from the unit prices: 24.60 / 20.00 × 100 −
                                    // 100 gives 23, printed "23" by F0.
                                    double VATstawka = kwotaBrutto / kwotaNetto * 100 - 100;

                                    Double wartoscNetto = Convert.ToDouble(split[11].ToString());
                                    Double wartoscBrutto = Convert.ToDouble(split[12].ToString());

                                    // The description joins fields 3 and 4 behind the labels
                                    // "Producent:" and "Nr producenta:". Prices and totals are
                                    // copied as the file spells them; only the tax amount and the
                                    // rate are computed.
                                    dt.Rows.Add("T", split[5], split[6], "Producent: " + split[3] + ", Nr producenta: " + split[4],
                                        split[10], split[7], split[8], split[9], split[11], split[12], (wartoscBrutto-wartoscNetto).ToString("F2"), VATstawka.ToString("F0"));

                                    // Only the first accepted line sets the number; later lines,
                                    // even from a second document in the same file, do not change
                                    // it.
                                    if (numerOryginalu == "")
                                    {
                                        numerOryginalu = split[1];
                                    }
                                }
                                else if (split.Length == 15 && split[0] != "Dokument")
                                {
                                    Double kwotaNetto = Convert.ToDouble(split[9].ToString());
                                    Double kwotaBrutto = Convert.ToDouble(split[10].ToString());

                                    double VATstawka = kwotaBrutto / kwotaNetto * 100 - 100;

                                    Double wartoscNetto = Convert.ToDouble(split[12].ToString());
                                    Double wartoscBrutto = Convert.ToDouble(split[13].ToString());

                                    dt.Rows.Add("T", split[6], split[7], "Producent: " + split[4] + ", Nr producenta: " + split[5],
                                        split[11], split[8], split[9], split[10], split[12], split[13], (wartoscBrutto-wartoscNetto).ToString("F2"), VATstawka.ToString("F0"));
                                    
                                    if (numerOryginalu == "")
                                    {
                                        numerOryginalu = split[1];
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Appended with a trailing space, so importing several files lists their
                        // numbers one after another. When no line was accepted, only the space is
                        // added.
                        textNrOryginalu.Text += numerOryginalu + " ";
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read is reported here; the table then has no rows
                        // and the loop below adds nothing.
                        MessageBox.Show("Błąd pliku InterTeam WZ - plik csv: " + ex.Message);
                    }



                    // The connection is opened even when no line was accepted; the loop then
                    // simply does not run.
                    SqlConnection zenvodorConn = new SqlConnection(polacz);
                    zenvodorConn.Open();

                    int wiersz = 0;
                    string a = "";
                    string b = "";

                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            wiersz += 1;

                            // Symbol and name for the message, trimmed.
                            a = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                            SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                            adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString().Trim());
                            DataTable dtCustomer = new DataTable();
                            adapCustomer.Fill(dtCustomer);

                            string vatId = "1000";
                            Decimal vatOp = Convert.ToDecimal("1,23");
                            Decimal CenaBrutto = 0;
                            Decimal CenaBruttoEwid = 0;
                            string opis = "";
                            string symbolInne = "";

                            if (dtCustomer.Rows.Count == 0)
                            {

                                // "Stawka Vat" holds the F0 rate computed above, e.g. "23"; the
                                // ",00" stripping matters only for text already carrying decimals.
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                // Cena Netto is the file's own text, so its notation, e.g. "20.00"
                                // or "20,00", is normalised here to a comma before parsing.
                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                                try
                                {
                                    // The Opis column holds the combined producer text, which
                                    // becomes the catalogue description. There is no EAN column,
                                    // so symbolInne stays empty.
                                    opis = dr["Opis"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                try
                                {
                                    symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                // The unit comes from field 7 via the Jednostka miary column.
                                string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Symbol"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", dr["Jednostka miary"].ToString().Replace("'", "''").Trim()).Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                cmdCustomer.ExecuteNonQuery();
                            }
                            else
                            {
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            }

                            var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                            SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                            adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString());
                            DataTable dt2 = new DataTable();
                            adapCustomer2.Fill(dt2);

                            string nr_wz = "";

                            opis = "";
                            try
                            {
                                // The same combined producer text goes on the document line,
                                // untrimmed.
                                opis = dr["Opis"].ToString().Replace("'", "''");
                            }
                            catch
                            {
                            }

                            string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                            string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                            string td_dokId = dok_id;
                            string td_twId = dt2.Rows[0]["tw_id"].ToString();
                            string td_rodzaj = "T";
                            string td_stanId = "";
                            string td_symbol = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            // The quantity from field 10 or 11 keeps three decimals.
                            string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                            string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_cenaMagWal = vatOp.ToString("n2");
                            string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                            string td_netto = CenaBruttoEwid.ToString("n2");
                            string td_rabatProc = "0";
                            string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_nettoAr = CenaBruttoEwid.ToString("n2");
                            string td_magazyn_docelowy = "";

                            string td_nr_wz = nr_wz;
                            string td_grupaTowarowa = "";
                            string td_opis = opis;
                            string td_szarzaId = "0";
                            string td_NrPartii = "0";
                            string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_vatId = vatId;
                            wczytuje = true;
                            dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");

                        }
                        catch (Exception ex)
                        {
                            // One message per failing row; the loop goes on with the next row.
                            MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                        }
                    }

                    zenvodorConn.Close();
                }
                
            }

            // Celkar CSV uses its own header names, which are renamed on reading so the shared
            // loop can address them as in the other CSV sources.
            if (cbWczytajDane.Text == "Celkar - plik csv")
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Pliki Celkar|*.csv|Wszystkie pliki|*.*";
                oFD.Multiselect = false;
                oFD.ShowDialog();

                if (oFD.FileName != "")
                {
                    DataTable dt = new DataTable();

                    try
                    {
                        // Decoded as Windows-1250.
                        using (StreamReader sr = new StreamReader(oFD.FileName, System.Text.Encoding.GetEncoding("Windows-1250")))
                        {
                            // The header line gives the column names. It must end with a
                            // semicolon, because the copy loop below stops one field short of the
                            // header's split.
                            string[] headers = sr.ReadLine().Split(';');
                            foreach (string header in headers)
                            {
                                if (header != "")
                                {
                                    // Renames the headers the loop reads under other names:
                                    // "Ilosc" to "Ilość", "Jm" to "Jednostka miary", "StawkaVat"
                                    // to "Stawka VAT" and "CenaNetto" to "Cena Netto". Replace
                                    // acts on substrings, so any header containing one of these
                                    // texts is changed too. Symbol, Nazwa, Nr producenta and EAN
                                    // are read by their own names.
                                    dt.Columns.Add(header.Replace("Ilosc", "Ilość").Replace("Jm","Jednostka miary").Replace("StawkaVat","Stawka VAT").Replace("CenaNetto","Cena Netto"));
                                }
                            }
                            while (!sr.EndOfStream)
                            {
                                string[] rows = sr.ReadLine().Split(';');
                                DataRow dr = dt.NewRow();
                                // The same positional copy as in the Auto Partner source copies
                                // fields 0 to headers.Length − 2, and a shorter line throws.
                                for (int i = 0; i < headers.Length-1; i++)
                                {
                                    dr[i] = rows[i];
                                }
                                dt.Rows.Add(dr);
                            }
                       
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a reading error, the rows read before it are still imported by the
                        // loop below.
                        MessageBox.Show("Błąd pliku Celkar: " + ex.Message);
                    }


                    // The connection opens even if reading failed before any row.
                    SqlConnection zenvodorConn = new SqlConnection(polacz);
                    zenvodorConn.Open();

                    int wiersz = 0;
                    string a = "";
                    string b = "";

                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            wiersz += 1;

                            // The message values are taken before anything else can fail in the
                            // row.
                            a = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                            SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                            adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString().Trim());
                            DataTable dtCustomer = new DataTable();
                            adapCustomer.Fill(dtCustomer);

                            string vatId = "1000";
                            Decimal vatOp = Convert.ToDecimal("1,23");
                            Decimal CenaBrutto = 0;
                            Decimal CenaBruttoEwid = 0;
                            string opis = "";
                            string symbolInne = "";

                            if (dtCustomer.Rows.Count == 0)
                            {

                                // "Stawka Vat" resolves to the renamed "Stawka VAT" column through
                                // the case-insensitive fallback, and ",00" is stripped, so "8,00"
                                // maps to 1001.
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                                try
                                {
                                    // Nr producenta becomes the catalogue description and EAN the
                                    // barcode; a header missing from the file makes the look-up
                                    // throw and leaves the value empty.
                                    opis = dr["Nr producenta"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                try
                                {
                                    symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                // The unit comes from the renamed Jm column.
                                string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Symbol"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", dr["Jednostka miary"].ToString().Replace("'", "''").Trim()).Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                cmdCustomer.ExecuteNonQuery();
                            }
                            else
                            {
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            }

                            var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                            SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                            adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString());
                            DataTable dt2 = new DataTable();
                            adapCustomer2.Fill(dt2);

                            string nr_wz = "";

                            opis = "";
                            try
                            {
                                opis = dr["Nr producenta"].ToString().Replace("'", "''");
                            }
                            catch
                            {
                            }

                            string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                            string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                            string td_dokId = dok_id;
                            string td_twId = dt2.Rows[0]["tw_id"].ToString();
                            string td_rodzaj = "T";
                            string td_stanId = "";
                            string td_symbol = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            // Three decimals, e.g. "2" becomes "2,000".
                            string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                            string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_cenaMagWal = vatOp.ToString("n2");
                            string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                            string td_netto = CenaBruttoEwid.ToString("n2");
                            string td_rabatProc = "0";
                            string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_nettoAr = CenaBruttoEwid.ToString("n2");
                            string td_magazyn_docelowy = "";

                            string td_nr_wz = nr_wz;
                            string td_grupaTowarowa = "";
                            string td_opis = opis;
                            string td_szarzaId = "0";
                            string td_NrPartii = "0";
                            string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_vatId = vatId;
                            wczytuje = true;
                            dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");

                        }
                        catch (Exception ex)
                        {
                            // The message names the failing row by number, symbol and name.
                            MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                        }
                    }

                    zenvodorConn.Close();
                }

            }

            // Reads files with the .zenvodor extension in the same header-driven way as Celkar.
            // Their header names already match the loop, and a Rodzaj column sets the item kind.
            if (cbWczytajDane.Text == "ValraNex v1.01 - plik zenvodor")
            {
                OpenFileDialog oFD = new OpenFileDialog();
                // The filter offers .zenvodor files first and all files as an alternative.
                oFD.Filter = "Pliki ValraNex|*.zenvodor|Wszystkie pliki|*.*";
                oFD.Multiselect = false;
                oFD.ShowDialog();

                if (oFD.FileName != "")
                {
                    DataTable dt = new DataTable();

                    try
                    {
                        // StreamReader's default UTF-8 decoding, honouring a byte order mark.
                        using (StreamReader sr = new StreamReader(oFD.FileName))
                        {

                            string[] headers = sr.ReadLine().Split(';');
                            foreach (string header in headers)
                            {
                                if (header != "")
                                {
                                    dt.Columns.Add(header);
                                }
                            }
                            while (!sr.EndOfStream)
                            {
                                string[] rows = sr.ReadLine().Split(';');
                                DataRow dr = dt.NewRow();
                                // Positional copy up to headers.Length − 2, expecting a trailing
                                // semicolon in the header.
                                for (int i = 0; i < headers.Length - 1; i++)
                                {
                                    dr[i] = rows[i];
                                }
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a reading error, the rows read so far are still imported.
                        MessageBox.Show("Błąd pliku ValraNex: " + ex.Message);
                    }

                    SqlConnection zenvodorConn = new SqlConnection(polacz);
                    zenvodorConn.Open();

                    int wiersz = 0;
                    string a = "";
                    string b = "";

                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            wiersz += 1;

                            // Symbol and name for the message, trimmed.
                            a = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                            SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                            adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString().Trim());
                            DataTable dtCustomer = new DataTable();
                            adapCustomer.Fill(dtCustomer);

                            string vatId = "1000";
                            Decimal vatOp = Convert.ToDecimal("1,23");
                            Decimal CenaBrutto = 0;
                            Decimal CenaBruttoEwid = 0;
                            string opis = "";
                            string symbolInne = "";

                            if (dtCustomer.Rows.Count == 0)
                            {

                                // The same mapping of rate texts, with a ",00" tail stripped
                                // first.
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                                try
                                {
                                    opis = dr["Nr producenta"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                try
                                {
                                    symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                }
                                catch
                                {
                                }

                                // Here tw_rodzaj becomes a parameter instead of the literal 1 used
                                // by the other text sources.
                                string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "@tw_rodzaj").Replace("<tw_symbol>", dr["Symbol"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", dr["Jednostka miary"].ToString().Replace("'", "''").Trim()).Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                // Rodzaj letters become numbers: T or t gives 1 and U or u gives
                                // 2, then Convert.ToInt32 parses the text, tolerating surrounding
                                // spaces. Any other text, such as "X" or an empty field, throws
                                // FormatException, and the row is reported without being imported.
                                cmdCustomer.Parameters.AddWithValue("@tw_rodzaj", Convert.ToInt32(dr["Rodzaj"].ToString().Replace("T","1").Replace("U","2").Replace("t","1").Replace("u","2")));
                                cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                cmdCustomer.ExecuteNonQuery();
                            }
                            else
                            {
                                if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                {
                                    vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                {
                                    vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                }
                                else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                {
                                    vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                }

                                CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            }

                            var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                            SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                            adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Symbol"].ToString());
                            DataTable dt2 = new DataTable();
                            adapCustomer2.Fill(dt2);

                            string nr_wz = "";

                            opis = "";
                            try
                            {
                                opis = dr["Nr producenta"].ToString().Replace("'", "''");
                            }
                            catch
                            {
                            }

                            string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                            string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                            string td_dokId = dok_id;
                            string td_twId = dt2.Rows[0]["tw_id"].ToString();
                            // The document line gets the letter itself, trimmed, e.g. "U", where
                            // most sources pass a fixed "T".
                            string td_rodzaj = dr["Rodzaj"].ToString().Replace("'", "''").Trim();
                            string td_stanId = "";
                            string td_symbol = dr["Symbol"].ToString().Replace("'", "''").Trim();
                            string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                            // Three decimals for the quantity.
                            string td_ilosc = Convert.ToDecimal(dr["Ilość"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                            string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_cenaMagWal = vatOp.ToString("n2");
                            string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                            string td_netto = CenaBruttoEwid.ToString("n2");
                            string td_rabatProc = "0";
                            string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_nettoAr = CenaBruttoEwid.ToString("n2");
                            string td_magazyn_docelowy = "";

                            string td_nr_wz = nr_wz;
                            string td_grupaTowarowa = "";
                            string td_opis = opis;
                            string td_szarzaId = "0";
                            string td_NrPartii = "0";
                            string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                            string td_vatId = vatId;
                            wczytuje = true;
                            dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");

                        }
                        catch (Exception ex)
                        {
                            // One message per failing row.
                            MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                        }
                    }

                    zenvodorConn.Close();
                }

            }

            // Text layout read like Auto Partner v1.0, but with a Stawka Vat column for the rate,
            // Nr producenta and EAN for description and barcode, and the quantity taken by
            // position.
            if (cbWczytajDane.Text == "Auto Partner FV v 1.1 - plik txt" || cbWczytajDane.Text == "InterTeam FV - plik txt")
            {
                OpenFileDialog o = new OpenFileDialog();
                o.Filter = "Pliki (*.txt)|*.txt";

                if (o.ShowDialog(this) == DialogResult.OK)
                {
                    var sciezka = o.FileName;
                    if (File.Exists(sciezka))
                    {
                        DataTable dt = new DataTable();

                        // Default UTF-8 decoding with byte-order-mark detection.
                        using (StreamReader sr = new StreamReader(sciezka))
                        {
                            string[] headers = sr.ReadLine().Split(';');
                            foreach (string header in headers)
                            {
                                if (header != "")
                                {
                                    dt.Columns.Add(header);
                                }
                            }
                            while (!sr.EndOfStream)
                            {
                                string[] rows = sr.ReadLine().Split(';');
                                DataRow dr = dt.NewRow();
                                // Positional copy up to headers.Length − 2; a short line throws,
                                // and reading is outside any try here.
                                for (int i = 0; i < headers.Length - 1; i++)
                                {
                                    dr[i] = rows[i];
                                }
                                dt.Rows.Add(dr);
                            }
                        }

                        SqlConnection zenvodorConn = new SqlConnection(polacz);
                        zenvodorConn.Open();

                        int wiersz = 0;
                        string a = "";
                        string b = "";

                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                wiersz += 1;

                                // Product code and name for the message, trimmed.
                                a = dr["Kod Towaru"].ToString().Replace("'", "''").Trim();
                                b = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                                SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                                adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Kod Towaru"].ToString().Trim());
                                DataTable dtCustomer = new DataTable();
                                adapCustomer.Fill(dtCustomer);

                                string vatId = "1000";
                                Decimal vatOp = Convert.ToDecimal("1,23");
                                Decimal CenaBrutto = 0;
                                Decimal CenaBruttoEwid = 0;
                                string opis = "";
                                string symbolInne = "";

                                if (dtCustomer.Rows.Count == 0)
                                {

                                    // The Stawka Vat column is compared after stripping ",00", so
                                    // "23,00" and "23" both give 1000.
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                   
                                    try
                                    {
                                        // Nr producenta and EAN are optional; a missing column
                                        // leaves them empty.
                                        opis = dr["Nr producenta"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        symbolInne = dr["EAN"].ToString().Replace("'", "''").Trim();
                                    }
                                    catch
                                    {
                                    }

                                    // The unit is fixed to "szt." and the barcode comes from EAN.
                                    string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr["Kod Towaru"].ToString().Replace("'", "''").Trim()).Replace("<tw_nazwa>", dr["Nazwa"].ToString().Replace("'", "''").Trim()).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", symbolInne);

                                    SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                                    cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr["Cena Netto"].ToString()));
                                    cmdCustomer.ExecuteNonQuery();
                                }
                                else
                                {
                                    if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "23")
                                    {
                                        vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "8")
                                    {
                                        vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                                    }
                                    else if (dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") == "0")
                                    {
                                        vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                                    }

                                    CenaBrutto = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                    CenaBruttoEwid = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                                }

                                var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                                SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                                adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr["Kod Towaru"].ToString());
                                DataTable dt2 = new DataTable();
                                adapCustomer2.Fill(dt2);

                                string nr_wz = "";

                                opis = "";
                                try
                                {
                                    opis = dr["Nr producenta"].ToString().Replace("'", "''");
                                }
                                catch
                                {
                                }


                                string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                                string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                                string td_dokId = dok_id;
                                string td_twId = dt2.Rows[0]["tw_id"].ToString();
                                string td_rodzaj = "T";
                                string td_stanId = "";
                                string td_symbol = dr["Kod Towaru"].ToString().Replace("'", "''").Trim();
                                string td_nazwa = dr["Nazwa"].ToString().Replace("'", "''").Trim();

                                // The quantity is the third column, dr[2], whatever its header is
                                // called, and keeps two decimals.
                                string td_ilosc = Convert.ToDecimal(dr[2].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMag = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_cenaMagWal = vatOp.ToString("n2");
                                // The rate text loses a ",00" tail before the percent sign is
                                // added.
                                string td_vat = dr["Stawka Vat"].ToString().Replace("'", "''").Replace(",00", "") + "%";
                                string td_netto = CenaBruttoEwid.ToString("n2");
                                string td_rabatProc = "0";
                                string td_cenaMagAr = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_nettoAr = CenaBruttoEwid.ToString("n2");
                                string td_magazyn_docelowy = "";

                                string td_nr_wz = nr_wz;
                                string td_grupaTowarowa = "";
                                string td_opis = opis;
                                string td_szarzaId = "0";
                                string td_NrPartii = "0";
                                string td_CenaMagDokZakupu = Convert.ToDecimal(dr["Cena Netto"].ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                                string td_vatId = vatId;
                                wczytuje = true;
                                dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");



                            }
                            catch (Exception ex)
                            {
                                // One message per failing row.
                                MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                            }
                        }

                        zenvodorConn.Close();
                    }
                }
            }

            // The Interparts/Autoland file is read by the importInterParts class, and its
            // positions are bound to dgvImport. The loop then reads them back from the grid cells
            // by the column names Symbol, Nazwa, Typ, StawkaVAT, CenaNetto and Ilosc.
            if (cbWczytajDane.Text == "Interparts / Autoland - plik csv")
            {
                importInterParts importInterParts = new importInterParts();
                importInterParts.otworz();
                dgvImport.DataSource = importInterParts.pozycje();
                // Column widths are fitted to the content of every cell.
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                
                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();

                int wiersz = 0;
                string a = "";
                string b = "";

                // Positions are taken from the grid rows, so every row the grid holds is
                // processed.
                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        // A cell whose Value is null throws here, and the row is reported.
                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");



                        // Positions with the symbol "Usługa jednorazowa" are skipped before any
                        // database work, so no catalogue entry and no document line is made for
                        // them; wiersz has already counted them.
                        if( dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa" )
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        // The symbol is passed untrimmed, exactly as the import class delivered
                        // it.
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            // StawkaVAT must be exactly "23", "8" or "0". There is no ",00"
                            // stripping here, so "8,00" keeps the 23% defaults.
                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            // Both gross values come from CenaNetto, e.g. 10.00 at 8% gives 10.80.
                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            
                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // Typ letters become the item kind spliced into the SQL text: T, K and
                            // O give 1, and U gives 2. Replace works on every character, so any
                            // other letter stays in the statement as it is.
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            // One parameter fills both net-price columns.
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();

                        }
                        else
                        {
                            

                            // The rate mapping is repeated for an existing entry because the
                            // document line needs vatId and vatOp.
                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            
                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // On the document line K and O become T, while T and U pass unchanged, so
                        // "K" gives "T".
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // The quantity keeps three decimals.
                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        // The percent text uses StawkaVAT as delivered, e.g. "23%".
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");


                        

                    }
                    catch (Exception ex)
                    {
                        // One message per failing row.
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // The same grid-based loop as the Interparts source, fed by importAdPolska.
            if (cbWczytajDane.Text == "AD Polska - plik csv")
            {
                importAdPolska importAdPolska = new importAdPolska();
                importAdPolska.otworz();
                // The rows must expose Symbol, Nazwa, Typ, StawkaVAT, CenaNetto and Ilosc, the
                // names the loop reads.
                dgvImport.DataSource = importAdPolska.pozycje();
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                
                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();

                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // One-off service lines are skipped, as for Interparts.
                        if (dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            // The rate text must be exactly "23", "8" or "0" to change the
                            // defaults.
                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            
                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // The item kind is mapped from Typ as for Interparts, and the unit is
                            // fixed to "szt.".
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();

                        }
                        else
                        {
                            

                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            
                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // K and O become T on the document line.
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");


                        

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // The same grid loop, fed by importEpp for Subiekt GT .epp files.
            if (cbWczytajDane.Text == "SubiektGT - plik epp")
            {
                importEpp importEpp = new importEpp();
                importEpp.otworz();
                // The rows returned by pozycje are bound to the grid and must carry the six column
                // names the loop reads.
                dgvImport.DataSource = importEpp.pozycje(true, true, true, true, false);
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);


                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();


                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // Rows skipped here have already been counted in wiersz, so later messages
                        // keep their position in the grid.
                        if (dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            // The rate mapping is the same as in the other grid sources.
                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // The item kind comes from Typ; a Typ other than T, K, O or U is
                            // spliced into the SQL text unchanged.
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();
                        }
                        else
                        {


                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // K and O become T on the document line.
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // The quantity keeps three decimals.
                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId,"0");




                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // The same grid loop, fed by importGordon for Gordon invoice .epp files.
            if (cbWczytajDane.Text == "Gordon FV - plik epp")
            {

                importGordon importGordon = new importGordon();
                importGordon.otworz();
                // The returned rows are bound to dgvImport and read back from its cells.
                dgvImport.DataSource = importGordon.pozycje(true, true, true, true, false);
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();


                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // One-off service lines are skipped before any database work.
                        if (dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // The new entry's kind comes from Typ, and its unit is fixed to
                            // "szt.".
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();
                        }
                        else
                        {


                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // The line kind is Typ with K and O turned into T.
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");




                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();

            }

            // The same grid loop, fed by importGordonWZ for Gordon WZ CSV files.
            if (cbWczytajDane.Text == "Gordon WZ - plik csv")
            {
                importGordonWZ importGordonWZ = new importGordonWZ();
                importGordonWZ.otworz();
                // The returned rows are bound to dgvImport and must carry the column names read
                // below.
                dgvImport.DataSource = importGordonWZ.pozycje();
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            
                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();


                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // One-off service lines are skipped.
                        if (dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // The item kind comes from Typ and the unit is fixed to "szt.".
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();
                        }
                        else
                        {


                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // The line kind is Typ with K and O turned into T.
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");




                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // The InterTeam XML file is read by importInterTeamXml_v2 on this form, and its result
            // is bound to dgvImport before the same grid loop runs.
            if (cbWczytajDane.Text == "InterTeam FV - plik xml")
            {
                dgvImport.DataSource = importInterTeamXml_v2();
                dgvImport.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();

                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        a = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        // One-off service lines are skipped.
                        if (dr.Cells["Symbol"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            // The rate text must be exactly "23", "8" or "0" to change the
                            // defaults.
                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                            try
                            {
                                opis = "";
                            }
                            catch
                            {
                            }

                            // The item kind comes from Typ, and the net price is passed as a
                            // parameter.
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", dr.Cells["Typ"].Value.ToString().Replace("T", "1").Replace("K", "1").Replace("O", "1").Replace("U", "2")).Replace("<tw_symbol>", dr.Cells["Symbol"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["Nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["CenaNetto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();
                        }
                        else
                        {


                            if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["Symbol"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            opis = "";
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // The line kind is Typ with K and O turned into T.
                        string td_rodzaj = dr.Cells["Typ"].Value.ToString().Replace("K", "T").Replace("O", "T");
                        string td_stanId = "";
                        string td_symbol = dr.Cells["Symbol"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["Nazwa"].Value.ToString().Replace("'", "''");

                        string td_ilosc = Convert.ToDecimal(dr.Cells["Ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["StawkaVAT"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["CenaNetto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");




                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // The Hart text file is read by importHart, which also supplies the document number.
            // Its positions use the column names indeks, nazwa, vat, netto, symbol and ilosc.
            if (cbWczytajDane.Text == "Hart - plik txt")
            {
                importHart importHart = new importHart();
                importHart.otworz();

                // The document number is appended with a trailing space, as in the InterTeam CSV
                // source, before the positions are processed.
                textNrOryginalu.Text += importHart.nr_dokumentu() + " ";

                // The rows are bound without resizing the columns.
                dgvImport.DataSource = importHart.pozycje();

                SqlConnection zenvodorConn = new SqlConnection(polacz);
                zenvodorConn.Open();


                int wiersz = 0;
                string a = "";
                string b = "";

                foreach (DataGridViewRow dr in dgvImport.Rows)
                {
                    try
                    {
                        wiersz += 1;

                        // indeks is the catalogue symbol and nazwa the name, both used in the
                        // message.
                        a = dr.Cells["indeks"].Value.ToString().Replace("'", "''");
                        b = dr.Cells["nazwa"].Value.ToString().Replace("'", "''");

                        // One-off service lines are skipped before any database work.
                        if (dr.Cells["indeks"].Value.ToString().Replace("'", "''") == "Usługa jednorazowa")
                        {
                            continue;
                        }

                        var sqlCustomer = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";
                        SqlDataAdapter adapCustomer = new SqlDataAdapter(sqlCustomer, zenvodorConn);
                        adapCustomer.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["indeks"].Value.ToString());
                        DataTable dtCustomer = new DataTable();
                        adapCustomer.Fill(dtCustomer);

                        string vatId = "1000";
                        Decimal vatOp = Convert.ToDecimal("1,23");
                        Decimal CenaBrutto = 0;
                        Decimal CenaBruttoEwid = 0;
                        string opis = "";

                        if (dtCustomer.Rows.Count == 0)
                        {

                            // The vat column must hold the rate text "23", "8" or "0".
                            if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            // netto is the net unit price, and both gross values derive from it.
                            CenaBrutto = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;

                            try
                            {
                                // The symbol column becomes the catalogue description, while
                                // indeks is the catalogue symbol.
                                opis = dr.Cells["symbol"].Value.ToString().Replace("'", "''");
                            }
                            catch
                            {
                            }

                            // The kind is fixed to 1 and the unit to "szt.", and no barcode is
                            // set.
                            string sqlAddCustomer = rImportDodajTw.Text.Replace("<tw_id>", "(select isnull(MAX(isnull(tw_id,0)),0)+1 from [zenvodor_wyp__towary])").Replace("<tw_rodzaj>", "1").Replace("<tw_symbol>", dr.Cells["indeks"].Value.ToString().Replace("'", "''")).Replace("<tw_nazwa>", dr.Cells["nazwa"].Value.ToString().Replace("'", "''")).Replace("<tw_opis>", opis).Replace("<tw_grupa>", "Podstawowa").Replace("<tw_vatid>", vatId).Replace("<tw_jm>", "szt.").Replace("<tw_pkwiu>", "").Replace("<tw_cenaNetto>", "@tw_cenaNetto").Replace("<tw_cenaBrutto>", CenaBrutto.ToString("f2", CultureInfo.InvariantCulture)).Replace("<tw_cenaNettoEwidencyjna>", "@tw_cenaNetto").Replace("<tw_aktywny>", "1").Replace("<tw_del>", "0").Replace("<tw_pktKlient>", "0").Replace("<tw_pktMechanik>", "0").Replace("<tw_pktHandlowiec>", "0").Replace("<tw_kodKreskowy1>", "");

                            SqlCommand cmdCustomer = new SqlCommand(sqlAddCustomer, zenvodorConn);
                            cmdCustomer.Parameters.AddWithValue("@tw_cenaNetto", cenaZPliku(dr.Cells["netto"].Value.ToString()));
                            cmdCustomer.ExecuteNonQuery();

                        }
                        else
                        {
                            if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "23")
                            {
                                vatId = "1000"; vatOp = Convert.ToDecimal("1,23");
                            }
                            else if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "8")
                            {
                                vatId = "1001"; vatOp = Convert.ToDecimal("1,08");
                            }
                            else if (dr.Cells["vat"].Value.ToString().Replace("'", "''") == "0")
                            {
                                vatId = "1002"; vatOp = Convert.ToDecimal("1,00");
                            }

                            CenaBrutto = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                            CenaBruttoEwid = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")) * vatOp;
                        }

                        var sqlCustomer2 = "select * from zenvodor_wyp__towary where tw_symbol=@tw_symbol";

                        SqlDataAdapter adapCustomer2 = new SqlDataAdapter(sqlCustomer2, zenvodorConn);
                        adapCustomer2.SelectCommand.Parameters.AddWithValue("@tw_symbol", dr.Cells["indeks"].Value.ToString());
                        DataTable dt2 = new DataTable();
                        adapCustomer2.Fill(dt2);

                        string nr_wz = "";

                        opis = "";
                        try
                        {
                            // The symbol column is also the description on the document line.
                            opis = dr.Cells["symbol"].Value.ToString().Replace("'", "''");
                        }
                        catch
                        {
                        }


                        string td_lp = (dgvTowary.Rows.Count + 1).ToString();
                        string td_id = DateTime.Now.ToString("yyMMddHHmmssff") + dgvTowary.Rows.Count.ToString();
                        string td_dokId = dok_id;
                        string td_twId = dt2.Rows[0]["tw_id"].ToString();
                        // Each Hart position is added with the fixed kind "T".
                        string td_rodzaj = "T";
                        string td_stanId = "";
                        string td_symbol = dr.Cells["indeks"].Value.ToString().Replace("'", "''");
                        string td_nazwa = dr.Cells["nazwa"].Value.ToString().Replace("'", "''");

                        // The quantity keeps three decimals.
                        string td_ilosc = Convert.ToDecimal(dr.Cells["ilosc"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n3");
                        string td_cenaMag = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_cenaMagWal = vatOp.ToString("n2");
                        string td_vat = dr.Cells["vat"].Value.ToString().Replace("'", "''") + "%";
                        string td_netto = CenaBruttoEwid.ToString("n2");
                        string td_rabatProc = "0";
                        string td_cenaMagAr = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_nettoAr = CenaBruttoEwid.ToString("n2");
                        string td_magazyn_docelowy = "";

                        string td_nr_wz = nr_wz;
                        string td_grupaTowarowa = "";
                        string td_opis = opis;
                        string td_szarzaId = "0";
                        string td_NrPartii = "0";
                        string td_CenaMagDokZakupu = Convert.ToDecimal(dr.Cells["netto"].Value.ToString().Replace(".", ",").Replace(" ", "")).ToString("n2");
                        string td_vatId = vatId;
                        wczytuje = true;
                        dodajTowarRowsAdd(td_lp, td_id, td_dokId, td_twId, td_rodzaj, td_stanId, td_symbol, td_nazwa, td_ilosc, td_cenaMag, td_cenaMagWal, td_vat, td_netto, td_rabatProc, td_cenaMagAr, td_nettoAr, td_magazyn_docelowy, td_nr_wz, td_grupaTowarowa, td_opis, td_szarzaId, td_NrPartii, td_CenaMagDokZakupu, td_vatId, "0");


                    }
                    catch (Exception ex)
                    {
                        // One message per failing row.
                        MessageBox.Show("Błąd dodania pozycji.\r\n" + wiersz + "\r\n" + a + "\r\n" + b + "\r\n" + ex.Message);
                    }
                }

                zenvodorConn.Close();
            }

            // Cleared after whichever branch ran, including when nothing was imported, before the
            // summary is recomputed.
            wczytuje = false;
            // podsumowanie() runs once, after all positions of the file have been added.
            podsumowanie();

            // Puts the combo box back to the default entry, which matches no source.
            cbWczytajDane.Text = "Wczytaj z pliku wymiany";

        }
    }
}
