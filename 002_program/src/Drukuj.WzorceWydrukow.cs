/*
 * Builds the printable HTML for the print form whenever a print template is picked in
 * cbWzorceWydrukow. The handler loads the chosen template row, derives the email subject and body,
 * picks the printer and writes the Internet Explorer page margins to the registry. It then
 * rebuilds the line-item tables through the tabela* methods and fills the template's placeholders
 * from the first row of dgvNaglowek, in a branch chosen by rodzajWydruku. Generic column
 * placeholders and shared footer texts are applied next, and the result goes to webBrowser1 and
 * zapis. The table methods must run before the placeholder chains, because the chains read the
 * HTML fields those methods leave behind.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Program
{
    
    
    /// <summary>
    /// Drukuj
    /// </summary>
    public partial class Drukuj : System.Windows.Forms.Form {
        
        /// <summary>
        /// Runs on every change of the selected template and repeats the whole pipeline, from the
        /// database read to the browser display. State kept in form fields from an earlier
        /// selection, such as table font and size, carries over when the new template leaves those
        /// columns empty. Most steps sit in their own empty catch blocks, so a failing step is
        /// skipped silently and the next one still runs. The template query, the direct reads of
        /// its first row and several header-grid reads outside any try are not guarded this way.
        /// </summary>
        private void cbWzorceWydrukow_SelectedIndexChanged(object sender, EventArgs e) {
            // A hidden combo means there is no template to apply. The save-template checkbox is
            // cleared and hidden, nothing else happens, and the browser keeps whatever it showed
            // last.
            if (!cbWzorceWydrukow.Visible) { chZapisujWzorzec.Checked = false; chZapisujWzorzec.Visible = false; }
            else
            {
                // The column order of this select matters. Later code reads rezw_tresc, the HTML
                // template, as column 0 and rezw_kopii as column 1 by position, while every other
                // column is read by name. Moving or inserting columns at the front of the list
                // would feed wrong values into the body and the copy count.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("select rezw_tresc,rezw_kopii,[rezw_tabelaCzcionka],[rezw_tabelaSize],[rezw_twpw1],[rezw_twpw2],[rezw_innaDrukarka],[rezw_innaDrukarkaNazwa],[rezw_marginesL],[rezw_marginesP],[rezw_marginesG],[rezw_marginesD],rezw_nazwaemail,rezw_nazwaEmailTresc from zenvodor_wyp__sl_wzorceWydrukow where rezw_id=@rezw_id", polacz);
                // The id is passed as a parameter. With no selection it becomes DBNull, the
                // equality test in the where clause matches no row, and the table comes back
                // empty.
                da.SelectCommand.Parameters.AddWithValue("@rezw_id", cbWzorceWydrukow.SelectedValue ?? DBNull.Value);
                System.Data.DataTable dt = new System.Data.DataTable();
                // After Fill, every step below reads dt.Rows[0] directly. The code therefore
                // relies on the query returning the selected template, and a second row with the
                // same id would be ignored.
                da.Fill(dt);

                if (global::Program.Properties.Settings.Default.programUzytkownikHaslo == "SERVICE_PASSWORD_PLACEHOLDER") Clipboard.SetText(dt.Rows[0][0].ToString());

                // The email text stored for the template gets its {rNr}, {uZalogowany}, {uEmail}
                // and {uTelefon} tokens filled from nrDokumentu and the logged-in user's settings.
                // The result is kept in emailWiadomosc. Tokens not in this list stay in the text
                // unchanged.
                emailWiadomosc = dt.Rows[0]["rezw_nazwaEmailTresc"].ToString()
                    .Replace("{rNr}", nrDokumentu)
                    .Replace("{uZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                    .Replace("{uEmail}", global::Program.Properties.Settings.Default.programUzytkownikEmail)
                    .Replace("{uTelefon}", global::Program.Properties.Settings.Default.programUzytkownikTelefon);

                // The subject comes from rezw_nazwaEmail, with {rNr} replaced by nrDokumentu. When
                // that column is empty the print kind is used instead. Example: a stored subject
                // "Zlecenie {rNr}" with nrDokumentu "ZL 5/1" gives "Zlecenie ZL 5/1".
                if (dt.Rows[0]["rezw_nazwaEmail"].ToString() != "") emailTemat = dt.Rows[0]["rezw_nazwaEmail"].ToString().Replace("{rNr}", nrDokumentu); else emailTemat = rodzajWydruku;

                // rezw_innaDrukarka is compared with the text "True", which is how a true boolean
                // column renders through ToString. Only in that case is the stored printer name
                // kept in drukarkaDomyslnaChwila and the checkbox labelled Wybrana. Any other
                // value clears the name and restores the Domyślna label, including DBNull, which
                // renders as an empty string.
                if (dt.Rows[0]["rezw_innaDrukarka"].ToString() == "True") { drukarkaDomyslnaChwila = dt.Rows[0]["rezw_innaDrukarkaNazwa"].ToString(); chDrukarkaDomyslna.Text = "Wybrana"; }
                else { drukarkaDomyslnaChwila = ""; chDrukarkaDomyslna.Text = "Domyślna"; }

                // The window title shows the print kind and the record id. When the template names
                // its own printer, that name follows. Without one, the title ends in a trailing
                // space.
                Text = "Drukuj - " + rodzajWydruku + " - " + id + " " + drukarkaDomyslnaChwila;


                //ustawienia registry marginesów

                try
                {
                    // Margins are written under the current user's hive, so they affect only this
                    // Windows account. The outer try and the inner one below both swallow every
                    // exception. If the registry cannot be reached, the previous margins stay in
                    // place and no message is shown.
                    RegistryKey key = Registry.CurrentUser;

                    try
                    {
                        // CreateSubKey opens the PageSetup key for writing and creates it when it
                        // is absent, so the four SetValue calls do not depend on an earlier print
                        // having made it. The variable key is reassigned from the hive to this
                        // subkey, and only the subkey is closed further down.
                        key = key.CreateSubKey("Software\\Microsoft\\Internet Explorer\\PageSetup");
                        try
                        {
                            // A template margin is used only when it is non-empty and differs from
                            // the text "0,000000", which is how a zero decimal renders with a
                            // comma separator. Before storing, its comma becomes a dot, so
                            // "0,750000" is written as "0.750000". Otherwise the field
                            // drukarkaMarginesL is written. Each margin has its own try, so a
                            // failure on one does not stop the other three.
                            if (dt.Rows[0]["rezw_marginesL"].ToString() != "" && dt.Rows[0]["rezw_marginesL"].ToString() != "0,000000")
                                key.SetValue("margin_left", dt.Rows[0]["rezw_marginesL"].ToString().Replace(",", "."), RegistryValueKind.String);
                            else key.SetValue("margin_left", drukarkaMarginesL, RegistryValueKind.String);
                        }
                        catch { }
                        // The right margin follows in a separate try, so a failure while writing
                        // the left margin still lets this and the two remaining values be stored.
                        try
                        {
                            // Same rule for the right margin, with drukarkaMarginesP as the value
                            // written when the template column is empty or holds the
                            // comma-formatted zero.
                            if (dt.Rows[0]["rezw_marginesP"].ToString() != "" && dt.Rows[0]["rezw_marginesP"].ToString() != "0,000000")
                                key.SetValue("margin_right", dt.Rows[0]["rezw_marginesP"].ToString().Replace(",", "."), RegistryValueKind.String);
                            else key.SetValue("margin_right", drukarkaMarginesP, RegistryValueKind.String);
                        }
                        catch { }
                        try
                        {
                            // Top margin from rezw_marginesG. A stored "1,000000" is written as
                            // "1.000000", and an empty or "0,000000" value writes
                            // drukarkaMarginesG instead.
                            if (dt.Rows[0]["rezw_marginesG"].ToString() != "" && dt.Rows[0]["rezw_marginesG"].ToString() != "0,000000")
                                key.SetValue("margin_top", dt.Rows[0]["rezw_marginesG"].ToString().Replace(",", "."), RegistryValueKind.String);
                            else key.SetValue("margin_top", drukarkaMarginesG, RegistryValueKind.String);
                        }
                        catch { }
                        try
                        {
                            // Bottom margin from rezw_marginesD, falling back to
                            // drukarkaMarginesD. A zero written with a dot or with another number
                            // of decimals, such as "0.000000" or "0,00", does not match the check.
                            // It is stored as a real zero margin, converted to "0.000000" or
                            // "0.00".
                            if (dt.Rows[0]["rezw_marginesD"].ToString() != "" && dt.Rows[0]["rezw_marginesD"].ToString() != "0,000000")
                                key.SetValue("margin_bottom", dt.Rows[0]["rezw_marginesD"].ToString().Replace(",", "."), RegistryValueKind.String);
                            else key.SetValue("margin_bottom", drukarkaMarginesD, RegistryValueKind.String);
                        }
                        catch { }
                        // The subkey is closed only on this path. If CreateSubKey throws, control
                        // jumps to the catch before reaching this line.
                        key.Close();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }


                // The copy count is read from column 1, rezw_kopii, by position. Convert.ToInt16
                // runs outside any try, so an empty or non-numeric value ends the handler with an
                // exception before any body is built. A number outside the control's Minimum and
                // Maximum is also rejected by the NumericUpDown with an exception.
                nrWzorceKopii.Value = Convert.ToInt16(dt.Rows[0][1].ToString()); //ustawienia z wzorca

                // The font is overwritten only when the template supplies one. An empty column
                // does not reset the value left by an earlier selection or by the field's initial
                // value.
                if (dt.Rows[0]["rezw_tabelaCzcionka"].ToString() != "")
                {
                    tabelaCzcionka = dt.Rows[0]["rezw_tabelaCzcionka"].ToString();
                }

                // Same carry-over rule for tabelaSize. Switching from a template with size "9" to
                // one whose size column is empty leaves "9" in place.
                if (dt.Rows[0]["rezw_tabelaSize"].ToString() != "")
                {
                    tabelaSize = dt.Rows[0]["rezw_tabelaSize"].ToString();
                }

                // try1 and try2 default to false. Convert.ToBoolean on text accepts only True or
                // False, ignoring case and surrounding spaces. The empty string produced by a NULL
                // column therefore throws inside the try and leaves false.
                Boolean try1 = false;
                try { try1 = Convert.ToBoolean(dt.Rows[0]["rezw_twpw1"].ToString()); }
                catch { }

                // try2 follows the same rule using rezw_twpw2. Both flags are passed unchanged to
                // each of the six goods and materials table methods below.
                Boolean try2 = false;
                try { try2 = Convert.ToBoolean(dt.Rows[0]["rezw_twpw2"].ToString()); }
                catch { }

                // tabela standard /////////////////
                try
                {
                    // Each table method has its own try, so one failing table does not stop the
                    // others. The HTML field a failing method would fill is still substituted into
                    // the template later, exactly as it stands at that moment.
                    tabelaTowaryStandard(try1, try2);
                }
                catch
                {
                }

                try
                {
                    tabelaTowaryStandardBezRabatu(try1, try2);
                }
                catch
                {
                }

                try
                {
                    tabelaTowaryStandardBezSymbolu(try1, try2);
                }
                catch
                {
                }

                try
                {
                    // The materials tables are built with the same two flags as the goods tables.
                    // Their HTML fields are substituted only by the order and sales branches
                    // below.
                    tabelaMaterialyStandard(try1, try2);
                }
                catch
                {
                }

                try
                {
                    tabelaMaterialyStandardBezRabatu(try1, try2);
                }
                catch
                {
                }
                try
                {
                    tabelaMaterialyStandardBezSymbolu(try1, try2);
                }
                catch
                {
                }


                // tabelaTowaryVat and tabelaOponyStandard take no flags and run for every print
                // kind. Only the sales branch substitutes {zTabelaVat}, and only the tyre-storage
                // branch substitutes {zTabelaOponyStandard}.
                try
                {
                    tabelaTowaryVat();
                }
                catch
                {
                }

                try
                {
                    tabelaOponyStandard();
                }
                catch
                {
                }

                // tabela standard /////////////////


                string body = "";

                #region


                // Reservation, rental-agreement and replacement-loan prints share one placeholder
                // set built from the reservation columns of dgvNaglowek. rodzajWydruku must match
                // these strings exactly, Polish letters included. A kind that matches no branch
                // leaves body empty.
                if (rodzajWydruku == "Rezerwacja" || rodzajWydruku == "Umowa najmu" || rodzajWydruku == "Użyczenie - zastępcze")
                {
                    // Each slownieN block below follows the same steps and fills one ...Slownie
                    // placeholder; this one spells the net value for {rWartoscNettoPoSlownie}. On
                    // a failure the variable keeps what it held at that moment. It stays "" if the
                    // text is shorter than two characters. If parsing fails it holds the trimmed
                    // digits, and the template then shows figures instead of words.
                    string slownie1 = "";
                    // tempdouble1 is scratch space shared by all the blocks. Each block sets it
                    // back to 0 at its end and in its catch, and nothing later in the handler
                    // reads it.
                    double tempdouble1 = 0;
                    try
                    {
                        // Two trailing characters are cut from the formatted text. Remove takes
                        // its position from the length of the original formatted text, measured
                        // before \r\n became <br>. For single-line amounts the two lengths are
                        // equal.
                        slownie1 = dgvNaglowek.Rows[0].Cells["rez_wartoscnettopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscnettopo"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie1);
                        // Casting truncates toward zero, so 19.99 gives a whole part of 19 and
                        // -19.99 gives -19.
                        int iczesc = (int)tempdouble1;
                        // Math.Round is needed here. For 19.99, 100 × 19.99 evaluates to
                        // 1998.9999999999998 as a double. Rounding gives 1999 and a remainder of
                        // 99, while a bare cast would give 1998 and a remainder of 98.
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        // The result joins the spelled whole part, its PLN currency word, a comma,
                        // the spelled hundredths and the word picked with the .PLN key. The
                        // hundredths part is always included, even when it is 0.
                        slownie1 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie2 = "";
                    try
                    {
                        // Gross value for {rWartoscBruttoPoSlownie}, with the same trimming,
                        // culture-dependent parsing and rounding as the net value above.
                        slownie2 = dgvNaglowek.Rows[0].Cells["rez_wartoscbruttopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscbruttopo"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie2);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie2 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie3 = "";
                    try
                    {
                        // Total gross value after discount, from rez_wartoscBruttoPoRazem, spelled
                        // for {rWartoscBruttoPoRazemSlownie}.
                        slownie3 = dgvNaglowek.Rows[0].Cells["rez_wartoscBruttoPoRazem"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscBruttoPoRazem"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie3);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie3 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie4 = "";
                    try
                    {
                        // Total net value after discount, from rez_wartoscNettoPoRazem, spelled
                        // for {rWartoscNettoPoRazemSlownie}.
                        slownie4 = dgvNaglowek.Rows[0].Cells["rez_wartoscNettoPoRazem"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscNettoPoRazem"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie4);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie4 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie5 = "";
                    try
                    {
                        // Daily gross price, from rez_cenaBruttoPo, spelled for
                        // {rCenaDzienBruttoPoSlownie}.
                        slownie5 = dgvNaglowek.Rows[0].Cells["rez_cenaBruttoPo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_cenaBruttoPo"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie5);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie5 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie6 = "";
                    try
                    {
                        // Daily net price, from rez_cenaNettoPo, spelled for
                        // {rCenaDzienNettoPoSlownie}.
                        slownie6 = dgvNaglowek.Rows[0].Cells["rez_cenaNettoPo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_cenaNettoPo"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie6);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie6 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie7 = "";
                    try
                    {
                        // Amount due, from rez_dozaplaty, spelled for {rDoZaplatySlownie}. The
                        // same cell also feeds the amount in the payment link.
                        slownie7 = dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie7);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie7 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie8 = "";
                    try
                    {
                        // Advance payment, from rez_zadatek, spelled for {rZaliczkaSlownie}.
                        slownie8 = dgvNaglowek.Rows[0].Cells["rez_zadatek"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_zadatek"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie8);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie8 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie9 = "";
                    try
                    {
                        // Deposit, from rez_kaucja, spelled for {rKaucjaSlownie}.
                        slownie9 = dgvNaglowek.Rows[0].Cells["rez_kaucja"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_kaucja"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie9);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie9 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie10 = "";
                    try
                    {
                        // The daily limit drops five trailing characters instead of two. It is
                        // spelled as a whole number only, with no currency word, for
                        // {rLimitDziennySlownie}. A parsed 300 yields LiczbaSlownie(300) followed
                        // by a space.
                        slownie10 = dgvNaglowek.Rows[0].Cells["rez_limit"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limit"].FormattedValue.ToString().Length - 5, 5);
                        tempdouble1 = Convert.ToDouble(slownie10);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)(100 * tempdouble1) % 100;
                        slownie10 = string.Format("{0} ", LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie11 = "";
                    try
                    {
                        // Net price of the daily limit, from rez_limitcenanetto, spelled with
                        // currency words for {rLimitDziennyCenaNettoSlownie}.
                        slownie11 = dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie11);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie11 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie12 = "";
                    try
                    {
                        slownie12 = dgvNaglowek.Rows[0].Cells["rez_licznikStop"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_licznikStop"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie12);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)(100 * tempdouble1) % 100;
                        slownie12 = string.Format("{0} ", LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie13 = "";
                    try
                    {
                        slownie13 = dgvNaglowek.Rows[0].Cells["rez_licznikStart"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_licznikStart"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie13);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)(100 * tempdouble1) % 100;
                        slownie13 = string.Format("{0} ", LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string slownie14 = "";
                    try
                    {
                        // Gross price of the daily limit, from rez_limitcenabrutto, spelled for
                        // {rLimitDziennyCenaBruttoSlownie}.
                        slownie14 = dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie14);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie14 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    // The place of issue is the document-place setting. When that setting is blank
                    // or only whitespace, the company city setting is used instead. The same
                    // fallback is repeated in every branch that fills {rMiejsceWystawienia}.
                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }

                    // The chain below is one expression, assigned only at the end. A single
                    // missing column, a null Value read through .Value.ToString() or a date cell
                    // that does not parse throws before body is assigned. body then stays empty,
                    // the user sees only the message box, and the later steps still run on the
                    // empty text.
                    try
                    {
                        // Newlines in cell text become <br>, but {oNazwaOdbiorcyPelnaJednaLinia}
                        // turns existing <br> tags into &nbsp; and leaves real line breaks alone.
                        // rez_start, rez_stop and rez_stopOdbior are parsed as yyyyMMddHHmm with
                        // the invariant culture. They are printed in the current culture's general
                        // format and cut to 16 characters, keeping date, hours and minutes in a
                        // dd.MM.yyyy HH:mm:ss layout. For {linkDotpay}, "1 234,56" followed by two
                        // characters becomes "1234.56". Last, the markers tttnnn, trr and {} are
                        // deleted.
                        body = dt.Rows[0][0].ToString()

                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["miasto"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oTelefon}", dgvNaglowek.Rows[0].Cells["rez_tel"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}", dgvNaglowek.Rows[0].Cells["rez_odebral"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["rez_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", dgvNaglowek.Rows[0].Cells["rez_Pesel"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUprawnienia}", dgvNaglowek.Rows[0].Cells["rez_prawojazdy"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", dgvNaglowek.Rows[0].Cells["rez_DowodOsobisty"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oAdresPracownika}", dgvNaglowek.Rows[0].Cells["rez_adres"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{p01}", dgvNaglowek.Rows[0].Cells["poj_symbol"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p02}", dgvNaglowek.Rows[0].Cells["poj_rodzaj"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p03}", dgvNaglowek.Rows[0].Cells["poj_nrrej"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p04}", dgvNaglowek.Rows[0].Cells["poj_nadwozie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p05}", dgvNaglowek.Rows[0].Cells["poj_marka"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p06}", dgvNaglowek.Rows[0].Cells["poj_model"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p07}", dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p08}", dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p09}", dgvNaglowek.Rows[0].Cells["poj_paliwo"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p10}", dgvNaglowek.Rows[0].Cells["poj_osob"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p11}", dgvNaglowek.Rows[0].Cells["poj_vin"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p12}", dgvNaglowek.Rows[0].Cells["poj_moc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p20}", dgvNaglowek.Rows[0].Cells["poj_opis"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p101}", dgvNaglowek.Rows[0].Cells["poj_w1"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p102}", dgvNaglowek.Rows[0].Cells["poj_w2"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p103}", dgvNaglowek.Rows[0].Cells["poj_w3"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p104}", dgvNaglowek.Rows[0].Cells["poj_w4"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNabycie}", dgvNaglowek.Rows[0].Cells["poj_nabycie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pGwarancja}", dgvNaglowek.Rows[0].Cells["poj_gwarancja"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{rNr}", dgvNaglowek.Rows[0].Cells["rez_nrpelny"].Value.ToString())
                        .Replace("{rDataWystawienia}", dgvNaglowek.Rows[0].Cells["rez_data_wpisu"].FormattedValue.ToString())
                        .Replace("{rDataWydania}", DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_start"].FormattedValue.ToString().Replace("\r\n", "<br>"), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString().Remove(16))
                        .Replace("{rDataZwrotu}", DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_stop"].FormattedValue.ToString().Replace("\r\n", "<br>"), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString().Remove(16))
                        .Replace("{rIloscDni}", dgvNaglowek.Rows[0].Cells["rez_dni"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_dni"].FormattedValue.ToString().Length - 5, 5))
                        .Replace("{rJednostkaRozliczeniowa}", dgvNaglowek.Rows[0].Cells["czas"].FormattedValue.ToString())
                        .Replace("{rCenaDzienNettoPo}", dgvNaglowek.Rows[0].Cells["rez_cenanettopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_cenanettopo"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rCenaDzienNettoPoSlownie}", slownie6)
                        .Replace("{rCenaDzienBruttoPo}", dgvNaglowek.Rows[0].Cells["rez_cenabruttopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_cenabruttopo"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rCenaDzienBruttoPoSlownie}", slownie5)
                        .Replace("{rRabat}", dgvNaglowek.Rows[0].Cells["rez_rabat"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_rabat"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rWartoscNettoPo}", dgvNaglowek.Rows[0].Cells["rez_wartoscnettopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscnettopo"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rWartoscNettoPoSlownie}", slownie1)
                        .Replace("{rWartoscBruttoPo}", dgvNaglowek.Rows[0].Cells["rez_wartoscbruttopo"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscbruttopo"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rWartoscBruttoPoSlownie}", slownie2)
                        .Replace("{rWartoscNettoPoRazem}", dgvNaglowek.Rows[0].Cells["rez_wartoscNettoporazem"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscNettoporazem"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rWartoscNettoPoRazemSlownie}", slownie4)
                        .Replace("{rWartoscBruttoPoRazem}", dgvNaglowek.Rows[0].Cells["rez_wartoscbruttoporazem"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_wartoscbruttoporazem"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rWartoscBruttoPoRazemSlownie}", slownie3)
                        .Replace("{rMiejsceWydania}", dgvNaglowek.Rows[0].Cells["rez_mWydania"].FormattedValue.ToString().Replace("\r\n", " "))
                        .Replace("{rMiejsceZwrotu}", dgvNaglowek.Rows[0].Cells["rez_mOdbioru"].FormattedValue.ToString().Replace("\r\n", " "))
                        .Replace("{rDataZwrotuOdbioru}", DateTime.ParseExact(dgvNaglowek.Rows[0].Cells["rez_stopOdbior"].FormattedValue.ToString().Replace("\r\n", "<br>"), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString().Remove(16))
                        .Replace("{rUwagi}", dgvNaglowek.Rows[0].Cells["rez_opis"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rWystawil}", dgvNaglowek.Rows[0].Cells["rez_handlowiec"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rDoZaplaty}", dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rDoZaplatySlownie}", slownie7)
                        .Replace("{rZaliczka}", dgvNaglowek.Rows[0].Cells["rez_zadatek"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_zadatek"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rZaliczkaSlownie}", slownie8)
                        .Replace("{rKaucja}", dgvNaglowek.Rows[0].Cells["rez_kaucja"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_kaucja"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rKaucjaSlownie}", slownie9)
                        .Replace("{rLimitDzienny}", dgvNaglowek.Rows[0].Cells["rez_limit"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limit"].FormattedValue.ToString().Length - 5, 5))
                        .Replace("{rLimitDziennySlownie}", slownie10)
                        .Replace("{rLimitDziennySuma}", dgvNaglowek.Rows[0].Cells["rez_limitSuma"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limitSuma"].FormattedValue.ToString().Length - 5, 5))
                        .Replace("{rLimitDziennyCenaNetto}", dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limitcenanetto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rLimitDziennyCenaNettoSlownie}", slownie11)
                        .Replace("{rLimitDziennyCenaBrutto}", dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_limitcenabrutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{rLimitDziennyCenaBruttoSlownie}", slownie14)
                        .Replace("{rStanLicznikaStart}", dgvNaglowek.Rows[0].Cells["rez_licznikStart"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_licznikStart"].FormattedValue.ToString().Length - 5, 5))
                        .Replace("{rStanLicznikaStop}", dgvNaglowek.Rows[0].Cells["rez_licznikStop"].FormattedValue.ToString().Replace("\r\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_licznikStop"].FormattedValue.ToString().Length - 5, 5))
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())
                        .Replace("{rPozostalePozycjeBezCen}", "Pozycje:<br>" + tabelaDodatkowaHTML1.ToString())
                        .Replace("{rPozostalePozycjeZcenami}", "Pozycje:<br>" + tabelaDodatkowaHTML2.ToString())
                        .Replace("{rZbiornikStanPrzed}", dgvNaglowek.Rows[0].Cells["rez_zbiornikPrzed"].FormattedValue.ToString().Replace("\r\n", "<br>") + "/10")
                        .Replace("{rZbiornikPojemnosc}", dgvNaglowek.Rows[0].Cells["poj_zbiornik"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{rPw1}", dgvNaglowek.Rows[0].Cells["rez_wlasne1"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rPw2}", dgvNaglowek.Rows[0].Cells["rez_wlasne2"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rPw3}", dgvNaglowek.Rows[0].Cells["rez_wlasne3"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rPw4}", dgvNaglowek.Rows[0].Cells["rez_wlasne4"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rPw5}", dgvNaglowek.Rows[0].Cells["rez_wlasne5"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rPw6}", dgvNaglowek.Rows[0].Cells["rez_wlasne6"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rReprezentant}", dgvNaglowek.Rows[0].Cells["rez_reprezentant"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rUwagiUkryte}", dgvNaglowek.Rows[0].Cells["rez_uwagiukryte"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{uNr}", dgvNaglowek.Rows[0].Cells["umo_nrpelny"].Value.ToString())
                        .Replace("{uDataWystawienia}", dgvNaglowek.Rows[0].Cells["umo_dataUmowy"].FormattedValue.ToString())

                        .Replace("{linkDotpay}", "ssl.dotpay.pl/t2/?id=" + global::Program.Properties.Settings.Default.dotPay + "&kwota=" + dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["rez_dozaplaty"].FormattedValue.ToString().Length - 2, 2).Replace(",", ".").Replace("\u00A0", "") + "&opis=Rezerwacja%20" + dgvNaglowek.Rows[0].Cells["rez_nrpelny"].Value.ToString())

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                        // {oRodzaj}, {oRegon} and {oKrs} are filled only when the sqlProgram
                        // setting holds this exact mode text. Otherwise they remain in the
                        // printout literally. kh_osfiz renders as True or False, and these are
                        // mapped to Osoba fizyczna and Firma.
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        {
                            body = body.Replace("{oRodzaj}", dgvNaglowek.Rows[0].Cells["kh_osfiz"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("False","Firma").Replace("True","Osoba fizyczna"))
                               .Replace("{oRegon}", dgvNaglowek.Rows[0].Cells["kh_regon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                               .Replace("{oKrs}", dgvNaglowek.Rows[0].Cells["kh_krs"].FormattedValue.ToString().Replace("\r\n", "<br>"));
                        }
                    

                        try
                        {
                            // The nine user tables come from column 2 of tabeleWlasneDt, rows 0 to
                            // 8. The chain is evaluated before the assignment, so fewer than nine
                            // rows makes it throw on the first missing row. No placeholder is
                            // replaced then, not even those whose rows exist, and a null table has
                            // the same effect.
                            body = body.Replace("{wtTabelaWlasna1}", tabeleWlasneDt.Rows[0][2].ToString())
                            .Replace("{wtTabelaWlasna2}", tabeleWlasneDt.Rows[1][2].ToString())
                            .Replace("{wtTabelaWlasna3}", tabeleWlasneDt.Rows[2][2].ToString())
                            .Replace("{wtTabelaWlasna4}", tabeleWlasneDt.Rows[3][2].ToString())
                            .Replace("{wtTabelaWlasna5}", tabeleWlasneDt.Rows[4][2].ToString())
                            .Replace("{wtTabelaWlasna6}", tabeleWlasneDt.Rows[5][2].ToString())
                            .Replace("{wtTabelaWlasna7}", tabeleWlasneDt.Rows[6][2].ToString())
                            .Replace("{wtTabelaWlasna8}", tabeleWlasneDt.Rows[7][2].ToString())
                            .Replace("{wtTabelaWlasna9}", tabeleWlasneDt.Rows[8][2].ToString());
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        // Shown when any part of the reservation chain throws, for example a
                        // missing column or a date cell not in yyyyMMddHHmm form. The exception
                        // text is not included, unlike in the payroll, RODO and tyre branches.
                        MessageBox.Show("Wyedytuj Rezerwację i ponownie ją zapisz", "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku == "Zlecenie serwisowe - serwis" || rodzajWydruku == "Zlecenie serwisowe - klient" || rodzajWydruku == "Zlecenie serwisowe - inspekcja" || rodzajWydruku == "Zlecenie serwisowe - specjalne 1" || rodzajWydruku == "Zlecenie serwisowe - specjalne 2" || rodzajWydruku == "Zlecenie serwisowe - publikacja www"
                || rodzajWydruku == "Zlecenie optyk - produkcja" || rodzajWydruku == "Zlecenie optyk - klient" || rodzajWydruku == "Zlecenie optyk - inspekcja" || rodzajWydruku == "Zlecenie optyk - specjalne 1" || rodzajWydruku == "Zlecenie optyk - specjalne 2" || rodzajWydruku == "Zlecenie optyk - publikacja www"
                || rodzajWydruku == "Zlecenie produkcja - produkcja" || rodzajWydruku == "Zlecenie produkcja - klient" || rodzajWydruku == "Zlecenie produkcja - inspekcja" || rodzajWydruku == "Zlecenie produkcja - specjalne 1" || rodzajWydruku == "Zlecenie produkcja - specjalne 2" || rodzajWydruku == "Zlecenie produkcja - publikacja www")
                {
                    // Service, optician and production orders, eighteen kinds in all, share one
                    // placeholder set built from the order columns. zastepcze holds a sentence
                    // about a replacement item only when the zastepcze cell is non-empty. That
                    // cell is read through Value outside any try, so a null value ends the handler
                    // with an exception.
                    string zastepcze = "";
                    if (dgvNaglowek.Rows[0].Cells["zastepcze"].Value.ToString() != "")
                    {
                        // The wording depends on programWybranyPrzeznaczenie. Only the exact value
                        // Samochody selects the vehicle sentence; any other value gives the device
                        // sentence.
                        if (global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            zastepcze = "Wydano pojazd zastępczy do umowy: " + dgvNaglowek.Rows[0].Cells["zastepcze"].Value.ToString();
                            // Replace changes every occurrence, including those inside the cell
                            // value. A cell reading "ZL 7 na: ABC" ends as "Wydano pojazd
                            // zastępczy do umowy: ZL 7 pojazd: ABC".
                            zastepcze = zastepcze.Replace("na:","pojazd:");
                        }
                        else
                        {
                            zastepcze = "Wydano urządzenie zastępcze do umowy: " + dgvNaglowek.Rows[0].Cells["zastepcze"].Value.ToString();
                            // Same substitution for the device wording: each "na:" in the combined
                            // text becomes "urządzenie:".
                            zastepcze = zastepcze.Replace("na:", "urządzenie:");
                        }
                    }

                    string slownie1 = "";
                    double tempdouble1 = 0;
                    try
                    {
                        // Spells the order's gross total for {zRazemBruttoSlownie}. Unlike the
                        // reservation blocks, a lone \n is also turned into <br>, while the cut
                        // position still comes from the length of the raw formatted text.
                        slownie1 = dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie1);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie1 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    // Same all-or-nothing rule as in the reservation chain: any failure leaves
                    // body empty and shows the order message.
                    try
                    {
                    // Phone, e-mail, PESEL and ID come from zl_ and khp_ columns, and
                    // {oKod_i_miasto} reads Miejscowosc. Status, type and subtype each have a
                    // symbol, a name and a custom-name placeholder. Money fields lose two trailing
                    // characters. The {zTabela...} tokens take the table HTML fields built
                    // earlier, and {zTabelaRecepta} reuses tabelaDodatkowaHTML1. The order page
                    // name joins zl_nr and zl_telefon before .html, so changing either changes the
                    // name. The payment description is ZL%20 plus zl_nrpelny.
                    body = dt.Rows[0][0].ToString()

                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["Miejscowosc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oTelefon}", dgvNaglowek.Rows[0].Cells["zl_telefon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}", dgvNaglowek.Rows[0].Cells["zl_odebral"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["kh_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", dgvNaglowek.Rows[0].Cells["khp_pesel"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oUprawnienia}", dgvNaglowek.Rows[0].Cells["khp_uprawnienia"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", dgvNaglowek.Rows[0].Cells["khp_dowod"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{p01}", dgvNaglowek.Rows[0].Cells["poj_symbol"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p02}", dgvNaglowek.Rows[0].Cells["poj_rodzaj"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p03}", dgvNaglowek.Rows[0].Cells["poj_nrrej"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p04}", dgvNaglowek.Rows[0].Cells["poj_nadwozie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p05}", dgvNaglowek.Rows[0].Cells["poj_marka"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p06}", dgvNaglowek.Rows[0].Cells["poj_model"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p07}", dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p08}", dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p09}", dgvNaglowek.Rows[0].Cells["poj_paliwo"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p10}", dgvNaglowek.Rows[0].Cells["poj_osob"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p11}", dgvNaglowek.Rows[0].Cells["poj_vin"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p12}", dgvNaglowek.Rows[0].Cells["poj_moc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p20}", dgvNaglowek.Rows[0].Cells["poj_opis"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p23}", dgvNaglowek.Rows[0].Cells["poj_opiswww"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p101}", dgvNaglowek.Rows[0].Cells["poj_w1"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p102}", dgvNaglowek.Rows[0].Cells["poj_w2"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p103}", dgvNaglowek.Rows[0].Cells["poj_w3"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p104}", dgvNaglowek.Rows[0].Cells["poj_w4"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNabycie}", dgvNaglowek.Rows[0].Cells["poj_nabycie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pGwarancja}", dgvNaglowek.Rows[0].Cells["poj_gwarancja"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{rNr}", dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString())
                        .Replace("{rDataWystawienia}", dgvNaglowek.Rows[0].Cells["data otwarcia"].FormattedValue.ToString())
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("{zZgloszenieKlienta}", dgvNaglowek.Rows[0].Cells["zl_zgloszenieklienta"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zOpisSerwisu}", dgvNaglowek.Rows[0].Cells["zl_opisserwisu"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zStatusZlecenie}", dgvNaglowek.Rows[0].Cells["st"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zStatusZlecenieNazwa}", dgvNaglowek.Rows[0].Cells["zlecs_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zStatusZlecenieNazwaWlasna}", dgvNaglowek.Rows[0].Cells["zlecs_nazwa2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zTypZlecenie}", dgvNaglowek.Rows[0].Cells["T"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zTypZlecenieNazwa}", dgvNaglowek.Rows[0].Cells["zlecr_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zTypZlecenieNazwaWlasna}", dgvNaglowek.Rows[0].Cells["zlecr_nazwa2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPodTypZlecenie}", dgvNaglowek.Rows[0].Cells["zlecrp_symbol"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPodTypZlecenieNazwa}", dgvNaglowek.Rows[0].Cells["zlecrp_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPodTypZlecenieNazwaWlasna}", dgvNaglowek.Rows[0].Cells["zlecrp_nazwa2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))


                        .Replace("{zDataZamkniecia}", dgvNaglowek.Rows[0].Cells["data zamknięcia"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zUslugiNetto}", dgvNaglowek.Rows[0].Cells["usługi netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["usługi netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zUslugiBrutto}", dgvNaglowek.Rows[0].Cells["usługi brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["usługi brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zTowaryNetto}", dgvNaglowek.Rows[0].Cells["towary netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["towary netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zTowaryBrutto}", dgvNaglowek.Rows[0].Cells["towary brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["towary brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zRazemNetto}", dgvNaglowek.Rows[0].Cells["razem netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zRazemBrutto}", dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{zRazemBruttoSlownie}", slownie1)
                        .Replace("{zWystawil}", dgvNaglowek.Rows[0].Cells["zl_handlowiec"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zOdebral}", dgvNaglowek.Rows[0].Cells["zl_odebral"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zProwadzacy}", dgvNaglowek.Rows[0].Cells["zl_mechanik"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zUwagi}", dgvNaglowek.Rows[0].Cells["zl_uwagi"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zZastepcze}", zastepcze)
                        .Replace("{zUwagiUkryte}", dgvNaglowek.Rows[0].Cells["zl_uwagiukryte"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw1}", dgvNaglowek.Rows[0].Cells["zl_wlasne1"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw2}", dgvNaglowek.Rows[0].Cells["zl_wlasne2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw3}", dgvNaglowek.Rows[0].Cells["zl_wlasne3"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw4}", dgvNaglowek.Rows[0].Cells["zl_wlasne4"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw5}", dgvNaglowek.Rows[0].Cells["zl_wlasne5"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zPw6}", dgvNaglowek.Rows[0].Cells["zl_wlasne6"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zHistoriaSMS}", dgvNaglowek.Rows[0].Cells["zl_SMShist"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zLicznik}", dgvNaglowek.Rows[0].Cells["zl_przebieg"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zE-mail}", dgvNaglowek.Rows[0].Cells["zl_email"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{zStanowisko}", dgvNaglowek.Rows[0].Cells["zls_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{zTabelaTowaryStandard}", tabelaTowaryHTML.ToString())
                        .Replace("{zTabelaTowaryStandardBezSymbolu}", tabelaTowaryHTMLBezSymbolu.ToString())
                        .Replace("{zTabelaTowaryStandardBezRabatu}", tabelaTowaryHTMLBezRabatu.ToString())
                        .Replace("{zTabelaRecepta}", tabelaDodatkowaHTML1.ToString())
                        .Replace("{zTabelaMaterialyStandard}", tabelaMaterialyHTML.ToString())
                        .Replace("{zTabelaMaterialyStandardBezSymbolu}", tabelaMaterialyHTMLBezSymbolu.ToString())
                        .Replace("{zTabelaMaterialyStandardBezRabatu}", tabelaMaterialyHTMLBezRabatu.ToString())

                        .Replace("{linkDotpay}", "ssl.dotpay.pl/t2/?id=" + global::Program.Properties.Settings.Default.dotPay + "&kwota=" + dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2).Replace(",", ".").Replace("\u00A0", "") + "&opis=ZL%20" + dgvNaglowek.Rows[0].Cells["zl_nrpelny"].Value.ToString())
                        .Replace("{zLinkDoZleceniaNaWww}", "program.example/zlecenia/zl" + dgvNaglowek.Rows[0].Cells["zl_nr"].FormattedValue.ToString() + dgvNaglowek.Rows[0].Cells["zl_telefon"].FormattedValue.ToString() + ".html")

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                        // Same mode-dependent customer fields as in the reservation branch, read
                        // from kh_osfiz, kh_regon and kh_krs of the order row.
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        {
                            body = body.Replace("{oRodzaj}", dgvNaglowek.Rows[0].Cells["kh_osfiz"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("False", "Firma").Replace("True", "Osoba fizyczna"))
                               .Replace("{oRegon}", dgvNaglowek.Rows[0].Cells["kh_regon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                               .Replace("{oKrs}", dgvNaglowek.Rows[0].Cells["kh_krs"].FormattedValue.ToString().Replace("\r\n", "<br>"));
                        }





                        try
                        {
                            // User tables 1 to 9 for order prints. As above, a missing row in
                            // tabeleWlasneDt cancels all nine replacements, because the chain
                            // fails before body is reassigned.
                            body = body.Replace("{wtTabelaWlasna1}", tabeleWlasneDt.Rows[0][2].ToString())
                            .Replace("{wtTabelaWlasna2}", tabeleWlasneDt.Rows[1][2].ToString())
                            .Replace("{wtTabelaWlasna3}", tabeleWlasneDt.Rows[2][2].ToString())
                            .Replace("{wtTabelaWlasna4}", tabeleWlasneDt.Rows[3][2].ToString())
                            .Replace("{wtTabelaWlasna5}", tabeleWlasneDt.Rows[4][2].ToString())
                            .Replace("{wtTabelaWlasna6}", tabeleWlasneDt.Rows[5][2].ToString())
                            .Replace("{wtTabelaWlasna7}", tabeleWlasneDt.Rows[6][2].ToString())
                            .Replace("{wtTabelaWlasna8}", tabeleWlasneDt.Rows[7][2].ToString())
                            .Replace("{wtTabelaWlasna9}", tabeleWlasneDt.Rows[8][2].ToString());
                        }
                        catch
                        {
                        }



                    }
                    catch
                    {
                        // Order variant of the read-error message, without the exception text.
                        // body is empty at this point, so only the generic steps below still act.
                        MessageBox.Show("Wyedytuj Zlecenie i ponownie zapisz", "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku == "Wypłata pracownik" || rodzajWydruku == "Wypłata pracownik godziny" || rodzajWydruku == "Wypłata pracownik podsumowanie" )
                {
                    // The three payroll kinds take their figures from czasPracy, dgvDodatkowa1 and
                    // the three additional table HTML fields rather than from the reservation or
                    // order columns of dgvNaglowek.
                    string slownie1 = "";
                    double tempdouble1 = 0;
                    try
                    {
                        slownie1 = dgvNaglowek.Rows[0].Cells["zlo_cenaprzechowania"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["zlo_cenaprzechowania"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie1);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie1 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }

                    // Hours come from the first row of czasPracy, columns 0 to 3, each formatted
                    // with two decimals in the current culture. A missing row, a null table or a
                    // non-numeric value leaves the default "0,00". A stored 7.5 becomes "7,50"
                    // where the comma is the decimal mark.
                    string g1 = "0,00";
                    try { g1 = Convert.ToDecimal(czasPracy.Rows[0][0].ToString()).ToString("n2"); } catch { }
                    // Column 1 of the same row feeds {wGodziny100}, with the same "0,00" default
                    // on any failure.
                    string g2 = "0,00";
                    try { g2 = Convert.ToDecimal(czasPracy.Rows[0][1].ToString()).ToString("n2"); } catch { }
                    // Column 2 feeds {wGodziny200}.
                    string g3 = "0,00";
                    try { g3 = Convert.ToDecimal(czasPracy.Rows[0][2].ToString()).ToString("n2"); } catch { }
                    // Column 3 feeds {wGodzinySuma}. It is read from the table and not added up
                    // from the three values above, so the printed sum is whatever czasPracy holds.
                    string g4 = "0,00";
                    try { g4 = Convert.ToDecimal(czasPracy.Rows[0][3].ToString()).ToString("n2"); } catch { }

                    // In this branch the catch receives the exception, and its message is appended
                    // to the user-facing text.
                    try
                    {
                        // The payout and the worker name are the first-column Values of rows 0 and
                        // 1 of dgvDodatkowa1. A grid with fewer than two rows, or a null cell
                        // there, aborts the whole chain. Company name, city with postcode, street
                        // and NIP come from the program settings, not from the grid.
                        body = dt.Rows[0][0].ToString()
                        .Replace("{wTabelaWyplata}", tabelaDodatkowaHTML1.ToString())
                        .Replace("{wTabelaGodziny}", tabelaDodatkowaHTML2.ToString())
                        .Replace("{wTabelaAkordy}", tabelaDodatkowaHTML3.ToString())
                        .Replace("{wGodziny}", g1)
                        .Replace("{wGodziny100}", g2)
                        .Replace("{wGodziny200}", g3)
                        .Replace("{wGodzinySuma}", g4)
                        .Replace("{wWyplata}", dgvDodatkowa1.Rows[0].Cells[0].Value.ToString())
                        .Replace("{wPracownik}", dgvDodatkowa1.Rows[1].Cells[0].Value.ToString())

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNazwa}", global::Program.Properties.Settings.Default.ProgramPodmiotNazwa.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotMiasto}", global::Program.Properties.Settings.Default.ProgramPodmiotMiastoiKod.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotUlica}", global::Program.Properties.Settings.Default.ProgramPodmiotUlica.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNip}", global::Program.Properties.Settings.Default.ProgramPodmiotNip.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                    }
                    catch (Exception mess)
                    {
                        // The message includes the exception text after a line break, so the user
                        // sees which read failed.
                        MessageBox.Show("Wyedytuj wypłatę dla pracownika i ją zapisz \r\n" + mess.Message, "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku.Contains("RODO - "))
                {
                    // RODO consent prints are recognised by the "RODO - " substring instead of an
                    // exact name. Any kind containing it lands here, provided none of the earlier
                    // branches matched.
                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }

                    try
                    {
                        // Customer data comes from kh_ columns. Person name, PESEL, licence and ID
                        // placeholders are blanked. The issue date and the print date both use the
                        // current time, so the consent shows the day it is printed rather than a
                        // stored date.
                        body = dt.Rows[0][0].ToString()
                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNazwa}", global::Program.Properties.Settings.Default.ProgramPodmiotNazwa.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotMiasto}", global::Program.Properties.Settings.Default.ProgramPodmiotMiastoiKod.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotUlica}", global::Program.Properties.Settings.Default.ProgramPodmiotUlica.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNip}", global::Program.Properties.Settings.Default.ProgramPodmiotNip.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))


                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["kh_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["kh_nazwapelna"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["kh_nazwapelna"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["miasto"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oTelefon}", dgvNaglowek.Rows[0].Cells["kh_telefon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}", "")
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["kh_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", "")
                        .Replace("{oUprawnienia}", "")
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["kh_nip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", "")

                        .Replace("{rDataWystawienia}", DateTime.Now.ToShortDateString())
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                        try
                        {
                            // User tables for consent prints, with the same rule: the nine
                            // replacements either all happen or none do.
                            body = body.Replace("{wtTabelaWlasna1}", tabeleWlasneDt.Rows[0][2].ToString())
                            .Replace("{wtTabelaWlasna2}", tabeleWlasneDt.Rows[1][2].ToString())
                            .Replace("{wtTabelaWlasna3}", tabeleWlasneDt.Rows[2][2].ToString())
                            .Replace("{wtTabelaWlasna4}", tabeleWlasneDt.Rows[3][2].ToString())
                            .Replace("{wtTabelaWlasna5}", tabeleWlasneDt.Rows[4][2].ToString())
                            .Replace("{wtTabelaWlasna6}", tabeleWlasneDt.Rows[5][2].ToString())
                            .Replace("{wtTabelaWlasna7}", tabeleWlasneDt.Rows[6][2].ToString())
                            .Replace("{wtTabelaWlasna8}", tabeleWlasneDt.Rows[7][2].ToString())
                            .Replace("{wtTabelaWlasna9}", tabeleWlasneDt.Rows[8][2].ToString());
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception mess)
                    {
                        // Consent-specific message, again with the exception text appended.
                        MessageBox.Show("Wyedytuj zgodę RODO i ponownie ją zapisz \r\n" + mess.Message, "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku == "Przechowalnia opon - klient" || rodzajWydruku == "Przechowalnia opon - etykiety")
                {
                    // Tyre storage, covering both the client sheet and the labels. The labels kind
                    // is also one of the cases shown without a footer further down.
                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }
                        
                    string slownie12 = "";
                    double tempdouble1 = 0;
                    try
                    {
                        slownie12 = dgvNaglowek.Rows[0].Cells["zlo_cenaprzechowania"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["zlo_cenaprzechowania"].FormattedValue.ToString().Length - 2, 2);
                        tempdouble1 = Convert.ToDouble(slownie12);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie12 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }
      


                    try
                    {
                        // Customer fields come from zlo_ columns, and zlo_khnazwa serves all three
                        // name variants. Storage price, next-change price and tyre value lose two
                        // trailing characters, and the tyre count (opon) loses five.
                        // {zTabelaOponyStandard} takes tabelaOponyHTML. This branch fills no
                        // payment link and no mode-dependent customer fields.
                        body = dt.Rows[0][0].ToString()

                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNazwa}", global::Program.Properties.Settings.Default.ProgramPodmiotNazwa.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotMiasto}", global::Program.Properties.Settings.Default.ProgramPodmiotMiastoiKod.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotUlica}", global::Program.Properties.Settings.Default.ProgramPodmiotUlica.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNip}", global::Program.Properties.Settings.Default.ProgramPodmiotNip.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["zlo_khnazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["zlo_khnazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["zlo_khnazwa"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["zlo_khmiasto"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["zlo_khulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oTelefon}", dgvNaglowek.Rows[0].Cells["zlo_telefon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}", "")
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["zlo_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", "")
                        .Replace("{oUprawnienia}", "")
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["zlo_khnip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", "")

                        .Replace("{p01}", dgvNaglowek.Rows[0].Cells["poj_symbol"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p02}", dgvNaglowek.Rows[0].Cells["poj_rodzaj"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p03}", dgvNaglowek.Rows[0].Cells["poj_nrrej"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p04}", dgvNaglowek.Rows[0].Cells["poj_nadwozie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p05}", dgvNaglowek.Rows[0].Cells["poj_marka"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p06}", dgvNaglowek.Rows[0].Cells["poj_model"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p07}", dgvNaglowek.Rows[0].Cells["poj_pojemnosc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p08}", dgvNaglowek.Rows[0].Cells["poj_dtprodukcja"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p09}", dgvNaglowek.Rows[0].Cells["poj_paliwo"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p10}", dgvNaglowek.Rows[0].Cells["poj_osob"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p11}", dgvNaglowek.Rows[0].Cells["poj_vin"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p12}", dgvNaglowek.Rows[0].Cells["poj_moc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p20}", dgvNaglowek.Rows[0].Cells["poj_opis"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p101}", dgvNaglowek.Rows[0].Cells["poj_w1"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p102}", dgvNaglowek.Rows[0].Cells["poj_w2"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p103}", dgvNaglowek.Rows[0].Cells["poj_w3"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{p104}", dgvNaglowek.Rows[0].Cells["poj_w4"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNabycie}", dgvNaglowek.Rows[0].Cells["poj_nabycie"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pGwarancja}", dgvNaglowek.Rows[0].Cells["poj_gwarancja"].FormattedValue.ToString().Replace("\r\n", "<br>"))

                        .Replace("{rNr}", dgvNaglowek.Rows[0].Cells["zlo_nrpelny"].Value.ToString())
                        .Replace("{rDataWystawienia}", dgvNaglowek.Rows[0].Cells["zlo_datadokumentu"].FormattedValue.ToString())
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("{oNrMiejsca0}", dgvNaglowek.Rows[0].Cells["zlo_lokalizacja"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oDataPrzyjecia}", dgvNaglowek.Rows[0].Cells["zlo_dataod"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oDataZakonczenia}", dgvNaglowek.Rows[0].Cells["zlo_datado"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oStatus}", dgvNaglowek.Rows[0].Cells["opos_symbol"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oStatusNazwa}", dgvNaglowek.Rows[0].Cells["opos_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oZaPrzechowanie}", dgvNaglowek.Rows[0].Cells["zlo_cenaPrzechowania"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["zlo_cenaPrzechowania"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{oKolejnaWymiana}", dgvNaglowek.Rows[0].Cells["zlo_cenaWymiany"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["zlo_cenaWymiany"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{oWartoscOpon}", dgvNaglowek.Rows[0].Cells["zlo_wartoscOpon"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["zlo_wartoscOpon"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{oSumaOpon}", dgvNaglowek.Rows[0].Cells["opon"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["opon"].FormattedValue.ToString().Length - 5, 5))

                        .Replace("{oWystawil}", dgvNaglowek.Rows[0].Cells["zlo_handlowiec"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oUwagi}", dgvNaglowek.Rows[0].Cells["zlo_uwagi"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oUwagiUkryte}", dgvNaglowek.Rows[0].Cells["zlo_uwagiukryte"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw1}", dgvNaglowek.Rows[0].Cells["zlo_wlasne1"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw2}", dgvNaglowek.Rows[0].Cells["zlo_wlasne2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw3}", dgvNaglowek.Rows[0].Cells["zlo_wlasne3"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw4}", dgvNaglowek.Rows[0].Cells["zlo_wlasne4"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw5}", dgvNaglowek.Rows[0].Cells["zlo_wlasne5"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{oPw6}", dgvNaglowek.Rows[0].Cells["zlo_wlasne6"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)

                        .Replace("{zTabelaOponyStandard}", tabelaOponyHTML.ToString())

                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                        try
                        {
                            // User tables for storage prints, following the same all-or-nothing
                            // rule on tabeleWlasneDt.
                            body = body.Replace("{wtTabelaWlasna1}", tabeleWlasneDt.Rows[0][2].ToString())
                            .Replace("{wtTabelaWlasna2}", tabeleWlasneDt.Rows[1][2].ToString())
                            .Replace("{wtTabelaWlasna3}", tabeleWlasneDt.Rows[2][2].ToString())
                            .Replace("{wtTabelaWlasna4}", tabeleWlasneDt.Rows[3][2].ToString())
                            .Replace("{wtTabelaWlasna5}", tabeleWlasneDt.Rows[4][2].ToString())
                            .Replace("{wtTabelaWlasna6}", tabeleWlasneDt.Rows[5][2].ToString())
                            .Replace("{wtTabelaWlasna7}", tabeleWlasneDt.Rows[6][2].ToString())
                            .Replace("{wtTabelaWlasna8}", tabeleWlasneDt.Rows[7][2].ToString())
                            .Replace("{wtTabelaWlasna9}", tabeleWlasneDt.Rows[8][2].ToString());
                        }
                        catch
                        {
                        }
                    }
                    catch(Exception mess)
                    {
                        // Storage message with the exception text appended.
                        MessageBox.Show("Wyedytuj Przechowalnię i ponownie ją zapisz \r\n" + mess.Message, "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku == "Sprzedaż - Faktura VAT" || rodzajWydruku == "Sprzedaż - Faktura VAT Marża" || rodzajWydruku == "Sprzedaż - Faktura VAT do paragonu" || rodzajWydruku == "Sprzedaż - Paragon" || rodzajWydruku == "Sprzedaż - Sprzedaż inna" || rodzajWydruku == "Zakup - Faktura VAT" || rodzajWydruku == "Zamówienia - Zamówienie od klienta" || rodzajWydruku == "Zamówienia - Zamówienie do dostawcy" || rodzajWydruku == "Magazyn - RW rozchód wewnętrzny" || rodzajWydruku == "Magazyn - PW przychód wewnętrzny" || rodzajWydruku == "Magazyn - MMw wydanie międzymagazynowe" || rodzajWydruku == "Magazyn - MMp przyjęcie międzymagazynowe" || rodzajWydruku == "Magazyn - Wydanie zewnętrzne z VAT" || rodzajWydruku == "Magazyn - Przyjęcie zewnętrzne z VAT" ||
                    rodzajWydruku == "Sprzedaż - Korekta Faktura VAT" || rodzajWydruku == "Sprzedaż - Korekta Faktura VAT do paragonu" || rodzajWydruku == "Sprzedaż - Korekta Paragon" || rodzajWydruku == "Sprzedaż - Korekta Sprzedaż inna" || rodzajWydruku == "Zakup - Korekta Faktura VAT")
                {
                    // Nineteen sales, purchase, order and warehouse kinds share this set. The
                    // printed title comes from the dok_typ and dok_rodzaj cells, not from
                    // rodzajWydruku. A template chosen for one kind therefore shows the title of
                    // the document actually loaded.
                    string tytul = "";
                    // doDokum is an HTML fragment appended to the document number in {rNr}. It
                    // carries the corrected-document reference, the original or source number, and
                    // the split-payment line.
                    string doDokum = "";
                    bool korekta = false;

                    // korekta is true when dok_rodzaj renders as "-1". It drives the "minus" in
                    // the spelled total and the "(Zwrot) " prefix of {fRazemBrutto}. These reads
                    // sit outside any try, so a missing dok_rodzaj or dok_typ column ends the
                    // handler with an exception.
                    if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1" )
                    {
                        korekta = true;
                    }

                    // Types 10, 14, 15, 19 and 2015 each have a correction title used when
                    // dok_rodzaj is -1. Only in that case do they get a "do dokumentu nr" line
                    // from dok_doDokNrPelny.
                    if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "10")
                    {
                        tytul = "Faktura VAT";
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Faktury VAT";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                        }
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "14")
                    {
                        tytul = "Faktura VAT Marża";
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Faktury VAT Marża";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                        }
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "15")
                    {
                        tytul = "Paragon";
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Paragonu";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                        }
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "19")
                    {
                        tytul = "Sprzedaż inna";
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Sprzedaży innej";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                        }
                    }

                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1010")
                    {
                        // For type 1010, dok_podtyp "1" adds KOSZTOWA to the title. The
                        // original-number line is set first and then replaced for a correction. A
                        // purchase correction therefore shows only the corrected document, not its
                        // original number.
                        tytul = "Faktura Zakupu";
                        if (dgvNaglowek.Rows[0].Cells["dok_podtyp"].FormattedValue.ToString() == "1") 
                        { 
                            tytul = "Faktura Zakupu (KOSZTOWA)";
                        }

                        doDokum = "<br>Oryginał nr: " + dgvNaglowek.Rows[0].Cells["dok_nrOryginalu"].FormattedValue.ToString();
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Faktury Zakupu";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                            if (dgvNaglowek.Rows[0].Cells["dok_podtyp"].FormattedValue.ToString() == "1")
                            {
                                tytul = "Korekta Faktury Zakupu (KOSZTOWA)";
                            }
                        }
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1020")
                    {
                        // Type 1020 shows a "Na podstawie nr" line from dok_nrOryginalu and has no
                        // correction title.
                        tytul = "PZv przyjęcie zewnętrzne";
                        doDokum = "<br>Na podstawie nr: " + dgvNaglowek.Rows[0].Cells["dok_nrOryginalu"].FormattedValue.ToString();
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2010")
                    {
                        tytul = "Zamówienie od klienta";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2510")
                    {
                        tytul = "Zamówienie do dostawcy";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "2015")
                    {
                        tytul = "Faktura VAT do paragonu";
                        if (dgvNaglowek.Rows[0].Cells["dok_rodzaj"].FormattedValue.ToString() == "-1")
                        {
                            tytul = "Korekta Faktury VAT do paragonu";
                            doDokum = "<br>do dokumentu nr: " + dgvNaglowek.Rows[0].Cells["dok_doDokNrPelny"].FormattedValue.ToString();
                        }
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "501")
                    {
                        tytul = "Rozchód Wewnętrzny";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1501")
                    {
                        tytul = "Przychód Wewnętrzny";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "502")
                    {
                        tytul = "MMw wydanie międzymagazynowe";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "1502")
                    {
                        tytul = "MMp przyjęcie międzymagazynowe";
                    }
                    else if (dgvNaglowek.Rows[0].Cells["dok_typ"].FormattedValue.ToString() == "20")
                    {
                        // Types 2010, 2510, 501, 1501, 502, 1502 and 20 get fixed titles with no
                        // extra line. A dok_typ not listed leaves tytul empty, so {fTytul} prints
                        // nothing and the payment description starts with %20.
                        tytul = "WZv wydanie zewnętrzne";
                    }

                    // The split-payment line is appended for any type when dok_MPP renders as
                    // True, after the type-specific line. A corrected invoice under split payment
                    // shows both lines.
                    if (dgvNaglowek.Rows[0].Cells["dok_MPP"].FormattedValue.ToString() == "True")
                    { doDokum += "<br>mechanizm podzielonej płatności"; }

                    string slownie1 = "";
                    double tempdouble1 = 0;
                    try
                    {
                        // Spells the gross total for {fRazemBruttoSlownie}, trimming two trailing
                        // characters as in the other branches.
                        slownie1 = dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2);
                        // Every hyphen is removed, not only a leading sign. A total of -150,00 is
                        // parsed as 150 and spelled as a positive amount.
                        slownie1 = slownie1.Replace("-", "");
                        tempdouble1 = Convert.ToDouble(slownie1);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie1 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        // The sign is restored in words only for corrections. A negative total on
                        // a document whose dok_rodzaj is not -1 is spelled without "minus".
                        if (korekta) { slownie1 = "minus " + slownie1; }
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }

                    try
                    {
                        // korekta.ToString() yields True or False, mapped to "(Zwrot) " or nothing
                        // in front of {fRazemBrutto}. {rNr} gets the number followed by the
                        // doDokum HTML. In {oNazwaOdbiorcaTowaru} the "Odbiorca: " label is bolded
                        // and followed by a break. {fNaPodstawie} and {fDoOddzialu} both read
                        // dok_dodoknrpelny. The payment description is tytul, %20 and the document
                        // number.
                        body = dt.Rows[0][0].ToString()
                        .Replace("{fTytul}", tytul)
                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNazwa}", global::Program.Properties.Settings.Default.ProgramPodmiotNazwa.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotMiasto}", global::Program.Properties.Settings.Default.ProgramPodmiotMiastoiKod.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotUlica}", global::Program.Properties.Settings.Default.ProgramPodmiotUlica.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNip}", global::Program.Properties.Settings.Default.ProgramPodmiotNip.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["Miejscowosc"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oTelefon}", dgvNaglowek.Rows[0].Cells["dok_telefon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}","")
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["kh_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", "")
                        .Replace("{oUprawnienia}", "")
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", "")

                        .Replace("{oNazwaOdbiorcaTowaru}", dgvNaglowek.Rows[0].Cells["dok_OdbiorcaNazwa"].FormattedValue.ToString().Replace("Odbiorca: ", "<b>Odbiorca: </b><br>").Replace("\r\n", "<br>"))


                        .Replace("{rNr}", dgvNaglowek.Rows[0].Cells["dok_nrpelny"].Value.ToString() + doDokum)
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rDataWystawienia}", dgvNaglowek.Rows[0].Cells["dok_datawystawienia"].FormattedValue.ToString())
                        .Replace("{rDataZakonczenia}", dgvNaglowek.Rows[0].Cells["dok_dataotrzymania"].FormattedValue.ToString())
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("{fZgloszenieKlienta}", dgvNaglowek.Rows[0].Cells["dok_zgloszenieklienta"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fOpisSerwisu}", dgvNaglowek.Rows[0].Cells["dok_opisserwisu"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{fUslugiNetto}", dgvNaglowek.Rows[0].Cells["usługi netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["usługi netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fUslugiBrutto}", dgvNaglowek.Rows[0].Cells["usługi brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["usługi brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fTowaryNetto}", dgvNaglowek.Rows[0].Cells["towary netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["towary netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fTowaryBrutto}", dgvNaglowek.Rows[0].Cells["towary brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["towary brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fRazemNetto}", dgvNaglowek.Rows[0].Cells["razem netto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem netto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fRazemBrutto}", korekta.ToString().Replace("False","").Replace("True","(Zwrot) ") + dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fRazemBruttoSlownie}", slownie1)
                        .Replace("{fFormaPlatnosci}", dgvNaglowek.Rows[0].Cells["dok_zaplaconoforma"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fTerminZaplaty}", dgvNaglowek.Rows[0].Cells["dok_zaplaconoprzelewtermin"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{fWystawil}", dgvNaglowek.Rows[0].Cells["dok_handlowiec"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fOdebral}", dgvNaglowek.Rows[0].Cells["dok_odebral"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fProwadzacy}", dgvNaglowek.Rows[0].Cells["dok_mechanik"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{fUwagi}", dgvNaglowek.Rows[0].Cells["dok_uwagi"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fUwagiUkryte}", dgvNaglowek.Rows[0].Cells["dok_uwagiukryte"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fUwagiZlecenie}", dgvNaglowek.Rows[0].Cells["dok_uwagizlecenie"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{fPw1}", dgvNaglowek.Rows[0].Cells["dok_wlasne1"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fPw2}", dgvNaglowek.Rows[0].Cells["dok_wlasne2"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fPw3}", dgvNaglowek.Rows[0].Cells["dok_wlasne3"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fPw4}", dgvNaglowek.Rows[0].Cells["dok_wlasne4"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fPw5}", dgvNaglowek.Rows[0].Cells["dok_wlasne5"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fPw6}", dgvNaglowek.Rows[0].Cells["dok_wlasne6"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{fNaPodstawie}", dgvNaglowek.Rows[0].Cells["dok_dodoknrpelny"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fDoOddzialu}", dgvNaglowek.Rows[0].Cells["dok_dodoknrpelny"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{zTabelaTowaryStandard}", tabelaTowaryHTML.ToString())
                        .Replace("{zTabelaTowaryStandardBezSymbolu}", tabelaTowaryHTMLBezSymbolu.ToString())
                        .Replace("{zTabelaTowaryStandardBezRabatu}", tabelaTowaryHTMLBezRabatu.ToString())
                        .Replace("{zTabelaVat}", tabelaTowaryVatHTML.ToString())
                        .Replace("{zTabelaMaterialyStandard}", tabelaMaterialyHTML.ToString())
                        .Replace("{zTabelaMaterialyStandardBezSymbolu}", tabelaMaterialyHTMLBezSymbolu.ToString())
                        .Replace("{zTabelaMaterialyStandardBezRabatu}", tabelaMaterialyHTMLBezRabatu.ToString())

                        .Replace("{linkDotpay}", "ssl.dotpay.pl/t2/?id=" + global::Program.Properties.Settings.Default.dotPay + "&kwota=" + dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["razem brutto"].FormattedValue.ToString().Length - 2, 2).Replace(",", ".").Replace("\u00A0", "") + "&opis=" + tytul + "%20" + dgvNaglowek.Rows[0].Cells["dok_nrpelny"].Value.ToString())

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)
                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");

                        // Mode-dependent customer fields for commercial documents, filled under
                        // the same sqlProgram condition as in the other branches.
                        if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                        {
                            body = body.Replace("{oRodzaj}", dgvNaglowek.Rows[0].Cells["kh_osfiz"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("False", "Firma").Replace("True", "Osoba fizyczna"))
                               .Replace("{oRegon}", dgvNaglowek.Rows[0].Cells["kh_regon"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                               .Replace("{oKrs}", dgvNaglowek.Rows[0].Cells["kh_krs"].FormattedValue.ToString().Replace("\r\n", "<br>"));
                        }




                        try
                        {
                            // User tables for commercial documents. Rows 0 to 8 of tabeleWlasneDt
                            // must all exist for any of the nine to be replaced.
                            body = body.Replace("{wtTabelaWlasna1}", tabeleWlasneDt.Rows[0][2].ToString())
                            .Replace("{wtTabelaWlasna2}", tabeleWlasneDt.Rows[1][2].ToString())
                            .Replace("{wtTabelaWlasna3}", tabeleWlasneDt.Rows[2][2].ToString())
                            .Replace("{wtTabelaWlasna4}", tabeleWlasneDt.Rows[3][2].ToString())
                            .Replace("{wtTabelaWlasna5}", tabeleWlasneDt.Rows[4][2].ToString())
                            .Replace("{wtTabelaWlasna6}", tabeleWlasneDt.Rows[5][2].ToString())
                            .Replace("{wtTabelaWlasna7}", tabeleWlasneDt.Rows[6][2].ToString())
                            .Replace("{wtTabelaWlasna8}", tabeleWlasneDt.Rows[7][2].ToString())
                            .Replace("{wtTabelaWlasna9}", tabeleWlasneDt.Rows[8][2].ToString());
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        // Document read-error message, without the exception text.
                        MessageBox.Show("Wyedytuj dokument i ponownie zapisz", "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rodzajWydruku == "Rozliczenie")
                {
                    // The party label defaults to Wpłacający. It becomes Odbierający when the
                    // rodzaj cell text contains 99 anywhere, so both "99" and "199" select it.
                    // This read sits outside any try.
                    string rozliczajacy = "Wpłacający";
                    if (dgvNaglowek.Rows[0].Cells["rodzaj"].FormattedValue.ToString().Contains("99"))
                        { rozliczajacy = "Odbierający";  }




                    string slownie1 = "";
                    double tempdouble1 = 0;
                    try
                    {
                        // Spells ro_splata for {fRazemBruttoSlownie}. The hyphen is removed and no
                        // "minus" is added in this branch, so a negative settlement is spelled as
                        // positive while {fRazemBrutto} keeps the sign.
                        slownie1 = dgvNaglowek.Rows[0].Cells["ro_splata"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["ro_splata"].FormattedValue.ToString().Length - 2, 2);
                        slownie1 = slownie1.Replace("-", "");
                        tempdouble1 = Convert.ToDouble(slownie1);
                        int iczesc = (int)tempdouble1;
                        int uczesc = (int)Math.Round(100 * tempdouble1) % 100;
                        slownie1 = string.Format("{0} {1}, {2} {3}",
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(iczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(iczesc, "PLN"),
                        LiczbyNaSlowa.Formatowanie.LiczbaSlownie(uczesc), LiczbyNaSlowa.Formatowanie.WalutaSlownie(uczesc, ".PLN"));
                        tempdouble1 = 0;
                    }
                    catch { tempdouble1 = 0; }

                    string miejsce = global::Program.Properties.Settings.Default.SubiektMiejsceWystawianiaDokumentow;
                    if (miejsce.Trim() == "")
                    {
                        miejsce = global::Program.Properties.Settings.Default.ProgramPodmiotMiasto;
                    }

                    try
                    {
                        // The city comes from the Miasto column and {oTelefon} is not replaced, so
                        // a template using it keeps the literal token. {kpUwagi} and {fUwagi}
                        // receive the same ro_uwagi text, and {wplacajacy} receives the party
                        // label. This branch has no user-table step.
                        body = dt.Rows[0][0].ToString()
                        .Replace("{pNaglowek1}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek1.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pNaglowek2}", global::Program.Properties.Settings.Default.ProgramPodmiotNaglowek2.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNazwa}", global::Program.Properties.Settings.Default.ProgramPodmiotNazwa.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotMiasto}", global::Program.Properties.Settings.Default.ProgramPodmiotMiastoiKod.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotUlica}", global::Program.Properties.Settings.Default.ProgramPodmiotUlica.ToString().Replace("\r\n", "<br>"))
                        .Replace("{pPodmiotNip}", global::Program.Properties.Settings.Default.ProgramPodmiotNip.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcy}", dgvNaglowek.Rows[0].Cells["adr_nazwa"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaWieleLinii}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oNazwaOdbiorcyPelnaJednaLinia}", dgvNaglowek.Rows[0].Cells["adr_nazwapelna"].FormattedValue.ToString().Replace("<br>", "&nbsp;"))
                        .Replace("{oKod_i_miasto}", dgvNaglowek.Rows[0].Cells["Miasto"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oUlica_i_nr}", dgvNaglowek.Rows[0].Cells["ulica"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oImieiNazwisko}", "")
                        .Replace("{oE-mail}", dgvNaglowek.Rows[0].Cells["kh_email"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oPesel}", "")
                        .Replace("{oUprawnienia}", "")
                        .Replace("{oNip}", dgvNaglowek.Rows[0].Cells["adr_nip"].FormattedValue.ToString().Replace("\r\n", "<br>"))
                        .Replace("{oDowodOsobisty}", "")
                        .Replace("{wplacajacy}", rozliczajacy)

                        .Replace("{rNr}", dgvNaglowek.Rows[0].Cells["numer"].Value.ToString())
                        .Replace("{rMiejsceWystawienia}", miejsce.ToString().Replace("\r\n", "<br>"))
                        .Replace("{rDataWystawienia}", dgvNaglowek.Rows[0].Cells["data"].FormattedValue.ToString())
                        .Replace("{rDataWydruku}", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString())

                        .Replace("{fRazemBrutto}", dgvNaglowek.Rows[0].Cells["ro_splata"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>").Remove(dgvNaglowek.Rows[0].Cells["ro_splata"].FormattedValue.ToString().Length - 2, 2))
                        .Replace("{fRazemBruttoSlownie}", slownie1)
                        .Replace("{fWystawil}", dgvNaglowek.Rows[0].Cells["ro_wystawil"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fOdebral}", dgvNaglowek.Rows[0].Cells["ro_odebral"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{fUwagi}", dgvNaglowek.Rows[0].Cells["ro_uwagi"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{kpUwagi}", dgvNaglowek.Rows[0].Cells["ro_uwagi"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))
                        .Replace("{kpTytulem}", dgvNaglowek.Rows[0].Cells["ro_tytulem"].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"))

                        .Replace("{pZalogowany}", global::Program.Properties.Settings.Default.programUzytkownikNazwiskoImie)

                        .Replace("tttnnn", "")
                        .Replace("trr", "")
                        .Replace("{}", "");
                    }
                    catch
                    {
                        // Settlement read-error message; body is empty at this point.
                        MessageBox.Show("Wyedytuj Rozliczenie i ponownie zapisz", "Błąd odczytu #001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

#endregion

                //replace connect
                body = body.Replace("{connect}", connectWydruk).Replace("{id}", id);

                //replace dgv
                if (dgvNaglowek.Rows.Count > 0)
                {
                    // Runs only when dgvNaglowek has a row. Every column can be used as
                    // {#Header#}, keyed on its HeaderText, not its Name, so a column headed
                    // "Numer" fills {#Numer#}. When no branch above matched, body is still empty
                    // and these replacements have nothing to act on.
                    foreach (DataGridViewColumn dgvc in dgvNaglowek.Columns)
                    {
                        // Values come from row 0 as formatted text. If two columns share a header,
                        // the first one replaces every matching token and the second finds none
                        // left.
                        body = body.Replace("{#" + dgvc.HeaderText + "#}", dgvNaglowek.Rows[0].Cells[dgvc.Index].FormattedValue.ToString().Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    }
                }

                // Each footer is a separate statement. A null text makes its Replace throw and
                // skips the ones after it, but replacements already made are kept.
                try
                {
                    // The three RODO footers are per family: orders, reservations and commercial
                    // documents. Each template uses the token of its own family.
                    body = body.Replace("{stopkaZleceniaRodo}", stopkaZleceniaRodo.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{stopkaRezerwacjeRodo}", stopkaRezerwacjeRodo.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{stopkaDokumentyRodo}", stopkaDokumentyRodo.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    // General footers for orders, reservations and documents, converted to <br>
                    // the same way.
                    body = body.Replace("{zStopkaZlecenia}", stopkaZlecenia.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rStopkaRezerwacje}", stopkaRezerwacje.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{fStopkaDokumenty}", stopkaDokumenty.Replace("\r\n", "<br>").Replace("\n", "<br>"));

                    // The six RODO clause texts fill consent templates and any other template that
                    // includes their tokens.
                    body = body.Replace("{rodoAdministrator}", rodoAdministrator.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rodoInspektor}", rodoInspektor.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rodoOdbiorcy}", rodoOdbiorcy.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rodoZrodloPozyskania}", rodoZrodloPozyskania.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rodoPrawoDostepu}", rodoPrawoDostepu.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                    body = body.Replace("{rodoCofniecieZgody}", rodoCofniecieZgody.Replace("\r\n", "<br>").Replace("\n", "<br>"));
                }
                catch { }


                // The condition groups as (A and (B or C)) or D or E. A template named "_Etykieta
                // A4" qualifies with kind "Zlecenie serwisowe - inspekcja" but not with "... -
                // klient". "(BS)" anywhere in the template name qualifies for any kind. These
                // outputs get no footer.
                if ((cbWzorceWydrukow.Text.StartsWith("_Etykieta") && (rodzajWydruku.Contains("inspekcja") || rodzajWydruku.Contains("specjalne"))) || rodzajWydruku== "Przechowalnia opon - etykiety" || cbWzorceWydrukow.Text.Contains("(BS)"))
                {
                    // The browser first receives the text directly, and zapis receives the same
                    // text. Navigate then points at Path.GetTempPath() plus the print kind plus
                    // .html, so the file name depends only on rodzajWydruku.
                    webBrowser1.DocumentText = body;
                    zapis(body);
                    webBrowser1.Navigate(Path.GetTempPath() + rodzajWydruku + ".html");
                }
                else
                {

                    // The footer is attached by replacing the exact text "</BODY></HTML>",
                    // uppercase with nothing between the tags. A template ending any other way
                    // gets no footer. {licencja} in richStopka becomes the NIP licence text.
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                    {
                        // Any programFreeWersja value other than "free" takes this path: display,
                        // zapis and navigation, all with the footer.
                        if (global::Program.Properties.Settings.Default.programFreeWersja != "free")
                        {
                            webBrowser1.DocumentText = body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP));
                            // zapis receives the same footer-extended text as the browser, built a
                            // second time with the same expression.
                            zapis(body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP)));
                            webBrowser1.Navigate(Path.GetTempPath() + rodzajWydruku + ".html");
                        }
                        else
                        {
                            // In the free version an image paragraph is inserted before the
                            // fixed-position DIV, but only if richStopka contains that exact DIV
                            // tag. The image name comes from the purpose setting, with Samochody
                            // mapped to samochody and Urządzenia to urzadzenia. Only DocumentText
                            // is set: zapis and Navigate are not called on this path.
                            webBrowser1.DocumentText = body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP).Replace("<DIV style=\"position:fixed; bottom:0; right:0; \">", "<P align=center><IMG src=\"http://program.example/!ustawienia/multiprogram/reklama/reklama" + global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie.ToString().Replace("Samochody", "samochody").Replace("Urządzenia", "urzadzenia") + ".png\"></P><DIV style=\"position:fixed; bottom:0; right:0; \">"));
                        }

                    }
                    else {

                    // Outside the standalone mode the same three outcomes are repeated, with
                    // identical footer handling for the paid and free versions.
                    if (global::Program.Properties.Settings.Default.programFreeWersja != "free")
                    {
                        webBrowser1.DocumentText = body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP));
                        zapis(body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP)));
                        webBrowser1.Navigate(Path.GetTempPath() + rodzajWydruku + ".html");
                    }
                    else
                    {
                        // Free-version output in the other mode: the footer with the inserted
                        // image is shown in the browser only, and neither zapis nor Navigate is
                        // called.
                        webBrowser1.DocumentText = body.Replace("</BODY></HTML>", richStopka.Text.Replace("{licencja}", " Licencja dla NIP: " + global::Program.Properties.Settings.Default.SubiektNIP).Replace("<DIV style=\"position:fixed; bottom:0; right:0; \">", "<P align=center><IMG src=\"http://program.example/!ustawienia/multiprogram/reklama/reklama" + global::Program.Properties.Settings.Default.programWybranyPrzeznaczenie.ToString().Replace("Samochody", "samochody").Replace("Urządzenia", "urzadzenia") + ".png\"></P><DIV style=\"position:fixed; bottom:0; right:0; \">"));
                    }

                    }

                }
            }
                    
        }
    }
    
}

#pragma warning restore 1591
