/*
 * Fills the sales details panel for one document and wires the sales list's context menu,
 * date-range boxes and order ribbon buttons to shared actions. szczegolySprzedaz, which
 * dgvSprzedazFV_KeyUp calls, copies the selected row's customer fields into labels. It then runs
 * four parameterised queries on one connection: the document's notes, its service items, its
 * materials and its photos. Menu items forward to ribbon button handlers, passing null for sender
 * and args. Several actions first compare the configured branch symbol with the branch the list is
 * filtered on and ask for confirmation. They then check a permission code, open a modal dialog and
 * refresh the list through TabelaSprzedazDokumenty.
 */
namespace Program
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Schedule;
    using Microsoft.Win32;
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO.Compression;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Net.Sockets;
    using System.Security.Authentication;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Labels are read from dgvSprzedazFV's current row, not looked up by id, so callers must
        /// pass that same row's dok_id, as dgvSprzedazFV_KeyUp does; otherwise the labels and the
        /// grids describe different documents.
        /// </summary>
        private void szczegolySprzedaz(string id)
        {
            // One connection serves every adapter below; because it is already open, each Fill
            // leaves it open until the Close at the end.
            SqlConnection sqlConnection1 = new SqlConnection(this.polacz);

            // Open sits outside the try blocks, so a connection failure leaves the method and goes
            // to the caller.
            sqlConnection1.Open();
            try
            {
                //szczegóły sprzedazy
                try
                {
                    // A missing column or no current row throws here and stops the copying at that
                    // field; earlier labels keep their new text, later ones keep their old text,
                    // and the queries still run.
                    sprzSzczKhId.Text = dgvSprzedazFV.CurrentRow.Cells["szczeKhId"].Value.ToString();
                    sprzSzczDokId.Text = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                    sprzSzczNrDok.Text = dgvSprzedazFV.CurrentRow.Cells["Typ"].Value.ToString() + " " + dgvSprzedazFV.CurrentRow.Cells["Numer"].Value.ToString();
                    sprzSzczSymbol.Text = dgvSprzedazFV.CurrentRow.Cells["szczeSymbol"].Value.ToString();
                    sprzSzczNazwapelna.Text = dgvSprzedazFV.CurrentRow.Cells["szczeNazwapelna"].Value.ToString();
                    sprzSzczNip.Text = dgvSprzedazFV.CurrentRow.Cells["szczeNip"].Value.ToString();
                    sprzSzczUwagi.Text = dgvSprzedazFV.CurrentRow.Cells["szczeUwagi"].Value.ToString();
                    sprzSzczTelefon.Text = dgvSprzedazFV.CurrentRow.Cells["szczeTel"].Value.ToString();
                    sprzSzczEmail.Text = dgvSprzedazFV.CurrentRow.Cells["szczeEmail"].Value.ToString();
                    sprzSzczTelefon2.Text = dgvSprzedazFV.CurrentRow.Cells["szczeTel2"].Value.ToString();
                    sprzSzczEmail2.Text = dgvSprzedazFV.CurrentRow.Cells["szczeEmail2"].Value.ToString();
                }
                catch { }


                // The note columns are named before * so they read by name; dok_wlasne3 to 5
                // arrive only through *, and the left join still returns a row for a document with
                // no vehicle.
                SqlDataAdapter sdauwagi = new SqlDataAdapter("select dok_uwagi ,dok_uwagiukryte,dok_uwagiZlecenie,dok_wlasne1,dok_wlasne2, * from zenvodor_wyp_dokumenty " +
                                                             " left join zenvodor_wyp_pojazdy on poj_id=dok_pojid where dok_id = @id", sqlConnection1);
                sdauwagi.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dtuwagi = new DataTable();
                sdauwagi.Fill(dtuwagi);
                // Rows[0] throws when no document has this id; the outer catch then skips both
                // item grids, while the gallery below still loads. Bare newlines become \r\n so a
                // multi-line TextBox shows the line breaks.
                textSzczegolySprzedazUwagi.Text = dtuwagi.Rows[0]["dok_uwagi"].ToString().Replace("\n", "\r\n");
                textSzczegolySprzedazUwagiUkryte.Text = dtuwagi.Rows[0]["dok_uwagiukryte"].ToString().Replace("\n", "\r\n");
                textSzczegolySprzedazUwagiZlecenie.Text = dtuwagi.Rows[0]["dok_uwagiZlecenie"].ToString();
                textSzczegolySprzedazPw1.Text = dtuwagi.Rows[0]["dok_wlasne1"].ToString();
                textSzczegolySprzedazPw2.Text = dtuwagi.Rows[0]["dok_wlasne2"].ToString();
                textSzczegolySprzedazPw3.Text = dtuwagi.Rows[0]["dok_wlasne3"].ToString();
                textSzczegolySprzedazPw4.Text = dtuwagi.Rows[0]["dok_wlasne4"].ToString();
                textSzczegolySprzedazPw5.Text = dtuwagi.Rows[0]["dok_wlasne5"].ToString();

                // Service positions are those whose dokp_material is null or empty; a row with 'M'
                // goes to the materials grid, and any other non-empty value appears in neither.
                // The left join keeps positions with no stock item, shown with the fixed Symbol
                // text and their own dokp_nazwa. The aliases become the grid column names used
                // below.
                SqlDataAdapter sder = new SqlDataAdapter("select tw_id, dokp_lp Lp, dokp_rodzaj R,isnull(tw_symbol,'Usługa jednorazowa') Symbol,isnull(tw_Nazwa,dokp_nazwa) Nazwa,dokp_ilosc Ilość,dokp_rabat Rabat,dokp_cenaNettoPo [C.Netto],dokp_cenaBruttoPo [C.Brutto],dokp_wartoscNetto [W.Netto],dokp_wartoscBrutto[W.Brutto],dokp_mechanik[Mechanik], dokp_opisNasz [Opis nasz], dokp_opisukryty [Opis ukryty] from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on dokp_twid=tw_id where (ISNULL(dokp_material,'') = '') and dokp_dokid=@id order by dokp_lp", sqlConnection1);
                sder.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt1er = new DataTable();
                sder.Fill(dt1er);
                // Binding a new table rebuilds the grid's columns, so the header, visibility,
                // width and format settings below must be applied again after every bind.
                dgvSzczegolySprzedaz.DataSource = dt1er;

                dgvSzczegolySprzedaz.Columns["Mechanik"].HeaderText = "Prowadzący";
                // tw_id stays in the bound table for code that reads it, but is hidden from the
                // user.
                dgvSzczegolySprzedaz.Columns["tw_id"].Visible = false;

                dgvSzczegolySprzedaz.Columns["Lp"].Width = 20;
                dgvSzczegolySprzedaz.Columns["R"].Width = 20;

                dgvSzczegolySprzedaz.Columns["ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedaz.Columns["c.netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedaz.Columns["c.brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedaz.Columns["w.netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedaz.Columns["w.brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedaz.Columns["rabat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Quantities get three decimals, and prices, values and discounts get two, with
                // separators from the current culture.
                dgvSzczegolySprzedaz.Columns["ilość"].DefaultCellStyle.Format = "n3";
                dgvSzczegolySprzedaz.Columns["c.netto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedaz.Columns["c.brutto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedaz.Columns["w.netto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedaz.Columns["w.brutto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedaz.Columns["rabat"].DefaultCellStyle.Format = "n2";
                // The saved layout is a ';'-separated list of widths, matched to columns by
                // dc.Index, which follows the SELECT order.
                string[] szatab = Properties.Settings.Default["tabelaSprzedazDokumentySzczegoly"].ToString().Split(';');
                foreach (DataGridViewColumn dc in dgvSzczegolySprzedaz.Columns)
                {
                    try
                    {
                        // Example: with "30;20;20;90;250;6", tw_id gets 30 and Ilość gets 6 and is
                        // hidden, since anything below 7 means hidden; index 6 is past the array
                        // end and throws.
                        dc.Width = Convert.ToInt16(szatab[dc.Index]);
                        if (Convert.ToInt16(szatab[dc.Index]) < 7)
                        {

                            dc.Visible = false;
                        }
                    }
                    catch
                    {
                        // Break ends the loop at the first bad entry, whether it is missing, not a
                        // number, out of Int16 range or refused as a width; all later columns keep
                        // their bound widths.
                        break;
                    }
                }
                //materiały
                SqlDataAdapter sdam = new SqlDataAdapter("select tw_id, dokp_lp Lp, dokp_rodzaj R,isnull(tw_symbol,'Usługa jednorazowa') Symbol,isnull(tw_Nazwa,dokp_nazwa) Nazwa,dokp_ilosc Ilość,dokp_rabat Rabat,dokp_cenaNettoPo [C.Netto],dokp_cenaBruttoPo [C.Brutto],dokp_wartoscNetto [W.Netto],dokp_wartoscBrutto[W.Brutto],dokp_mechanik[Mechanik], dokp_opisNasz [Opis nasz], dokp_opisukryty [Opis ukryty] from zenvodor_wyp_dokumentyPozycje left join zenvodor_wyp__towary on dokp_twid=tw_id where dokp_material='M' and dokp_dokid=@id order by dokp_lp", sqlConnection1);
                sdam.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt1em = new DataTable();
                sdam.Fill(dt1em);
                dgvSzczegolySprzedazMaterialy.DataSource = dt1em;

                dgvSzczegolySprzedazMaterialy.Columns["Mechanik"].HeaderText = "Prowadzący";
                dgvSzczegolySprzedazMaterialy.Columns["tw_id"].Visible = false;

                dgvSzczegolySprzedazMaterialy.Columns["Lp"].Width = 20;
                dgvSzczegolySprzedazMaterialy.Columns["R"].Width = 20;

                dgvSzczegolySprzedazMaterialy.Columns["ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedazMaterialy.Columns["c.netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedazMaterialy.Columns["c.brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedazMaterialy.Columns["w.netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedazMaterialy.Columns["w.brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSzczegolySprzedazMaterialy.Columns["rabat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvSzczegolySprzedazMaterialy.Columns["ilość"].DefaultCellStyle.Format = "n3";
                dgvSzczegolySprzedazMaterialy.Columns["c.netto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedazMaterialy.Columns["c.brutto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedazMaterialy.Columns["w.netto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedazMaterialy.Columns["w.brutto"].DefaultCellStyle.Format = "n2";
                dgvSzczegolySprzedazMaterialy.Columns["rabat"].DefaultCellStyle.Format = "n2";

                foreach (DataGridViewColumn dc in dgvSzczegolySprzedazMaterialy.Columns)
                {
                    try
                    {
                        // Unlike the first loop, a bad entry here only skips its own column, and
                        // the loop goes on to the next one.
                        dc.Width = Convert.ToInt16(szatab[dc.Index]);
                        if (Convert.ToInt16(szatab[dc.Index]) < 7)
                        {
                            dc.Visible = false;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            //Galeria
            try
            {
                // Photos are matched on pojf_idpoj, which holds the document id for rows whose
                // pojf_rodzaj marks a sales document; they are ordered by name.
                string q = "select  pojf_id,pojf_nazwa Nazwa,pojf_opis Opis, pojf_plik Plik,pojf_dodano Dodano from zenvodor_wyp_pojazdyFoto where pojf_rodzaj='dokSprz' and pojf_idpoj=@id order by pojf_nazwa";
                SqlDataAdapter sdaql = new SqlDataAdapter(q, sqlConnection1);
                sdaql.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dtql = new DataTable();
                sdaql.Fill(dtql);
                dgvFotoSprzedaz.DataSource = dtql;
                // pojf_id stays in the bound table but is hidden from view.
                dgvFotoSprzedaz.Columns["pojf_id"].Visible = false;
            }
            catch
            {

            }
            // Both try blocks swallow their errors, so this runs after any failing query.
            sqlConnection1.Close();
        }

        /// <summary>
        /// Asks for confirmation when the list's branch filter differs from the configured branch,
        /// then runs ribbonButton66_Click.
        /// </summary>
        private void rozliczHistoriaRozliczeniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                // Button2, No, is the default, so pressing Enter cancels.
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text
                    + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2)
                    == DialogResult.No) { return; }
            }
            this.ribbonButton66_Click(null, null);
        }

        /// <summary>
        /// The context-menu items below each forward to a ribbon or toolbar handler with null
        /// sender and args, so menu and button share one code path.
        /// </summary>
        private void drukujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ribbonButton65_Click(null, null);
        }

        private void poprawToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ribbonButton63_Click(null, null);
        }

        private void usuńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ribbonButton64_Click(null, null);
        }

        private void wyślijSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ribbonButton57_Click(null, null);
        }

        private void drukujListęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ribbonButton58_Click(null, null);
        }

        private void czcionkaTabeliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btSprzedazCzcionka_Click(null, null);

        }

        private void kolorowanieTabeliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btSprzedazKolorowanie_Click(null, null);

        }

        private void ustawieniaTabeliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btSprzedazUstawienia_Click(null, null);
        }

        /// <summary>
        /// Reloads the details on every key release, so moving through the list with the arrow keys
        /// keeps the panel current. Any error is ignored, such as no current row, a null dok_id or
        /// a failed connection.
        /// </summary>
        private void dgvSprzedazFV_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                szczegolySprzedaz(dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Runs the same handler as poprawToolStripMenuItem, but with PowielaniePozycji switched
        /// on, after the branch confirmation and a permission check.
        /// </summary>
        private void powielDokumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
            {
                if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text
                    + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2)
                    == DialogResult.No) { return; }
            }

            if (this.uprawnieniaOdczt("91300050") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The flag is true only while ribbonButton63_Click runs, and is reset right after
                // it returns.
                Properties.Settings.Default.PowielaniePozycji = true;
                this.ribbonButton63_Click(null, null);
                Properties.Settings.Default.PowielaniePozycji = false;
                // Saving stores the reset false value, so the next session starts with the flag
                // off.
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Permission check, then a modal wfmag window; the list is not refreshed afterwards.
        /// </summary>
        private void ribbonButton71_Click(object sender, EventArgs e)
        {
            if (this.uprawnieniaOdczt("10000107") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                wfmag zp = new wfmag();
                zp.ShowDialog();
            }
        }

        private void cbZakresyDat_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Moves both ends of the current range by one month or year, keeping its length in months
        /// or years, then reloads.
        /// </summary>
        private void cbZakresyDatRok_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching is by exact text, including the double spaces in the minus options.
            if (cbZakresyDatRok.Text == "-  miesiąc")
            {
                // AddMonths clamps the day: a day 31 moved into a 30-day month becomes the 30th.
                dtSprzedazOd.Value = dtSprzedazOd.Value.AddMonths(-1);
                dtSprzedazDo.Value = dtSprzedazDo.Value.AddMonths(-1);
            }

            if (cbZakresyDatRok.Text == "+ miesiąc")
            {
                dtSprzedazOd.Value = dtSprzedazOd.Value.AddMonths(1);
                dtSprzedazDo.Value = dtSprzedazDo.Value.AddMonths(1);
            }

            if (cbZakresyDatRok.Text == "-  rok")
            {
                dtSprzedazOd.Value = dtSprzedazOd.Value.AddYears(-1);
                dtSprzedazDo.Value = dtSprzedazDo.Value.AddYears(-1);
            }

            if (cbZakresyDatRok.Text == "+ rok")
            {
                dtSprzedazOd.Value = dtSprzedazOd.Value.AddYears(1);
                dtSprzedazDo.Value = dtSprzedazDo.Value.AddYears(1);
            }
            // The reload runs even when the selected text matched none of the four options.
            this.TabelaSprzedazDokumenty("0");
        }

        /// <summary>
        /// Replaces both pickers with a preset range chosen by the box's text, then reloads with
        /// "0".
        /// </summary>
        private void cbZakresyDat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbZakresyDat.Text == "Dowolny")
            {
                // "Dowolny" spans from a fixed early start to the last day of the current year.
                dtSprzedazOd.Value = new DateTime(1999, 1, 1);
                dtSprzedazDo.Value = new DateTime(DateTime.Now.Year, 12, 31);
            }

            if (cbZakresyDat.Text == "Bieżący miesiąc")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // The end is the day before the first of the next month. Example: the first of
                // February plus one month, minus one day, gives the 28th, or the 29th in a leap
                // year.
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Bieżący rok")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 1, 1);
                // Start of the year plus one year, minus one day, gives the last day of the same
                // year.
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddYears(1).AddDays(-1);
            }

            // The month entries below always use the current year, even for months that are still
            // ahead.
            if (cbZakresyDat.Text == "Styczeń br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 1, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Luty br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 2, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Marzec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 3, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Kwiecień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 4, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Maj br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 5, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Czerwiec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 6, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Lipiec br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 7, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Sierpień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 8, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Wrzesień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 9, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Październik br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 10, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Listopad br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 11, 1);
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }

            if (cbZakresyDat.Text == "Grudzień br.")
            {
                dtSprzedazOd.Value = new DateTime(DateTime.Now.Year, 12, 1);
                // The first of December plus one month rolls into the next year; subtracting one
                // day brings it back to the 31st of this year.
                dtSprzedazDo.Value = dtSprzedazOd.Value.AddMonths(1).AddDays(-1);
            }
            this.TabelaSprzedazDokumenty("0");
        }

        /// <summary>
        /// Switches the list filter to client orders, then opens the fv dialog with dok_typ "2010"
        /// after the branch confirmation and a permission check.
        /// </summary>
        private void ribbonButton76_Click(object sender, EventArgs e)
        {
            // The filter change and timer1 start happen before the checks, so they stay in effect
            // even if the user cancels or lacks permission.
            cbSprzedazRodzaj.Text = "ZK - Zamówienia od klienta";
            this.timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != this.textSprzedazOddzial.Text)
            {
                if (MessageBox.Show(("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec) +
                    ("\r\nlista zafiltrowana na oddział: " + this.textSprzedazOddzial.Text) + "\r\n\r\nCzy kontynuować?", "Uwaga",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            if (this.uprawnieniaOdczt("91300005") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fv fv = new fv();
                // The dialog size comes from the saved OknoSprzedazFV setting.
                fv.Size = Properties.Settings.Default.OknoSprzedazFV;
                fv.dok_typ = "2010";
                fv.Text = "Zamówienie od klienta";
                fv.lbDokument.Text = "Zamówienie od klienta";
                fv.ShowDialog();
                // Only an OK result refreshes the list, passing the dok_id the dialog leaves
                // behind.
                if (fv.DialogResult == DialogResult.OK)
                {
                    this.TabelaSprzedazDokumenty(fv.dok_id);
                    // When printing after saving is enabled, the Drukuj dialog receives the print
                    // kind and the same document id; an OK result there refreshes the list again.
                    if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                    {
                        Drukuj drukowanie = new Drukuj();
                        drukowanie.rodzajWydruku = "Zamówienia - Zamówienie od klienta";
                        drukowanie.id = fv.dok_id;
                        drukowanie.ShowDialog();
                        if (drukowanie.DialogResult == DialogResult.OK)
                        {
                            this.TabelaSprzedazDokumenty(fv.dok_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as ribbonButton76_Click, but for supplier orders: a different filter text,
        /// permission code, dok_typ "2510" and print kind.
        /// </summary>
        private void ribbonButton74_Click(object sender, EventArgs e)
        {
            cbSprzedazRodzaj.Text = "ZD - Zamówienia do dostawcy";
            this.timer1.Start();
            if (Properties.Settings.Default.ProgramSymbolZlec != this.textSprzedazOddzial.Text)
            {
                if (MessageBox.Show(("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec) +
                    ("\r\nlista zafiltrowana na oddział: " + this.textSprzedazOddzial.Text) + "\r\n\r\nCzy kontynuować?", "Uwaga",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            if (this.uprawnieniaOdczt("91300006") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fv fv = new fv();
                fv.Size = Properties.Settings.Default.OknoSprzedazFV;
                fv.dok_typ = "2510";
                fv.Text = "Zamówienie do dostawcy";
                fv.lbDokument.Text = "Zamówienie do dostawcy";
                fv.ShowDialog();
                if (fv.DialogResult == DialogResult.OK)
                {
                    TabelaSprzedazDokumenty(fv.dok_id);
                    if (Properties.Settings.Default.OknoSprzedazFVDrukujPoZapisie)
                    {
                        Drukuj drukowanie = new Drukuj();
                        drukowanie.rodzajWydruku = "Zamówienia - Zamówienie do dostawcy";
                        drukowanie.id = fv.dok_id;
                        drukowanie.ShowDialog();
                        if (drukowanie.DialogResult == DialogResult.OK)
                        {
                            TabelaSprzedazDokumenty(fv.dok_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only changes the filter text; nothing is reloaded here.
        /// </summary>
        private void ribbonPanel15_Click(object sender, EventArgs e)
        {
            cbSprzedazRodzaj.Text = "Zamówienia wszystkie";
        }
    }
}
