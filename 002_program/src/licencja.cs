/*
 * Form with two modes chosen by lokalizacja before it is shown. In licence mode it shows the
 * stored consent, subscription date and demo state, reads the licence key from
 * zenvodor_wyp_ustawienia, and on OK saves the consent and writes back a changed key. In location
 * mode it hides the licence panel, opens a map search for adres in an embedded browser and polls
 * the browser's address every second. When coordinates appear there, they go to adresWynik and the
 * form closes with OK; otherwise it closes with Cancel after 21 ticks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class licencja : Form
    {
        string polacz = Properties.Settings.Default.connectString;
        public bool lokalizacja = false;
        public string adres = "", adresWynik = "";
        /// <summary>
        /// The key as read at load, so OK writes only when the text differs from it.
        /// </summary>
        string kluczOdczytany = "";
        /// <summary>
        /// Counts timer ticks, which are one second apart.
        /// </summary>
        int czas = 0;
        /// <summary>
        /// Created only in location mode, and the tick handler checks it for null.
        /// </summary>
        WebBrowser webBrowser1;

        public licencja()
        {
            InitializeComponent();
        }

        private void licencja_Load(object sender, EventArgs e)
        {
            if (lokalizacja)
            {
                // wyszukanie współrzędnych adresu na mapie
                Text = "Lokalizacja: " + adres;
                // The panel is hidden so that the browser fills the form.
                panelLicencja.Visible = false;
                try
                {
                    webBrowser1 = new WebBrowser();
                    webBrowser1.Dock = DockStyle.Fill;
                    webBrowser1.ScriptErrorsSuppressed = true;
                    Controls.Add(webBrowser1);
                    webBrowser1.Navigate("https://www.google.pl/maps/search/" + Uri.EscapeDataString(adres.Trim()));
                }
                catch (Exception ex)
                {
                    adresWynik = "Błąd wyszukiwania adresu: " + ex.Message;
                    // adresWynik carries the error text back to the caller together with No.
                    DialogResult = DialogResult.No;
                    return;
                }
                timer1.Start();
                return;
            }

            chZgoda.Checked = Properties.Settings.Default.lic_zgoda;
            string abonament = Properties.Settings.Default.programAbonamentData.ToString();
            // Eight digits are split 4-2-2 with hyphens, and any other length is shown as stored.
            if (abonament.Length == 8) { abonament = abonament.Substring(0, 4) + "-" + abonament.Substring(4, 2) + "-" + abonament.Substring(6, 2); }
            laStan.Text = "NIP podmiotu: " + Properties.Settings.Default.SubiektNIP
                + "\r\nProgram: " + Properties.Settings.Default.programWybrany + " / " + Properties.Settings.Default.programWybranyPrzeznaczenie
                + "\r\nAbonament do: " + abonament
                + (Properties.Settings.Default.Demo ? "\r\nWersja DEMO" : "");
            try
            {
                SqlConnection con = new SqlConnection(polacz);
                con.Open();
                // Takes the first row whose purpose contains the selected purpose and whose
                // description starts with "licencja" and then contains the program name; ?? ""
                // keeps a null setting from being passed as the value.
                SqlDataAdapter da = new SqlDataAdapter("select us_wartosc1 from zenvodor_wyp_ustawienia where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'licencja%' + @program + '%'", con);
                da.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                da.SelectCommand.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                con.Close();
                if (dt.Rows.Count > 0) { kluczOdczytany = dt.Rows[0][0].ToString(); }
            }
            catch { textKlucz.Enabled = false; }
            // When the read fails, the box is disabled, so OK then skips writing.
            textKlucz.Text = kluczOdczytany;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.lic_zgoda = chZgoda.Checked;
            Properties.Settings.Default.Save();
            // Writes only when the box is enabled and the trimmed text differs from the value read
            // at load.
            if (textKlucz.Enabled && textKlucz.Text.Trim() != kluczOdczytany)
            {
                try
                {
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();
                    // Uses the same filter as Load, so every row matching it is updated, not only
                    // the first one read.
                    SqlCommand cmd = new SqlCommand("update zenvodor_wyp_ustawienia set us_wartosc1=@klucz where us_przeznaczenie like '%' + @przeznaczenie + '%' and us_1opis like 'licencja%' + @program + '%'", con);
                    cmd.Parameters.AddWithValue("@klucz", textKlucz.Text.Trim());
                    cmd.Parameters.AddWithValue("@przeznaczenie", Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
                    cmd.Parameters.AddWithValue("@program", Properties.Settings.Default.programWybrany ?? "");
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Zapisano klucz licencji. Zostanie sprawdzony przy następnym uruchomieniu programu.", "Licencja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd zapisu klucza licencji: " + ex.Message);
                    // Returning here keeps the form open with the typed key.
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            czas++;
            try
            {
                // adres mapy po wyszukaniu zawiera współrzędne: .../@52.2297,21.0122,15z
                string url = webBrowser1 == null || webBrowser1.Url == null ? "" : webBrowser1.Url.ToString();
                int i = url.IndexOf("/@");
                if (i > -1)
                {
                    // The text after "/@" is split on commas, and the first two parts are joined
                    // with a comma.
                    string[] wsp = url.Substring(i + 2).Split(',');
                    if (wsp.Length > 1)
                    {
                        adresWynik = wsp[0] + "," + wsp[1];
                        timer1.Stop();
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                }
            }
            catch { }
            // Reached only while no coordinates were found, so the form closes on the 21st tick,
            // about 21 seconds after the search started.
            if (czas > 20)
            {
                timer1.Stop();
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
