/*
 * Handles the as-you-type product search and the default payment split on the invoice form. Each
 * keystroke restarts timer1, so szukajTowaru runs only after typing pauses. It fills dgvInstynkt
 * from the SQL text held in rValraNexInstynkt and shows the grid only when rows come back. Enter
 * searches at once and then either adds a single hit or moves focus into the grid.
 * cbPlatnosc_SelectedIndexChanged clears the four payment amounts and puts the whole gross total
 * into the field for the chosen payment form, unless the form is still loading.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class fv : Form
    {
        // wyszukiwanie towaru (instynkt): nazwa, symbol lub kod kreskowy
        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            // Stopping first means every keystroke restarts the countdown, so the query fires only
            // after typing pauses for the timer interval.
            timer1.Stop();
            // At least two non-space characters are needed: "ab" starts the timer, while "a" or "
            // a " hides the result grid instead.
            if (textSzukaj.Text.Trim().Length > 1)
            {
                timer1.Start();
            }
            else
            {
                dgvInstynkt.Visible = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before searching, so one pause runs the query once and not on
            // every later tick.
            timer1.Stop();
            szukajTowaru();
        }

        private void szukajTowaru()
        {
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                // The "<stan>" marker in the stored query is replaced with a filter that keeps
                // only rows with positive stock when chStan is ticked, and is removed otherwise.
                string q = rValraNexInstynkt.Text.Replace("<stan>", chStan.Checked ? " and isnull(st.stan,0)>0 " : "");
                SqlDataAdapter da = new SqlDataAdapter(q, con);
                // Spaces become LIKE wildcards, so "olej 5w" is sent as "%olej%5w%": both words
                // must appear in that order, with anything between them.
                da.SelectCommand.Parameters.AddWithValue("@szukaj", "%" + textSzukaj.Text.Trim().Replace(" ", "%") + "%");
                // The plain trimmed text is passed separately as @kod, so the query can also match
                // a code exactly.
                da.SelectCommand.Parameters.AddWithValue("@kod", textSzukaj.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@khid", textKhId.Text);
                da.SelectCommand.Parameters.AddWithValue("@magazyn", textSymbolZlec.Text);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvInstynkt.DataSource = dt;
                foreach (DataGridViewColumn c in dgvInstynkt.Columns)
                {
                    // These columns stay in the DataTable for use when a row is added, but the
                    // user does not see them.
                    if (c.Name == "tw_id" || c.Name == "tw_vatid" || c.Name == "vat" || c.Name == "khc_rabat" || c.Name == "KalkulacyjnaBrutto")
                    {
                        c.Visible = false;
                    }
                    // Money and stock columns are shown with two decimals and right-aligned.
                    if (c.Name == "netto" || c.Name == "brutto" || c.Name == "Kalkulacyjna" || c.Name == "Stan")
                    {
                        c.DefaultCellStyle.Format = "n2";
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    }
                }
                // An empty result hides the grid, so a search with no match leaves no old list on
                // screen.
                dgvInstynkt.Visible = dt.Rows.Count > 0;
                dgvInstynkt.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wyszukiwanie towaru błąd:\r\n" + ex.Message);
            }
        }

        private void textSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key keeps Enter from reaching the text box after the immediate
                // search.
                e.SuppressKeyPress = true;
                timer1.Stop();
                szukajTowaru();
                // With exactly one hit the product is added at once; the current cell is set to
                // row 0 first so that dgvInstynktDodajTowar acts on that row.
                if (dgvInstynkt.Rows.Count == 1)
                {
                    dgvInstynkt.CurrentCell = dgvInstynkt.Rows[0].Cells["Symbol"];
                    dgvInstynktDodajTowar();
                }
                else if (dgvInstynkt.Rows.Count > 1)
                {
                    dgvInstynkt.Select();
                }
            }
            else if (e.KeyCode == Keys.Down && dgvInstynkt.Visible)
            {
                e.SuppressKeyPress = true;
                // Down moves focus into the list only while it is shown.
                dgvInstynkt.Select();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                dgvInstynkt.Visible = false;
            }
        }
        // podział zapłaty wg wybranej formy płatności
        private void cbPlatnosc_SelectedIndexChanged(object sender, EventArgs e)
        {
            wieleFormPlatnosci = cbPlatnosc.Text.Contains("Wiele");
            // While wczytuje is set, the stored amounts must not be overwritten by defaults, so
            // only the multi-form flag above is updated.
            if (wczytuje)
            {
                return;
            }
            decimal razem = 0;
            // If the total label does not parse, razem stays 0 and all four amounts end up zero.
            try { razem = Convert.ToDecimal(lRazemBrutto.Text); }
            catch { }
            // All four fields are cleared first so that only one holds the total. For a total of
            // 123.45: "Gotówka" puts 123.45 into cash, "Karta…" puts it into card, and any other
            // form, such as a transfer, puts it into the remaining amount.
            nrPlatnoscZaplacono.Value = 0;
            nrPlatnoscZaplaconoKarta.Value = 0;
            nrPlatnoscZaplaconoPrzelew.Value = 0;
            nrPlatnoscPozostaje.Value = 0;
            if (cbPlatnosc.Text.Contains("Gotówka"))
            {
                nrPlatnoscZaplacono.Value = razem;
            }
            else if (cbPlatnosc.Text.Contains("Karta"))
            {
                nrPlatnoscZaplaconoKarta.Value = razem;
            }
            else
            {
                nrPlatnoscPozostaje.Value = razem;
            }
        }
    }
}
