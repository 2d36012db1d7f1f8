/*
 * Checks the upgrade subscription for one program name, unless demo mode is on or that name is
 * already listed in aboSprawdzony. It downloads a semicolon-separated text file chosen by
 * nrProgramu and the programWybranyPrzeznaczenie setting. It then looks for the line whose first
 * field equals the SubiektNIP setting, and copies that line's values into settings, form fields
 * and the zenvodor_wyp_ustawienia table. A matching station count marks the program as checked and
 * writes a computed number to the table. A lower allowed count sets demoKoniec and disables the
 * selected program's panels. Every path ends with a ToolTip over ribbon1.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Media;
using System.IO.Ports;
using System.Threading;


namespace Program
{
    public partial class Form1 : Form
    {
        //skrypt na abonament internetowy
        private void abonament_internet(string aboWspolpraca, string aboProgram, string aboPrzeznaczenie)
        {
            // The whole check runs only when demo holds exactly "nie"; any other value returns
            // without touching settings or the UI.
            if (demo == "nie")
            {
                // aboSprawdzony gains "name; " after a successful match further down, so later
                // calls for that program return here without a network request.
                if (aboSprawdzony.Contains(aboProgram))
                {
                    return;
                }

                #region LogoManager

                // When czyJestInternet reports false, the flag is cleared and a 5-second tooltip
                // is shown at the ribbon's corner, with no request made.
                if (czyJestInternet() == false)
                { Properties.Settings.Default.programDostepDoInternetu = false;
                    System.Windows.Forms.ToolTip aatoo = new System.Windows.Forms.ToolTip();
                aatoo = new System.Windows.Forms.ToolTip();
                aatoo.ToolTipTitle = "Abonament na ulepszenia";
                aatoo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                aatoo.Show("Sprawdzenie stanu abonamentu nieudane\r\nPrawdobodobna przyczyna to brak internetu / e023", this.ribbon1, 0, 0, 5000);
            }
                else
                {
                   

                    try
                    {
                        // The file name is nrProgramu followed by programWybranyPrzeznaczenie with
                        // only "U"→"u", "S"→"s" and "ą"→"a" replaced, plus ".txt". Any other
                        // character passes through unchanged.
                        WebRequest req = WebRequest.Create("http://licencje.example/!ustawienia/multiprogram/abonamenty/" + nrProgramu.ToString() + Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("U", "u").Replace("S", "s").Replace("ą", "a") + ".txt");
                        // Timeout is in milliseconds. If GetResponse exceeds it, a WebException
                        // lands in the outer catch and shows the failure tooltip.
                        req.Timeout = 8000;

                        // Setting Proxy to null sends the request directly, bypassing any system
                        // proxy. A non-success HTTP status also throws from GetResponse into the
                        // outer catch.
                        req.Credentials = CredentialCache.DefaultCredentials;
                        req.Proxy = null;
                        HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

                        // Display the status.
                        Console.WriteLine(resp.StatusDescription);

                        // Get the stream containing content returned by the server.
                        System.IO.Stream dataStream = resp.GetResponseStream();

                        // Open the stream using a StreamReader for easy access.
                        System.IO.StreamReader reader = new System.IO.StreamReader(dataStream);

                        // Holds the text of the final tooltip. It is reassigned for every line
                        // read, so when no line breaks the loop, the last line processed decides
                        // the message.
                        string brakAbonamenta = "";


                        string line;
                        // Reading stops at end of stream, at the first line whose first field is
                        // empty, or at the break after a full match.
                        while ((line = reader.ReadLine()) != null)
                        {

                            // Every non-empty line needs at least five ';'-separated fields. With
                            // fewer, the indexing below throws and the outer catch reports a
                            // failed check. For example, "A;2;5;B;C" gives field 0 "A", field 1
                            // "2", field 2 "5", field 3 "B" and field 4 "C".
                            string[] aboWspolpracaTab = line.Split(';');
                            if (aboWspolpracaTab[0] == "")
                            {
                                break;
                            }

                            int nastepnaWartosc = 0;
                            string zenvodor_wyp_ustawienia_1opis = aboWspolpracaTab[nastepnaWartosc];
                            nastepnaWartosc += 1;
                            string zenvodor_wyp_ustawienia_2opis = aboWspolpracaTab[nastepnaWartosc];
                            nastepnaWartosc += 1;
                            string zenvodor_wyp_ustawienia_3opis = aboWspolpracaTab[nastepnaWartosc];
                            nastepnaWartosc += 1;
                            string zenvodor_wyp_ustawienia_4opis = aboWspolpracaTab[nastepnaWartosc];
                            nastepnaWartosc += 1;
                            string zenvodor_wyp_ustawienia_4wartosc = aboWspolpracaTab[nastepnaWartosc];
                            nastepnaWartosc += 1;


                            // Only a line whose field 0 equals the SubiektNIP setting is
                            // evaluated; every other line sets the "no subscription" message.
                            if (zenvodor_wyp_ustawienia_1opis == Properties.Settings.Default.SubiektNIP)
                            {


                                try
                                {

                                    // Field 2 is saved as programAbonamentData and persisted. A
                                    // non-numeric value throws here, and this inner catch skips
                                    // the table update below without reporting anything.
                                    Properties.Settings.Default.programAbonamentData = Convert.ToInt64(zenvodor_wyp_ustawienia_3opis);
                                    Properties.Settings.Default.Save();
                                    // Fields 3 and 4 go to blokadaInternet and its message, then
                                    // into both value columns of the settings row with us_id
                                    // 90001.
                                    blokadaInternet = zenvodor_wyp_ustawienia_4opis;
                                    blokadaInternetWiadomosc = zenvodor_wyp_ustawienia_4wartosc;
                                    SqlConnection Connection = new SqlConnection(polacz);
                                    String Sql = "update zenvodor_wyp_ustawienia set us_wartosc1 = @wartosc1,us_wartosc2=@wartosc2 where us_id = 90001";
                                    SqlCommand myCommand2 = new SqlCommand(Sql, Connection);
                                    myCommand2.Parameters.AddWithValue("@wartosc1", blokadaInternet);
                                    myCommand2.Parameters.AddWithValue("@wartosc2", blokadaInternetWiadomosc);
                                    Connection.Open();
                                    myCommand2.ExecuteNonQuery();
                                    Connection.Close();

                                }
                                catch (Exception e4)
                                {
                                }



                                // This is a numeric comparison of the programVersjaData setting
                                // against field 2. When the setting is greater, the subscription
                                // is reported as expired and nothing is disabled.
                                if (Convert.ToInt64(Properties.Settings.Default.programVersjaData) <= Convert.ToInt64(zenvodor_wyp_ustawienia_3opis))
                                {
                                    // Field 1 is compared as text with the station count shown in
                                    // iloscstanowisk_label, so "05" does not match "5".
                                    if (zenvodor_wyp_ustawienia_2opis == iloscstanowisk_label.Text)
                                    {
                                        
                                        brakAbonamenta = "Abonament na ulepszenia ważny do: " + zenvodor_wyp_ustawienia_3opis;
                                        // Recording the program here is what makes the early
                                        // return at the top skip it on the next call.
                                        aboSprawdzony = aboSprawdzony + aboProgram + "; ";
                                        Int64 ostatnianr = 111111;
                                        try
                                        {
                                            // With SubiektNIP "1234567890", replacing zeros gives
                                            // "1234567892", and Substring(8,2) gives "92". Take
                                            // nrProgramu 3, iloscstanowisk 5 and programVersjaData
                                            // 1000: the result is 1234567892*3 - (5+92)*1000 =
                                            // 3703606676. A value shorter than 10 characters
                                            // throws in Substring, shows the message box, and
                                            // leaves ostatnianr at 111111.
                                            string SubiektNIP = Properties.Settings.Default.SubiektNIP.Replace("0", "2");
                                            ostatnianr = Convert.ToInt64(SubiektNIP.ToString()) * nrProgramu - (Convert.ToInt64(iloscstanowisk) + Convert.ToInt16(SubiektNIP.Substring(8, 2))) * Properties.Settings.Default.programVersjaData;

                                        }
                                        catch (Exception e4333)
                                        {
                                            
                                            MessageBox.Show("Błąd abonamentu: " + e4333.Message);
                                        }
                                        String zmiennazmienna = ostatnianr.ToString();
                                        try
                                        {

                                            SqlConnection Connection = new SqlConnection(polacz);
                                            // Updates every settings row whose us_przeznaczenie
                                            // contains aboPrzeznaczenie and whose us_1opis starts
                                            // with "abonament" and later contains aboProgram. For
                                            // aboPrzeznaczenie "X" and aboProgram "Y", the
                                            // patterns are "%X%" and "abonament%Y%".
                                            String Sql = "update zenvodor_wyp_ustawienia set us_wartosc1 = @wartosc1 where us_przeznaczenie like @przeznaczenie and us_1opis like @opis";
                                            SqlCommand myCommand2 = new SqlCommand(Sql, Connection);
                                            myCommand2.Parameters.AddWithValue("@wartosc1", zmiennazmienna);
                                            myCommand2.Parameters.AddWithValue("@przeznaczenie", "%" + aboPrzeznaczenie + "%");
                                            myCommand2.Parameters.AddWithValue("@opis", "abonament%" + aboProgram + "%");
                                            Connection.Open();
                                            myCommand2.ExecuteNonQuery();
                                            Connection.Close();
                                        }
                                        catch (Exception e4)
                                        {
                                        }

                                        // Leaving the loop here keeps the valid-subscription
                                        // message, so later lines cannot overwrite it.
                                        break;
                                    }
                                    else
                                    {
                                        // When the file allows more stations than the label shows,
                                        // nothing is disabled and the message stays as the last
                                        // line set it. A non-numeric count throws into the outer
                                        // catch.
                                        if (Convert.ToInt64(zenvodor_wyp_ustawienia_2opis) > Convert.ToInt64(iloscstanowisk_label.Text))
                                        {
                                            //nie pokazujemy jeżeli jest mniejsza ilość bo i tak nie będzie licencjonowany
                                        }
                                        else
                                        {
                                            brakAbonamenta = "Abonament na ulepszenia ważny do: " + zenvodor_wyp_ustawienia_3opis + "\r\nniestety ilość stanowisk jest niezgodna\r\nProsimy o kontakt";
                                            // This branch means the file allows fewer stations
                                            // than are in use. It flags demoKoniec and disables
                                            // the panels and ribbon panels that belong to the
                                            // current programWybrany value.
                                            demoKoniec = true;
                                            // Each branch disables a fixed set of controls for one
                                            // programWybrany value; any value not listed disables
                                            // nothing beyond demoKoniec.
                                            if (Properties.Settings.Default.programWybrany == "Wypożyczalnia")
                                            {
                                                panelRezerwacje.Enabled = false;
                                                ribbonPanel4.Enabled = false; ;
                                                ribbonPanel2.Enabled = false; ;
                                                Operacje.Enabled = false; ;
                                                widoki.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "SerwisGT")
                                            {
                                                panelSerwis.Enabled = false;
                                                ribbonPanel6.Enabled = false;
                                                ribbonPanel7.Enabled = false;
                                                ribbonPanel8.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "Sprzedaż")
                                            {
                                                panelSprzedaz.Enabled = false;
                                                ribbonPanel9.Enabled = false;
                                                ribbonPanel11.Enabled = false;
                                                ribbonPanel14.Enabled = false;
                                                ribbonPanel12.Enabled = false;
                                                ribbonPanel13.Enabled = false;
                                                ribbonPanel10.Enabled = false;

                                            }
                                            else if (Properties.Settings.Default.programWybrany == "Optyk")
                                            {
                                                panelOptyk.Enabled = false;
                                                ribbonPanel16.Enabled = false;
                                                ribbonPanel17.Enabled = false;
                                                ribbonPanel18.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "TimeZENVODOR")
                                            {
                                                panelTimeZENVODOR.Enabled = false;
                                                ribbonPanel20.Enabled = false;
                                                ribbonPanel21.Enabled = false;
                                                ribbonPanel22.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "RestoZENVODOR")
                                            {
                                                panelRestoZENVODOR.Enabled = false;
                                                ribbonPanel23.Enabled = false;
                                                ribbonPanel24.Enabled = false;
                                                ribbonPanel25.Enabled = false;
                                                ribbonPanel27.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "Produkcja")
                                            {
                                                panelOptyk.Enabled = false;
                                                ribbonPanel1.Enabled = false;
                                                ribbonPanel28.Enabled = false;
                                                ribbonPanel29.Enabled = false;
                                            }
                                            else if (Properties.Settings.Default.programWybrany == "Menadżer")
                                            {
                                                panelMenadzer.Enabled = false;
                                                ribbonPanel30.Enabled = false;
                                                ribbonPanel31.Enabled = false;
                                            }
                                            
                                        }

                                    }
                                }
                                else
                                {
                                    // Reached when programVersjaData is greater than field 2; no
                                    // controls are disabled on this path.
                                    brakAbonamenta = "Abonament na ulepszenia wygasł: " + zenvodor_wyp_ustawienia_3opis;

                                }
                            }
                            else
                            {

                                // Written for each line whose first field is not the SubiektNIP
                                // setting, so a later non-matching line replaces an earlier
                                // expired or mismatch message.
                                brakAbonamenta = "Brak Abonamentu na ulepszenia ";

                            }
                        }



                        System.Windows.Forms.ToolTip aatoo = new System.Windows.Forms.ToolTip();
                        aatoo = new System.Windows.Forms.ToolTip();
                        aatoo.ToolTipTitle = "Abonament na ulepszenia";
                        aatoo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                        // The tooltip appears 100 by 250 pixels from ribbon1's corner for 10
                        // seconds, with blank lines around the message.
                        aatoo.Show("\r\n" + brakAbonamenta + "\r\n ", this.ribbon1, 100, 250, 10000);



                        // Cleanup the streams and the response.
                        reader.Close();
                        dataStream.Close();
                        resp.Close();
                        // Set to true only when the whole response was read without an exception.
                        // The flag is not saved here; Save is called only after
                        // programAbonamentData is stored.
                        Properties.Settings.Default.programDostepDoInternetu = true;
                    }
                    catch
                    {
                         // Catches request, timeout, parsing and conversion failures alike and
                         // reports them all with the same connection-failure tooltip.
                         Properties.Settings.Default.programDostepDoInternetu = false;
                        System.Windows.Forms.ToolTip aabb = new System.Windows.Forms.ToolTip();
                        aabb = new System.Windows.Forms.ToolTip();
                        aabb.ToolTipTitle = "Abonament na ulepszenia";
                        aabb.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                        aabb.Show("Sprawdzenie stanu abonamentu nieudane\r\nPrawdobodobna przyczyna to brak internetu", this.ribbon1, 0, 0, 5000);
                    }
                }

                #endregion
            }
        }
    }
}
