/*
 * Event handlers and helpers for a print-preview form that renders documents as HTML in the
 * embedded webBrowser1 and then prints, exports, mails, publishes or archives that HTML.
 * historiaNapraw formats the dgvNaglowek grid and turns its visible cells into an HTML table shown
 * in the browser. btDoPdf_Click, btPotwierdz_Click and btDoPlikow_Click then work from the
 * browser's current content. The template chosen in cbWzorceWydrukow, together with rodzajWydruku,
 * decides which user setting changes and which last-used row is written when the form closes. On
 * closing, the form also writes saved page margins back to the registry and restores the default
 * printer.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Net;
using System.Drawing;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Xml.Serialization;
using System.Security.Policy;
using System.Media;
using DevComponents.DotNetBar.Schedule;
using Application = System.Windows.Forms.Application;

namespace Program
{
    public partial class Drukuj : Form
    {
        /// <summary>
        /// Formats dgvNaglowek and builds a full HTML page from it. The title line reads poj_nrrej,
        /// poj_marka and poj_model from the first row of dgvPozycje, so dgvPozycje must have at
        /// least one row with non-null values in those cells, or the indexing or ToString call
        /// throws.
        /// </summary>
        private void historiaNapraw()
        {
            // For the "Urządzenia" purpose the Przebieg column is relabelled. The HTML header
            // below is built from HeaderText, so the new label also appears on the printout.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
            {
                dgvNaglowek.Columns["Przebieg"].HeaderText = "Licznik";
            }

            // Visibility set in this loop decides what is printed: both the header loop and the
            // per-cell loop below skip invisible columns, so they stay aligned with each other.
            foreach (DataGridViewColumn col in dgvNaglowek.Columns)
            {
                if (col.Name == "poj_id" || col.Name == "Opis" || col.Name == "Zdjęcie")
                {
                    col.Visible = false;
                }

                if (col.Name == "Netto" || col.Name == "Brutto" || col.Name == "Kaucja")
                {
                    // "n2" shows two decimals with the current culture's separators, e.g. 1234.5
                    // becomes "1,234.50" under en-US.
                    col.DefaultCellStyle.Format = "n2";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                if (col.Name == "Przeg. Licznik")
                {
                    // "n0" rounds to a whole number, e.g. a counter value of 123456.7 prints as
                    // "123,457" under en-US.
                    col.DefaultCellStyle.Format = "n0";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                if (col.Name == "Ilość")
                {
                    // Quantities keep three decimals, so 2 prints as "2.000".
                    col.DefaultCellStyle.Format = "n3";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }

            
                        
            // The page is assembled as one string. The closing "</BODY></HTML>" is appended as a
            // separate line at the end so it can later be swapped for the footer text.
            StringBuilder stringBuilder = new StringBuilder();
            // Every interpolated value passes through WebUtility.HtmlEncode, so characters such as
            // < or & in the window title or vehicle data do not break the markup. The @page rule
            // sets an A4 sheet with 1 cm margins.
            stringBuilder.AppendLine("<HTML><HEAD><META content=\"text/html; charset=unicode\" http-equiv=Content-Type><META name=GENERATOR content=\"MSHTML 11.00.9600.17690\"></HEAD><TITLE>" + WebUtility.HtmlEncode(this.Text) + "</TITLE><STYLE TYPE=\"text/css\"><!--\t@page { size: 21cm 29.7cm; margin: 1cm }\tP { margin-bottom: 0.21cm }\tA:link { color: #000080; so-language: zxx; text-decoration: underline }\tA:visited { color: #800000; so-language: zxx; text-decoration: underline }--></STYLE></HEAD><BODY LANG=\"pl-PL\" LINK=\"#000080\" VLINK=\"#800000\" DIR=\"LTR\"><P>Historia napraw: " + WebUtility.HtmlEncode(dgvPozycje.Rows[0].Cells["poj_nrrej"].Value.ToString()) + " " + WebUtility.HtmlEncode(dgvPozycje.Rows[0].Cells["poj_marka"].Value.ToString()) + " " + WebUtility.HtmlEncode(dgvPozycje.Rows[0].Cells["poj_model"].Value.ToString()) + "</P>");           
            stringBuilder.AppendLine("<table BORDER=1 BORDERCOLOR=\"#000000\" CELLPADDING=4 CELLSPACING=0 >");

            //nazwy kolumn
            foreach (System.Windows.Forms.DataGridViewColumn col in dgvNaglowek.Columns)
            {
                if (!col.Visible) continue;
                // Header cells are written in column order. This matches the order of the data
                // cells written for each row below.
                stringBuilder.AppendLine("    <td><P><FONT SIZE=2>" + WebUtility.HtmlEncode(col.HeaderText) + "</FONT></P></td>");
            }
            stringBuilder.AppendLine("  " + "</tr>");

            // zaw holds the cell content and wyr holds the alignment attribute. Both are reset for
            // every cell.
            string zaw;
            string wyr;

            //wiersze i komórki                
            foreach (System.Windows.Forms.DataGridViewRow row in dgvNaglowek.Rows)
            {           
                stringBuilder.AppendLine("  " + "<tr>");
                
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    if (!cell.Visible) continue;
                    zaw = "";
                    // An empty cell gets a white dash, so the HTML cell is not empty but still
                    // looks blank on white paper.
                    if (cell.FormattedValue.ToString() == "")
                    {
                        zaw = "<FONT color=#ffffff>-</FONT>";
                    }
                    else
                    {
                        zaw = WebUtility.HtmlEncode(cell.FormattedValue.ToString());
                    }

                    wyr = "";
                    // Right alignment is chosen when the formatted text contains "zł" or the
                    // column header is "Ilość". For example, "12,00 zł" goes right and free text
                    // goes left. A value formatted only by "n2", such as "12.00", has no "zł", so
                    // it is aligned left.
                    if (cell.FormattedValue.ToString().Contains("zł") || dgvNaglowek.Columns[cell.ColumnIndex].HeaderText == "Ilość")
                    {
                        wyr = " ALIGN=RIGHT";
                    }
                    else
                    {
                        wyr = " ALIGN=left";
                    }

                    // The width comes from the on-screen cell in pixels, so the printed table
                    // keeps the grid's proportions.
                    stringBuilder.AppendLine("    " + "<td width=\"" + cell.Size.Width + "px\"><P" + wyr + "><FONT SIZE=2>" + zaw + "</FONT></P></td>");

                }
            }
            stringBuilder.AppendLine("</table>");
            stringBuilder.AppendLine("</BODY></HTML>");
            // Assigning DocumentText starts a new navigation. When it finishes,
            // webBrowser1_DocumentCompleted runs, and that handler may trigger publication.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")                    
            {
                // The closing-tag marker is replaced with the richStopka text, after its
                // {licencja} placeholder is filled with the NIP setting. btDoPdf_Click reverses
                // this substitution to recover the page without that footer.
                this.webBrowser1.DocumentText = stringBuilder.ToString().Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", "Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP));
            }
            else
            {
                this.webBrowser1.DocumentText = stringBuilder.ToString().Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", "Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP));
            }

           
        }

        private void btUstawienia_Click(object sender, EventArgs e)
        {
            // Opens the WebBrowser page-setup dialog. On closing, Drukuj_FormClosing writes the
            // drukarkaMargines* values into the page-setup registry key.
            this.webBrowser1.ShowPageSetupDialog();
        }

        /// <summary>
        /// Records the template used for this document. With chZapisujWzorzec unchecked, the stored
        /// row for this document id, print kind and purpose is only deleted. With it checked, the
        /// row is deleted and then inserted again with the current template id and name. Called
        /// from Drukuj_FormClosing.
        /// </summary>
        private void ostatniWydrukZapisz()
        {
            if (chZapisujWzorzec.Checked == false)
            {
                try
                {
                    // Database errors fall into the empty catch below, so closing the form does
                    // not fail because of this step.
                    SqlConnection myConnection2 = new SqlConnection(polacz);

                    string ostatniWydrukRekordSql = @"
delete from zenvodor_wyp__sl_wzorceWydrukowOstatnie where ost_typ=@ost_typ and ost_przeznaczenie=@ost_przeznaczenie and ost_dokId=@ost_dokId ";

                    SqlCommand myCommand250 = new SqlCommand(ostatniWydrukRekordSql, myConnection2);
                    myCommand250.Parameters.AddWithValue("@ost_dokId", id);
                    myCommand250.Parameters.AddWithValue("@ost_typ", rodzajWydruku);
                    myCommand250.Parameters.AddWithValue("@ost_przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                    myConnection2.Open();
                    myCommand250.ExecuteNonQuery();
                    myConnection2.Close();
                }
                catch { }
            }
            else
            {
                try
                {
                    // The delete and insert run as one batch. For each (ost_typ,
                    // ost_przeznaczenie, ost_dokId), this method therefore leaves at most one row.
                    SqlConnection myConnection2 = new SqlConnection(polacz);

                    string ostatniWydrukRekordSql = @"
delete from zenvodor_wyp__sl_wzorceWydrukowOstatnie where ost_typ=@ost_typ and ost_przeznaczenie=@ost_przeznaczenie and ost_dokId=@ost_dokId

INSERT INTO [zenvodor_wyp__sl_wzorceWydrukowOstatnie]
           ([ost_dokId]
           ,[ost_rezwId]
           ,[ost_typ]
           ,[ost_nazwa]
           ,[ost_przeznaczenie])
     VALUES
           (@ost_dokId
           ,@ost_rezwId
           ,@ost_typ
           ,@ost_nazwa
           ,@ost_przeznaczenie)";

                    SqlCommand myCommand250 = new SqlCommand(ostatniWydrukRekordSql, myConnection2);
                    myCommand250.Parameters.AddWithValue("@ost_dokId", id);
                    // SelectedValue must be set. If it is null, ToString throws and the catch
                    // drops the save.
                    myCommand250.Parameters.AddWithValue("@ost_rezwId", cbWzorceWydrukow.SelectedValue.ToString());
                    myCommand250.Parameters.AddWithValue("@ost_typ", rodzajWydruku);
                    myCommand250.Parameters.AddWithValue("@ost_nazwa", cbWzorceWydrukow.Text);
                    myCommand250.Parameters.AddWithValue("@ost_przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie);
                    myConnection2.Open();
                    myCommand250.ExecuteNonQuery();
                    myConnection2.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Exports the preview to PDF. The preview is refreshed first, then permission 10400005 and
        /// the edition flag are checked. Only then is the HTML converted and saved.
        /// </summary>
        private void btDoPdf_Click(object sender, EventArgs e)
        {
            // The refresh runs before the permission check, so a user without rights still sees
            // the "Generuje wydruk" message.
            odswiezenieWydruku(200, "Generuje wydruk");

            if (uprawnieniaOdczt("10400005") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (Properties.Settings.Default.programStandard == true)
                {
                    MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                }
                else
                {
                    try
                    {
                        // PDF options: backgrounds are printed, screen media rules apply, and a
                        // small right-aligned footer carries the licence text with the NIP.
                        Pechkin.ObjectConfig oo = new Pechkin.ObjectConfig();
                        oo.SetPrintBackground(true);
                        oo.SetScreenMediaType(true);
                        oo.Footer.SetFontSize(3);
                        oo.Footer.SetFontName("Arial Narrow");
                        oo.Footer.SetRightText("ValraNex Programy branzowe dla firm: www.valranex.example / Autor: Jan Kowalski " + "/Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP);

                        // The richStopka footer text is replaced by "</BODY></HTML>" before
                        // conversion. The PDF therefore has the converter footer set above instead
                        // of the HTML footer.
                        byte[] pdfBuf = new Pechkin.SimplePechkin(new Pechkin.GlobalConfig()).
                        Convert(oo, webBrowser1.DocumentText.Replace(richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP), "</BODY></HTML>"));

                        // When the page contains a <SCRIPT> tag, the HTML is read back from the
                        // live DOM through Document.ActiveElement.OuterHtml, so script changes are
                        // captured. The PDF is then regenerated from that HTML and the first
                        // buffer is discarded.
                        if (webBrowser1.DocumentText.Contains("<SCRIPT>"))
                        {
                            pdfBuf = new Pechkin.SimplePechkin(new Pechkin.GlobalConfig()).Convert(oo, webBrowser1.Document.ActiveElement.OuterHtml.ToString().Replace(richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP).Replace("</body></HTML>", ""), "</BODY>"));
                        }

                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Title = "Select PDFFile";
                        sfd.Filter = "PDF(*.pdf)|*.pdf";
                        // The bytes are written only if the user confirms the save dialog.
                        // Cancelling discards the PDF.
                        if (System.Windows.Forms.DialogResult.OK == sfd.ShowDialog())
                        {
                            System.IO.File.WriteAllBytes(sfd.FileName, pdfBuf);

                        }
                    }
                    catch (Exception ex)
                    {
                        // Conversion or file-write exceptions are shown to the user instead of
                        // propagating.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void Drukuj_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are compared as KeyData strings. "G, Control" therefore matches only Ctrl+G
            // with no other modifier; Ctrl+Shift+G produces a different string.
            if (e.KeyData.ToString() == "F11")
            {
                brudnopis f = new brudnopis();
                f.Show();
            }

            if (e.KeyData.ToString() == "Escape")
            {
                Close();
            }

            if (e.KeyData.ToString() == "G, Control")
            {
                // Ctrl+G reveals the template controls, which are otherwise hidden.
                btEdytujWzorzec.Visible = true;
                this.cbWzorceWydrukow.Visible = true;
                this.chZapisujWzorzec.Visible = true;
            }


        }


        /// <summary>
        /// Drives a fiscal receipt printer over serial port COM12 at 9600 baud, 8 data bits, no
        /// parity and one stop bit. The calls must run in order: connect, start the receipt with a
        /// line count, sell the lines, finish the receipt, close the port. Any exception is shown
        /// in a message box.
        /// </summary>
        private void liFiskalizuj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                pl.certech.PosnetThermalLibrary.PosnetThermal objPosnetThermal = new pl.certech.PosnetThermalLibrary.PosnetThermal(pl.certech.PosnetThermalLibrary.PosnetThermal.KodowanieZnakow.ISO_8859_2, true);

                //sprawdzamy czy port jest otwarty
                bool portOtwarty = objPosnetThermal.locCzyPortOtwarty;

                //podłączamy drukarkę ustawiając wartości
                objPosnetThermal.podlaczDoPortu("COM12", 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

                //rozpoczęcie transakcji - Paragon
                objPosnetThermal.rozpocznijParagon(pl.certech.PosnetThermalLibrary.PosnetThermal.TrybDzialania.fiskalny, dgvPozycje.Rows.Count, "0");
                         
                //sprzedaż pozycjji
                objPosnetThermal.sprzedajTowar(1, "Mysz A4 Tech", "SZT", 1, "A", 100.00, 0);
                 
                objPosnetThermal.sprzedajTowar(1, "Mysz A4 Tech2", "SZT", 1, "A", 200.00, 0);

                //zakończenie paragonu
                objPosnetThermal.zakonczParagon(0, 0, "CD", 0, 0, 0, 0, "PA/11/05", "");

                //zamknięcie portu
                objPosnetThermal.zamknijPort();
                
                

            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message);
                
            }
        }

        private void chDrukarkaDomyslna_MouseClick(object sender, MouseEventArgs e)
        {

            // The checkbox state is saved as soon as it is clicked.
            Properties.Settings.Default.oknoDrukujDrukarkaDomyslna = chDrukarkaDomyslna.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the selected template id as the user's default for the current rodzajWydruku. Only
        /// the PRO edition may do this. A print kind that matches no branch changes nothing, but
        /// the settings are still saved and the confirmation is still shown.
        /// </summary>
        private void ustawWybranyWzorzecJakoDomyslnyDlaUzytkownikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("Opcja dostępna w wersji PRO.");
            }
            else
            {
                if (rodzajWydruku == "Przechowalnia opon - klient")
                {
                    Properties.Settings.Default.wzorzecPrzechowalniaoponklient = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Rezerwacja")
                {
                    Properties.Settings.Default.wzorzecRezerwacja = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Rozliczenie")
                {
                    Properties.Settings.Default.wzorzecRozliczenie = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Sprzedaż - Faktura VAT")
                {
                    Properties.Settings.Default.wzorzecSprzedazFakturaVAT = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Sprzedaż - Faktura VAT do paragonu")
                {
                    Properties.Settings.Default.wzorzecSprzedazFakturaVATparagon = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Sprzedaż - Paragon")
                {
                    Properties.Settings.Default.wzorzecSprzedazParagon = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Sprzedaż - Sprzedaż inna")
                {
                    Properties.Settings.Default.wzorzecSprzedazSprzedazinna = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Magazyn - RW rozchód wewnętrzny")
                {
                    Properties.Settings.Default.wzorzecMagazynRW = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Magazyn - PW przychód wewnętrzny")
                {
                    Properties.Settings.Default.wzorzecMagazynPW = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Umowa najmu")
                {
                    Properties.Settings.Default.wzorzecUmowanajmu = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zakup - Faktura VAT")
                {
                    Properties.Settings.Default.wzorzecZakupFakturaVAT = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zamówienia - Zamówienie do dostawcy")
                {
                    Properties.Settings.Default.wzorzecZamowieniaZamowieniedodostawcy = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zamówienia - Zamówienie od klienta")
                {
                    Properties.Settings.Default.wzorzecZamowieniaZamowienieodklienta = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie serwisowe - klient")
                {
                    Properties.Settings.Default.wzorzecZlecenieserwisoweklient = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie serwisowe - serwis")
                {
                    Properties.Settings.Default.wzorzecZlecenieserwisoweserwis = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie optyk - klient")
                {
                    Properties.Settings.Default.wzorzecZlecenieoptykklient = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie optyk - produkcja")
                {
                    Properties.Settings.Default.wzorzecZlecenieoptykprodukcja = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie produkcja - klient")
                {
                    Properties.Settings.Default.wzorzecZlecenieoptykklient = cbWzorceWydrukow.SelectedValue.ToString();
                }
                else if (rodzajWydruku == "Zlecenie produkcja - produkcja")
                {
                    Properties.Settings.Default.wzorzecZlecenieoptykprodukcja = cbWzorceWydrukow.SelectedValue.ToString();
                }


                Properties.Settings.Default.Save();

                MessageBox.Show("Zapisano wzorzec: " + cbWzorceWydrukow.Text.ToString() + " \r\njako domyślny dla użytkownika");
            }

        }



        /// <summary>
        /// Clears the user's default template for the current print kind by setting it to an empty
        /// string. Unlike the setter above, there is no edition check.
        /// </summary>
        private void ustawZworzecDomyślnyDlaWydrukuToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (rodzajWydruku == "Przechowalnia opon - klient")
            {
                Properties.Settings.Default.wzorzecPrzechowalniaoponklient = "";
            }
            else if (rodzajWydruku == "Rezerwacja")
            {
                Properties.Settings.Default.wzorzecRezerwacja = "";
            }
            else if (rodzajWydruku == "Rozliczenie")
            {
                Properties.Settings.Default.wzorzecRozliczenie = "";
            }
            else if (rodzajWydruku == "Sprzedaż - Faktura VAT")
            {
                Properties.Settings.Default.wzorzecSprzedazFakturaVAT = "";
            }
            else if (rodzajWydruku == "Sprzedaż - Faktura VAT do paragonu")
            {
                Properties.Settings.Default.wzorzecSprzedazFakturaVATparagon = "";
            }
            else if (rodzajWydruku == "Sprzedaż - Paragon")
            {
                Properties.Settings.Default.wzorzecSprzedazParagon = "";
            }
            else if (rodzajWydruku == "Sprzedaż - Sprzedaż inna")
            {
                Properties.Settings.Default.wzorzecSprzedazSprzedazinna = "";
            }
            else if (rodzajWydruku == "Magazyn - RW rozchód wewnętrzny")
            {
                Properties.Settings.Default.wzorzecMagazynRW = "";
            }
            else if (rodzajWydruku == "Magazyn - PW przychód wewnętrzny")
            {
                Properties.Settings.Default.wzorzecMagazynPW = "";
            }
            else if (rodzajWydruku == "Umowa najmu")
            {
                Properties.Settings.Default.wzorzecUmowanajmu = "";
            }
            else if (rodzajWydruku == "Zakup - Faktura VAT")
            {
                Properties.Settings.Default.wzorzecZakupFakturaVAT = "";
            }
            else if (rodzajWydruku == "Zamówienia - Zamówienie do dostawcy")
            {
                Properties.Settings.Default.wzorzecZamowieniaZamowieniedodostawcy = "";
            }
            else if (rodzajWydruku == "Zamówienia - Zamówienie od klienta")
            {
                Properties.Settings.Default.wzorzecZamowieniaZamowienieodklienta = "";
            }
            else if (rodzajWydruku == "Zlecenie serwisowe - klient")
            {
                Properties.Settings.Default.wzorzecZlecenieserwisoweklient = "";
            }
            else if (rodzajWydruku == "Zlecenie serwisowe - serwis")
            {
                Properties.Settings.Default.wzorzecZlecenieserwisoweserwis = "";
            }
            else if (rodzajWydruku == "Zlecenie optyk - klient")
            {
                Properties.Settings.Default.wzorzecZlecenieoptykklient = "";
            }
            else if (rodzajWydruku == "Zlecenie optyk - produkcja")
            {
                Properties.Settings.Default.wzorzecZlecenieoptykprodukcja = "";
            }
            else if (rodzajWydruku == "Zlecenie produkcja - klient")
            {
                Properties.Settings.Default.wzorzecZlecenieoptykklient = "";
            }
            else if (rodzajWydruku == "Zlecenie produkcja - produkcja")
            {
                Properties.Settings.Default.wzorzecZlecenieoptykprodukcja = "";
            }

            Properties.Settings.Default.Save();

            MessageBox.Show("Usunięto wzorzec: " + cbWzorceWydrukow.Text.ToString() + " \r\njako domyślny dla użytkownika");

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so each odswiezenieWydruku call produces a single
            // Escape. SendKeys delivers the key to whichever window is active at that moment.
            timer1.Enabled = false;
            SendKeys.Send("{ESC}");
        }

        private void chNrSeryjny_MouseClick(object sender, MouseEventArgs e)
        {

            // The new setting is saved before Drukuj_Load runs again with null arguments, so the
            // reload sees it.
            Properties.Settings.Default.oknoDrukujHistoriaPoNrVin = chNrSeryjny.Checked;
            Properties.Settings.Default.Save();

            Drukuj_Load(null, null);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reapplies the selected template by calling the combo handler directly, then starts
        /// timer1 with czasOpoznienia milliseconds. Only after that does it open the blocking
        /// message box. The tick fires inside the box's message loop and sends Escape, so with 200
        /// the box closes by itself after about 0.2 s.
        /// </summary>
        private void odswiezenieWydruku(int czasOpoznienia, string komunikat)
        {
           
            cbWzorceWydrukow_SelectedIndexChanged(null, null);
            this.timer1.Interval = czasOpoznienia;
            this.timer1.Enabled = true;
           
            MessageBox.Show(komunikat);
        }

        /// <summary>
        /// Mails the preview after a refresh and a check of permission 10400004.
        /// </summary>
        private void btPotwierdz_Click(object sender, EventArgs e)
        {
            odswiezenieWydruku(200, "Generuje wydruk");

            if (uprawnieniaOdczt("10400004") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string tekst = webBrowser1.DocumentText;

                // This uses the same live-DOM fallback for script pages as the PDF export.
                if (webBrowser1.DocumentText.Contains("<SCRIPT>"))
                {
                    tekst = webBrowser1.Document.ActiveElement.OuterHtml.ToString();
                }

                // zapis receives the same HTML text that is mailed below.
                zapis(tekst);

                // A whitespace-only address becomes empty. The recipient string is then just "; ".
                if (email.Trim() == "")
                {
                    email = "";
                }

                // monit is passed as the last argument and is true only when emailWiadomosc is
                // empty.
                bool monit = true;
                if (emailWiadomosc != "")
                {
                    monit = false;
                }

                wyslijEmail myNewUser = new wyslijEmail();
                // The body is emailWiadomosc with CRLF turned into <br>, followed by the preview
                // HTML.
                myNewUser.wyslijemailKrotki(email + "; ", "", "", this.emailTemat, this.emailWiadomosc.Replace("\r\n", "<br>") + "\r\n" + tekst, false, true, monit);


            }
        }


        /// <summary>
        /// Uploads this print's HTML file over FTP and offers to open its public page. A phone
        /// number on the first row of dgvNaglowek is required.
        /// </summary>
        private void btPublikacja_Click(object sender, EventArgs e)
        {
            if (dgvNaglowek.Rows[0].Cells["zl_telefon"].Value.ToString().Replace("\r\n", "").Trim() == "")
            {

                MessageBox.Show("Telefon z zleceniu jest wymagany do publikacji");
            }
            else
            {
                // A first file name is built outside the try block, so the error message in the
                // catch always has a name to show.
                string nazwaPliku = "zl" + dgvNaglowek.Rows[0].Cells["zl_nr"].FormattedValue.ToString() + dgvNaglowek.Rows[0].Cells["zl_telefon"].Value.ToString().Replace("\r\n", "") + ".html";

                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        // The final name doubles apostrophes and strips spaces, hyphens, slashes,
                        // backslashes, parentheses and CRLF. For example, zl_nr "12" with phone
                        // "(22) 123-45 67" gives "zl12221234567.html".
                        nazwaPliku = "zl" + dgvNaglowek.Rows[0].Cells["zl_nr"].FormattedValue.ToString() + dgvNaglowek.Rows[0].Cells["zl_telefon"].Value.ToString().Replace("'", "''").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(@"\", "").Replace("(", "").Replace(")", "").Replace("\r\n", "") + ".html";

                        wc.Credentials = new NetworkCredential("zlecenia", "FTP_PASSWORD");
                        // The uploaded file is a temp-folder file named after rodzajWydruku plus
                        // ".html". It must already exist, or UploadFile throws.
                        wc.UploadFile("ftp://publikacja.example/" + nazwaPliku, "STOR", System.IO.Path.GetTempPath() + rodzajWydruku + ".html");
                        // When btPublikacja is hidden, the form closes right after the upload
                        // instead of asking whether to open the page.
                        if (btPublikacja.Visible == true)
                        {
                            if (MessageBox.Show("Opublikowano pod adresem: http://www.publikacja.example/zlecenia/" + nazwaPliku
                                + "\r\nOtworzyć stronę www ze zleceniem?", "Publikacja na www",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Process.Start("http://www.publikacja.example/zlecenia/" + nazwaPliku);

                            }
                        }
                        else
                        {
                            Close();
                        }
                    }
                }
                catch (Exception except)
                {
                    MessageBox.Show("plik: " + nazwaPliku + "\r\n" + except.Message);
                }
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Publication runs automatically after each completed navigation while ftp is true.
            // This includes the navigation started by assigning DocumentText.
            if(ftp == true)
            btPublikacja_Click(null, null);
        }

        private void Drukuj_Click(object sender, MouseEventArgs e)
        {

        }

        private void btCsv_Click(object sender, EventArgs e)
        {
            // The grid itself is handed to csvExport, so it exports whatever dgvNaglowek currently
            // holds.
            csvExport myE = new csvExport();
            myE.dgv = this.dgvNaglowek;
            myE.exportCsv();
        }

        private void Drukuj_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The template record is saved first. Then the page-setup margins are written from the
            // drukarkaMargines* fields and the default printer is restored from drukarkaDomyslna.
            ostatniWydrukZapisz();

            try
            {
                // CreateSubKey opens the page-setup key under the current user, creating it if
                // missing. Each value is written in its own try, so one failed write does not stop
                // the others.
                Microsoft.Win32.RegistryKey pageSetup = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\PageSetup");
                // leftMargin | rightMargin | topMargin | bottomMargin
                try
                { pageSetup.SetValue("margin_left", drukarkaMarginesL, Microsoft.Win32.RegistryValueKind.String); }
                catch { }
                try
                { pageSetup.SetValue("margin_right", drukarkaMarginesP, Microsoft.Win32.RegistryValueKind.String); }
                catch { }
                try
                { pageSetup.SetValue("margin_top", drukarkaMarginesG, Microsoft.Win32.RegistryValueKind.String); }
                catch { }
                try
                { pageSetup.SetValue("margin_bottom", drukarkaMarginesD, Microsoft.Win32.RegistryValueKind.String); }
                catch { }
                pageSetup.Close();
            }
            catch { }
            try
            {
                // Errors while restoring the default printer are ignored, so they never block
                // closing.
                Drukuj.myPrinters.SetDefaultPrinter(drukarkaDomyslna);
            }
            catch { }
        }

        private void Drukuj_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 stops before closing, so it fires only once.
            timer2.Stop();
            this.Close();
        }

        /// <summary>
        /// Archives the print as a PDF among the document's files. This is available only in the
        /// PRO edition and only when doPlikuPdf reports success.
        /// </summary>
        private void btDoPlikow_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.programStandard == true)
            {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
            }
            else
            {
                if (!doPlikuPdf()) return;
                // stwórz okno dialogowe
                OpenFileDialog dlg = new OpenFileDialog();

                // The OpenFileDialog is never shown. It only carries FileName, pointing at
                // dokument.pdf in temppath1, to dodajPlik.
                dlg.FileName = this.temppath1 + @"dokument.pdf";

                biblioteka myNewUser = new biblioteka();
                // The description is the template name with apostrophes doubled, followed by a
                // "yyyy-MM-dd HH:mm" timestamp. The stored name is nrDokumentu with slashes turned
                // into hyphens, e.g. "FS/7/A" becomes "FS-7-A.pdf".
                if (myNewUser.dodajPlik(this.id, this.typKartoteki, dlg, rodzajWydruku, cbWzorceWydrukow.Text.Replace("'", "''") + " wydruk z dnia: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), this.nrDokumentu.Replace("/", "-") + ".pdf", "1") == true)
                {

                    MessageBox.Show(@"Dodano do plików dokumentu: " + this.nrDokumentu);

                }
            }
        }

        private void chZapisujWzorzec_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the preference is persisted here. ostatniWydrukZapisz reads the checkbox
            // itself, not this setting.
            Properties.Settings.Default.oknoDrukujZapisujWzorzecOstatni = chZapisujWzorzec.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// These empty DataError handlers stop the grids from showing their default error dialog
        /// when a cell value cannot be formatted or parsed.
        /// </summary>
        private void dgvNaglowek_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgvDodatkowa1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgvDodatkowa2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgvDodatkowa3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
