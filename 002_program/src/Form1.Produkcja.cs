/*
 * Handles ribbon, menu and control events of the main form for production orders, sales document
 * grids, a manager timesheet grid and customer cost-confirmation messages. Many handlers first
 * pass a permission code to uprawnieniaOdczt and stop with a message when it returns false. They
 * then read the current or selected row of a grid, chosen from the programWybrany setting, and
 * open a dialog or send data on. Several buttons only forward to other handlers with null
 * arguments, so those targets must not depend on sender or e. Cost confirmation builds an amount,
 * a numeric id and a link from the current row and sends them by SMS or by e-mail with an HTML
 * table made by tabelaHtml1; it needs the user's sender address stored in the database first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the print dialog for the current order in the customer print variant. dr.id is
        /// assigned before the id check, but the dialog opens only for a positive numeric zl_id. No
        /// current row, a null cell or a non-numeric value throws and lands in the outer catch,
        /// which shows the same select-an-order tooltip as a zero id.
        /// </summary>
        private void ribbonButton120_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200004") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj dr = new Drukuj();
            dr.rodzajWydruku = "Zlecenie produkcja - klient";
            try
            {
                dr.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                if (Convert.ToInt64(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    dr.ShowDialog();
                    // The order details are reloaded after the dialog closes. Any failure there is
                    // ignored, so it cannot trigger the select-an-order tooltip.
                    try
                    {
                        szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch
                    { }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
                }
            }
            catch {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Same flow as ribbonButton120_Click, differing only in the permission code and the
        /// production print variant passed in rodzajWydruku.
        /// </summary>
        private void ribbonButton121_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200005") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Drukuj dr = new Drukuj();
            dr.rodzajWydruku = "Zlecenie produkcja - produkcja";
            try
            {
                dr.id = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                if (Convert.ToInt64(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    dr.ShowDialog();
                    try
                    {
                        szczegolyZleceniaOptyk(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch
                    { }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
                }
            }
            catch {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
            }
        }
        /// <summary>
        /// Opens the contractor list in customer mode after the permission check; its dialog result
        /// is not read.
        /// </summary>
        private void ribbonButton122_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200006") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            kontrahenci k2 = new kontrahenci();
            k2.tryb = "klient";
            k2.ShowDialog();
        }
        /// <summary>
        /// Opens the goods list sized from the saved OknoTowary setting, so the window opens at the
        /// stored size.
        /// </summary>
        private void ribbonButton123_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200007") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Towary t1 = new Towary();
            t1.Size = Properties.Settings.Default.OknoTowary;
            t1.tryb = "towary";
            t1.ShowDialog();
        }

        /// <summary>
        /// The buttons from here on are aliases on this tab that forward to handlers defined
        /// elsewhere, passing null for sender and arguments. A target that reads either argument
        /// would fail when reached this way.
        /// </summary>
        private void ribbonButton124_Click(object sender, EventArgs e)
        {
            ribbonButton84_Click(null, null);
        }

        private void ribbonButton126_Click(object sender, EventArgs e)
        {
            ribbonButton86_Click(null, null);
        }

        private void ribbonButton127_Click(object sender, EventArgs e)
        {
            ribbonButton87_Click(null, null);
        }

        private void ribbonButton128_Click(object sender, EventArgs e)
        {
            ribbonButton88_Click(null, null);
        }

        private void ribbonButton129_Click(object sender, EventArgs e)
        {
            ribbonButton89_Click(null, null);
        }

        private void ribbonButton125_Click(object sender, EventArgs e)
        {
            ribbonButton85_Click(null, null);
        }

        private void ribbonButton130_Click(object sender, EventArgs e)
        {
            ribbonButton91_Click(null, null);
        }

        private void ribbonButton132_Click(object sender, EventArgs e)
        {
            ribbonButton93_Click(null, null);
        }

        /// <summary>
        /// Opens the production panel for the date range of the order filter, with no preselected
        /// order, then reloads the order table. The reload tries to keep the current zl_id; when no
        /// row is current, the access throws and the table is reloaded with "0" instead.
        /// </summary>
        private void ribbonButton138_Click(object sender, EventArgs e)
        {
            produkcjaPanel pp = new produkcjaPanel();
            pp.dtDataOd.Value = dtOptOd.Value;
            pp.dtDataDo.Value = dtOptDo.Value;
            pp.ShowDialog();
            try
            {
                TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
            }
            catch
            {
                TabelaOptykZlecenia("0");
            }
        }

        /// <summary>
        /// Like ribbonButton138_Click, but opens the panel for the selected order and passes its
        /// zl_id. A zero, missing or non-numeric id shows the select-an-order tooltip instead of
        /// the panel.
        /// </summary>
        private void ribbonButton136_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    produkcjaPanel pp = new produkcjaPanel();
                    pp.dtDataOd.Value = dtOptOd.Value;
                    pp.dtDataDo.Value = dtOptDo.Value;
                    pp.zlecenieId = dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString();
                    pp.ShowDialog();
                    try
                    {
                        TabelaOptykZlecenia(dgvOptyk.CurrentRow.Cells["zl_id"].Value.ToString());
                    }
                    catch
                    {
                        TabelaOptykZlecenia("0");
                    }
                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
                }
            }
            catch {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", this.label37, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Clicking into an empty customer box opens the picker only in simple mode; with the
        /// advanced filter box checked, the field stays free text.
        /// </summary>
        private void tOptKlient_MouseClick(object sender, MouseEventArgs e)
        {
            if (tOptKlient.Text.Trim() == "" && chOptKlientZaawansowany.Checked == false)
            {
                label40_Click(null,null);
            }
        }

        /// <summary>
        /// Uses the same permission code as the contractor list button. On OK it copies the Symbol
        /// of the row current in the picker grid into the filter box; any other dialog result
        /// leaves the box unchanged.
        /// </summary>
        private void label40_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200006") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            kontrahenci k2 = new kontrahenci();
            k2.ShowDialog();
            if (k2.DialogResult == DialogResult.OK)
            {
                tOptKlient.Text = k2.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString();
            }
        }

        /// <summary>
        /// Saves the checkbox state to settings at once. Only mouse clicks raise this event, so
        /// toggling the box with the keyboard is not persisted.
        /// </summary>
        private void chOptKlientZaawansowany_MouseClick(object sender, MouseEventArgs e)
        {
            Program.Properties.Settings.Default.filtrySerwisKlientZaawansowany = chOptKlientZaawansowany.Checked;
            Program.Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Relabels the launch option checkbox to match the chosen integration.
        /// </summary>
        private void chNavireo_CheckedChanged(object sender, EventArgs e)
        {
            if (chNavireo.Checked)
            {
                chSubiektUruchamianie.Text = "Uruchamiaj Navireo z widocznym oknem";
            }
            else
            {
                chSubiektUruchamianie.Text = "Uruchamiaj Subiekta w nowym oknie";
            }
        }

        /// <summary>
        /// Persists the column layout of the sales grids and then reruns the search. A layout is
        /// saved only when its grid has more than one column, so an empty grid cannot overwrite
        /// stored values.
        /// </summary>
        private void btSprzedazOdswiez_Click(object sender, EventArgs e)
        {
            if (dgvSprzedazFV.Columns.Count > 1)
            {
                // Widths are joined with semicolons. For three columns of width 80, 120 and 60,
                // the loop builds "80;120;60;" and TrimEnd drops the final separator.
                string ss = "";
                foreach (DataGridViewColumn ds in dgvSprzedazFV.Columns)
                {
                    ss += ds.Width.ToString() + ";";
                }
                try
                {
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.tabelaSprzedazDokumenty = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }
                // Display order is saved separately from the widths but in the same column order,
                // so both lists index the same columns. The details grid below saves widths only.
                try
                {
                    ss = "";
                    foreach (DataGridViewColumn ds in dgvSprzedazFV.Columns)
                    {
                        ss += ds.DisplayIndex.ToString() + ";";
                    }
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.tabelaSprzedazDokumentyKolejnosc = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }

            }
            if (dgvSzczegolySprzedaz.Columns.Count > 1)
            {
                string ss = "";
                foreach (DataGridViewColumn ds in dgvSzczegolySprzedaz.Columns)
                {
                    ss += ds.Width.ToString() + ";";
                }
                try
                {
                    ss = ss.TrimEnd(';');
                    Properties.Settings.Default.tabelaSprzedazDokumentySzczegoly = ss;
                    Properties.Settings.Default.Save();
                }
                catch { }
            }
            // Rerun the search so the grid is rebuilt after the layout has been saved.
            btSprzedazSzukaj_Click(null, null);
        }

        /// <summary>
        /// Opens the enova dialog after its own permission check; the dialog result is not used.
        /// </summary>
        private void ribbonButton139_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("10000109") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            enova en = new enova();
            en.ShowDialog();
        }

        /// <summary>
        /// Starts a short e-mail to the customers of all selected rows in the grid of the current
        /// module. Two permission codes must both pass.
        /// </summary>
        private void ribbonButton140_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200025") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (uprawnieniaOdczt("91300067") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataGridView dgv = null;
            Label l = null;
            if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                l = this.label11;
                dgv = this.dgvSerwisGt;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
            {
                l = this.label37;
                dgv = this.dgvOptyk;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                l = this.laZakresyDatSprzedaz;
                dgv = this.dgvSprzedazFV;
            }
            // i counts selected rows whose address contains @, while mail keeps each distinct
            // address list once. Two selected rows with the same address give i = 2 but a single
            // entry, so the multi-recipient branch is taken.
            int i = 0;
            string mail = "";
            foreach (DataGridViewRow r in dgv.SelectedRows)
            {
                if (r.Cells["E-mail"].Value.ToString().Contains("@") == true)
                {
                    i++;
                    // Multi-line cell values become one "; "-separated list. The containment check
                    // on the list plus ";" skips an address list already collected.
                    if (mail.Contains(r.Cells["E-mail"].Value.ToString().Replace("\r\n", "; ") + ";") == false)
                    {
                        mail += r.Cells["E-mail"].Value.ToString().Replace("\r\n", "; ") + ";";
                    }

                }
            }
            string wiadomosc = "wiadomość";

            wyslijEmail wysEmail = new wyslijEmail();

            // One qualifying row puts the addresses in the first address parameter, and several
            // put them in the third. With none, no message is started.
            if (i == 1)
            {
                wysEmail.wyslijemailKrotki(mail, "", "", "", wiadomosc, false, true, true);
            }
            else if (i > 1)
            {
                wysEmail.wyslijemailKrotki("", "", mail, "", wiadomosc, false, true, true);
            }

        }

        /// <summary>
        /// Alias that forwards to ribbonButton140_Click.
        /// </summary>
        private void ribbonButton70_Click(object sender, EventArgs e)
        {
            ribbonButton140_Click(null, null);
        }

        private void ribbonButton141_Click(object sender, EventArgs e)
        {
            ribbonButton140_Click(null, null);
        }

        private void ribbonButton142_Click(object sender, EventArgs e)
        {
            ribbonButton140_Click(null, null);
        }

        /// <summary>
        /// Prepares an SMS asking the customer to confirm or reject the cost of the current order.
        /// After the permission check, the subscription end stored in settings is compared with
        /// today as a yyyyMMdd number, where numeric order matches date order. An expired
        /// subscription blocks the action.
        /// </summary>
        private void potwierdźKosztyZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200086") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Program.Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
                return;
            }

            string telefon = "";
            long id = 0;
            string kwota = "0";
            string nr_faktury = "";
            string email = "brak emaila";
            // The sender address for the current user is read from the first row of the e-mail
            // settings table. When no row exists, Rows[0] throws, the settings dialog for that
            // user opens and the SMS is not prepared.
            try
            {

                System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
                con.Open();
                string query = "SELECT * FROM [zenvodor_wyp__sl_handlowcyEmail] where rezhe_idh=@idh";
                SqlDataAdapter adapter = new SqlDataAdapter(query, con);
                adapter.SelectCommand.Parameters.AddWithValue("@idh", Program.Properties.Settings.Default.programUzytkownikId);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                con.Close();
                email = dt.Rows[0]["rezhe_nadawca"].ToString();
            }
            catch
            {
                MessageBox.Show("Nie ustawiono parametrów poczty e-mail\r\nWypełnij ustawienia.", "Parametry poczty e-mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                slownikiEmail s1 = new slownikiEmail();
                s1.idHandlowiec = Program.Properties.Settings.Default.programUzytkownikId;
                s1.Text = s1.Text + " - " + Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                s1.ShowDialog();
                return;
            }
            // Only the service grid and the optician/production grid are chosen here.
            DataGridView dgv = null;



            if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                dgv = this.dgvSerwisGt;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
            {
                dgv = this.dgvOptyk;
            }
            try
            {
                // The phone number loses spaces, dashes, slashes, backslashes and brackets, and
                // quotes are doubled.
                telefon = dgv.CurrentRow.Cells["Telefon"].Value.ToString().Replace("'", "''").Replace(" ", "").Replace("-", "").Replace("/", "").Replace("\\", "").Replace("(", "").Replace(")", "");
                // kwota turns the gross total into digits of hundredths by formatting to two
                // decimals and deleting commas and non-breaking spaces. With a comma decimal
                // separator and non-breaking-space grouping, 1234.5 formats as "1 234,50" and
                // becomes "123450". Any failure in this block leaves the remaining values at their
                // defaults.
                kwota = Convert.ToDecimal(dgv.CurrentRow.Cells["razem brutto"].Value.ToString()).ToString("n2").Replace(",", "").Replace("\u00A0", "");
                // id multiplies the amount in hundredths by the order number with commas removed;
                // for example 123450 × 17 = 2098650. It is sent with the amount in the
                // confirmation link.
                id = Convert.ToInt64(kwota) * Convert.ToInt64(dgv.CurrentRow.Cells["zl_nr"].Value.ToString().Replace(",", ""));
                nr_faktury = dgv.CurrentRow.Cells["Numer"].Value.ToString();
            }
            catch { }

            // The message carries a confirmation link with invoice number, sender address, amount
            // and id as query values, followed by the footer and user name from settings. The
            // caret is placed at the start and the box focused before the dialog opens.
            SMSokno s = new SMSokno();
            s.textTelefon.Text = telefon;
            s.zlecenieId = id.ToString();
            s.textWiadomosc.Text = "Kliknij, aby potwierdzić lub negować koszty zlecenia: http://www.confirm.example/potwierdzenia/?nrf=" + nr_faktury + "&email=" + email + "&kwota=" + kwota + "&id=" + id + " \r\n" +
                Program.Properties.Settings.Default.ProgramPodmiotNaglowekStopkaWww + "\r\n" + Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
            s.textWiadomosc.Select(0, 0);
            s.textWiadomosc.Select();
            s.ShowDialog();
        }

        /// <summary>
        /// E-mail variant of the cost confirmation, with the same permission, subscription and
        /// sender checks. It can also take the sales grid as dgv, and it sends an HTML message
        /// listing the order's line items.
        /// </summary>
        private void potwierdźKosztyZleceniaEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200087") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Program.Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu.");
                return;
            }
            DataGridView dgv = null;
            Label l = null;
            if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                l = this.label11;
                dgv = this.dgvSerwisGt;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
            {
                l = this.label37;
                dgv = this.dgvOptyk;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Sprzedaż")
            {
                l = this.laZakresyDatSprzedaz;
                dgv = this.dgvSprzedazFV;
            }

            string telefon = "";
            long id = 0;
            string kwota = "0";
            string nr_faktury = "";
            string email = "brak emaila";
            try
            {

                System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(polacz);
                con.Open();
                string query = "SELECT * FROM [zenvodor_wyp__sl_handlowcyEmail] where rezhe_idh=@idh";
                SqlDataAdapter adapter = new SqlDataAdapter(query, con);
                adapter.SelectCommand.Parameters.AddWithValue("@idh", Program.Properties.Settings.Default.programUzytkownikId);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                con.Close();
                email = dt.Rows[0]["rezhe_nadawca"].ToString();
            }
            catch
            {
                MessageBox.Show("Nie ustawiono parametrów poczty e-mail\r\nWypełnij ustawienia.", "Parametry poczty e-mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                slownikiEmail s1 = new slownikiEmail();
                s1.idHandlowiec = Program.Properties.Settings.Default.programUzytkownikId;
                s1.Text = s1.Text + " - " + Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                s1.ShowDialog();
                return;
            }
            // Building and sending run in one try block. A missing column, a null cell or an
            // unparsable amount ends the handler silently with nothing sent.
            try
            {
                telefon = dgv.CurrentRow.Cells["Telefon"].Value.ToString().Replace("'", "''").Replace(" ", "").Replace("-", "").Replace("/", "").Replace("\\", "").Replace("(", "").Replace(")", "");
                kwota = Convert.ToDecimal(dgv.CurrentRow.Cells["razem brutto"].Value.ToString()).ToString("n2").Replace(",", "").Replace("\u00A0", "");
                id = Convert.ToInt64(kwota) * Convert.ToInt64(dgv.CurrentRow.Cells["zl_nr"].Value.ToString().Replace(",", ""));
                nr_faktury = dgv.CurrentRow.Cells["Numer"].Value.ToString();
                string tabHtml = "";
                // Line items come from the details grid of the current module, converted to an
                // HTML table. An order with no items yields an empty string, and the message then
                // has no table.
                if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    tabHtml = tabelaHtml1("", dgvOptykSzczegoly);
                }
                else { tabHtml = tabelaHtml1("", dgvSzczegolyZlecenie); }

                // The body holds the order number, opening date, vehicle and gross cost as
                // displayed, then the same confirmation link as the SMS, the item table and a
                // small footer.
                string az = "<HTML><HEAD>";
                az += "<META content=\"text/html; charset=unicode\" http-equiv=Content-Type>";
                az += "<META name=GENERATOR content=\"MSHTML 11.00.10586.306\"></HEAD>";
                az += "<BODY>";
                az += "<P>Prosimy potwierdzić koszty zlecenia nr: " + dgv.CurrentRow.Cells["Numer"].Value.ToString() + " z dnia: " + dgv.CurrentRow.Cells["data otwarcia"].FormattedValue.ToString();
                az += "<br>dotyczy: " + dgv.CurrentRow.Cells["pojazd"].Value.ToString();
                az += "<br>koszt (brutto): " + dgv.CurrentRow.Cells["razem brutto"].FormattedValue.ToString() + "</P>";
                az += "<P><A href=\"http://www.confirm.example/potwierdzenia/?nrf=" + nr_faktury + "&email=" + email + "&kwota=" + kwota + "&id=" + id + "\">kliknij, aby potwierdzić lub zanegować ";
                az += "koszty</A></P>";
                az += tabHtml;
                az += "<DIV style=\"position:static; bottom:0; \">";
                az += "<P ALIGN=RIGHT STYLE=\"margin-top: 0.5cm; margin-bottom: 0cm\"><FONT FACE=\"Arial, sans-serif\"><FONT SIZE=1 STYLE=\"font-size: 6pt\">ValraNex &ndash; Programy dla firm, Dodatki dla";
                az += "Subiekt,Optima &ndash; <A HREF=\"http://www.confirm.example/\">www.confirm.example</A>";
                az += "/ Autor: Jan Przykładowy / Licencja dla NIP: 0000000000</FONT></FONT></P>";
                az += "</DIV></BODY></HTML>";

                wyslijEmail wysEmail = new wyslijEmail();
                // The recipient list is the customer's E-mail cell, with line breaks turned into
                // "; " separators and a trailing ";".
                string mail = dgv.CurrentRow.Cells["E-mail"].Value.ToString().Replace("\r\n", "; ") + ";";

                wysEmail.wyslijemailKrotki(mail, "", "", "Potwierdzenie kosztów zlecenia nr: " + dgv.CurrentRow.Cells["numer"].Value.ToString(), az, false, true, true);
            }
            catch { }


        }

        /// <summary>
        /// Renders the rows of a grid as an HTML table. The columns of dgvN are cloned into a fresh
        /// grid and cell values are copied by position, so hiding columns here does not change the
        /// grid on screen.
        /// </summary>
        private string tabelaHtml1(string tabHtml, DataGridView dgvN)
        {

            StringBuilder sb = new StringBuilder();
            DataGridView dgvA = new DataGridView();
            DataGridViewColumn kn1;
            if (dgvA.ColumnCount == 0)
            {
                foreach (DataGridViewColumn kl in dgvN.Columns)
                {
                    kn1 = (DataGridViewColumn)kl;
                    dgvA.Columns.Add(kn1.Clone() as DataGridViewColumn);
                }
            }

            // Each row is built by cloning the row at the same index of the copy, which is its
            // empty new-row placeholder, and then filling its cells in column order.
            DataGridViewRow dnew1 = new DataGridViewRow();
            for (int i = 0; i < dgvN.Rows.Count; i++)
            {
                dnew1 = (DataGridViewRow)dgvA.Rows[i].Clone();
                int ss = 0;
                foreach (DataGridViewCell d in dgvN.Rows[i].Cells)
                {
                    dnew1.Cells[ss].Value = d.Value;
                    ss++;
                }
                dgvA.Rows.Add(dnew1);
            }



            // A column named "Opis ukryty" must exist or the method throws. Columns narrower than
            // 7 pixels are treated as hidden, so they never reach the HTML.
            dgvA.Columns["Opis ukryty"].Visible = false;
            foreach (DataGridViewColumn sl in dgvA.Columns)
            {
                if (sl.Width < 7)
                {
                    sl.Visible = false;
                }
            }

            sb.AppendLine("<table BORDER=1 BORDERCOLOR=\"#000000\" CELLPADDING=4 CELLSPACING=0 class =\"ad5\" >");
            foreach (DataGridViewColumn line in dgvA.Columns)
            {
                if (line.Visible == true)
                {
                    sb.AppendLine("    <td  class=\"naglowekT\" ><P  class = \"txt9\">" + line.HeaderText + "</P></td>");
                }
            }
            sb.AppendLine("  </tr>");


            // The last row of the copy is its empty placeholder row, and the break skips it.
            foreach (DataGridViewRow line in dgvA.Rows)
            {
                if (line.Index == (dgvA.Rows.Count - 1))
                {
                    break;
                }
                sb.AppendLine("  <tr>");
                foreach (DataGridViewCell cell in line.Cells)
                {
                    if (cell.Visible == true)
                    {
                        string s = "";
                        // Blank or whitespace-only cells print "-" so the table has no empty
                        // cells; line breaks become <br>.
                        if (cell.FormattedValue.ToString().Replace(" ", "") == "")
                        {
                            s = "-";
                        }
                        else
                        {
                            s = cell.FormattedValue.ToString().Replace("\r\n", "<br>");
                        }
                        string kl1 = "";
                        // A cell is right-aligned when it parses as a number after removing " zł"
                        // and spaces and turning dots into commas; anything else is left-aligned.
                        // For example, "1 250.00 zł" becomes "1250,00", which parses under a
                        // comma-decimal culture and is aligned right.
                        try
                        {
                            Convert.ToDecimal(cell.FormattedValue.ToString().Replace(" zł", "").Replace(" ", "").Replace(".", ","));
                            kl1 = " ALIGN=RIGHT";
                        }
                        catch { kl1 = " ALIGN=left"; }
                        // Cell height and width in pixels are carried into the HTML so the table
                        // keeps its on-screen proportions.
                        sb.AppendLine("    <td valign=\"Top\" Height=\"" + cell.Size.Height
                                              + "px\" width=\"" + cell.Size.Width + "px\"  class=\"zawartoscT\"><P" + kl1 + " class = \"txt8\" >"
                                              + s + "</P></td>");
                    }
                }

            }
            sb.AppendLine("</table>");
            // A copy holding only its placeholder row means there were no items, so an empty
            // string is returned instead of an empty table.
            if (dgvA.Rows.Count == 1)
            {
                tabHtml = "";
            }
            else
            {
                tabHtml = sb.ToString();
            }
            return tabHtml;
        }
        /// <summary>
        /// Publishes the current order through zlecenieClass.publikujNaFTP. Only the service module
        /// and the optician/production modules are handled; in any other module the handler returns
        /// without a message.
        /// </summary>
        private void edytujPublikacjęZleceniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            Label l = null;
            if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
            {
                l = this.label11;
                dgv = this.dgvSerwisGt;
            }
            else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
            {
                l = this.label37;
                dgv = this.dgvOptyk;
            }
            else
            {
                return;
            }
            try
            {
                if (Convert.ToInt64(dgv.CurrentRow.Cells["zl_id"].Value.ToString()) > 0)
                {
                    zlecenieClass.publikujNaFTP(dgv.CurrentRow.Cells["zl_id"].Value.ToString(), false, true);

                }
                else
                {
                    toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                    toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                    toolTip11.Show("\r\nProszę zaznaczyć zlecenie", l, 50, 50, 3000);
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Zaznacz zlecenie";
                toolTip11.ToolTipIcon = ToolTipIcon.Warning;
                toolTip11.Show("\r\nProszę zaznaczyć zlecenie", l, 50, 50, 3000);
            }
        }

        /// <summary>
        /// Reloads the manager table for the month of the first selected calendar day, passed as a
        /// six-digit year-and-month string.
        /// </summary>
        private void btMenSzukaj_Click(object sender, EventArgs e)
        {
            TabelaMenadzer("0", dtMenOd.SelectionRange.Start.ToString("yyyyMM"));
        }




        /// <summary>
        /// Double-clicking a detail row opens editing of that day in the manager grid, but only
        /// while the details grid is tagged as showing hour totals.
        /// </summary>
        private void dgvMenSzczegoly_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMenSzczegoly.Tag == "Suma godzin")
            {
                menWyszukajDzien(dgvMenadzer, dgvMenSzczegoly.CurrentRow.Cells["Data"].FormattedValue.ToString(), true);
            }

        }

        /// <summary>
        /// Finds the visible column of dgv whose ToolTipText equals the given day text. In the
        /// current row it either runs the manager grid's double-click edit handler or just moves
        /// the current cell there. Only the first match is used; no match leaves everything
        /// unchanged, and exceptions such as a missing current row are ignored.
        /// </summary>
        private void menWyszukajDzien(DataGridView dgv, string data, bool edycja)
        {
            try
            {
                DataGridViewRow r1 = dgv.CurrentRow;
                foreach (DataGridViewColumn c1 in dgv.Columns)
                {
                    if (c1.Visible == true)
                    {
                        if (c1.ToolTipText == data)
                        {
                            if (edycja == true)
                            {
                                dgvMenadzer_CellDoubleClick(dgvMenadzer, new DataGridViewCellEventArgs(c1.Index, r1.Index));
                            }
                            else
                            {
                                dgv.CurrentCell = r1.Cells[c1.Index];
                            }
                            break;
                        }
                    }

                }
            }
            catch { }
        }

    }
}
