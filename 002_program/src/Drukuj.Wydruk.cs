/*
 * Handles the print form's output actions. It saves the rendered HTML to a temp file, opens an
 * external template editor, previews and prints the page shown in the web browser control, and can
 * also send the document to a fiscal receipt printer. Printing and fiscalizing share
 * btDrukuj_Click: copies go to a Windows printer first; then, if the fiscalize box is ticked, the
 * receipt is sent through an external driver program or directly over a serial port, and the
 * document row may be flagged in the database. Each button handler first checks a permission code
 * through uprawnieniaOdczt. The two table builders fill form-level StringBuilder fields from
 * templates held in rich text boxes and from grid rows.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Net.Mail;
using Pechkin;

namespace Program
{
    public partial class Drukuj : Form
    {
        /// <summary>
        /// Saves the given HTML into the user's temp folder, naming the file after rodzajWydruku
        /// with each slash turned into an underscore so it is not read as a folder separator. For
        /// example, "FV/K" becomes "&lt;temp&gt;\FV_K.html". Path.GetTempPath ends with a
        /// separator, so plain concatenation gives a valid path.
        /// </summary>
        private void zapis(string wydrukHtml)
        {
            string plik = @Path.GetTempPath() + rodzajWydruku.Replace("/", "_") + ".html";
            // The "unicode" encoding name means UTF-16 little-endian, written with a byte order
            // mark. An existing file of the same name is overwritten.
            File.WriteAllText(plik, wydrukHtml, Encoding.GetEncoding("unicode"));
        }

        /// <summary>
        /// Opens the selected print template in edit.exe from the application folder, then reloads
        /// the selection. The arguments go in this order, each wrapped in double quotes: connection
        /// string, mode "Edycja", the selected template value, then "email".
        /// </summary>
        private void btEdytujWzorzec_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10400006") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ProcessStartInfo StartInfo = new ProcessStartInfo();
                StartInfo.FileName = Application.StartupPath + "\\edit.exe";
                string argu = "\"" + polacz.ToString() + "\"";
                argu = argu + " \"Edycja\"";
                argu = argu + " \"" + cbWzorceWydrukow.SelectedValue + "\"";
                argu = argu + " \"email\"";
                StartInfo.Arguments = argu;
                Process proc = System.Diagnostics.Process.Start(StartInfo);
                // WaitForExit blocks the UI thread until the editor closes, so the form does not
                // respond meanwhile, and the reload below runs only after the editor has finished.
                proc.WaitForExit();

                // Re-runs the combo box's selection handler with null sender and args, as if the
                // same template were picked again; that handler must tolerate nulls.
                cbWzorceWydrukow_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Prints the number of copies set in nrWzorceKopii, then, when chFiskalizuj is ticked,
        /// issues a fiscal receipt for the document in dgvNaglowek and dgvPozycje, and finally
        /// starts timer2. Without the permission, only the message is shown.
        /// </summary>
        private void btDrukuj_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10400001") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The interval is reset to 750 ms on every click. It rises to 3000 ms only when
                // switching to a one-off printer returns without throwing, so the timer fires
                // later after such a switch.
                timer2.Interval = 750;
                // Each pass prints one copy; a count of 0 prints nothing but still runs the fiscal
                // part.
                for (int kopia = 0; kopia < nrWzorceKopii.Value; kopia++)
                {
                    // drukarkaDomyslnaChwila being empty or "Domyślna Windows" means no one-off
                    // printer is chosen. There are three cases. With no one-off printer and the
                    // box ticked, the page prints straight to the current default. With no one-off
                    // printer and the box clear, drukarkaDomyslna is made default and the dialog
                    // is shown. With a one-off printer, it is made default and printing is silent
                    // or via dialog, depending on the box.
                    if (chDrukarkaDomyslna.Checked == true && (drukarkaDomyslnaChwila == "" || drukarkaDomyslnaChwila == "Domyślna Windows"))
                    {
                        webBrowser1.Print();
                    }
                    else
                    {
                        if (drukarkaDomyslnaChwila == "" || drukarkaDomyslnaChwila == "Domyślna Windows")
                        {
                            Drukuj.myPrinters.SetDefaultPrinter(drukarkaDomyslna);
                            webBrowser1.ShowPrintDialog();
                        }
                        else
                        {
                            // A failed switch is ignored, and printing goes to whichever printer
                            // is current; the interval line runs only if SetDefaultPrinter did not
                            // throw.
                            try
                            {
                                Drukuj.myPrinters.SetDefaultPrinter(drukarkaDomyslnaChwila);
                                timer2.Interval = 3000;
                            }
                            catch { };

                            if (chDrukarkaDomyslna.Checked == true)
                            {
                                webBrowser1.Print();
                            }
                            else
                            {
                                webBrowser1.ShowPrintDialog();
                            }
                        }
                    }
                }
                if (chFiskalizuj.Checked == true)
                {

                    // Builds the operator code from the first letter of each of at most the first
                    // two space-separated words of the user's name setting; for example, "Abc Def
                    // Ghi" gives "AD". An empty word, from a double space or an empty setting,
                    // makes Substring throw; the catch keeps the letters gathered so far, so the
                    // code may be one letter or empty.
                    string operatorrr = "";
                    try
                    {
                        string Nazwisko = Properties.Settings.Default.programUzytkownikNazwiskoImie;
                        string[] imief = Nazwisko.Split(new string[] { " " }, StringSplitOptions.None);
                        int ii = 0;
                        foreach (string ff in imief)
                        {
                            // ii counts the words already used; the break after two keeps the code
                            // at most two letters.
                            if (ii > 1)
                                break;
                            operatorrr += imief[ii].Substring(0, 1);
                            ii++;
                        }
                    }
                    catch { };
                    // Polish diacritics are mapped to plain letters one for one, so the length
                    // never changes; the same chain is used for the document number and,
                    // optionally, for item names.
                    operatorrr = operatorrr.Replace("ó", "o").Replace("Ó", "O").Replace("ę", "e").Replace("Ę", "E").Replace("ś", "s").Replace("Ś", "S").Replace("ą", "a").Replace("Ą", "A").Replace("ż", "z").Replace("Ż", "Z").Replace("ź", "z").Replace("Ź", "Z").Replace("ć", "c").Replace("Ć", "C").Replace("ń", "n").Replace("Ń", "N").Replace("ł", "l").Replace("Ł", "L");
                    // Full document number from the first header row. If the header grid is empty
                    // or the cell is null, this throws outside the try below and ends the handler
                    // before timer2 starts.
                    string opisdokumentu = dgvNaglowek.Rows[0].Cells["dok_nrpelny"].Value.ToString().Replace("ó", "o").Replace("Ó", "O").Replace("ę", "e").Replace("Ę", "E").Replace("ś", "s").Replace("Ś", "S").Replace("ą", "a").Replace("Ą", "A").Replace("ż", "z").Replace("Ż", "Z").Replace("ź", "z").Replace("Ź", "Z").Replace("ć", "c").Replace("Ć", "C").Replace("ń", "n").Replace("Ń", "N").Replace("ł", "l").Replace("Ł", "L");
                    try
                    {
                        // The box is cleared before any attempt, so it stays cleared whether the
                        // receipt succeeds, fails or never starts; clicking again then prints
                        // without fiscalizing.
                        chFiskalizuj.Checked = false;
                        // This placeholder setting means no fiscal printer is configured;
                        // returning here skips both the DialogResult assignment and timer2.Start.
                        if (Properties.Settings.Default.DfDrukarka == "Wybierz drukarkę fiskalną")
                        {
                            MessageBox.Show("Nie wybrano drukarki fiskalnej w ustawieniach programu");
                            return;
                        }
                        else
                        {
                            #region
                            // The first four printer names hand the whole receipt to an external
                            // program in a subfolder of the application. Each gets the settings
                            // connection string rather than polacz, the document id, the literal
                            // "1" and the operator code, and the handler blocks until it exits.
                            // Their outcome is not checked here, and this code does not update
                            // dok_DF for them.
                            if (Properties.Settings.Default.DfDrukarka == "Elzab MERA/CUBE online")
                            {

                                ProcessStartInfo StartInfo = new ProcessStartInfo();
                                StartInfo.FileName = Application.StartupPath + "\\drElzab\\elzab.exe";
                                string argu = "\"" + Properties.Settings.Default.connectString + "\"";
                                argu = argu + " \"" + id + "\"";
                                argu = argu + " \"1\"";
                                argu = argu + " \"" + operatorrr + "\"";

                                StartInfo.Arguments = argu;
                                Process proc = System.Diagnostics.Process.Start(StartInfo);
                                proc.WaitForExit();
                            }
                            else if (Properties.Settings.Default.DfDrukarka == "Thermal sterownik zewnętrzny")
                            {
                                ProcessStartInfo StartInfo = new ProcessStartInfo();
                                StartInfo.FileName = Application.StartupPath + "\\drThermal\\thermal.exe";
                                string argu = "\"" + Properties.Settings.Default.connectString + "\"";
                                argu = argu + " \"" + id + "\"";
                                argu = argu + " \"1\"";
                                argu = argu + " \"" + operatorrr + "\"";

                                StartInfo.Arguments = argu;
                                Process proc = System.Diagnostics.Process.Start(StartInfo);
                                proc.WaitForExit();
                            }
                            else if (Properties.Settings.Default.DfDrukarka == "Novitus XML online")
                            {
                                ProcessStartInfo StartInfo = new ProcessStartInfo();
                                StartInfo.FileName = Application.StartupPath + "\\drNovitus\\novitus.exe";
                                string argu = "\"" + Properties.Settings.Default.connectString + "\"";
                                argu = argu + " \"" + id + "\"";
                                argu = argu + " \"1\"";
                                argu = argu + " \"" + operatorrr + "\"";

                                StartInfo.Arguments = argu;
                                Process proc = System.Diagnostics.Process.Start(StartInfo);
                                proc.WaitForExit();
                            }
                            else if (Properties.Settings.Default.DfDrukarka == "Posnet online")
                            {
                                ProcessStartInfo StartInfo = new ProcessStartInfo();
                                StartInfo.FileName = Application.StartupPath + "\\drPosnet\\Posnet.exe";
                                string argu = "\"" + Properties.Settings.Default.connectString + "\"";
                                argu = argu + " \"" + id + "\"";
                                argu = argu + " \"1\"";
                                argu = argu + " \"" + operatorrr + "\"";

                                StartInfo.Arguments = argu;
                                Process proc = System.Diagnostics.Process.Start(StartInfo);
                                proc.WaitForExit();
                            }
                            else if (Properties.Settings.Default.DfDrukarka == "Posnet Thermal lub zgodne z protokołem Thermal" ||
                                     Properties.Settings.Default.DfDrukarka == "EPSON zgodne z protokołem Thermal" ||
                                     Properties.Settings.Default.DfDrukarka == "Innova DF-1 lub Profit EJ zgodne z protokołem Thermal")
                            {
                                pl.certech.PosnetThermalLibrary.PosnetThermal posnetThermal = null;
                                // The character encoding passed to the printer object follows
                                // DfKodowanie: the Mazovia value selects MAZOVIA, and any other
                                // value selects CP1250.
                                if (Properties.Settings.Default.DfKodowanie == "Kodowanie - Mazovia")
                                {
                                    laFiskalna.Text += "Mazowia";
                                    posnetThermal = new pl.certech.PosnetThermalLibrary.PosnetThermal(pl.certech.PosnetThermalLibrary.PosnetThermal.KodowanieZnakow.MAZOVIA, true);
                                }
                                else
                                {
                                    laFiskalna.Text += "CP1250";
                                    posnetThermal = new pl.certech.PosnetThermalLibrary.PosnetThermal(pl.certech.PosnetThermalLibrary.PosnetThermal.KodowanieZnakow.CP1250, true);
                                }
                                laFiskalna.Text += ", COM" + Properties.Settings.Default.DfCom.ToString();
                                // Opens COM<n> at 9600 baud, 8 data bits, no parity and one stop
                                // bit; for example, DfCom 3 gives "COM3". Nothing is sent unless
                                // locCzyPortOtwarty then reports the port open.
                                posnetThermal.podlaczDoPortu("COM" + Properties.Settings.Default.DfCom.ToString(), 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                                if (posnetThermal.locCzyPortOtwarty == true)
                                {
                                    // One variant gets its own error-handling mode; the other two
                                    // names share ustawObslugeBledow2.
                                    if (Properties.Settings.Default.DfDrukarka == "Innova DF-1 lub Profit EJ zgodne z protokołem Thermal")
                                    {
                                        laFiskalna.Text += ", bI";
                                        posnetThermal.ustawObslugeBledowInnova();
                                    }
                                    else
                                    {
                                        laFiskalna.Text += ", b2";
                                        posnetThermal.ustawObslugeBledow2();
                                    }
                                    // Opening the drawer is optional, and any failure is ignored
                                    // so it cannot stop the receipt.
                                    try
                                    {
                                        if (Properties.Settings.Default.DfSzuflada == true)
                                        {
                                            posnetThermal.OtworzSzuflade();
                                        }
                                    }
                                    catch { };
                                    laFiskalna.Text += ", Nagłówek";

                                    // When enabled, the buyer tax number from the header is
                                    // normalized by removing dashes and spaces; for example,
                                    // "12-34 56" becomes "123456". It is skipped when empty or
                                    // equal to either of two fixed all-same-digit values. A
                                    // ten-character result is sent directly; any other length,
                                    // like the six above, is sent only after the user answers Yes.
                                    if (Properties.Settings.Default.DfNipNaParagon == true)
                                    {
                                        if (dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "" &&
                                            dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "1111111111" &&
                                            dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "0000000000")
                                        {
                                            if (dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "").Length != 10)
                                            {
                                                if (MessageBox.Show("Nip: " + dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") +
                                                                    " ma nieprawidłową długość\r\n" +
                                                                    "Czy wprowadzić na paragon?", "Nieprawidłowy NIP", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                {
                                                    posnetThermal.ustawNipOdbiorcy(dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", ""));
                                                }
                                            }
                                            else
                                            {
                                                posnetThermal.ustawNipOdbiorcy(dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", ""));
                                            }
                                        }
                                    }
                                    // Opens the receipt with the row count of dgvPozycje and a
                                    // text made of the document number, " - " and the operator
                                    // code. Items are sent only if the status flags show the
                                    // printer online, with paper and no mechanism error.
                                    posnetThermal.rozpocznijParagon(pl.certech.PosnetThermalLibrary.PosnetThermal.TrybDzialania.PARAGON_FISKALNY, dgvPozycje.Rows.Count, opisdokumentu + " - " + operatorrr);
                                    if (posnetThermal.dle_OnLine && !posnetThermal.dle_BrakPapieru && !posnetThermal.dle_BladMechanizmuSterownika)
                                    {
                                        // Each grid row becomes one sale line, numbered by its row
                                        // index plus one, so the first line is 1.
                                        foreach (DataGridViewRow wiersz in dgvPozycje.Rows)
                                        {
                                            double ilosc = Convert.ToDouble(wiersz.Cells["dokp_ilosc"].Value.ToString());
                                            double cena = Convert.ToDouble(wiersz.Cells["dokp_cenabruttopo"].Value.ToString());
                                            // Maps the row's VAT symbol to a rate letter by
                                            // comparing it with DfVatA through DfVatG in order.
                                            // The first equal setting wins, so two settings with
                                            // the same symbol resolve to the earlier letter, and a
                                            // symbol matching none leaves the letter empty.
                                            string vat = "";
                                            if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatA)
                                            {
                                                vat = "A";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatB)
                                            {
                                                vat = "B";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatC)
                                            {
                                                vat = "C";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatD)
                                            {
                                                vat = "D";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatE)
                                            {
                                                vat = "E";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatF)
                                            {
                                                vat = "F";
                                            }
                                            else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatG)
                                            {
                                                vat = "G";
                                            }
                                            // Names longer than 39 characters keep only their
                                            // first 39; for example, a 45-character name loses its
                                            // last 6. The optional diacritic stripping that
                                            // follows does not change the length.
                                            string nazwa = wiersz.Cells["tw_nazwa"].Value.ToString();
                                            if (wiersz.Cells["tw_nazwa"].Value.ToString().Length > 39)
                                            {
                                                nazwa = wiersz.Cells["tw_nazwa"].Value.ToString().Substring(0, 39);
                                            }
                                            if (Properties.Settings.Default.DfBezPolskichZnakow == true)
                                            {
                                                nazwa = nazwa.Replace("ó", "o").Replace("Ó", "O").Replace("ę", "e").Replace("Ę", "E").Replace("ś", "s").Replace("Ś", "S").Replace("ą", "a").Replace("Ą", "A").Replace("ż", "z").Replace("Ż", "Z").Replace("ź", "z").Replace("Ź", "Z").Replace("ć", "c").Replace("Ć", "C").Replace("ń", "n").Replace("Ń", "N").Replace("ł", "l").Replace("Ł", "L");
                                            }
                                            // The one variant sells without a unit or discount
                                            // argument; the others also pass the row's jm unit and
                                            // 0 as the last argument.
                                            if (Properties.Settings.Default.DfDrukarka == "Innova DF-1 lub Profit EJ zgodne z protokołem Thermal")
                                            {
                                                posnetThermal.sprzedajTowarBezRabatu((wiersz.Index + 1), nazwa, ilosc, vat, cena);
                                            }
                                            else
                                            {
                                                posnetThermal.sprzedajTowar((wiersz.Index + 1), nazwa, (wiersz.Cells["jm"].Value.ToString()), ilosc, vat, cena, 0);
                                            }
                                            // A rejected line is reported with the printer's error
                                            // text and the item name, but the loop goes on with
                                            // the next row.
                                            if (posnetThermal.enq_RozkazPoprawny == false)
                                            {
                                                MessageBox.Show("Rozkaz NIE poprawny!!!\nBłąd: " + posnetThermal.bladRozkazu + "\nPozycja: " + nazwa);
                                            }
                                            else
                                            {

                                            }

                                        }
                                        // Waits DfCzasOpoznienia seconds before closing the
                                        // receipt; for example, 2 gives 2000 ms. The wait blocks
                                        // the UI thread, and 0 skips it.
                                        Thread.Sleep(Properties.Settings.Default.DfCzasOpoznienia * 1000);

                                        laFiskalna.Text += ", koniec";
                                        // The variant closes with the short form, taking the
                                        // operator code prefixed by a space plus the description;
                                        // the others use the long form, with zeros for the numeric
                                        // arguments.
                                        if (Properties.Settings.Default.DfDrukarka == "Innova DF-1 lub Profit EJ zgodne z protokołem Thermal")
                                        {
                                            posnetThermal.zakonczParagon(" " + operatorrr, opisdokumentu + " - " + operatorrr);
                                        }
                                        else
                                        {
                                            posnetThermal.zakonczParagon(0, 0, operatorrr, 0, 0, 0, 0, opisdokumentu + " - " + operatorrr, "");
                                        }
                                        // Only a successful transaction flags the document as
                                        // fiscalized, by a parameterized update setting dok_DF to
                                        // 1 for the current id. A database failure is reported but
                                        // leaves the printed receipt as it is. A failed
                                        // transaction cancels the receipt on the printer instead.
                                        if (posnetThermal._transakcjaOk == true)
                                        {
                                            try
                                            {
                                                SqlConnection sqlConn = new SqlConnection(polacz);
                                                string sql = " update zenvodor_wyp_dokumenty set dok_DF = 1 where dok_id= @id";
                                                SqlCommand commandx = new SqlCommand(sql, sqlConn);
                                                commandx.Parameters.AddWithValue("@id", id);
                                                sqlConn.Open();
                                                commandx.ExecuteNonQuery();
                                                sqlConn.Close();
                                            }
                                            catch { MessageBox.Show("Nie zaktualizowano statusu fiskalizacji"); };
                                        }
                                        else
                                        {
                                            MessageBox.Show("Błąd transakcji");
                                            //transakcja zakończona niepowodzeniem
                                            //wykonaj istotne dla programu operacje związane z anulowaniem paragonu
                                            posnetThermal.anulujParagon();
                                        }
                                        laFiskalna.Text += ", end";
                                        // The port is closed after both outcomes.
                                        posnetThermal.zamknijPort();
                                    }
                                    else
                                    {
                                        // The status check failed after the receipt was opened;
                                        // only the port is closed here, and errors from closing
                                        // are ignored.
                                        MessageBox.Show("Błąd działania drukarki.\nSprawdź papier i połączenie z komputerem!");
                                        try
                                        {
                                            posnetThermal.zamknijPort();
                                        }
                                        catch { };
                                    }
                                }
                                else
                                {
                                    // The port did not open; closing is still attempted, and its
                                    // errors are ignored.
                                    MessageBox.Show("Drukarka odłączona!");
                                    try
                                    {
                                        posnetThermal.zamknijPort();
                                    }
                                    catch { };
                                }
                            }
                            else if (Properties.Settings.Default.DfDrukarka.Contains("Elzab zgodne z protokołem Thermal"))
                            {
                                pl.certech.PosnetThermalLibrary.PosnetThermal posnetThermal = null;
                                if (Properties.Settings.Default.DfKodowanie == "Kodowanie - Mazovia")
                                {
                                    laFiskalna.Text += "Mazowia";
                                    posnetThermal = new pl.certech.PosnetThermalLibrary.PosnetThermal(pl.certech.PosnetThermalLibrary.PosnetThermal.KodowanieZnakow.MAZOVIA, true);
                                }
                                else
                                {
                                    laFiskalna.Text += "CP1250";
                                    posnetThermal = new pl.certech.PosnetThermalLibrary.PosnetThermal(pl.certech.PosnetThermalLibrary.PosnetThermal.KodowanieZnakow.CP1250, true);
                                }
                                laFiskalna.Text += ", COM" + Properties.Settings.Default.DfCom.ToString();
                                posnetThermal.podlaczDoPortu("COM" + Properties.Settings.Default.DfCom.ToString(), 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

                                // This marker is added before the port check, so it appears even
                                // when the port failed to open.
                                laFiskalna.Text += ", Nagłówek";
                                if (posnetThermal.locCzyPortOtwarty == true)
                                {
                                    try
                                    {
                                        if (Properties.Settings.Default.DfSzuflada == true)
                                        {
                                            posnetThermal.OtworzSzuflade();
                                        }
                                    }
                                    catch { };
                                    if (Properties.Settings.Default.DfNipNaParagon == true)
                                    {
                                        if (dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "" &&
                                            dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "1111111111" &&
                                            dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") != "0000000000")
                                        {
                                            if (dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "").Length != 10)
                                            {
                                                if (MessageBox.Show("Nip: " + dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", "") +
                                                                    " ma nieprawidłową długość\r\n" +
                                                                    "Czy wprowadzić na paragon?", "Nieprawidłowy NIP", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                {
                                                    posnetThermal.ustawNipOdbiorcy(dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", ""));
                                                }
                                            }
                                            else
                                            {
                                                posnetThermal.ustawNipOdbiorcy(dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("-", "").Replace(" ", ""));
                                            }
                                        }
                                    }
                                    // Same receipt opening, VAT letter mapping and 39-character
                                    // truncation as the branch above, but every row is sold with
                                    // its unit via sprzedajTowar.
                                    posnetThermal.rozpocznijParagon(pl.certech.PosnetThermalLibrary.PosnetThermal.TrybDzialania.PARAGON_FISKALNY, dgvPozycje.Rows.Count, opisdokumentu + " - " + operatorrr);

                                    foreach (DataGridViewRow wiersz in dgvPozycje.Rows)
                                    {
                                        double ilosc = Convert.ToDouble(wiersz.Cells["dokp_ilosc"].Value.ToString());
                                        double cena = Convert.ToDouble(wiersz.Cells["dokp_cenabruttopo"].Value.ToString());
                                        string vat = "";
                                        if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatA)
                                        {
                                            vat = "A";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatB)
                                        {
                                            vat = "B";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatC)
                                        {
                                            vat = "C";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatD)
                                        {
                                            vat = "D";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatE)
                                        {
                                            vat = "E";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatF)
                                        {
                                            vat = "F";
                                        }
                                        else if (wiersz.Cells["vat_symbol"].Value.ToString() == Properties.Settings.Default.DfVatG)
                                        {
                                            vat = "G";
                                        }
                                        string nazwa = wiersz.Cells["tw_nazwa"].Value.ToString();
                                        if (wiersz.Cells["tw_nazwa"].Value.ToString().Length > 39)
                                        {
                                            nazwa = wiersz.Cells["tw_nazwa"].Value.ToString().Substring(0, 39);
                                        }
                                        if (Properties.Settings.Default.DfBezPolskichZnakow == true)
                                        {

                                            nazwa = nazwa.Replace("ó", "o").Replace("Ó", "O").Replace("ę", "e").Replace("Ę", "E").Replace("ś", "s").Replace("Ś", "S").Replace("ą", "a").Replace("Ą", "A").Replace("ż", "z").Replace("Ż", "Z").Replace("ź", "z").Replace("Ź", "Z").Replace("ć", "c").Replace("Ć", "C").Replace("ń", "n").Replace("Ń", "N").Replace("ł", "l").Replace("Ł", "L");
                                        }
                                        posnetThermal.sprzedajTowar((wiersz.Index + 1), nazwa, (wiersz.Cells["jm"].Value.ToString()), ilosc, vat, cena, 0);

                                        if (posnetThermal.enq_RozkazPoprawny == false)
                                        {
                                            MessageBox.Show("Rozkaz NIE poprawny!!!\nBłąd: " + posnetThermal.bladRozkazu + "\nPozycja: " + nazwa);
                                        }
                                        else
                                        {

                                        }

                                    }
                                    laFiskalna.Text += ", koniec";
                                    Thread.Sleep(Properties.Settings.Default.DfCzasOpoznienia * 1000);

                                    // An exact match on the v2 name selects the short closing
                                    // form; every other name reaching this branch uses the long
                                    // form.
                                    if (Properties.Settings.Default.DfDrukarka == "Elzab zgodne z protokołem Thermal - v2")
                                    {
                                        posnetThermal.zakonczParagon(" " + operatorrr, opisdokumentu + " - " + operatorrr);
                                    }
                                    else
                                    {
                                        posnetThermal.zakonczParagon(0, 0, operatorrr, 0, 0, 0, 0, opisdokumentu + " - " + operatorrr, "");
                                    }
                                    laFiskalna.Text += ", end";
                                    posnetThermal.zamknijPort();

                                    // Runs whenever the port opened, after the receipt is closed,
                                    // without reading _transakcjaOk. It is outside any inner try,
                                    // so a database error reaches the outer catch and its "e02"
                                    // message.
                                    SqlConnection sqlConn = new SqlConnection(polacz);
                                    string sql = " update zenvodor_wyp_dokumenty set dok_DF = 1 where dok_id= @id";
                                    SqlCommand commandx = new SqlCommand(sql, sqlConn);
                                    commandx.Parameters.AddWithValue("@id", id);
                                    sqlConn.Open();
                                    commandx.ExecuteNonQuery();
                                    sqlConn.Close();
                                }
                                else
                                {
                                    MessageBox.Show("Drukarka odłączona!");
                                    try
                                    {
                                        posnetThermal.zamknijPort();
                                    }
                                    catch { };
                                }
                            }
                            #endregion
                        }

                    }
                    catch (Exception ee)
                    {
                        // Any exception from the fiscal part, including parse errors in the item
                        // loops, is shown here with its message.
                        MessageBox.Show("E.df-zakończ paragon e02: " + ee.Message);
                    }
                    // Set whether or not the receipt succeeded; on a form shown with ShowDialog,
                    // this closes the form once the handler returns.
                    this.DialogResult = DialogResult.OK;
                }

                // Starts timer2 after printing and any fiscal work, with the interval chosen in
                // the copy loop; it is not reached when the handler returned early for a missing
                // fiscal printer.
                timer2.Start();
            }
        }

        /// <summary>
        /// Shows the print preview of the web browser's current page after the permission check.
        /// </summary>
        private void btPodglad_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10400002") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                webBrowser1.ShowPrintPreviewDialog();

        }

        /// <summary>
        /// Builds the VAT summary table in tabelaTowaryVatHTML. It starts with the header template
        /// from richTowaryVatNaglowek, then adds one copy of the row template from
        /// richTowaryVatPozycje per dgvVat row, with {nazwa}, {netto}, {vat} and {brutto} filled
        /// in.
        /// </summary>
        private void tabelaTowaryVat()
        {
            tabelaTowaryVatHTML = new StringBuilder();
            string deklaracja = richTowaryVatNaglowek.Text;
            tabelaTowaryVatHTML.AppendLine(deklaracja);
            try
            {
                foreach (DataGridViewRow dataRow in dgvVat.Rows)
                {
                    // Amounts use "n2" under the current culture, meaning two decimals with group
                    // separators; for example, 1234.5 becomes "1,234.50" in an English culture. A
                    // row that fails to parse ends the loop; rows already added stay, and the
                    // table is still closed below.
                    tabelaTowaryVatHTML.AppendLine(richTowaryVatPozycje.Text.Replace("{nazwa}", dataRow.Cells["wg stawki vat"].Value.ToString())
                        .Replace("{netto}", Convert.ToDecimal(dataRow.Cells["netto"].Value.ToString()).ToString("n2"))
                        .Replace("{vat}", Convert.ToDecimal(dataRow.Cells["vat"].Value.ToString()).ToString("n2"))
                        .Replace("{brutto}", Convert.ToDecimal(dataRow.Cells["brutto"].Value.ToString()).ToString("n2")));
                }
            }
            catch { };
            // The closing tags are appended even when the grid is empty or the loop stopped early,
            // so the header template must open the table and its body.
            tabelaTowaryVatHTML.AppendLine("</TBODY></TABLE>");
            // The template's exact font face and "size=2>" attributes are swapped for
            // tabelaCzcionka and tabelaSize across the whole table, header included; any other
            // spelling of these attributes is left alone. StringBuilder.Replace changes the
            // builder in place and returns it.
            tabelaTowaryVatHTML = tabelaTowaryVatHTML.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaTowaryVatHTML = tabelaTowaryVatHTML.Replace("size=2>", "size=" + tabelaSize + ">");
        }

        /// <summary>
        /// Builds the item table into tabelaOponyHTML from the header template and one filled row
        /// template per dgvPozycje row.
        /// </summary>
        private void tabelaOponyStandard()
        {
            tabelaOponyHTML = new StringBuilder();
            string naglowekTOponyStandard = richTabelaNaglowekOponyStandard.Text;
            // For the "Urządzenia" setting, every "Mechanik" in the header becomes "Serwisant".
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                naglowekTOponyStandard = naglowekTOponyStandard.Replace("Mechanik", "Serwisant");
            }
            tabelaOponyHTML.AppendLine(naglowekTOponyStandard);
            try
            {
                foreach (DataGridViewRow dataRow in dgvPozycje.Rows)
                {
                    // Status text "False" becomes "Przyjęte" and "True" becomes "Zwrócone".
                    // {opony} joins producer and model with a space and puts the size on a new
                    // line. In remarks, CRLF is replaced before LF so each Windows line break
                    // yields one <br>; for example, "a\r\nb" gives "a<br>b". The quantity goes
                    // through liczba and is written with "n0", without decimals.
                    tabelaOponyHTML.AppendLine(richTabelaPozycjeOponyStandard.Text.Replace("{l}", dataRow.Cells["zlop_lp"].Value.ToString())
                        .Replace("{s}", dataRow.Cells["zlop_status"].Value.ToString().Replace("False", "Przyjęte").Replace("True", "Zwrócone"))
                        .Replace("{przeznaczenie}", dataRow.Cells["zlop_przeznaczenie"].Value.ToString())
                        .Replace("{felgi}", dataRow.Cells["zlop_felgi"].Value.ToString())
                        .Replace("{opony}", dataRow.Cells["zlop_producent"].Value.ToString() + " " + dataRow.Cells["zlop_model"].Value.ToString() + "<br>" + dataRow.Cells["zlop_rozmiar"].Value.ToString())
                        .Replace("{opis}", dataRow.Cells["zlop_uwagi"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{ilosc}", liczba(dataRow.Cells["zlop_ilosc"].Value.ToString()).ToString("n0"))
                        .Replace("{lokalizacja}", dataRow.Cells["zlop_lokalizacja"].Value.ToString()));
                }
            }
            catch { };
            // As in tabelaTowaryVat, the table is closed and its font face and size rewritten
            // after the rows, even if a row threw and stopped the loop.
            tabelaOponyHTML.AppendLine("</TBODY></TABLE>");
            tabelaOponyHTML = tabelaOponyHTML.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaOponyHTML = tabelaOponyHTML.Replace("size=2>", "size=" + tabelaSize + ">");
        }
    }
}
