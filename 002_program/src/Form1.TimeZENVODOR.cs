/*
 * Drives two screens of the main window: a booking grid (dgvTimeZENVODOR) whose columns are
 * stations and whose row header tooltips carry a date and time, and a table map whose panels list
 * open documents for a table. A grid cell click resets the detail fields, colours the date label
 * and calls podlaczFV, which reads the booking, its linked document and that document's lines from
 * SQL Server and writes them as text. wybraneIDTimeZENVODOR parses the booking id from the current
 * cell, and the detail, edit and delete actions all use that id. After a booking dialog closes
 * with OK, or after a delete, the grid is reloaded through tabelaRezerwacjeTimeZENVODORPion only
 * while wczytuje is false. A table click runs pS01s01_Click, then restoZenvodorCzyscDane, then
 * restoZENVODORStolikWybranyDokumenty, which binds dgvRestoZENVODOR and fills the labels from the
 * selected row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;//dodatkowy do komunikacji z baz¹
using System.Drawing.Printing;
using System.Globalization;
using System.Net.Mail;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;


using Pechkin;
using DevComponents.DotNetBar;

namespace Program
{
    /// <summary>
    /// Okno g³ówène programy
    /// </summary>
    public partial class Form1 : Form
    {
        #region TimeZENVODOR
        void dgvTimeZENVODOR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvTimeZENVODOR.Refresh();
            try
            {
                
                // The free-slot defaults are written first. If podlaczFV finds no booking for the
                // cell, its own catch swallows the error, and the panel then shows a free slot
                // rather than the previous booking's data.
                textTimeZENVODORSzczegoly0.Text = "Wolny termin";
                textTimeZENVODORSzczegoly1.Text = "";

                textTimeZENVODORDokId.Text = "WOLNY";
                textTimeZENVODORZkId.Text = "WOLNY";

                laTimeZenvodorProwadzacy.Text = "Prowadzący";
                laTimeZenvodorTelefon.Text = "Telefon";
                laTimeZenvodorEmail.Text = "e-mail";
                try
                {
                    // The label turns green only when the first ten characters of the tooltip,
                    // with dashes removed, equal today's date in yyyyMMdd form. Any other date
                    // shows red. A tooltip shorter than ten characters throws here, which leaves
                    // the date label unchanged.
                    string s = dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString().Substring(0, 10).Replace("-", "");
                    if (s != DateTime.Now.Date.ToString("yyyyMMdd"))
                    {
                        laTimeZENVODORData.Text = dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString();
                        laTimeZENVODORData.ForeColor = Color.Red;
                    }
                    else
                    {
                        laTimeZENVODORData.Text = dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString();
                        laTimeZENVODORData.ForeColor = Color.Green;
                    }
                }
                catch
                {
                }
                // podlaczFV reads the id through wybraneIDTimeZENVODOR, so it relies on
                // CurrentCell already being the clicked cell.
                podlaczFV();
            }
            catch
            {
                // Reached mainly when the connection cannot be opened. conn1.Open in podlaczFV
                // sits outside that method's try, so the failure propagates up to this catch.
                textTimeZENVODORSzczegoly0.Text = "Wolny termin";
                textTimeZENVODORSzczegoly1.Text = "";

                textTimeZENVODORDokId.Text = "WOLNY";
                textTimeZENVODORZkId.Text = "WOLNY";

                laTimeZenvodorProwadzacy.Text = "Prowadzący";
                laTimeZenvodorTelefon.Text = "Telefon";
                laTimeZenvodorEmail.Text = "e-mail";
            }
                
        }

        /// <summary>
        /// Runs up to four queries on one connection, in this order: the booking row by zlk_id, the
        /// booking joined with its order, station, vehicle, payer and documents, the header of the
        /// chosen document, and that document's lines. Any exception stops the chain silently and
        /// keeps whatever text has already been written.
        /// </summary>
        void podlaczFV()
        {
            SqlConnection conn1 = new SqlConnection(polacz);
            conn1.Open();
            try
            {
                // An id of "0", which wybraneIDTimeZENVODOR returns for an empty or unreadable
                // cell, normally matches no row. Rows[0] then throws, and the catch leaves the
                // free-slot defaults in place.
                string sqlSelect1 = "select * from zenvodor_wyp_SerKalendarz where zlk_id=" + wybraneIDTimeZENVODOR("0");
                SqlDataAdapter cmd1 = new SqlDataAdapter(sqlSelect1, conn1);
                DataTable tab1 = new DataTable();
                cmd1.Fill(tab1);
                laTimeZenvodorProwadzacy.Text = tab1.Rows[0]["zlk_mechanik"].ToString();
                laTimeZenvodorTelefon.Text = tab1.Rows[0]["zlk_tel"].ToString();
                laTimeZenvodorEmail.Text = tab1.Rows[0]["zlk_email"].ToString();
                // A multiline TextBox breaks lines only on CR LF, so bare line feeds in the stored
                // text are widened. The client's report and the service remarks are joined under
                // "Uwagi:".
                textTimeZENVODORSzczegoly0.Text = tab1.Rows[0]["zlk_zgloszenieklienta"].ToString().Replace("\n", "\r\n")+"\r\nUwagi: " + tab1.Rows[0]["zlk_opisserwisu"].ToString().Replace("\n", "\r\n");                

                // idfv is the id of the document whose lines are listed further down.
                string idfv = "0";
                int i;
                // Two SELECTs joined by UNION ALL, both restricted to this zlk_id. The first takes
                // bookings lying inside the range from the start picker's day at 0000 to the end
                // picker's day at 2359. The second takes bookings that span either boundary.
                // zlk_start and zlk_stop are compared as numbers ending in HHmm, and the time
                // column is cut from their last four digits, so endings 0830 and 0945 give "08:30
                // - 09:45". The pickers' Text with dashes removed must form yyyyMMdd for these
                // comparisons to work.
                sqlSelect1 = @"select dok_id, zlk_zlid, left(right(zlk_start,4),2)+':'+right(zlk_start,2)+' - '+left(right(zlk_stop,4),2)+':'+right(zlk_stop,2) czas, dok_mnem+' '+dok_nrpelny FV, kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz 
left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid 
left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id
inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id 
left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id 
left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'
left join zenvodor_wyp_dokumenty on (zlk_zlid=dok_id and dok_typ<2000)or (zlk_zlid=dok_doDokId and dok_typ<2000) where zlk_start> " + dtTimeZENVODOROdPion.Text.Replace("-", "") + "0000 and zlk_stop <= " + dtTimeZENVODORDoPion.Text.Replace("-", "") + @"2359 " +" and zls_oddzial=@oddzial and zlk_id=" + wybraneIDTimeZENVODOR("0") 
+ @" union  all select dok_id, zlk_zlid, left(right(zlk_start,4),2)+':'+right(zlk_start,2)+' - '+left(right(zlk_stop,4),2)+':'+right(zlk_stop,2) czas, dok_mnem+' '+dok_nrpelny FV, kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz 
left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid 
left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id
inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id 
left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id 
left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'
left join zenvodor_wyp_dokumenty on (zlk_zlid=dok_id and dok_typ<2000)or (zlk_zlid=dok_doDokId and dok_typ<2000) where ("
+dtTimeZENVODOROdPion.Text.Replace("-", "")+"0000 between zlk_start and zlk_stop or "+dtTimeZENVODORDoPion.Text.Replace("-", "")
+@"2359 between zlk_start and zlk_stop )   and zls_oddzial=@oddzial "+
"and zlk_id=" + wybraneIDTimeZENVODOR("0");
                cmd1 = new SqlDataAdapter(sqlSelect1, conn1);
                // The branch symbol comes from settings and filters on the station's zls_oddzial.
                // A null setting is sent as an empty string.
                cmd1.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                tab1 = new DataTable();
                cmd1.Fill(tab1);
                // When no row comes back, because the booking lies outside the picker range or
                // belongs to another branch's station, the second text box stays empty.
                if (tab1.Rows.Count > 0)
                {
                    idfv = "0";
                    // Column 0 is dok_id from the document join, and column 1 is the booking's
                    // zlk_zlid. A joined document is preferred and its id is shown in DokId.
                    // Otherwise zlk_zlid itself is looked up as a document id and shown in ZkId.
                    if (tab1.Rows[0][0].ToString() != "" && tab1.Rows[0][1].ToString() != "0")
                    {
                        sqlSelect1 = @"  select dok_id,dok_mnem+' '+dok_nrpelny numer,[dok_wartoscBrutto] wartosc, * from zenvodor_wyp_dokumenty where dok_Id=" + tab1.Rows[0][0].ToString();
                        idfv = tab1.Rows[0][0].ToString();
                        textTimeZENVODORDokId.Text = idfv;
                    }
                    else if (tab1.Rows[0][1].ToString() != "" && tab1.Rows[0][1].ToString() != "0")
                    {
                        sqlSelect1 = @"  select dok_id,dok_mnem+' '+dok_nrpelny numer,[dok_wartoscBrutto] wartosc, * from zenvodor_wyp_dokumenty where dok_Id=" + tab1.Rows[0][1].ToString();
                        idfv = tab1.Rows[0][1].ToString();
                        textTimeZENVODORZkId.Text = idfv;
                    }
                    else
                    {
                        // The connection is closed here because the return skips the Close at the
                        // end of the method.
                        textTimeZENVODORSzczegoly1.Text = "    Brak dokumentu\r\n";
                        conn1.Close();
                        return;
                    }
                    cmd1 = new SqlDataAdapter(sqlSelect1, conn1);
                    tab1 = new DataTable();
                    cmd1.Fill(tab1);
                    // The header shows the document number, then the payment form and the gross
                    // value. The value text loses its last two characters, so 123.4500 becomes
                    // 123.45. A text shorter than two characters throws into the silent catch.
                    textTimeZENVODORSzczegoly1.Text = "    " + tab1.Rows[0]["numer"].ToString()+"\r\n";
                    textTimeZENVODORSzczegoly1.Text = textTimeZENVODORSzczegoly1.Text + "      " + tab1.Rows[0]["dok_zaplaconoForma"].ToString() + ": " + tab1.Rows[0]["wartosc"].ToString().Substring(0, tab1.Rows[0]["wartosc"].ToString().Length - 2) + "\r\n";
                    // Selects the lines of document idfv in dokp_lp order. Wartość is computed in
                    // SQL as gross price times quantity.
                    sqlSelect1 = @"  select dokp_lp Lp,dokp_rodzaj R,dokp_Nazwa Nazwa,dokp_cenaBruttoPo Cena,dokp_ilosc Ilość,dokp_cenaBruttoPo*dokp_ilosc Wartość from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dok_id=dokp_dokid where dok_id=" + idfv + " order by dokp_lp";
                    cmd1 = new SqlDataAdapter(sqlSelect1, conn1);
                    tab1 = new DataTable();
                    cmd1.Fill(tab1);
                    // The displayed numbering starts at 1 and counts rows; it does not use
                    // dokp_lp.
                    i = 1;
                    foreach (DataRow dr in tab1.Rows)
                    {
                        // Each line is appended as "n. name (value)", with the same two-character
                        // trim of the value text as in the header.
                        textTimeZENVODORSzczegoly1.Text = textTimeZENVODORSzczegoly1.Text + i.ToString() + ". " + dr["Nazwa"].ToString() + " (" + dr["Wartość"].ToString().Substring(0, dr["Wartość"].ToString().Length - 2) + ")\r\n";
                        i++;
                    }
                }
            }
            catch
            {
            }
            // Reached both on success and after a swallowed exception. The only path that skips it
            // is a failed Open.
            conn1.Close();
        }

        /// <summary>
        /// Empty handler: a picker change alone does not reload the grid. kalendarz1_DateChanged
        /// sets both pickers and reloads.
        /// </summary>
        void dtTimeZENVODOROdPion_ValueChanged(object sender, EventArgs e)
        {
            
        }

        void dtTimeZENVODORDoPion_ValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Takes the current cell's text, keeps only its first space-separated token, strips
        /// parentheses and converts the result to long. For example, "(1523) text" gives "1523". A
        /// null or empty cell, a non-numeric first token or a value below 1 gives "0". Split always
        /// returns at least one token, so the id argument is always overwritten.
        /// </summary>
        string wybraneIDTimeZENVODOR(string id)
        {
            try
            {
                string s = dgvTimeZENVODOR.CurrentCell.Value.ToString();
                string[] newText = s.Split(' ');
                foreach (string ss in newText)
                {
                    id = ss.Replace("(", "").Replace(")", "");
                    long idd = Convert.ToInt64(id);
                    if (idd < 1)
                        id = "0";
                    break;
                }
            }
            catch
            {
                id = "0";
            }
            // Returns the id text unchanged.
            return string.Format("{0}", id);
        }

        /// <summary>
        /// Opens the new-booking dialog for a free cell. A null CurrentCell throws here, and that
        /// is reported as a branch with no stations.
        /// </summary>
        private void cmdNew1TimeZENVODOR_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvTimeZENVODOR.CurrentCell.ColumnIndex < 0)
                {
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak stanowisk dla oddziału. Proszę dodać stanowiska.");
                return;
            }

            
            // The dialog receives the booking colour before the occupancy check. It is discarded
            // if the cell turns out to be taken.
            TimeZENVODORWizytaAdd f = new TimeZENVODORWizytaAdd();
            f.kolozWizytTimeZENVODOR = kolozWizytTimeZENVODOR;
            try
            {
                // Any non-empty cell text counts as an existing booking. A null Value throws, and
                // the cell is then treated as free.
                if (dgvTimeZENVODOR.CurrentCell.Value.ToString() != "")
                {

                    MessageBox.Show("Termin zajęty\r\nProsze zaznaczyć wolny termin");
                    return;
                }
            }
            catch
            {
 
            }
            // Dashes, dots and spaces are removed from the tooltip, and its first eight characters
            // are parsed as yyyyMMdd. Both dates get the same day. This line is outside any try,
            // so a tooltip that does not yield eight date digits throws out of the handler.
            f.dtKalOd.Value = DateTime.ParseExact(dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
            f.dtKalDo.Value = DateTime.ParseExact(dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
            try
            {
                // The column Name is the station id and preselects the station combo. For the time
                // fields, dashes and spaces are removed and the first eight characters dropped,
                // which leaves the time part of the tooltip. Any failure sets the station id to
                // "0".
                f.rez_stanowiskoId = dgvTimeZENVODOR.Columns[dgvTimeZENVODOR.CurrentCell.ColumnIndex].Name.ToString();
                f.cbStanowiska.SelectedValue = f.rez_stanowiskoId;
                f.dtKalOdG.Text = dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);
                f.dtKalDoG.Text = dgvTimeZENVODOR.CurrentRow.HeaderCell.ToolTipText.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);
            }
            catch
            {
                f.rez_stanowiskoId = "0";
            }
            f.ShowDialog();
            // The grid is reloaded only when the dialog returns OK, and the reload is skipped
            // while wczytuje is true.
            if (f.DialogResult == DialogResult.OK)
            {
 
                if (wczytuje == false)
                {
                    tabelaRezerwacjeTimeZENVODORPion();
                }
            }
        }

        /// <summary>
        /// Edits the booking under the current cell, with dodawanie false and rez_nr set to the
        /// parsed id. When the id is "0" the new-booking path runs instead. In that case f is never
        /// shown, so its DialogResult is not OK and only cmdNew1TimeZENVODOR_Click's own reload can
        /// happen.
        /// </summary>
        private void ribbonButton99_Click(object sender, EventArgs e)
        {
            TimeZENVODORWizytaAdd f = new TimeZENVODORWizytaAdd();
            f.kolozWizytTimeZENVODOR = kolozWizytTimeZENVODOR;
            f.dodawanie = false;
            f.rez_nr = wybraneIDTimeZENVODOR("0");
            if (Convert.ToInt64(wybraneIDTimeZENVODOR("0")) > 0)
            {
                f.ShowDialog();
            }
            else
            {
                cmdNew1TimeZENVODOR_Click(null, null);
            }
            if (f.DialogResult == DialogResult.OK)
            {

                if (wczytuje == false)
                {
                    tabelaRezerwacjeTimeZENVODORPion();
                }
            }
        }

        /// <summary>
        /// A double click behaves exactly like the edit button.
        /// </summary>
        private void dgvTimeZENVODOR_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ribbonButton99_Click(null, null);
        }

        /// <summary>
        /// Both pickers are set before the reload, because the reload queries read their Text.
        /// Focus then returns to the grid.
        /// </summary>
        private void kalendarz1_DateChanged(object sender, DateRangeEventArgs e)
        {
            dtTimeZENVODOROdPion.Value = kalendarz1.SelectionStart;
            dtTimeZENVODORDoPion.Value = kalendarz1.SelectionEnd;
            tabelaRezerwacjeTimeZENVODORPion();
            dgvTimeZENVODOR.Select();
        }

        /// <summary>
        /// The contractor window opens in "klient" mode, but only when uprawnieniaOdczt accepts
        /// code 91200006.
        /// </summary>
        private void ribbonButton101_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200006") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            kontrahenci f = new kontrahenci();
            f.tryb = "klient";
            f.ShowDialog();
        }

        /// <summary>
        /// The goods window takes its size from the saved OknoTowary setting. It is gated by
        /// uprawnieniaOdczt with code 91200007.
        /// </summary>
        private void ribbonButton102_Click(object sender, EventArgs e)
        {
            if (uprawnieniaOdczt("91200007") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Towary f = new Towary();
            f.Size = Properties.Settings.Default.OknoTowary;
            f.tryb = "towary";
            f.ShowDialog();
        }


        /// <summary>
        /// The confirmation shows the parsed id and defaults to No (Button2). A failed delete is
        /// swallowed, and the grid is still reloaded when wczytuje is false.
        /// </summary>
        private void ribbonButton100_Click(object sender, EventArgs e)
        {
            DialogResult de = MessageBox.Show("Usunąć wizytę: " + wybraneIDTimeZENVODOR("0") + "?", "Usuń wizytę", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (de == DialogResult.Yes)
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                try
                {
                    string insertSQL;
                    // The id is read again here. The message box is modal, so it is the same cell
                    // the prompt showed.
                    insertSQL = "delete from [zenvodor_wyp_SerKalendarz] where zlk_id=" + wybraneIDTimeZENVODOR("0");
                    SqlCommand SqCom;
                    SqCom = new SqlCommand(insertSQL, conn);
                    SqCom.ExecuteNonQuery();

                }
                catch
                {
                }
                conn.Close();
                if (wczytuje == false)
                {
                    tabelaRezerwacjeTimeZENVODORPion();
                }
            }
            else if (de == DialogResult.No)
            {
            }
        }

        /// <summary>
        /// Passes both visit colours to the settings dialog. After it closes, whatever its result,
        /// the filters are reapplied before the grid is reloaded.
        /// </summary>
        private void ribbonButton106_Click(object sender, EventArgs e)
        {
            KalendzrzSerwisUstawienia f = new KalendzrzSerwisUstawienia();
            f.tryb = "kalendarzserwisPion";
            f.kolor = kolozWizytTimeZENVODOR;
            f.kolorParagon = kolozWizytTimeZENVODORParagon;            
            f.ShowDialog();
            if (wczytuje == false)
            {
                filtryTimeZENVODOR();
                tabelaRezerwacjeTimeZENVODORPion();
            }
        }

        /// <summary>
        /// Manual refresh. Unlike the other paths, it ignores wczytuje.
        /// </summary>
        private void ribbonButton105_Click(object sender, EventArgs e)
        {
            tabelaRezerwacjeTimeZENVODORPion();
        }

        /// <summary>
        /// Adds a deposit to the document selected in dgvSprzedazFV. When the branch in settings
        /// differs from the list filter text, the user must confirm; the default answer is No. Any
        /// exception, including an empty selection, is swallowed.
        /// </summary>
        private void dodajZadatekDoZKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.ProgramSymbolZlec != textSprzedazOddzial.Text)
                {
                    if (MessageBox.Show("Wystawiesz dokument z oddziału: " + Properties.Settings.Default.ProgramSymbolZlec + "\r\nlista zafiltrowana na oddział: " + textSprzedazOddzial.Text + "\r\n\r\nCzy kontynuować?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                string id = dgvSprzedazFV.CurrentRow.Cells["dok_id"].Value.ToString();
                zadatkiZk(id);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gated by uprawnieniaOdczt with code 91300064. The query is parameterized and inner-joins
        /// the contractor, so a document without a contractor returns no row and no window opens.
        /// The deposit window gets the contractor, the gross value as the maximum amount and the
        /// document id and number, and it starts with its OK button disabled.
        /// </summary>
        void zadatkiZk(string zl_id)
        {
            if (uprawnieniaOdczt("91300064") == false)
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                SqlConnection conn1 = new SqlConnection(polacz);
                conn1.Open();
                string sqlSelect1 = " select dok_id,dok_nrpelny,dok_khid,dok_wartoscBrutto wartosc, kh_symbol,kh_nazwa from zenvodor_wyp_dokumenty inner join zenvodor_wyp__kontrahenci on dok_khid=kh_id where dok_id=@id";
                SqlDataAdapter cmd1 = new SqlDataAdapter(sqlSelect1, conn1);
                cmd1.SelectCommand.Parameters.AddWithValue("@id", zl_id ?? "");
                DataTable tab1 = new DataTable();
                cmd1.Fill(tab1);
                if (tab1.Rows.Count > 0)
                {
                    conn1.Close();
                    fvZadatki oknozadatkow = new fvZadatki();
                    oknozadatkow.dodawanieZadatkow = true;
                    oknozadatkow.khid = tab1.Rows[0]["dok_khid"].ToString();
                    // Convert.ToDecimal parses the value's text with the current culture. A
                    // failure is reported through the message box in the catch.
                    oknozadatkow.maxKwota = Convert.ToDecimal(tab1.Rows[0]["wartosc"].ToString());
                    oknozadatkow.zlecenieSerwisoweId = tab1.Rows[0]["dok_id"].ToString();
                    oknozadatkow.zlecenieSerwisoweNrPelny = "Do dokumentu: " + tab1.Rows[0]["dok_nrpelny"].ToString();
                    oknozadatkow.btOk.Enabled = false;
                    oknozadatkow.Size = Properties.Settings.Default.OknoRaportKasowyZadatki;

                    oknozadatkow.ShowDialog();
                }
            }
            catch (Exception exe)
            {
                MessageBox.Show("Błąd dodawania zadatków: " + exe.Message);
            }

        }

        /// <summary>
        /// Uses the e-mail label text only when it contains "@". The default "e-mail" text fails
        /// that test, so a free slot shows a five-second error tooltip beside the label instead of
        /// opening a message.
        /// </summary>
        private void ribbonButton104_Click(object sender, EventArgs e)
        {
            string khEmail = "";
            string khTelefon = "";
            string zlId = "";
            try
            {
                khEmail = laTimeZenvodorEmail.Text;
                if (!khEmail.Contains("@"))
                {
                    ToolTip tt = new ToolTip();
                    tt.ToolTipTitle = "Wyślij e-mail";
                    tt.ToolTipIcon = ToolTipIcon.Error;
                    tt.Show("Nie podano email. ", laTimeZenvodorEmail, laTimeZenvodorEmail.Width, 0, 5000);
                    return;
                }
            }
            catch
            {
            }

            // A mailto: URI opens the system's default mail client addressed to the label text.
            System.Diagnostics.Process.Start("mailto:" + khEmail);
        }

        /// <summary>
        /// The phone number is the label text with the word "Telefon" removed, so the default label
        /// gives an empty number. zlId stays empty.
        /// </summary>
        private void ribbonButton103_Click(object sender, EventArgs e)
        {
            string khTelefon = "";
            string zlId = "";
            try
            {
                khTelefon = laTimeZenvodorTelefon.Text.Replace("Telefon", "");
            }
            catch
            {
            }

            SMSokno gg = new SMSokno();
            gg.textTelefon.Text = khTelefon;
            gg.zlecenieId = zlId;
            // The message is prefilled with a blank line followed by the user's name. Select(0,0)
            // puts the caret before that line, so the user types above the signature.
            gg.textWiadomosc.Text = "\r\n" + Properties.Settings.Default.programUzytkownikNazwiskoImie;
            gg.textWiadomosc.Select(0,0);
            gg.textWiadomosc.Select();
            gg.ShowDialog();

        }
        #endregion

        /// <summary>
        /// Shows or hides the two room panels and their two labels together, then reapplies
        /// filtryRestoZENVODOR.
        /// </summary>
        private void chUkryte_CheckedChanged(object sender, EventArgs e)
        {
            if (chUkryte.Checked)
            {
                panelSala1X.Visible = true;
                panelSala1Y.Visible = true;
                laRestoZenvodorCzcionka.Visible = true;
                laRestoZenvodorKolorSala.Visible = true;
            }
            else
            {
                panelSala1X.Visible = false;
                panelSala1Y.Visible = false;
                laRestoZenvodorCzcionka.Visible = false;
                laRestoZenvodorKolorSala.Visible = false;
            }

            filtryRestoZENVODOR();
        }

        #region RestoZENVODOR
        /// <summary>
        /// Shared click handler for table panels and their labels. For a Label the cast to Panel
        /// throws, and the label's name with every lowercase "o" removed is used as the panel name.
        /// The table id is the last four characters with "s" removed: "pS01s01" gives "1s01", then
        /// "101".
        /// </summary>
        private void pS01s01_Click(object sender, EventArgs e)
        {
            string panel = "";
            try
            {
                panel = ((Panel)sender).Name;
            }
            catch
            {
                panel = ((Label)sender).Name.Replace("o","");
            }
            textRestoStolikID.Text = panel.Substring(panel.Length - 4).Replace("s", "");
            // Clearing first makes a table with no documents show the empty state and default
            // labels.
            restoZenvodorCzyscDane();
            // Every "pS" panel in panelSala1 and panel9 gets a flat border, and the clicked panel
            // gets Fixed3D. Both containers are scanned because the clicked panel may be in
            // either.
            foreach (Control control in panelSala1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control is Panel &&  ((Panel)control).Name.Contains("pS"))
                {
                    ((Panel)control).BorderStyle = BorderStyle.FixedSingle;
               }
                if (control is Panel && ((Panel)control).Name == panel)
                {
                    ((Panel)control).BorderStyle = BorderStyle.Fixed3D;
                }
            }
            foreach (Control control in panel9.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control is Panel && ((Panel)control).Name.Contains("pS"))
                {
                    ((Panel)control).BorderStyle = BorderStyle.FixedSingle;
                }
                if (control is Panel && ((Panel)control).Name == panel)
                {
                    ((Panel)control).BorderStyle = BorderStyle.Fixed3D;
                }
            }
            restoZENVODORStolikWybranyDokumenty();
        }

        /// <summary>
        /// Restores the empty table view: both grids are unbound, the "no document" and "no lines"
        /// labels are shown, the labels return to their default captions, the two custom captions
        /// come from settings, and all table panel borders become flat.
        /// </summary>
        void restoZenvodorCzyscDane()
        {
            laBrakZK.Visible = true;
            laBrakPozycji.Visible = true;
            dgvRestoZENVODOR.DataSource = null;
            dgvRestoNEXpozycje.DataSource = null;
            label59.Text = "Prowadzący";
            label57.Text = "Telefon";
            label56.Text = "E-mail";
            label58.Text = "Wolny stolik";

            laRestoZenvodorPw1.Text = Properties.Settings.Default.oknoZleceniePw1;
            laRestoZenvodorPw2.Text = Properties.Settings.Default.oknoZleceniePw2;

            foreach (Control control in panelSala1.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control is Panel && ((Panel)control).Name.Contains("pS"))
                {
                    ((Panel)control).BorderStyle = BorderStyle.FixedSingle;
                }
            }
            foreach (Control control in panel9.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control is Panel && ((Panel)control).Name.Contains("pS"))
                {
                    ((Panel)control).BorderStyle = BorderStyle.FixedSingle;
                }
            }
        }

        /// <summary>
        /// idPion holds the document that was current before the reload so it can be reselected.
        /// When this runs right after restoZenvodorCzyscDane the grid is unbound, CurrentRow is
        /// null, and idPion stays "0".
        /// </summary>
        void restoZENVODORStolikWybranyDokumenty()
        {
            string idPion = "0";
            try
            {
                idPion = dgvRestoZENVODOR.CurrentRow.Cells["dok_id"].Value.ToString();
            }
            catch
            {}
            try
            {
                dgvRestoZENVODOR.RowTemplate.Height = 40;
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Selects documents of type 2010 for the branch and table that no other document
                // names in dok_doDokId, newest first. "Numer ZK" joins the number, a CR LF, the
                // seller and the receiver, using "Odebrał" when the receiver is empty.
                SqlDataAdapter cmd1 = new SqlDataAdapter(@"select dok_id,dok_mnem+ ' '+ dok_nrpelny+CHAR(13) + CHAR(10)+dok_handlowiec+' / '+case when dok_odebral='' then 'Odebrał' else dok_odebral end [Numer ZK],dok_wartoscBrutto Wartość,dok_handlowiec Wystawił,dok_mechanik ,dok_telefon,dok_email,st_nazwa,dok_wlasne1,dok_wlasne2 from zenvodor_wyp_dokumenty zk  inner join zenvodor_wyp_stoliki on dok_stolik=st_id  where  dok_nrroz =@oddzial and dok_typ=2010 and dok_id not in (select dok_doDokId from zenvodor_wyp_dokumenty where dok_doDokId=zk.dok_id) and dok_stolik=@stolik order by dok_rok desc, dok_nr desc ", conn);
                cmd1.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec ?? "");
                cmd1.SelectCommand.Parameters.AddWithValue("@stolik", textRestoStolikID.Text ?? "");
                DataTable tab1 = new DataTable();
                // Fill opens a closed connection itself and closes it again, so closing before
                // Fill still works.
                conn.Close();
                cmd1.Fill(tab1);
                // Row height depends on the count. One row fills the grid height. Two rows get
                // (Height-3)/2 each, so a height of 203 gives 100. Any other count autosizes.
                // RowTemplate is set before binding so the new rows take it.
                if (tab1.Rows.Count == 1)
                {
                    dgvRestoZENVODOR.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    dgvRestoZENVODOR.RowTemplate.Height = dgvRestoZENVODOR.Height;
                }
                else if (tab1.Rows.Count == 2)
                {
                    dgvRestoZENVODOR.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    dgvRestoZENVODOR.RowTemplate.Height = (dgvRestoZENVODOR.Height - 3)/2;
                }
                else
                {
                    dgvRestoZENVODOR.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                }
                dgvRestoZENVODOR.DataSource = tab1;

                // Hidden columns still carry the values that fill the detail labels below.
                dgvRestoZENVODOR.Columns["dok_id"].Visible = false;
                dgvRestoZENVODOR.Columns["Wystawił"].Visible = false;
                dgvRestoZENVODOR.Columns["dok_mechanik"].Visible = false;
                dgvRestoZENVODOR.Columns["dok_telefon"].Visible = false;
                dgvRestoZENVODOR.Columns["dok_email"].Visible = false;
                dgvRestoZENVODOR.Columns["st_nazwa"].Visible = false;
                dgvRestoZENVODOR.Columns["dok_wlasne1"].Visible = false;
                dgvRestoZENVODOR.Columns["dok_wlasne2"].Visible = false;

                dgvRestoZENVODOR.Columns["Numer ZK"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvRestoZENVODOR.Columns["Numer ZK"].Width = 100;
                dgvRestoZENVODOR.Columns["Wartość"].Width = 80;
                dgvRestoZENVODOR.Columns["Wartość"].DefaultCellStyle.Format = "n2";
                dgvRestoZENVODOR.Columns["Wartość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                
                dgvRestoZENVODOR.Columns["Numer ZK"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvRestoZENVODOR.Columns["Wartość"].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The first row becomes current and its lines and labels are loaded. If a row
                // below matches idPion, this is then overridden.
                if (dgvRestoZENVODOR.Rows.Count > 0)
                {
                    laBrakZK.Visible = false;
                    dgvRestoZENVODOR.CurrentCell = dgvRestoZENVODOR.Rows[0].Cells["Numer ZK"];
                    try
                    {
                        restoZENVODORStolikWybranyDokumentyPozycje();
                        label59.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_mechanik"].Value.ToString();
                        label57.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_telefon"].Value.ToString();
                        label56.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_email"].Value.ToString();
                        label58.Text = dgvRestoZENVODOR.CurrentRow.Cells["st_nazwa"].Value.ToString();
                        laRestoZenvodorPw1.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne1"].Value.ToString();
                        laRestoZenvodorPw2.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne2"].Value.ToString();
                    }
                    catch
                    {
                    }
                }
                if (idPion != "0")
                {
                    foreach (DataGridViewRow row in dgvRestoZENVODOR.Rows)
                    {
                        // On a match the row is selected, its lines and labels are reloaded, and
                        // the loop stops.
                        if (row.Cells["dok_id"].Value.ToString() == idPion)
                        {
                            dgvRestoZENVODOR.CurrentCell = row.Cells["Numer ZK"];
                            try
                            {
                                restoZENVODORStolikWybranyDokumentyPozycje();
                                label59.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_mechanik"].Value.ToString();
                                label57.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_telefon"].Value.ToString();
                                label56.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_email"].Value.ToString();
                                label58.Text = dgvRestoZENVODOR.CurrentRow.Cells["st_nazwa"].Value.ToString();
                                laRestoZenvodorPw1.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne1"].Value.ToString();
                                laRestoZenvodorPw2.Text = dgvRestoZENVODOR.CurrentRow.Cells["dok_wlasne2"].Value.ToString();
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                }
                // Row shading is applied last, after binding and selection.
                kolorowanieWierszyCien(dgvRestoZENVODOR);
            }
            catch (Exception)
            {
            }
        }
        #endregion


    }
}
