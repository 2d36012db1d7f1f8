/*
 * Provides the numeric helper that every table builder uses, the standard-layout table builders,
 * and the steps that turn the rendered page into a file or a mail. The table builders reset a
 * StringBuilder field and fill the header template. They then append one filled row template per
 * grid row from the zlp_ or dokp_ cells, close the table and set the font face and size.
 * btEmail_Click checks permission and edition, then relies on doPlikuPdf to write dokument.pdf
 * under temppath1 before attaching that file to a mail window. doPlikuPdf and doplikuHtml both
 * read webBrowser1.DocumentText, so what is saved is the page loaded there.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.IO;
using DevComponents.DotNetBar;

namespace Program {
    public partial class Drukuj : Form {

        // pusta komórka liczbowa pozycji (np. brak rabatu) drukowana jako zero
        private static decimal liczba(string wartosc) {
            // Other text goes through Convert.ToDecimal with the current culture, so it must use
            // that culture's decimal separator. Text that does not parse throws FormatException,
            // which in the table builders ends the current loop. A database null in a cell arrives
            // here as "", because DBNull.Value.ToString() is empty.
            return wartosc == "" ? 0 : Convert.ToDecimal(wartosc);
        }

        /// <summary>
        /// Fills tabelaMaterialyHTMLBezSymbolu from dgvMaterialy with the BezSymbolu templates and
        /// the extra cenanP and cenabP prices. There is no margin-invoice branch here, and the
        /// output is cleared when the grid has no rows.
        /// </summary>
        private void tabelaMaterialyStandardBezSymbolu(bool twPw1, bool twPw2) {
            tabelaMaterialyHTMLBezSymbolu = new StringBuilder();

            string HTMLbezSymbolu = richTowaryNaglowekBezSymbolu.Text;

            // The single & evaluates every comparison, but with plain bool operands the result
            // equals &&. The label mapping matches the other builders: Serwisant, Prowadzący for
            // Optyk and Produkcja, otherwise Mechanik.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & (Properties.Settings.Default.programWybrany != "Optyk" & Properties.Settings.Default.programWybrany != "Produkcja")) {
                HTMLbezSymbolu = HTMLbezSymbolu.Replace("Mechanik_", "Serwisant");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Optyk") {
                HTMLbezSymbolu = HTMLbezSymbolu.Replace("Mechanik_", "Prowadzący");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Produkcja") {
                HTMLbezSymbolu = HTMLbezSymbolu.Replace("Mechanik_", "Prowadzący");
            } else {
                HTMLbezSymbolu = HTMLbezSymbolu.Replace("Mechanik_", "Mechanik");
            }
            tabelaMaterialyHTMLBezSymbolu.AppendLine(HTMLbezSymbolu);
            // This is the zlp_ pass; a missing column or a null cell value throws, and the empty
            // catch ends the loop with the rows already appended.
            try {
                foreach (DataGridViewRow row in dgvMaterialy.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // Under this programWspolpraca value the quantity uses four decimals, so
                    // 1.23456 prints as 1.2346; the else branch prints 1.235.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") {
                        tabelaMaterialyHTMLBezSymbolu.AppendLine(richTowaryPozycjeBezSymbolu.Text
                          .Replace("{l}", (row.Index + 1).ToString())
                          .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                          .Replace("{nazwa}", nazwa)
                          .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                          .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n4") + "<br>" + row.Cells["jm"].Value.ToString())
                          .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                          .Replace("{vat}", (liczba(row.Cells["zlp_vat"].Value.ToString()) * 100 - 100).ToString("n0") + "%")
                          .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                          .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                          .Replace("{cenanP}", liczba(row.Cells["zlp_cenanetto"].Value.ToString()).ToString("n2"))
                          .Replace("{cenabP}", liczba(row.Cells["zlp_cenabrutto"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                    } else {
                        tabelaMaterialyHTMLBezSymbolu.AppendLine(richTowaryPozycjeBezSymbolu.Text
                          .Replace("{l}", (row.Index + 1).ToString())
                          .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                          .Replace("{nazwa}", nazwa)
                          .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                          .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                          .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                          .Replace("{vat}", (liczba(row.Cells["zlp_vat"].Value.ToString()) * 100 - 100).ToString("n0") + "%")
                          .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                          .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                          .Replace("{cenanP}", liczba(row.Cells["zlp_cenanetto"].Value.ToString()).ToString("n2"))
                          .Replace("{cenabP}", liczba(row.Cells["zlp_cenabrutto"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                    }
                }
            } catch { }
            // This is the dokp_ pass: VAT is the vat_symbol text, and the quantity always uses
            // three decimals.
            try {
                foreach (DataGridViewRow row in dgvMaterialy.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaMaterialyHTMLBezSymbolu.AppendLine(richTowaryPozycjeBezSymbolu.Text
                      .Replace("{l}", (row.Index + 1).ToString())
                      .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                      .Replace("{nazwa}", nazwa)
                      .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                      .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                      .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                      .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                      .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                      .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                      .Replace("{cenanP}", liczba(row.Cells["dokp_cenanetto"].Value.ToString()).ToString("n2"))
                      .Replace("{cenabP}", liczba(row.Cells["dokp_cenabrutto"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                }
                // This line is only reached when every dokp_ row was filled without an exception,
                // so on a zlp_ grid the worker label stays in the header.
                tabelaMaterialyHTMLBezSymbolu = tabelaMaterialyHTMLBezSymbolu.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            } catch { }
            tabelaMaterialyHTMLBezSymbolu.AppendLine("</TBODY></TABLE>");
            // An empty materials grid yields an empty string rather than a header with no rows.
            if (dgvMaterialy.Rows.Count == 0) { tabelaMaterialyHTMLBezSymbolu.Clear(); }
            tabelaMaterialyHTMLBezSymbolu = tabelaMaterialyHTMLBezSymbolu.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaMaterialyHTMLBezSymbolu = tabelaMaterialyHTMLBezSymbolu.Replace("size=2>", "size=" + tabelaSize + ">");
        }

        /// <summary>
        /// Fills tabelaTowaryHTML from dgvPozycje with the main templates richTowaryNaglowek and
        /// richTowaryPozycje. Unlike the BezSymbolu layout it fills {symbol} and {mechanik}, and it
        /// has no cenanP or cenabP prices.
        /// </summary>
        private void tabelaTowaryStandard(bool twPw1, bool twPw2) {
            tabelaTowaryHTML = new StringBuilder();

            string HTML = richTowaryNaglowek.Text;

            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & (Properties.Settings.Default.programWybrany != "Optyk" & Properties.Settings.Default.programWybrany != "Produkcja")) {
                HTML = HTML.Replace("Mechanik_", "Serwisant");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Optyk") {
                HTML = HTML.Replace("Mechanik_", "Prowadzący");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Produkcja") {
                HTML = HTML.Replace("Mechanik_", "Prowadzący");
            } else {
                HTML = HTML.Replace("Mechanik_", "Mechanik");
            }

            // The margin-invoice header edits stay local. The row template loses "<br>{vat}",
            // "{cenan}<BR>" and "{wartoscn}<BR>", and that change is stored back in
            // richTowaryPozycje.Text. Later fills from the control, including
            // tabelaMaterialyStandard, therefore see the trimmed template.
            if (rodzajWydruku == "Sprzedaż - Faktura VAT Marża") {
                HTML = HTML.Replace("<br>VAT", "");
                HTML = HTML.Replace("<BR>Netto/", " ");

                richTowaryPozycje.Text = richTowaryPozycje.Text.Replace("<br>{vat}", "");
                richTowaryPozycje.Text = richTowaryPozycje.Text.Replace("{cenan}<BR>", "");
                richTowaryPozycje.Text = richTowaryPozycje.Text.Replace("{wartoscn}<BR>", "");
            }

            tabelaTowaryHTML.AppendLine(HTML);
            try {
                foreach (DataGridViewRow row in dgvPozycje.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // Row fill from the zlp_ cells. For example, quantity 2.5 with unit kg gives
                    // "2.500<br>kg" under an en-US culture. VAT multiplier 1.05 gives "5%".
                    tabelaTowaryHTML.AppendLine(richTowaryPozycje.Text
                      .Replace("{l}", (row.Index + 1).ToString())
                      .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                      .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                      .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                      .Replace("{nazwa}", nazwa)
                      .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                      .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                      .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                      .Replace("{vat}", (liczba(row.Cells["zlp_vat"].Value.ToString()) * 100 - 100).ToString("n0") + "%")
                      .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                      .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                }
            } catch { }
            // The dokp_ pass leaves {mechanik} empty and prints VAT from vat_symbol.
            try {
                foreach (DataGridViewRow row in dgvPozycje.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaTowaryHTML.AppendLine(richTowaryPozycje.Text
                      .Replace("{l}", (row.Index + 1).ToString())
                      .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                      .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                      .Replace("{mechanik}", "")
                      .Replace("{nazwa}", nazwa)
                      .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                      .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                      .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                      .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                      .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                      .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                }
                // The worker label is removed only after the dokp_ pass completes.
                tabelaTowaryHTML = tabelaTowaryHTML.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            } catch { }
            // The table is closed after whichever pass produced the rows.
            tabelaTowaryHTML.AppendLine("</TBODY></TABLE>");
            // Both swaps act on exact strings, so template tags written another way keep their
            // original face and size.
            tabelaTowaryHTML = tabelaTowaryHTML.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaTowaryHTML = tabelaTowaryHTML.Replace("size=2>", "size=" + tabelaSize + ">");
        }

        /// <summary>
        /// Builds tabelaMaterialyHTML from dgvMaterialy with the same header and row templates as
        /// tabelaTowaryStandard. It has its own four-decimal quantity case, and it clears the
        /// output when the grid is empty.
        /// </summary>
        private void tabelaMaterialyStandard(bool twPw1, bool twPw2) {
            tabelaMaterialyHTML = new StringBuilder();

            string HTML = richTowaryNaglowek.Text;

            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & (Properties.Settings.Default.programWybrany != "Optyk" & Properties.Settings.Default.programWybrany != "Produkcja")) {
                HTML = HTML.Replace("Mechanik_", "Serwisant");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Optyk") {
                HTML = HTML.Replace("Mechanik_", "Prowadzący");
            } else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" & Properties.Settings.Default.programWybrany == "Produkcja") {
                HTML = HTML.Replace("Mechanik_", "Prowadzący");
            } else {
                HTML = HTML.Replace("Mechanik_", "Mechanik");
            }

            tabelaMaterialyHTML.AppendLine(HTML);
            try {
                foreach (DataGridViewRow row in dgvMaterialy.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // This programWspolpraca value switches the quantity to four decimals; every
                    // other placeholder is filled exactly as in the else branch.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO") {
                        tabelaMaterialyHTML.AppendLine(richTowaryPozycje.Text
                                                           .Replace("{l}", (row.Index + 1).ToString())
                                                           .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                                                           .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                                                           .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                                                           .Replace("{nazwa}", nazwa)
                                                           .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                                                           .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n4") + "<br>" + row.Cells["jm"].Value.ToString())
                                                           .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                                                           .Replace("{vat}", (liczba(row.Cells["zlp_vat"].Value.ToString()) * 100 - 100).ToString("n0") + "%")
                                                           .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                                                           .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                                                           .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                                                           .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                    } else {
                        tabelaMaterialyHTML.AppendLine(richTowaryPozycje.Text
                          .Replace("{l}", (row.Index + 1).ToString())
                          .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                          .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                          .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                          .Replace("{nazwa}", nazwa)
                          .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                          .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                          .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                          .Replace("{vat}", (liczba(row.Cells["zlp_vat"].Value.ToString()) * 100 - 100).ToString("n0") + "%")
                          .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                          .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                          .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                    }
                }
            } catch { }
            // This dokp_ pass has no quantity-format switch.
            try {
                foreach (DataGridViewRow row in dgvMaterialy.Rows) {
                    string nazwa;
                    nazwa = row.Cells["tw_nazwa"].Value.ToString();
                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "") {
                        nazwa = nazwa + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaMaterialyHTML.AppendLine(richTowaryPozycje.Text
                      .Replace("{l}", (row.Index + 1).ToString())
                      .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                      .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                      .Replace("{mechanik}", "")
                      .Replace("{nazwa}", nazwa)
                      .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                      .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                      .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                      .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                      .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                      .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                      .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2")));
                }
                // The label is stripped only when this pass runs to completion.
                tabelaMaterialyHTML = tabelaMaterialyHTML.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            } catch { }
            tabelaMaterialyHTML.AppendLine("</TBODY></TABLE>");
            // With no material rows the field ends up empty rather than holding an empty table.
            if (dgvMaterialy.Rows.Count == 0) { tabelaMaterialyHTML.Clear(); }
            tabelaMaterialyHTML = tabelaMaterialyHTML.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaMaterialyHTML = tabelaMaterialyHTML.Replace("size=2>", "size=" + tabelaSize + ">");

        }

        /// <summary>
        /// odswiezenieWydruku is called before the permission check, so it runs even for a user who
        /// is then refused. After that, the permission code and the programStandard edition flag
        /// can each stop the handler with a message.
        /// </summary>
        void btEmail_Click(object sender, EventArgs e) {
            odswiezenieWydruku(200, "Generuje wydruk");
            if (!uprawnieniaOdczt("10400003")) {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            if ((Properties.Settings.Default.programStandard == true)) {
                MessageBox.Show("Opcja dostępna tylko w wersji PRO.");
                return;
            }
            // doPlikuPdf shows its own warning on failure, so the handler just stops here.
            if (!doPlikuPdf()) { return; }
            SendFileTo.MAPI mapi = new SendFileTo.MAPI();
            // The attachment is the file doPlikuPdf just wrote, at the same temppath1 path.
            mapi.AddAttachment(temppath1 + "dokument.pdf");
            // A blank or whitespace-only address is replaced with a placeholder recipient, so the
            // mail window opens with that entry instead of an empty one.
            if (email.Trim() == "") {
                email = "wpisz@email.pl";
            }
            mapi.AddRecipientTo(email);
            // The popup uses the emailTemat subject and the emailWiadomosc body.
            mapi.SendMailPopup(emailTemat, emailWiadomosc);
        }

        /// <summary>
        /// Returns true only after dokument.pdf has been written. On any failure it shows a warning
        /// and returns false, so callers need only check the result.
        /// </summary>
        private bool doPlikuPdf() {
            try {
                // File.Delete does nothing for a missing file, so this fails only when an existing
                // file cannot be removed, for example while it is open elsewhere.
                File.Delete(temppath1 + "dokument.pdf");
            } catch (Exception ex) {
                MessageBox.Show("Nie można zastąpić pliku PDF.\n" + ex.Message, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try {
                // Background printing is on and screen media styles are used instead of print
                // styles.
                Pechkin.ObjectConfig pechkinConfig = new Pechkin.ObjectConfig().SetPrintBackground(true).SetScreenMediaType(true);
                // The footer text is tiny and fixed, and it ends with the NIP taken from settings.
                pechkinConfig.Footer.SetFontSize(3);
                pechkinConfig.Footer.SetFontName("Arial Narrow");
                pechkinConfig.Footer.SetRightText("ValraNex Programy branzowe dla firm: www.valranex.example / Autor: Jan Kowalski /Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP);
                // The footer template, with {licencja} filled in, is searched for in DocumentText
                // and replaced by "</BODY></HTML>". This cuts out the rendered footer and ends the
                // document there. If the text does not match exactly, nothing is cut.
                byte[] pdfBuffer = new Pechkin.SimplePechkin(new Pechkin.GlobalConfig()).Convert(pechkinConfig, webBrowser1.DocumentText.Replace(richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP), "</BODY></HTML>"));
                // Contains is case-sensitive, so only an uppercase "<SCRIPT>" triggers this. The
                // first result is then discarded, and the PDF is made from the outer HTML of the
                // active element instead. In that HTML the footer text, without any
                // "</body></HTML>" ending, is replaced by "</BODY>".
                if (webBrowser1.DocumentText.Contains("<SCRIPT>")) {
                    pdfBuffer = new Pechkin.SimplePechkin(new Pechkin.GlobalConfig()).Convert(pechkinConfig, webBrowser1.Document.ActiveElement.OuterHtml.ToString().Replace(richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + Properties.Settings.Default.SubiektNIP).Replace("</body></HTML>", ""), "</BODY>"));
                }
                // WriteAllBytes creates the file, or overwrites it if it exists.
                File.WriteAllBytes(temppath1 + "dokument.pdf", pdfBuffer);
                return true;
            } catch (Exception ex) {
                MessageBox.Show("Nie można utworzyć pliku PDF.\n" + ex.Message, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// Writes webBrowser1.DocumentText to dokument.html under temppath1 in the ISO-8859-2
        /// encoding. Characters outside that code page are written as the encoder's replacement
        /// character.
        /// </summary>
        private void doplikuHtml() {
            string plikName = "dokument.html";
            // Opening in append mode creates the file if it is missing; closing it at once only
            // makes sure the file exists.
            StreamWriter myFilexSequence = new StreamWriter(temppath1 + plikName, true, System.Text.Encoding.GetEncoding("iso-8859-2"));
            myFilexSequence.Close();

            // Because the file was just created, this branch normally runs. Deleting drops any old
            // content, and the new file starts with one empty line.
            if (File.Exists(temppath1 + plikName)) {
                File.Delete(temppath1 + plikName);
                myFilexSequence = new StreamWriter(temppath1 + plikName, true, System.Text.Encoding.GetEncoding("iso-8859-2"));
                myFilexSequence.WriteLine("");
                myFilexSequence.Close();
            }

            StreamWriter lpText = null;

            // Append mode again, so the finished file holds two empty lines followed by the page
            // text.
            lpText = new StreamWriter(temppath1 + plikName, true, System.Text.Encoding.GetEncoding("iso-8859-2"));
            lpText.WriteLine("");
            lpText.WriteLine(webBrowser1.DocumentText.ToString());
            lpText.Flush();
            lpText.Close();
        }
    }
}
