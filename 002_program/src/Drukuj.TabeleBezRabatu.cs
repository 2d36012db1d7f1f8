/*
 * Builds the HTML for the printed item tables in two column layouts, "BezRabatu" and "BezSymbolu",
 * by filling a header template and then one row template per grid row. Each method rebuilds its
 * own StringBuilder field from scratch and takes the worker-column label from program settings. It
 * then runs one loop over cells prefixed zlp_ and a second loop over cells prefixed dokp_, and
 * whichever loop meets a missing column stops without an error. Finally the table is closed and
 * the font face and size in the markup are set from tabelaCzcionka and tabelaSize. For the margin
 * VAT invoice print type, the row template text in the control itself is edited, and that edit
 * stays for later calls.
 */
using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

using System.Net.NetworkInformation;
using System.Security.Principal;
using DevComponents.DotNetBar;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.ServiceModel;

namespace Program
{
    public partial class Drukuj : Form
    {
        /// <summary>
        /// Fills tabelaTowaryHTMLBezRabatu from dgvPozycje and returns nothing; callers read the
        /// field afterwards. twPw1 and twPw2 switch on the two extra product fields, which are
        /// added below the name under the labels held in settings twPole1 and twPole2.
        /// </summary>
        private void tabelaTowaryStandardBezRabatu(bool twPw1, bool twPw2)
        {
            // A fresh builder on each call, so rows from an earlier run never carry over into this
            // table.
            tabelaTowaryHTMLBezRabatu = new StringBuilder();

            // The header template is copied into a local string, so the label substitutions below
            // leave richTowaryNaglowekBezRabatu.Text itself unchanged.
            string nagBezRabatu = richTowaryNaglowekBezRabatu.Text;
            // The placeholder Mechanik_ in the header becomes the worker-column label. Purpose
            // Urządzenia with any program other than Optyk or Produkcja gives "Serwisant".
            // Urządzenia with Optyk or with Produkcja gives "Prowadzący". Any other purpose gives
            // "Mechanik". Example: purpose Urządzenia with program Produkcja skips the first two
            // tests and takes the third branch.
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Serwisant");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Optyk")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Prowadzący");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Produkcja")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Prowadzący");
            }
            else
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Mechanik");
            }
            // For the margin VAT invoice print type the VAT heading and the net parts are cut from
            // the header and from the row template. The header edits stay local, but the row
            // template edits are written back into richTowaryPozycjeBezRabatu.Text. So they
            // persist in the control, and any later fill from that template, such as the materials
            // table, sees the trimmed text.
            if (this.rodzajWydruku == "Sprzedaż - Faktura VAT Marża")
            {
                nagBezRabatu = nagBezRabatu.Replace("<B>VAT</B>", "");
                // A header text such as "X<BR>Netto/Y" becomes "X Y", keeping only the part after
                // the slash.
                nagBezRabatu = nagBezRabatu.Replace("<BR>Netto/", " ");
                // With "{vat}" gone from the template, the VAT replacement in the row loop finds
                // nothing to fill.
                richTowaryPozycjeBezRabatu.Text = richTowaryPozycjeBezRabatu.Text.Replace("{vat}", "");
                richTowaryPozycjeBezRabatu.Text = richTowaryPozycjeBezRabatu.Text.Replace("{cenan}<BR>", "");
                richTowaryPozycjeBezRabatu.Text = richTowaryPozycjeBezRabatu.Text.Replace("{wartoscn}<BR>", "");

            }
            // The header goes in first; the rows follow in grid order.
            tabelaTowaryHTMLBezRabatu.AppendLine(nagBezRabatu);
            // This pass reads the zlp_ cells. Indexing a cell by a column name the grid lacks
            // throws, and the empty catch then ends the loop while keeping the rows already
            // appended. On a grid with dokp_ columns this pass therefore adds nothing, and the
            // next one does the work. A null cell value also throws on ToString and stops the loop
            // at that row.
            try
            {
                foreach (DataGridViewRow row in dgvPozycje.Rows)
                {
                    // The name cell starts the description; each enabled extra field adds a line
                    // break, its configured label and its value, but only when that value is not
                    // empty.
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        // Example: name "Filtr", label "Kolor" and field value "czarny" give
                        // "Filtr<br>Kolor czarny".
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // Each placeholder is replaced on a copy of the template text; one missing
                    // from the template is simply skipped. {l} is the 1-based row number. Numeric
                    // cells pass through liczba, so an empty cell prints as 0. Quantity gets three
                    // decimals, a line break and the jm unit; money values get two. The zlp_vat
                    // cell holds a multiplier: 1.23 gives 1.23 * 100 - 100 = 23, printed "23%". In
                    // the notes CRLF is turned into <br> before lone LF, so Windows line ends
                    // become one break, not two.
                    tabelaTowaryHTMLBezRabatu.AppendLine(richTowaryPozycjeBezRabatu.Text.Replace("{l}", (row.Index + 1).ToString())
                        .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                        .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                        .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                        .Replace("{nazwa}", opis)
                        .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                        .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                        .Replace("{vat}", ((liczba(row.Cells["zlp_vat"].Value.ToString()) * 100) - 100).ToString("n0") + "%")
                        .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                        .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                        );
                }
            }
            catch
            {
                // ignored
            }
            // This pass reads the dokp_ cells and has no worker value, so {mechanik} is emptied.
            // VAT is printed as the vat_symbol text rather than computed from a multiplier. On a
            // grid with zlp_ columns it throws at the first row and adds nothing.
            try
            {
                foreach (DataGridViewRow row in dgvPozycje.Rows)
                {
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaTowaryHTMLBezRabatu.AppendLine(richTowaryPozycjeBezRabatu.Text.Replace("{l}", (row.Index + 1).ToString())
                        .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                        .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                        .Replace("{mechanik}", "")
                        .Replace("{nazwa}", opis)
                        .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                        .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                        .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                        .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                        .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                        );
                }
                // Runs only when the dokp_ pass finished without an exception, that is for a grid
                // with dokp_ columns or with no rows at all. It removes the worker-column label
                // already written into the header. It also removes any other occurrence of these
                // words in the text appended so far.
                tabelaTowaryHTMLBezRabatu = tabelaTowaryHTMLBezRabatu.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            }
            catch
            {
                // ignored
            }

            // The closing tags are appended whether or not either pass stopped early.
            tabelaTowaryHTMLBezRabatu.AppendLine("</TBODY></TABLE>");
            // The font swaps run last so they reach header and rows alike. Only exact matches
            // change: the fixed face string in FONT tags becomes tabelaCzcionka. "size=2>" becomes
            // "size=" plus tabelaSize, so tabelaSize 3 gives "size=3>".
            tabelaTowaryHTMLBezRabatu = tabelaTowaryHTMLBezRabatu.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaTowaryHTMLBezRabatu = tabelaTowaryHTMLBezRabatu.Replace("size=2>", "size=" + tabelaSize + ">");
        }

        /// <summary>
        /// Same build as the goods table, but it reads dgvMaterialy and writes
        /// tabelaMaterialyHTMLBezRabatu, using the same header and row templates as
        /// tabelaTowaryStandardBezRabatu. It has no margin-invoice branch of its own, so its header
        /// keeps the VAT heading even when the shared row template was trimmed earlier.
        /// </summary>
        private void tabelaMaterialyStandardBezRabatu(bool twPw1, bool twPw2)
        {
            tabelaMaterialyHTMLBezRabatu = new StringBuilder();

            string nagBezRabatu = richTowaryNaglowekBezRabatu.Text;
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Serwisant");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Optyk")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Prowadzący");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Produkcja")
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Prowadzący");
            }
            else
            {
                nagBezRabatu = nagBezRabatu.Replace("Mechanik_", "Mechanik");
            }

            tabelaMaterialyHTMLBezRabatu.AppendLine(nagBezRabatu);
            try
            {
                foreach (DataGridViewRow row in dgvMaterialy.Rows)
                {
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // When programWspolpraca equals this one setting value, the only difference
                    // from the else branch is the quantity format. It uses four decimals instead
                    // of three, so 0.12345 prints as 0.1235 rather than 0.123; the separators
                    // follow the current culture.
                    if (Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        tabelaMaterialyHTMLBezRabatu.AppendLine(richTowaryPozycjeBezRabatu.Text.Replace("{l}", (row.Index + 1).ToString())
                        .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                        .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                        .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                        .Replace("{nazwa}", opis)
                        .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n4") + "<br>" + row.Cells["jm"].Value.ToString())
                        .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                        .Replace("{vat}", ((liczba(row.Cells["zlp_vat"].Value.ToString()) * 100) - 100).ToString("n0") + "%")
                        .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                        .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                        );
                    }
                    else
                    {
                        tabelaMaterialyHTMLBezRabatu.AppendLine(richTowaryPozycjeBezRabatu.Text.Replace("{l}", (row.Index + 1).ToString())
                        .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                        .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                        .Replace("{mechanik}", row.Cells["zlp_mechanik"].Value.ToString())
                        .Replace("{nazwa}", opis)
                        .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                        .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                        .Replace("{vat}", ((liczba(row.Cells["zlp_vat"].Value.ToString()) * 100) - 100).ToString("n0") + "%")
                        .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                        .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                        .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                        );
                    }
                }
            }
            catch
            {
                // ignored
            }
            // The dokp_ pass has no quantity-format switch and always prints three decimals; VAT
            // again comes from vat_symbol.
            try
            {
                foreach (DataGridViewRow row in dgvMaterialy.Rows)
                {
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaMaterialyHTMLBezRabatu.AppendLine(richTowaryPozycjeBezRabatu.Text.Replace("{l}", (row.Index + 1).ToString())
                    .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                    .Replace("{symbol}", row.Cells["tw_symbol"].Value.ToString())
                    .Replace("{mechanik}", "")
                    .Replace("{nazwa}", opis)
                    .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                    .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                    .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                    .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                    .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                    .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                    );
                }
                // As in the goods table, the label stripping happens only when this pass completes
                // without an exception.
                tabelaMaterialyHTMLBezRabatu = tabelaMaterialyHTMLBezRabatu.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            }
            catch
            {
                // ignored
            }

            tabelaMaterialyHTMLBezRabatu.AppendLine("</TBODY></TABLE>");
            // With no material rows the builder would hold only the header and the closing tags.
            // Clearing it leaves the field empty instead of a table with only a header, and the
            // font swaps after it then have nothing to change.
            if (dgvMaterialy.Rows.Count == 0)
            {
                tabelaMaterialyHTMLBezRabatu.Clear();
            }
            tabelaMaterialyHTMLBezRabatu = tabelaMaterialyHTMLBezRabatu.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaMaterialyHTMLBezRabatu = tabelaMaterialyHTMLBezRabatu.Replace("size=2>", "size=" + tabelaSize + ">");
        }

        /// <summary>
        /// Fills tabelaTowaryHTMLBezSymbolu from dgvPozycje with the BezSymbolu templates. This
        /// method fills no {symbol} or {mechanik} placeholder. It adds {cenanP} and {cenabP} from
        /// the cenanetto and cenabrutto cells, next to {cenan} and {cenab}, which come from the
        /// cells ending in "po".
        /// </summary>
        private void tabelaTowaryStandardBezSymbolu(bool twPw1, bool twPw2)
        {
            tabelaTowaryHTMLBezSymbolu = new StringBuilder();

            string nagBezSymbol = richTowaryNaglowekBezSymbolu.Text;
            if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja")
            {
                nagBezSymbol = nagBezSymbol.Replace("Mechanik_", "Serwisant");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Optyk")
            {
                nagBezSymbol = nagBezSymbol.Replace("Mechanik_", "Prowadzący");
            }
            else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia" && Properties.Settings.Default.programWybrany == "Produkcja")
            {
                nagBezSymbol = nagBezSymbol.Replace("Mechanik_", "Prowadzący");
            }
            else
            {
                nagBezSymbol = nagBezSymbol.Replace("Mechanik_", "Mechanik");
            }

            // Margin-invoice trimming matches different strings here than in the BezRabatu layout.
            // The header loses "<br>VAT", and the row template loses "<br>{vat}" and
            // "{cenanP}<BR>" as well. Matching is case-sensitive, so "<br>" and "<BR>" are
            // distinct. The row edits again persist in richTowaryPozycjeBezSymbolu.Text.
            if (this.rodzajWydruku == "Sprzedaż - Faktura VAT Marża")
            {
                nagBezSymbol = nagBezSymbol.Replace("<br>VAT", "");
                nagBezSymbol = nagBezSymbol.Replace("<BR>Netto/", " ");
                richTowaryPozycjeBezSymbolu.Text = richTowaryPozycjeBezSymbolu.Text.Replace("<br>{vat}", "");
                richTowaryPozycjeBezSymbolu.Text = richTowaryPozycjeBezSymbolu.Text.Replace("{cenanP}<BR>", "");
                richTowaryPozycjeBezSymbolu.Text = richTowaryPozycjeBezSymbolu.Text.Replace("{cenan}<BR>", "");
                richTowaryPozycjeBezSymbolu.Text = richTowaryPozycjeBezSymbolu.Text.Replace("{wartoscn}<BR>", "");
            }
            tabelaTowaryHTMLBezSymbolu.AppendLine(nagBezSymbol);
            try
            {
                foreach (DataGridViewRow row in dgvPozycje.Rows)
                {
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    // {cenan} is replaced before {cenanP}, but the closing brace keeps either
                    // placeholder from matching inside the other, so the order does not matter.
                    // Quantity and VAT follow the same rules as the other layouts: 1.08 gives 8%.
                    tabelaTowaryHTMLBezSymbolu.AppendLine(richTowaryPozycjeBezSymbolu.Text.Replace("{l}", (row.Index + 1).ToString())
                    .Replace("{r}", row.Cells["zlp_rodzaj"].Value.ToString())
                    .Replace("{nazwa}", opis)
                    .Replace("{opisnasz}", row.Cells["zlp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                    .Replace("{ilosc}", liczba(row.Cells["zlp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                    .Replace("{rab}", liczba(row.Cells["zlp_rabat"].Value.ToString()).ToString("n2"))
                    .Replace("{vat}", ((liczba(row.Cells["zlp_vat"].Value.ToString()) * 100) - 100).ToString("n0") + "%")
                    .Replace("{cenan}", liczba(row.Cells["zlp_cenanettopo"].Value.ToString()).ToString("n2"))
                    .Replace("{cenab}", liczba(row.Cells["zlp_cenabruttopo"].Value.ToString()).ToString("n2"))
                    .Replace("{cenanP}", liczba(row.Cells["zlp_cenanetto"].Value.ToString()).ToString("n2"))
                    .Replace("{cenabP}", liczba(row.Cells["zlp_cenabrutto"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscn}", liczba(row.Cells["zlp_wartoscnetto"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscb}", liczba(row.Cells["zlp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                    );
                }
            }
            catch
            {
                // ignored
            }
            // The dokp_ pass takes the same steps with dokp_ cells, an empty VAT multiplier step
            // replaced by vat_symbol text, and the same two extra price placeholders.
            try
            {
                foreach (DataGridViewRow row in dgvPozycje.Rows)
                {
                    string opis = row.Cells["tw_nazwa"].Value.ToString();

                    if (twPw1 && row.Cells["twp_pole1"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole1 + " " + row.Cells["twp_pole1"].Value.ToString();
                    }
                    if (twPw2 && row.Cells["twp_pole2"].Value.ToString() != "")
                    {
                        opis = opis + "<br>" + Properties.Settings.Default.twPole2 + " " + row.Cells["twp_pole2"].Value.ToString();
                    }
                    tabelaTowaryHTMLBezSymbolu.AppendLine(richTowaryPozycjeBezSymbolu.Text.Replace("{l}", (row.Index + 1).ToString())
                    .Replace("{r}", row.Cells["dokp_rodzaj"].Value.ToString())
                    .Replace("{nazwa}", opis)
                    .Replace("{opisnasz}", row.Cells["dokp_opisnasz"].Value.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                    .Replace("{ilosc}", liczba(row.Cells["dokp_ilosc"].Value.ToString()).ToString("n3") + "<br>" + row.Cells["jm"].Value.ToString())
                    .Replace("{rab}", liczba(row.Cells["dokp_rabat"].Value.ToString()).ToString("n2"))
                    .Replace("{vat}", row.Cells["vat_symbol"].Value.ToString())
                    .Replace("{cenan}", liczba(row.Cells["dokp_cenanettopo"].Value.ToString()).ToString("n2"))
                    .Replace("{cenab}", liczba(row.Cells["dokp_cenabruttopo"].Value.ToString()).ToString("n2"))
                    .Replace("{cenanP}", liczba(row.Cells["dokp_cenanetto"].Value.ToString()).ToString("n2"))
                    .Replace("{cenabP}", liczba(row.Cells["dokp_cenabrutto"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscn}", liczba(row.Cells["dokp_wartoscnetto"].Value.ToString()).ToString("n2"))
                    .Replace("{wartoscb}", liczba(row.Cells["dokp_wartoscbrutto"].Value.ToString()).ToString("n2"))
                    );
                }
                // As in the other builders, reached only when the dokp_ pass ran to the end,
                // including the case of an empty grid.
                tabelaTowaryHTMLBezSymbolu = tabelaTowaryHTMLBezSymbolu.Replace("Mechanik_", "").Replace("Serwisant", "").Replace("Prowadzący", "");
            }
            catch
            {
                // ignored
            }

            // The table is closed and fonts are swapped even when no row was added; unlike the
            // materials builders, this goods table is never cleared.
            tabelaTowaryHTMLBezSymbolu.AppendLine("</TBODY></TABLE>");
            tabelaTowaryHTMLBezSymbolu = tabelaTowaryHTMLBezSymbolu.Replace("<FONT face=\"Arial Narrow, sans-serif\">", "<FONT face=\"" + tabelaCzcionka + "\">");
            tabelaTowaryHTMLBezSymbolu = tabelaTowaryHTMLBezSymbolu.Replace("size=2>", "size=" + tabelaSize + ">");
        }
    }
}
