/*
 * Keyboard, option and menu handlers of the sales document form, a helper that appends one
 * position to the products or materials table, and two importers that turn a chosen XML file into
 * a twelve-column text table. Both importers find each <Item .../> element with regular
 * expressions rather than an XML parser and read the Quantity, TotalPriceAfterDiscount,
 * TotalPriceAfterDiscountWithVAT, ProductKey, Text and Mark attributes from it. They differ only
 * in how the discounted totals are read: the first importer treats them as unit prices and
 * multiplies by quantity, the second treats them as line values and divides by quantity. Every
 * column is text, so callers receive already formatted strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Schedule;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using System.Net.Security;
using System.Net.NetworkInformation;

namespace Program
{
    public partial class fv : Form
    {
        /// <summary>
        /// Enter is marked handled so the grid does not act on it; F8 commits the edit in progress
        /// and moves focus to the search box.
        /// </summary>
        private void dgvTowary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }
            if (e.KeyData == Keys.F8)
            {
                dgvTowary.EndEdit();
                textSzukaj.Select();
                textSzukaj.Focus();
                e.Handled = true;
            }
        }

        private void historiaCenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Nothing opens without a customer symbol, or when either the customer id or the
            // current row's product id does not parse as a whole number.
            if (lbSymbol.Text == "")
            {
                return;
            }
            long khId;
            long twId;
            if (!long.TryParse(textKhId.Text.Trim(), out khId) || !long.TryParse(Convert.ToString(dgvTowary.CurrentRow.Cells["tw_id"].Value).Trim(), out twId))
            {
                return;
            }
            // The report query comes from settings with two tokens replaced: 99999999 by the
            // customer id and 00000000 by the product id, both written in invariant culture so no
            // group separators appear in the SQL.
            new ZestawieniaWynik
            {
                Size = new System.Drawing.Size(1000, 800),
                Text = "Historia cen: " + lbSymbol.Text.ToString() + " / " + dgvTowary.CurrentRow.Cells["nazwa"].Value.ToString(),
                WindowState = FormWindowState.Normal,
                zapytanie = Properties.Settings.Default.ZestawienieTowarHistoriaCen.Replace("99999999", khId.ToString(System.Globalization.CultureInfo.InvariantCulture)).Replace("00000000", twId.ToString(System.Globalization.CultureInfo.InvariantCulture))
            }.ShowDialog();
        }

        /// <summary>
        /// Recalculates every product row after switching between net-based and gross-based
        /// pricing: each row is made current through its quantity cell and fvCenaNettoZmiana runs
        /// on it, then the previously current row is restored and the totals are rebuilt by
        /// podsumowanie.
        /// </summary>
        private void chLiczOdNetto_CheckedChanged(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            // With no current row this throws and the remembered index stays 0.
            try { currentRowIndex = dgvTowary.CurrentRow.Index; }
            catch { ;}
            foreach (DataGridViewRow row in dgvTowary.Rows)
            {
                // wczytuje is raised around each recalculation so routines that test it, such as
                // fifo, return at once instead of running once per row.
                wczytuje = true; dgvTowary.CurrentCell = dgvTowary.Rows[row.Index].Cells["ilość"];
                fvCenaNettoZmiana();
                wczytuje = false;
            }
            // Restoring the row is best effort; an empty grid makes this throw and the error is
            // ignored.
            try { dgvTowary.CurrentCell = dgvTowary.Rows[currentRowIndex].Cells["ilość"]; }
            catch { ;}
            podsumowanie();
        }

        private void fv_Resize(object sender, EventArgs e)
        {
            // Keeps the date panel 200 pixels from the right edge of panel1 whenever the form is
            // resized.
            panelDaty.Location = new Point(panel1.Width - 200, 0);
        }
        
        /// <summary>
        /// The "always from net" choice is stored per document family: codes 10 and 20 share one
        /// setting, 15 and 19 each have their own, and 1010 and 1020 share another. Other codes
        /// change no setting, but the settings are still saved.
        /// </summary>
        private void chLiczOdNettoZawsze_CheckedChanged(object sender, EventArgs e)
        {
            if (dok_typ == "10" || dok_typ == "20")
            {
                Properties.Settings.Default.OknoSprzedazLiczOdNetto10 = chLiczOdNettoZawsze.Checked;
            }
            else if (dok_typ == "15")
            {
                Properties.Settings.Default.OknoSprzedazLiczOdNetto15 = chLiczOdNettoZawsze.Checked;
            }
            else if (dok_typ == "19")
            {
                Properties.Settings.Default.OknoSprzedazLiczOdNetto19 = chLiczOdNettoZawsze.Checked;
            }
            else if (dok_typ == "1010" || dok_typ == "1020")
            {
                Properties.Settings.Default.OknoSprzedazLiczOdNetto1010 = chLiczOdNettoZawsze.Checked;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Appends one position to the products table when cmaterial is empty, or to the materials
        /// table when it is "M"; any other value adds nothing. The cLp argument is not used: the
        /// row number is recomputed as the target grid's row count plus one. The remaining strings
        /// are passed in column order and converted by the DataTable to the column types defined in
        /// fv_Load, so a string that does not parse for its column makes Rows.Add throw.
        /// </summary>
        private void dodajTowarRowsAdd(string cLp, string cid, string czl_id_, string ctw_id, string crodzaj, string cmaterial, string csymbol, string cnazwa, string cilosc, string ccenaNetto, string cvat, string cvatSymbol, string ccenaBrutto, string cRabat, string ccenaNettoPo, string ccenaBruttoPo, string cMechanik, string cOpisNasz, string cOpisUkryty, string cOpisTowaru, string cWartoscNetto, string cWartoscBrutto, string ckoszt, string cvatId, string dokp_materialDlaZlpId)
        {
            if (cmaterial == "")
            {
                towary.Rows.Add(
                (dgvTowary.Rows.Count + 1).ToString(),
                cid,
                czl_id_,
                ctw_id,
                crodzaj,
                cmaterial,
                csymbol,
                cnazwa,
                cilosc,
                ccenaNetto,
                cvat,
                cvatSymbol,
                ccenaBrutto,
                cRabat,
                ccenaNettoPo,
                ccenaBruttoPo,
                cMechanik,
                cOpisNasz,
                cOpisUkryty,
                cOpisTowaru,
                cWartoscNetto,
                cWartoscBrutto,
                ckoszt,
                cvatId,
                dokp_materialDlaZlpId);
            }
            else if (cmaterial == "M")
            {
                materialy.Rows.Add(
                (dgvMaterialy.Rows.Count + 1).ToString(),
                cid,
                czl_id_,
                ctw_id,
                crodzaj,
                cmaterial,
                csymbol,
                cnazwa,
                cilosc,
                ccenaNetto,
                cvat,
                cvatSymbol,
                ccenaBrutto,
                cRabat,
                ccenaNettoPo,
                ccenaBruttoPo,
                cMechanik,
                cOpisNasz,
                cOpisUkryty,
                cOpisTowaru,
                cWartoscNetto,
                cWartoscBrutto,
                ckoszt,
                cvatId,
                dokp_materialDlaZlpId);
            }
        }

        /// <summary>
        /// Lets the user pick one XML file and returns its items as rows of type "T". Closing the
        /// dialog without a file leaves FileName empty, and the table comes back with its columns
        /// but no rows. This version reads the discounted totals as net and gross unit prices and
        /// multiplies them by Quantity to get the line values.
        /// </summary>
        private System.Data.DataTable importInterTeamXml_v1()
        {
            System.Data.DataTable dtZ = new System.Data.DataTable();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki XML|*.xml" + "|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();
            try
            {
                dtZ.Columns.Add("Typ");
                dtZ.Columns.Add("Symbol");
                dtZ.Columns.Add("Nazwa");
                dtZ.Columns.Add("Opis");
                dtZ.Columns.Add("Ilosc");
                dtZ.Columns.Add("JM");
                dtZ.Columns.Add("CenaNetto");
                dtZ.Columns.Add("CenaBrutto");
                dtZ.Columns.Add("WartoscNetto");
                dtZ.Columns.Add("WartoscBrutto");
                dtZ.Columns.Add("KwotaVAT");
                dtZ.Columns.Add("StawkaVAT");
                // The columns exist before this test, so the caller always gets the same schema,
                // even when no file was chosen.
                if (dialog.FileName != "")
                {
                    string text = System.IO.File.ReadAllText(dialog.FileName);
                    // Each self-closing Item element is one position; the non-greedy pattern ends
                    // the match at the first "/>" after the item start.
                    foreach (Match item in Regex.Matches(text, "<Item ID(.*?)/>"))
                    {
                        //łapanie wartości
                        try
                        {
                            double CenaNetto = 0;
                            double CenaBrutto = 0;
                            double Ilosc = 0;
                            string TowarSymbol = "";
                            string TowarNazwa = "";
                            string TowarJM = "";
                            string TowarOpis = "";
                            foreach (Match _ilosc in Regex.Matches(item.ToString(), "Quantity=\"(.*?)\""))
                            {
                                // The match is stripped down to its value and "." is swapped for
                                // "," before parsing, so the number reads correctly only under a
                                // culture with a comma decimal separator. A value that does not
                                // parse is skipped and the variable keeps 0 or an earlier match.
                                try { Ilosc = Convert.ToDouble(_ilosc.ToString().Replace("Quantity=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            foreach (Match _cenaNetto in Regex.Matches(item.ToString(), "TotalPriceAfterDiscount=\"(.*?)\""))
                            {
                                try { CenaNetto = Convert.ToDouble(_cenaNetto.ToString().Replace("TotalPriceAfterDiscount=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            foreach (Match _cenaBrutto in Regex.Matches(item.ToString(), "TotalPriceAfterDiscountWithVAT=\"(.*?)\""))
                            {
                                try { CenaBrutto = Convert.ToDouble(_cenaBrutto.ToString().Replace("TotalPriceAfterDiscountWithVAT=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            foreach (Match _symbol in Regex.Matches(item.ToString(), "ProductKey=\"(.*?)\""))
                            {
                                try { TowarSymbol = _symbol.ToString().Replace("ProductKey=", "").Replace("\"", ""); } catch { continue; }
                            }
                            foreach (Match _nazwa in Regex.Matches(item.ToString(), "Text=\"(.*?)\""))
                            {
                                try
                                {
                                    TowarNazwa = _nazwa.ToString().Replace("Text=", "").Replace("\"", "");
                                    // The unit is cut from a "j.m. ..." fragment inside the Text
                                    // attribute and the bracketed fragment is then removed from
                                    // the name. Example: Text="Filter [j.m. pcs]" matches "j.m.
                                    // pcs]\"", which gives the unit "pcs", removes "[j.m. pcs]"
                                    // from the name and leaves "Filter " with its trailing space.
                                    foreach (Match _jm in Regex.Matches(_nazwa.ToString(), "j.m.(.*?)\""))
                                    {
                                        TowarJM = _jm.ToString().Replace("j.m. ", "").Replace("]\"", "");
                                        string _jm_do_zastąpienia_w_TowarNazwa = "[" + _jm.ToString().Replace("\"", "");
                                        TowarNazwa = TowarNazwa.Replace(_jm_do_zastąpienia_w_TowarNazwa, "");
                                    }
                                }
                                catch { continue; }
                            }
                            foreach (Match _opis in Regex.Matches(item.ToString(), "Mark=\"(.*?)\""))
                            {
                                try { TowarOpis = _opis.ToString().Replace("Mark=", "").Replace("\"", ""); } catch { continue; }
                            }

                            // All values are stored as text, money values with two decimals in the
                            // current culture and the VAT rate as a whole percent taken from the
                            // gross/net ratio. Example: net 100, gross 123 and quantity 2 give
                            // values 200.00 and 246.00, a VAT amount of 46.00 and a rate of (1.23
                            // - 1) * 100 = 23. A zero net price gives a non-numeric rate text
                            // rather than an exception, since the division is in double.
                            dtZ.Rows.Add(
                                "T",
                                TowarSymbol,
                                TowarNazwa,
                                TowarOpis,
                                Ilosc.ToString(),
                                TowarJM,
                                (CenaNetto).ToString("F2"),
                                (CenaBrutto).ToString("F2"),
                                (Ilosc * CenaNetto).ToString("F2"),
                                (Ilosc * CenaBrutto).ToString("F2"),
                                ((CenaBrutto - CenaNetto) * Ilosc).ToString("F2"),
                                (((CenaBrutto / CenaNetto - 1) * 100)).ToString("F0")
                                );
                        }
                        catch { continue; }
                        //łapanie wartości
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-item handler, such as a file that cannot be read, are
                // shown in a message box and the table is returned with whatever rows it holds.
                MessageBox.Show(ex.Message.ToString());
            }
            return dtZ;
        }

        /// <summary>
        /// Same file choice and item matching as the first importer, but the discounted totals are
        /// read as whole-line net and gross values, and unit prices are derived by dividing them by
        /// Quantity.
        /// </summary>
        private System.Data.DataTable importInterTeamXml_v2()
        {
            System.Data.DataTable dtZ = new System.Data.DataTable();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki XML|*.xml" + "|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();
            try
            {
                dtZ.Columns.Add("Typ");
                dtZ.Columns.Add("Symbol");
                dtZ.Columns.Add("Nazwa");
                dtZ.Columns.Add("Opis");
                dtZ.Columns.Add("Ilosc");
                dtZ.Columns.Add("JM");
                dtZ.Columns.Add("CenaNetto");
                dtZ.Columns.Add("CenaBrutto");
                dtZ.Columns.Add("WartoscNetto");
                dtZ.Columns.Add("WartoscBrutto");
                dtZ.Columns.Add("KwotaVAT");
                dtZ.Columns.Add("StawkaVAT");
                if (dialog.FileName != "")
                {
                    string text = System.IO.File.ReadAllText(dialog.FileName);
                    foreach (Match item in Regex.Matches(text, "<Item ID(.*?)/>"))
                    {
                        //łapanie wartości
                        try
                        {
                            double WartoscNetto = 0;
                            double WartoscBrutto = 0;
                            double Ilosc = 0;
                            string TowarSymbol = "";
                            string TowarNazwa = "";
                            string TowarJM = "";
                            string TowarOpis = "";
                            foreach (Match _ilosc in Regex.Matches(item.ToString(), "Quantity=\"(.*?)\""))
                            {
                                try { Ilosc = Convert.ToDouble(_ilosc.ToString().Replace("Quantity=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            // Here the attribute is taken as the line's net value, not a unit
                            // price.
                            foreach (Match _wartoscNetto in Regex.Matches(item.ToString(), "TotalPriceAfterDiscount=\"(.*?)\""))
                            {
                                try { WartoscNetto = Convert.ToDouble(_wartoscNetto.ToString().Replace("TotalPriceAfterDiscount=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            foreach (Match _wartoscBrutto in Regex.Matches(item.ToString(), "TotalPriceAfterDiscountWithVAT=\"(.*?)\""))
                            {
                                try { WartoscBrutto = Convert.ToDouble(_wartoscBrutto.ToString().Replace("TotalPriceAfterDiscountWithVAT=", "").Replace("\"", "").Replace(".", ",")); } catch { continue; }
                            }
                            foreach (Match _symbol in Regex.Matches(item.ToString(), "ProductKey=\"(.*?)\""))
                            {
                                try { TowarSymbol = _symbol.ToString().Replace("ProductKey=", "").Replace("\"", ""); } catch { continue; }
                            }
                            foreach (Match _nazwa in Regex.Matches(item.ToString(), "Text=\"(.*?)\""))
                            {
                                try
                                {
                                    TowarNazwa = _nazwa.ToString().Replace("Text=", "").Replace("\"", "");
                                    foreach (Match _jm in Regex.Matches(_nazwa.ToString(), "j.m.(.*?)\""))
                                    {
                                        TowarJM = _jm.ToString().Replace("j.m. ", "").Replace("]\"", "");
                                        string _jm_do_zastąpienia_w_TowarNazwa = "[" + _jm.ToString().Replace("\"", "");
                                        TowarNazwa = TowarNazwa.Replace(_jm_do_zastąpienia_w_TowarNazwa, "");
                                    }
                                }
                                catch { continue; }
                            }
                            foreach (Match _opis in Regex.Matches(item.ToString(), "Mark=\"(.*?)\""))
                            {
                                try { TowarOpis = _opis.ToString().Replace("Mark=", "").Replace("\"", ""); } catch { continue; }
                            }

                            // Example: line net 200, gross 246 and quantity 2 give unit prices
                            // 100.00 and 123.00, a VAT amount of 46.00 and a rate of 23. A missing
                            // or zero Quantity stays 0, and the double division then yields an
                            // infinity or NaN text instead of an exception.
                            dtZ.Rows.Add(
                                "T",
                                TowarSymbol,
                                TowarNazwa,
                                TowarOpis,
                                Ilosc.ToString(),
                                TowarJM,
                                (WartoscNetto / Ilosc).ToString("F2"),
                                (WartoscBrutto / Ilosc).ToString("F2"),
                                (WartoscNetto).ToString("F2"),
                                (WartoscBrutto).ToString("F2"),
                                ((WartoscBrutto - WartoscNetto)).ToString("F2"),
                                (((WartoscBrutto / WartoscNetto - 1) * 100)).ToString("F0")
                                );
                        }
                        catch { continue; }
                        //łapanie wartości
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            return dtZ;
        }
    }
}
